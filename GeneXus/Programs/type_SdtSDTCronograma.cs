/*
 * A plain serializable value holder with a short id, a description and five decimal members,
 * serialized as SDTCronograma in namespace GenteAGv2. It has no transaction, Load or
 * UpdateDirties. Each setter stores the value and marks the member's element name dirty. Only the
 * description is initialized: both constructors set it to empty, and the numeric members start at
 * zero.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTCronograma" )]
	[XmlType(TypeName =  "SDTCronograma" , Namespace = "GenteAGv2" )]
	[Serializable]
	public class SdtSDTCronograma : GxUserType
	{
		public SdtSDTCronograma( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTCronograma_Hmdesc = "";
		}

		public SdtSDTCronograma( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		/// <summary>
		/// Each member passes the same string to SetDirty as its XML element name, so dirty names
		/// and element names coincide throughout this type.
		/// </summary>
		[  SoapElement( ElementName = "Hmid" )]
		[  XmlElement( ElementName = "Hmid"   )]
		public short gxTpr_Hmid
		{
			get {
				return gxTv_SdtSDTCronograma_Hmid;
			}
			set {
				gxTv_SdtSDTCronograma_Hmid = value;
				SetDirty("Hmid");
			}
		}

		[  SoapElement( ElementName = "Hmdesc" )]
		[  XmlElement( ElementName = "Hmdesc"   )]
		public string gxTpr_Hmdesc
		{
			get {
				return gxTv_SdtSDTCronograma_Hmdesc;
			}
			set {
				gxTv_SdtSDTCronograma_Hmdesc = value;
				SetDirty("Hmdesc");
			}
		}

		/// <summary>
		/// The setter stores any decimal as given, with no range or sign check, so a negative value
		/// is accepted.
		/// </summary>
		[  SoapElement( ElementName = "Hmhsextrasaut" )]
		[  XmlElement( ElementName = "Hmhsextrasaut"   )]
		public decimal gxTpr_Hmhsextrasaut
		{
			get {
				return gxTv_SdtSDTCronograma_Hmhsextrasaut;
			}
			set {
				gxTv_SdtSDTCronograma_Hmhsextrasaut = value;
				SetDirty("Hmhsextrasaut");
			}
		}

		/// <summary>
		/// Hmhing1/Hmhsal1 and Hmhing2/Hmhsal2 are independent members, and nothing here checks how
		/// their values relate.
		/// </summary>
		[  SoapElement( ElementName = "Hmhing1" )]
		[  XmlElement( ElementName = "Hmhing1"   )]
		public decimal gxTpr_Hmhing1
		{
			get {
				return gxTv_SdtSDTCronograma_Hmhing1;
			}
			set {
				gxTv_SdtSDTCronograma_Hmhing1 = value;
				SetDirty("Hmhing1");
			}
		}

		[  SoapElement( ElementName = "Hmhsal1" )]
		[  XmlElement( ElementName = "Hmhsal1"   )]
		public decimal gxTpr_Hmhsal1
		{
			get {
				return gxTv_SdtSDTCronograma_Hmhsal1;
			}
			set {
				gxTv_SdtSDTCronograma_Hmhsal1 = value;
				SetDirty("Hmhsal1");
			}
		}

		[  SoapElement( ElementName = "Hmhing2" )]
		[  XmlElement( ElementName = "Hmhing2"   )]
		public decimal gxTpr_Hmhing2
		{
			get {
				return gxTv_SdtSDTCronograma_Hmhing2;
			}
			set {
				gxTv_SdtSDTCronograma_Hmhing2 = value;
				SetDirty("Hmhing2");
			}
		}

		[  SoapElement( ElementName = "Hmhsal2" )]
		[  XmlElement( ElementName = "Hmhsal2"   )]
		public decimal gxTpr_Hmhsal2
		{
			get {
				return gxTv_SdtSDTCronograma_Hmhsal2;
			}
			set {
				gxTv_SdtSDTCronograma_Hmhsal2 = value;
				SetDirty("Hmhsal2");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Only Hmdesc is set; Hmid and all five decimals keep their default 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTCronograma_Hmdesc = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected short gxTv_SdtSDTCronograma_Hmid ;
		protected string gxTv_SdtSDTCronograma_Hmdesc ;
		protected decimal gxTv_SdtSDTCronograma_Hmhsextrasaut ;
		protected decimal gxTv_SdtSDTCronograma_Hmhing1 ;
		protected decimal gxTv_SdtSDTCronograma_Hmhsal1 ;
		protected decimal gxTv_SdtSDTCronograma_Hmhing2 ;
		protected decimal gxTv_SdtSDTCronograma_Hmhsal2 ;

		#endregion
	}
}
