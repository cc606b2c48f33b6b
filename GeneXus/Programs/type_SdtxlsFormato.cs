/*
 * Describes formatting for one spreadsheet cell: three bool styles, a short Size, an int Color,
 * and text Font and Format, serialized as xlsFormato in the PlanCapacitacion namespace.
 * xlsformatear reads it and applies only the members that are set. False, 0 and blank each leave
 * the cell's current setting unchanged, and a negative Size does too.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "xlsFormato" )]
	[XmlType(TypeName =  "xlsFormato" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtxlsFormato : GxUserType
	{
		public SdtxlsFormato( )
		{
			/* Constructor for serialization */
			gxTv_SdtxlsFormato_Font = "";
			gxTv_SdtxlsFormato_Format = "";
		}

		public SdtxlsFormato( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "Bold" )]
		[  XmlElement( ElementName = "Bold"   )]
		public bool gxTpr_Bold
		{
			get {
				return gxTv_SdtxlsFormato_Bold;
			}
			set {
				gxTv_SdtxlsFormato_Bold = value;
				SetDirty("Bold");
			}
		}

		[  SoapElement( ElementName = "Italic" )]
		[  XmlElement( ElementName = "Italic"   )]
		public bool gxTpr_Italic
		{
			get {
				return gxTv_SdtxlsFormato_Italic;
			}
			set {
				gxTv_SdtxlsFormato_Italic = value;
				SetDirty("Italic");
			}
		}

		[  SoapElement( ElementName = "Underline" )]
		[  XmlElement( ElementName = "Underline"   )]
		public bool gxTpr_Underline
		{
			get {
				return gxTv_SdtxlsFormato_Underline;
			}
			set {
				gxTv_SdtxlsFormato_Underline = value;
				SetDirty("Underline");
			}
		}

		[  SoapElement( ElementName = "Size" )]
		[  XmlElement( ElementName = "Size"   )]
		public short gxTpr_Size
		{
			get {
				return gxTv_SdtxlsFormato_Size;
			}
			set {
				gxTv_SdtxlsFormato_Size = value;
				SetDirty("Size");
			}
		}

		[  SoapElement( ElementName = "Color" )]
		[  XmlElement( ElementName = "Color"   )]
		public int gxTpr_Color
		{
			get {
				return gxTv_SdtxlsFormato_Color;
			}
			set {
				gxTv_SdtxlsFormato_Color = value;
				SetDirty("Color");
			}
		}

		[  SoapElement( ElementName = "Font" )]
		[  XmlElement( ElementName = "Font"   )]
		public string gxTpr_Font
		{
			get {
				return gxTv_SdtxlsFormato_Font;
			}
			set {
				gxTv_SdtxlsFormato_Font = value;
				SetDirty("Font");
			}
		}

		[  SoapElement( ElementName = "Format" )]
		[  XmlElement( ElementName = "Format"   )]
		public string gxTpr_Format
		{
			get {
				return gxTv_SdtxlsFormato_Format;
			}
			set {
				gxTv_SdtxlsFormato_Format = value;
				SetDirty("Format");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets only Font and Format. The three bools, Size and Color keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtxlsFormato_Font = "";
			gxTv_SdtxlsFormato_Format = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected bool gxTv_SdtxlsFormato_Bold ;
		protected bool gxTv_SdtxlsFormato_Italic ;
		protected bool gxTv_SdtxlsFormato_Underline ;
		protected short gxTv_SdtxlsFormato_Size ;
		protected int gxTv_SdtxlsFormato_Color ;
		protected string gxTv_SdtxlsFormato_Font ;
		protected string gxTv_SdtxlsFormato_Format ;

		#endregion
	}
}
