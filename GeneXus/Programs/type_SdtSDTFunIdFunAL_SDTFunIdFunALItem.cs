/*
 * Defines a flat record of numeric, text and date values serialized as the XML element
 * "SDTFunIdFunALItem" in namespace "GenteAGv2". Each value is exposed as a gxTpr_ property whose
 * setter stores the value and then passes the property's name, spelled as its XML element, to the
 * inherited SetDirty. Both constructors produce the same field values: empty strings,
 * DateTime.MinValue dates and zero numbers. Only the constructor taking an IGxContext also stores
 * that context before it runs initialize(). Funid, Funal, Funapenom and Calferdsc have the same
 * names and types as in SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem, so these values can be
 * copied across directly.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTFunIdFunALItem" )]
	[XmlType(TypeName =  "SDTFunIdFunALItem" , Namespace = "GenteAGv2" )]
	[Serializable]
	public class SdtSDTFunIdFunAL_SDTFunIdFunALItem : GxUserType
	{
		/// <summary>
		/// Sets the same string and date defaults as initialize() but assigns no context; the
		/// numeric fields are not set and read 0, so a new item has Funid 0 and Cantdias 0.
		/// </summary>
		public SdtSDTFunIdFunAL_SDTFunIdFunALItem( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom = "";
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc = "";
			// DateTime cannot be null, so DateTime.MinValue marks a date that has not been set;
			// code reading Funfecrecono or Funfecbaja must compare against DateTime.MinValue, not
			// null.
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecrecono = DateTime.MinValue;
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecbaja = DateTime.MinValue;
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funmenjor = "";
		}

		public SdtSDTFunIdFunAL_SDTFunIdFunALItem( IGxContext context )
		{
			this.context = context;
			// Defaults come from initialize(), so both construction paths end with the same field
			// values.
			initialize();
		}

		#region Properties

		/// <summary>
		/// Funid is an int, while Funal, Dilid, Fundiastrabajoanual and Cantdias are short and hold
		/// at most 32767.
		/// </summary>
		[  SoapElement( ElementName = "Funid" )]
		[  XmlElement( ElementName = "Funid"   )]
		public int gxTpr_Funid
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid = value;
				// SetDirty is called on every assignment, even when the new value equals the
				// stored one.
				SetDirty("Funid");
			}
		}

		[  SoapElement( ElementName = "Funal" )]
		[  XmlElement( ElementName = "Funal"   )]
		public short gxTpr_Funal
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal = value;
				SetDirty("Funal");
			}
		}

		[  SoapElement( ElementName = "Funapenom" )]
		[  XmlElement( ElementName = "Funapenom"   )]
		public string gxTpr_Funapenom
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom = value;
				SetDirty("Funapenom");
			}
		}

		[  SoapElement( ElementName = "Calferdsc" )]
		[  XmlElement( ElementName = "Calferdsc"   )]
		public string gxTpr_Calferdsc
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc = value;
				SetDirty("Calferdsc");
			}
		}

		[  SoapElement( ElementName = "Dilid" )]
		[  XmlElement( ElementName = "Dilid"   )]
		public short gxTpr_Dilid
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Dilid;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Dilid = value;
				SetDirty("Dilid");
			}
		}

		[  SoapElement( ElementName = "Fundiastrabajoanual" )]
		[  XmlElement( ElementName = "Fundiastrabajoanual"   )]
		public short gxTpr_Fundiastrabajoanual
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Fundiastrabajoanual;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Fundiastrabajoanual = value;
				SetDirty("Fundiastrabajoanual");
			}
		}

		/// <summary>
		/// Decimal stores fractional values exactly; for example, 7.5 assigned here reads back as
		/// 7.5, with none of the binary rounding a double would add.
		/// </summary>
		[  SoapElement( ElementName = "Funhrsdiarias" )]
		[  XmlElement( ElementName = "Funhrsdiarias"   )]
		public decimal gxTpr_Funhrsdiarias
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funhrsdiarias;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funhrsdiarias = value;
				SetDirty("Funhrsdiarias");
			}
		}

		[  SoapElement( ElementName = "Funfecrecono" )]
		[  XmlElement( ElementName = "Funfecrecono"   )]
		public DateTime gxTpr_Funfecrecono
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecrecono;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecrecono = value;
				SetDirty("Funfecrecono");
			}
		}

		[  SoapElement( ElementName = "Funfecbaja" )]
		[  XmlElement( ElementName = "Funfecbaja"   )]
		public DateTime gxTpr_Funfecbaja
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecbaja;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecbaja = value;
				SetDirty("Funfecbaja");
			}
		}

		[  SoapElement( ElementName = "Funmenjor" )]
		[  XmlElement( ElementName = "Funmenjor"   )]
		public string gxTpr_Funmenjor
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funmenjor;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funmenjor = value;
				SetDirty("Funmenjor");
			}
		}

		/// <summary>
		/// Assigning an int larger than 32767 needs an explicit cast, which wraps in an unchecked
		/// context; for example, (short)40000 becomes -25536.
		/// </summary>
		[  SoapElement( ElementName = "Cantdias" )]
		[  XmlElement( ElementName = "Cantdias"   )]
		public short gxTpr_Cantdias
		{
			get {
				return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias;
			}
			set {
				gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias = value;
				SetDirty("Cantdias");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets only the strings and dates, so a reused item keeps its numeric values; because it
		/// writes the fields directly, it makes no SetDirty calls.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom = "";
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc = "";
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecrecono = DateTime.MinValue;
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecbaja = DateTime.MinValue;
			gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funmenjor = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// The constructors and initialize() write these backing fields directly and bypass the
		/// setters; only the property setters call SetDirty.
		/// </summary>
		protected int gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid ;
		protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal ;
		protected string gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom ;
		protected string gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc ;
		protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Dilid ;
		protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Fundiastrabajoanual ;
		protected decimal gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funhrsdiarias ;
		protected DateTime gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecrecono ;
		protected DateTime gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funfecbaja ;
		protected string gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funmenjor ;
		protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias ;

		#endregion
	}
}
