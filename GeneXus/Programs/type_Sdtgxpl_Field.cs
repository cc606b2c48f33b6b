/*
 * Holds eight text values and a short Position for one item of Sdtgxpl_QueryInfo's Fields
 * collection, serialized as the gxpl_Field element in the PlanCapacitacion namespace. Every setter
 * writes its field and then reports the property's name to SetDirty. The constructors and
 * initialize assign fields directly without that report. All eight strings start as empty strings
 * and Position as 0.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "gxpl_Field" )]
	[XmlType(TypeName =  "gxpl_Field" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class Sdtgxpl_Field : GxUserType
	{
		public Sdtgxpl_Field( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Field_Name = "";
			gxTv_Sdtgxpl_Field_Caption = "";
			gxTv_Sdtgxpl_Field_Datafield = "";
			gxTv_Sdtgxpl_Field_Gxtype = "";
			gxTv_Sdtgxpl_Field_Picture = "";
			gxTv_Sdtgxpl_Field_Style = "";
			gxTv_Sdtgxpl_Field_Axis = "";
			gxTv_Sdtgxpl_Field_Visible = "";
		}

		/// <summary>
		/// Stores the context and calls initialize, which leaves the same empty-string state that
		/// the parameterless constructor produces.
		/// </summary>
		public Sdtgxpl_Field( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "Name" )]
		[  XmlElement( ElementName = "Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_Sdtgxpl_Field_Name;
			}
			set {
				gxTv_Sdtgxpl_Field_Name = value;
				SetDirty("Name");
			}
		}

		[  SoapElement( ElementName = "Caption" )]
		[  XmlElement( ElementName = "Caption"   )]
		public string gxTpr_Caption
		{
			get {
				return gxTv_Sdtgxpl_Field_Caption;
			}
			set {
				gxTv_Sdtgxpl_Field_Caption = value;
				SetDirty("Caption");
			}
		}

		[  SoapElement( ElementName = "DataField" )]
		[  XmlElement( ElementName = "DataField"   )]
		public string gxTpr_Datafield
		{
			get {
				return gxTv_Sdtgxpl_Field_Datafield;
			}
			set {
				gxTv_Sdtgxpl_Field_Datafield = value;
				SetDirty("Datafield");
			}
		}

		[  SoapElement( ElementName = "GXType" )]
		[  XmlElement( ElementName = "GXType"   )]
		public string gxTpr_Gxtype
		{
			get {
				return gxTv_Sdtgxpl_Field_Gxtype;
			}
			set {
				gxTv_Sdtgxpl_Field_Gxtype = value;
				SetDirty("Gxtype");
			}
		}

		[  SoapElement( ElementName = "Picture" )]
		[  XmlElement( ElementName = "Picture"   )]
		public string gxTpr_Picture
		{
			get {
				return gxTv_Sdtgxpl_Field_Picture;
			}
			set {
				gxTv_Sdtgxpl_Field_Picture = value;
				SetDirty("Picture");
			}
		}

		[  SoapElement( ElementName = "Style" )]
		[  XmlElement( ElementName = "Style"   )]
		public string gxTpr_Style
		{
			get {
				return gxTv_Sdtgxpl_Field_Style;
			}
			set {
				gxTv_Sdtgxpl_Field_Style = value;
				SetDirty("Style");
			}
		}

		[  SoapElement( ElementName = "Axis" )]
		[  XmlElement( ElementName = "Axis"   )]
		public string gxTpr_Axis
		{
			get {
				return gxTv_Sdtgxpl_Field_Axis;
			}
			set {
				gxTv_Sdtgxpl_Field_Axis = value;
				SetDirty("Axis");
			}
		}

		[  SoapElement( ElementName = "Visible" )]
		[  XmlElement( ElementName = "Visible"   )]
		public string gxTpr_Visible
		{
			get {
				return gxTv_Sdtgxpl_Field_Visible;
			}
			set {
				gxTv_Sdtgxpl_Field_Visible = value;
				SetDirty("Visible");
			}
		}

		[  SoapElement( ElementName = "Position" )]
		[  XmlElement( ElementName = "Position"   )]
		public short gxTpr_Position
		{
			get {
				return gxTv_Sdtgxpl_Field_Position;
			}
			set {
				gxTv_Sdtgxpl_Field_Position = value;
				SetDirty("Position");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets only the eight strings, and does it without SetDirty. On an object already in
		/// use, Position keeps its current value.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_Field_Name = "";
			gxTv_Sdtgxpl_Field_Caption = "";
			gxTv_Sdtgxpl_Field_Datafield = "";
			gxTv_Sdtgxpl_Field_Gxtype = "";
			gxTv_Sdtgxpl_Field_Picture = "";
			gxTv_Sdtgxpl_Field_Style = "";
			gxTv_Sdtgxpl_Field_Axis = "";
			gxTv_Sdtgxpl_Field_Visible = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_Sdtgxpl_Field_Name ;
		protected string gxTv_Sdtgxpl_Field_Caption ;
		protected string gxTv_Sdtgxpl_Field_Datafield ;
		protected string gxTv_Sdtgxpl_Field_Gxtype ;
		protected string gxTv_Sdtgxpl_Field_Picture ;
		protected string gxTv_Sdtgxpl_Field_Style ;
		protected string gxTv_Sdtgxpl_Field_Axis ;
		protected string gxTv_Sdtgxpl_Field_Visible ;
		protected short gxTv_Sdtgxpl_Field_Position ;

		#endregion
	}
}
