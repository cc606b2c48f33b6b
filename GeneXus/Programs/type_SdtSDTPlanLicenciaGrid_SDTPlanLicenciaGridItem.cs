/*
 * Defines a wide flat record of numbers, strings and dates serialized as the XML element
 * "SDTPlanLicenciaGridItem" in namespace "GenteAGv2". Each value is exposed as a gxTpr_ property
 * whose setter writes the backing field and then passes the property name, spelled as its XML
 * element, to the inherited SetDirty. No property checks or derives anything from the others:
 * dates, day counts and text are stored exactly as assigned. Funid, Funal, Funapenom and Calferdsc
 * match SdtSDTFunIdFunAL_SDTFunIdFunALItem in name and type, and Tlicid, Tlicdes and Tlictipo
 * match SdtSDTTipLicencia_SDTTipLicenciaItem, so values from either type can be copied across
 * without conversion.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTPlanLicenciaGridItem" )]
	[XmlType(TypeName =  "SDTPlanLicenciaGridItem" , Namespace = "GenteAGv2" )]
	[Serializable]
	public class SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem : GxUserType
	{
		/// <summary>
		/// Sets all 12 strings to empty and all 5 dates to DateTime.MinValue, the same values
		/// initialize() writes, but assigns no context; the 7 numeric fields are not set and read
		/// 0.
		/// </summary>
		public SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper = "";
			// DateTime is a value type and cannot be null, so DateTime.MinValue stands for an
			// unset date; a reader must test for DateTime.MinValue, not null.
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif = DateTime.MinValue;
		}

		public SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem( IGxContext context )
		{
			this.context = context;
			// Defaults come from initialize(), so both constructors leave the fields equal and
			// differ only in whether context is stored.
			initialize();
		}

		#region Properties

		/// <summary>
		/// Funid is an int and Funal a short, the same types used in
		/// SdtSDTFunIdFunAL_SDTFunIdFunALItem.
		/// </summary>
		[  SoapElement( ElementName = "Funid" )]
		[  XmlElement( ElementName = "Funid"   )]
		public int gxTpr_Funid
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid = value;
				// SetDirty runs on every assignment, including one that stores the value already
				// held.
				SetDirty("Funid");
			}
		}

		[  SoapElement( ElementName = "Funal" )]
		[  XmlElement( ElementName = "Funal"   )]
		public short gxTpr_Funal
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal = value;
				SetDirty("Funal");
			}
		}

		[  SoapElement( ElementName = "Funapenom" )]
		[  XmlElement( ElementName = "Funapenom"   )]
		public string gxTpr_Funapenom
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom = value;
				SetDirty("Funapenom");
			}
		}

		[  SoapElement( ElementName = "Calferdsc" )]
		[  XmlElement( ElementName = "Calferdsc"   )]
		public string gxTpr_Calferdsc
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc = value;
				SetDirty("Calferdsc");
			}
		}

		/// <summary>
		/// Totaldias is a short, while Plidias and Plidiase are int; copying an int above 32767
		/// into it needs a cast, which wraps in an unchecked context: 40000 becomes -25536.
		/// </summary>
		[  SoapElement( ElementName = "Totaldias" )]
		[  XmlElement( ElementName = "Totaldias"   )]
		public short gxTpr_Totaldias
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias = value;
				SetDirty("Totaldias");
			}
		}

		/// <summary>
		/// Plicorrel is the only 64-bit field; assigning it to an int or short needs an explicit
		/// cast that can drop high bits.
		/// </summary>
		[  SoapElement( ElementName = "Plicorrel" )]
		[  XmlElement( ElementName = "Plicorrel"   )]
		public long gxTpr_Plicorrel
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel = value;
				SetDirty("Plicorrel");
			}
		}

		/// <summary>
		/// Tlicid is a string here, as it is in SdtSDTTipLicencia_SDTTipLicenciaItem, and uses the
		/// same element name in both types.
		/// </summary>
		[  SoapElement( ElementName = "Tlicid" )]
		[  XmlElement( ElementName = "Tlicid"   )]
		public string gxTpr_Tlicid
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid = value;
				SetDirty("Tlicid");
			}
		}

		[  SoapElement( ElementName = "Tlicdes" )]
		[  XmlElement( ElementName = "Tlicdes"   )]
		public string gxTpr_Tlicdes
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes = value;
				SetDirty("Tlicdes");
			}
		}

		/// <summary>
		/// Tlicdesgrid is stored apart from Tlicdes; assigning one never changes the other, so a
		/// caller that wants both filled must set each one.
		/// </summary>
		[  SoapElement( ElementName = "Tlicdesgrid" )]
		[  XmlElement( ElementName = "Tlicdesgrid"   )]
		public string gxTpr_Tlicdesgrid
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid = value;
				SetDirty("Tlicdesgrid");
			}
		}

		[  SoapElement( ElementName = "Tlicabrevia" )]
		[  XmlElement( ElementName = "Tlicabrevia"   )]
		public string gxTpr_Tlicabrevia
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia = value;
				SetDirty("Tlicabrevia");
			}
		}

		[  SoapElement( ElementName = "Tlictipo" )]
		[  XmlElement( ElementName = "Tlictipo"   )]
		public string gxTpr_Tlictipo
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo = value;
				SetDirty("Tlictipo");
			}
		}

		/// <summary>
		/// Plicantdiasmodificado is a short, like Totaldias, so its range is -32768 to 32767.
		/// </summary>
		[  SoapElement( ElementName = "Plicantdiasmodificado" )]
		[  XmlElement( ElementName = "Plicantdiasmodificado"   )]
		public short gxTpr_Plicantdiasmodificado
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado = value;
				SetDirty("Plicantdiasmodificado");
			}
		}

		[  SoapElement( ElementName = "Tlicpermsuper" )]
		[  XmlElement( ElementName = "Tlicpermsuper"   )]
		public string gxTpr_Tlicpermsuper
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper = value;
				SetDirty("Tlicpermsuper");
			}
		}

		/// <summary>
		/// Plidias and Plidiase are plain ints with no link to Totaldias or to the dates; nothing
		/// here computes one from another.
		/// </summary>
		[  SoapElement( ElementName = "Plidias" )]
		[  XmlElement( ElementName = "Plidias"   )]
		public int gxTpr_Plidias
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias = value;
				SetDirty("Plidias");
			}
		}

		[  SoapElement( ElementName = "Plidiase" )]
		[  XmlElement( ElementName = "Plidiase"   )]
		public int gxTpr_Plidiase
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase = value;
				SetDirty("Plidiase");
			}
		}

		/// <summary>
		/// Plifecinicio and Plifecinicioorden are independent fields; setting one leaves the other
		/// at its previous value, and for a new item that value is DateTime.MinValue.
		/// </summary>
		[  SoapElement( ElementName = "Plifecinicio" )]
		[  XmlElement( ElementName = "Plifecinicio"   )]
		public DateTime gxTpr_Plifecinicio
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio = value;
				SetDirty("Plifecinicio");
			}
		}

		[  SoapElement( ElementName = "Plifecinicioorden" )]
		[  XmlElement( ElementName = "Plifecinicioorden"   )]
		public DateTime gxTpr_Plifecinicioorden
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden = value;
				SetDirty("Plifecinicioorden");
			}
		}

		/// <summary>
		/// No check compares Plifecfin with Plifecinicio or Plifecreintegro, so an end date earlier
		/// than the start is stored as given.
		/// </summary>
		[  SoapElement( ElementName = "Plifecfin" )]
		[  XmlElement( ElementName = "Plifecfin"   )]
		public DateTime gxTpr_Plifecfin
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin = value;
				SetDirty("Plifecfin");
			}
		}

		[  SoapElement( ElementName = "Plifecreintegro" )]
		[  XmlElement( ElementName = "Plifecreintegro"   )]
		public DateTime gxTpr_Plifecreintegro
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro = value;
				SetDirty("Plifecreintegro");
			}
		}

		/// <summary>
		/// Pliestado and Pliaceptada accept any string, including empty; no set of allowed values
		/// is enforced here.
		/// </summary>
		[  SoapElement( ElementName = "Pliestado" )]
		[  XmlElement( ElementName = "Pliestado"   )]
		public string gxTpr_Pliestado
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado = value;
				SetDirty("Pliestado");
			}
		}

		[  SoapElement( ElementName = "Pliaceptada" )]
		[  XmlElement( ElementName = "Pliaceptada"   )]
		public string gxTpr_Pliaceptada
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada = value;
				SetDirty("Pliaceptada");
			}
		}

		/// <summary>
		/// Pliobsfun and Pliobssuper start empty and have no length limit at this level.
		/// </summary>
		[  SoapElement( ElementName = "Pliobsfun" )]
		[  XmlElement( ElementName = "Pliobsfun"   )]
		public string gxTpr_Pliobsfun
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun = value;
				SetDirty("Pliobsfun");
			}
		}

		[  SoapElement( ElementName = "Pliobssuper" )]
		[  XmlElement( ElementName = "Pliobssuper"   )]
		public string gxTpr_Pliobssuper
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper = value;
				SetDirty("Pliobssuper");
			}
		}

		/// <summary>
		/// Plifecmodif changes only when this setter is called; assigning other properties does not
		/// update it.
		/// </summary>
		[  SoapElement( ElementName = "Plifecmodif" )]
		[  XmlElement( ElementName = "Plifecmodif"   )]
		public DateTime gxTpr_Plifecmodif
		{
			get {
				return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif;
			}
			set {
				gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif = value;
				SetDirty("Plifecmodif");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Writes the 12 strings and 5 dates directly and makes no SetDirty calls; on a reused item
		/// all 7 numeric fields keep their old values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro = DateTime.MinValue;
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper = "";
			gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif = DateTime.MinValue;
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// The constructors and initialize() write these backing fields directly; only the gxTpr_
		/// setters call SetDirty.
		/// </summary>
		protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid ;
		protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc ;
		protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias ;
		protected long gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo ;
		protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper ;
		protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias ;
		protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase ;
		protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio ;
		protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden ;
		protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin ;
		protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun ;
		protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper ;
		protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif ;

		#endregion
	}
}
