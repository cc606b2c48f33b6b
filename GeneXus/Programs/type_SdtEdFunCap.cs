/*
 * Holds one record keyed by an int and two longs as an XML/SOAP-serializable object bound to an
 * edfuncap_bc transaction object. The context constructor runs initialize, which clears the string
 * and date fields, creates the transaction, links it to this instance and sets it to "INS" mode.
 * Load then asks that transaction to load by key. Every property setter records its element name
 * with SetDirty, and UpdateDirties copies from another instance only the members marked dirty
 * there. Each data member has a _Z twin of the same type, and the two dates also have a short _N
 * member.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "EdFunCap" )]
	[XmlType(TypeName =  "EdFunCap" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtEdFunCap : GxSilentTrnSdt
	{
		/// <summary>
		/// Used by serializers. It sets strings to empty and dates to DateTime.MinValue as
		/// initialize does, but it does not create or attach a transaction object, and context
		/// stays unset.
		/// </summary>
		public SdtEdFunCap( )
		{
			/* Constructor for serialization */
			gxTv_SdtEdFunCap_Capacabnom = "";
			gxTv_SdtEdFunCap_Capafecini = DateTime.MinValue;
			gxTv_SdtEdFunCap_Capafecfin = DateTime.MinValue;
			gxTv_SdtEdFunCap_Curnom = "";
			gxTv_SdtEdFunCap_Curmodalidad = "";
			gxTv_SdtEdFunCap_Mode = "";
			gxTv_SdtEdFunCap_Capacabnom_Z = "";
			gxTv_SdtEdFunCap_Capafecini_Z = DateTime.MinValue;
			gxTv_SdtEdFunCap_Capafecfin_Z = DateTime.MinValue;
			gxTv_SdtEdFunCap_Curnom_Z = "";
			gxTv_SdtEdFunCap_Curmodalidad_Z = "";
		}

		/// <summary>
		/// The context is stored before initialize because initialize passes it to the transaction
		/// object it creates.
		/// </summary>
		public SdtEdFunCap( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// The key array order is FunId, CapaCabId, CapaLinId, and the casts fix the boxed types as
		/// int, long, long. Loading is delegated to the attached transaction, and this method
		/// returns nothing about whether a record was found.
		/// </summary>
		public void Load( int AV81FunId ,
						  long AV1511CapaCabId ,
						  long AV1512CapaLinId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(int)AV81FunId, (long)AV1511CapaCabId, (long)AV1512CapaLinId});
			return  ;
		}

		/// <summary>
		/// Merges from sdt one member at a time using sdt's dirty flags. It writes the backing
		/// fields directly, so this instance's own dirty flags are not changed. Mode and the _Z and
		/// _N members are never copied. Example: if only CurNom was set on sdt, only
		/// gxTv_SdtEdFunCap_Curnom changes here.
		/// </summary>
		public void UpdateDirties( SdtEdFunCap sdt )
		{
			if ( sdt.IsDirty("FunId") )
			{
				gxTv_SdtEdFunCap_Funid = sdt.gxTv_SdtEdFunCap_Funid ;
			}
			if ( sdt.IsDirty("CapaCabId") )
			{
				gxTv_SdtEdFunCap_Capacabid = sdt.gxTv_SdtEdFunCap_Capacabid ;
			}
			if ( sdt.IsDirty("CapaLinId") )
			{
				gxTv_SdtEdFunCap_Capalinid = sdt.gxTv_SdtEdFunCap_Capalinid ;
			}
			if ( sdt.IsDirty("CurId") )
			{
				gxTv_SdtEdFunCap_Curid = sdt.gxTv_SdtEdFunCap_Curid ;
			}
			if ( sdt.IsDirty("CapaCabNom") )
			{
				gxTv_SdtEdFunCap_Capacabnom = sdt.gxTv_SdtEdFunCap_Capacabnom ;
			}
			if ( sdt.IsDirty("CapaFecIni") )
			{
				gxTv_SdtEdFunCap_Capafecini = sdt.gxTv_SdtEdFunCap_Capafecini ;
			}
			if ( sdt.IsDirty("CapaFecFin") )
			{
				gxTv_SdtEdFunCap_Capafecfin = sdt.gxTv_SdtEdFunCap_Capafecfin ;
			}
			if ( sdt.IsDirty("CurNom") )
			{
				gxTv_SdtEdFunCap_Curnom = sdt.gxTv_SdtEdFunCap_Curnom ;
			}
			if ( sdt.IsDirty("CurModalidad") )
			{
				gxTv_SdtEdFunCap_Curmodalidad = sdt.gxTv_SdtEdFunCap_Curmodalidad ;
			}
			if ( sdt.IsDirty("CurInterno") )
			{
				gxTv_SdtEdFunCap_Curinterno = sdt.gxTv_SdtEdFunCap_Curinterno ;
			}
			return  ;
		}

		#region Properties

		/// <summary>
		/// The name given to SetDirty matches the XML element name, and UpdateDirties checks that
		/// same string on the source instance.
		/// </summary>
		[  SoapElement( ElementName = "FunId" )]
		[  XmlElement( ElementName = "FunId"   )]
		public int gxTpr_Funid
		{
			get {
				return gxTv_SdtEdFunCap_Funid;
			}
			set {
				gxTv_SdtEdFunCap_Funid = value;
				SetDirty("FunId");
			}
		}

		[  SoapElement( ElementName = "CapaCabId" )]
		[  XmlElement( ElementName = "CapaCabId"   )]
		public long gxTpr_Capacabid
		{
			get {
				return gxTv_SdtEdFunCap_Capacabid;
			}
			set {
				gxTv_SdtEdFunCap_Capacabid = value;
				SetDirty("CapaCabId");
			}
		}

		[  SoapElement( ElementName = "CapaLinId" )]
		[  XmlElement( ElementName = "CapaLinId"   )]
		public long gxTpr_Capalinid
		{
			get {
				return gxTv_SdtEdFunCap_Capalinid;
			}
			set {
				gxTv_SdtEdFunCap_Capalinid = value;
				SetDirty("CapaLinId");
			}
		}

		/// <summary>
		/// CurId is not part of the Load key, yet UpdateDirties copies it like any other data
		/// member.
		/// </summary>
		[  SoapElement( ElementName = "CurId" )]
		[  XmlElement( ElementName = "CurId"   )]
		public long gxTpr_Curid
		{
			get {
				return gxTv_SdtEdFunCap_Curid;
			}
			set {
				gxTv_SdtEdFunCap_Curid = value;
				SetDirty("CurId");
			}
		}

		[  SoapElement( ElementName = "CapaCabNom" )]
		[  XmlElement( ElementName = "CapaCabNom"   )]
		public string gxTpr_Capacabnom
		{
			get {
				return gxTv_SdtEdFunCap_Capacabnom;
			}
			set {
				gxTv_SdtEdFunCap_Capacabnom = value;
				SetDirty("CapaCabNom");
			}
		}

		[  SoapElement( ElementName = "CapaFecIni" )]
		[  XmlElement( ElementName = "CapaFecIni"   )]
		public DateTime gxTpr_Capafecini
		{
			get {
				return gxTv_SdtEdFunCap_Capafecini;
			}
			set {
				gxTv_SdtEdFunCap_Capafecini = value;
				SetDirty("CapaFecIni");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin" )]
		[  XmlElement( ElementName = "CapaFecFin"   )]
		public DateTime gxTpr_Capafecfin
		{
			get {
				return gxTv_SdtEdFunCap_Capafecfin;
			}
			set {
				gxTv_SdtEdFunCap_Capafecfin = value;
				SetDirty("CapaFecFin");
			}
		}

		[  SoapElement( ElementName = "CurNom" )]
		[  XmlElement( ElementName = "CurNom"   )]
		public string gxTpr_Curnom
		{
			get {
				return gxTv_SdtEdFunCap_Curnom;
			}
			set {
				gxTv_SdtEdFunCap_Curnom = value;
				SetDirty("CurNom");
			}
		}

		[  SoapElement( ElementName = "CurModalidad" )]
		[  XmlElement( ElementName = "CurModalidad"   )]
		public string gxTpr_Curmodalidad
		{
			get {
				return gxTv_SdtEdFunCap_Curmodalidad;
			}
			set {
				gxTv_SdtEdFunCap_Curmodalidad = value;
				SetDirty("CurModalidad");
			}
		}

		/// <summary>
		/// A bool with no initializer, so CurInterno starts false in both constructors.
		/// </summary>
		[  SoapElement( ElementName = "CurInterno" )]
		[  XmlElement( ElementName = "CurInterno"   )]
		public bool gxTpr_Curinterno
		{
			get {
				return gxTv_SdtEdFunCap_Curinterno;
			}
			set {
				gxTv_SdtEdFunCap_Curinterno = value;
				SetDirty("CurInterno");
			}
		}

		/// <summary>
		/// initialize sets the transaction's mode with SetMode("INS") but leaves this field as an
		/// empty string. Assigning it here does not call SetMode.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtEdFunCap_Mode;
			}
			set {
				gxTv_SdtEdFunCap_Mode = value;
				SetDirty("Mode");
			}
		}

		/// <summary>
		/// The _Z setters mark their own names dirty, but UpdateDirties never checks those names.
		/// These values move only through serialization and direct assignment.
		/// </summary>
		[  SoapElement( ElementName = "FunId_Z" )]
		[  XmlElement( ElementName = "FunId_Z"   )]
		public int gxTpr_Funid_Z
		{
			get {
				return gxTv_SdtEdFunCap_Funid_Z;
			}
			set {
				gxTv_SdtEdFunCap_Funid_Z = value;
				SetDirty("FunId_Z");
			}
		}

		[  SoapElement( ElementName = "CapaCabId_Z" )]
		[  XmlElement( ElementName = "CapaCabId_Z"   )]
		public long gxTpr_Capacabid_Z
		{
			get {
				return gxTv_SdtEdFunCap_Capacabid_Z;
			}
			set {
				gxTv_SdtEdFunCap_Capacabid_Z = value;
				SetDirty("CapaCabId_Z");
			}
		}

		[  SoapElement( ElementName = "CapaLinId_Z" )]
		[  XmlElement( ElementName = "CapaLinId_Z"   )]
		public long gxTpr_Capalinid_Z
		{
			get {
				return gxTv_SdtEdFunCap_Capalinid_Z;
			}
			set {
				gxTv_SdtEdFunCap_Capalinid_Z = value;
				SetDirty("CapaLinId_Z");
			}
		}

		[  SoapElement( ElementName = "CurId_Z" )]
		[  XmlElement( ElementName = "CurId_Z"   )]
		public long gxTpr_Curid_Z
		{
			get {
				return gxTv_SdtEdFunCap_Curid_Z;
			}
			set {
				gxTv_SdtEdFunCap_Curid_Z = value;
				SetDirty("CurId_Z");
			}
		}

		[  SoapElement( ElementName = "CapaCabNom_Z" )]
		[  XmlElement( ElementName = "CapaCabNom_Z"   )]
		public string gxTpr_Capacabnom_Z
		{
			get {
				return gxTv_SdtEdFunCap_Capacabnom_Z;
			}
			set {
				gxTv_SdtEdFunCap_Capacabnom_Z = value;
				SetDirty("CapaCabNom_Z");
			}
		}

		[  SoapElement( ElementName = "CapaFecIni_Z" )]
		[  XmlElement( ElementName = "CapaFecIni_Z"   )]
		public DateTime gxTpr_Capafecini_Z
		{
			get {
				return gxTv_SdtEdFunCap_Capafecini_Z;
			}
			set {
				gxTv_SdtEdFunCap_Capafecini_Z = value;
				SetDirty("CapaFecIni_Z");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin_Z" )]
		[  XmlElement( ElementName = "CapaFecFin_Z"   )]
		public DateTime gxTpr_Capafecfin_Z
		{
			get {
				return gxTv_SdtEdFunCap_Capafecfin_Z;
			}
			set {
				gxTv_SdtEdFunCap_Capafecfin_Z = value;
				SetDirty("CapaFecFin_Z");
			}
		}

		[  SoapElement( ElementName = "CurNom_Z" )]
		[  XmlElement( ElementName = "CurNom_Z"   )]
		public string gxTpr_Curnom_Z
		{
			get {
				return gxTv_SdtEdFunCap_Curnom_Z;
			}
			set {
				gxTv_SdtEdFunCap_Curnom_Z = value;
				SetDirty("CurNom_Z");
			}
		}

		[  SoapElement( ElementName = "CurModalidad_Z" )]
		[  XmlElement( ElementName = "CurModalidad_Z"   )]
		public string gxTpr_Curmodalidad_Z
		{
			get {
				return gxTv_SdtEdFunCap_Curmodalidad_Z;
			}
			set {
				gxTv_SdtEdFunCap_Curmodalidad_Z = value;
				SetDirty("CurModalidad_Z");
			}
		}

		[  SoapElement( ElementName = "CurInterno_Z" )]
		[  XmlElement( ElementName = "CurInterno_Z"   )]
		public bool gxTpr_Curinterno_Z
		{
			get {
				return gxTv_SdtEdFunCap_Curinterno_Z;
			}
			set {
				gxTv_SdtEdFunCap_Curinterno_Z = value;
				SetDirty("CurInterno_Z");
			}
		}

		/// <summary>
		/// A short with no initializer, so it starts at 0 in both constructors. Its setter marks
		/// "CapaFecIni_N" dirty.
		/// </summary>
		[  SoapElement( ElementName = "CapaFecIni_N" )]
		[  XmlElement( ElementName = "CapaFecIni_N"   )]
		public short gxTpr_Capafecini_N
		{
			get {
				return gxTv_SdtEdFunCap_Capafecini_N;
			}
			set {
				gxTv_SdtEdFunCap_Capafecini_N = value;
				SetDirty("CapaFecIni_N");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin_N" )]
		[  XmlElement( ElementName = "CapaFecFin_N"   )]
		public short gxTpr_Capafecfin_N
		{
			get {
				return gxTv_SdtEdFunCap_Capafecfin_N;
			}
			set {
				gxTv_SdtEdFunCap_Capafecfin_N = value;
				SetDirty("CapaFecFin_N");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// The order matters. Fields are cleared first. The transaction is then built with the
		/// stored context, initialized, bound to this instance with SetSDT, registered with
		/// setTransaction and switched to "INS" mode last. A new instance is therefore left in
		/// "INS" mode.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtEdFunCap_Capacabnom = "";
			gxTv_SdtEdFunCap_Capafecini = DateTime.MinValue;
			gxTv_SdtEdFunCap_Capafecfin = DateTime.MinValue;
			gxTv_SdtEdFunCap_Curnom = "";
			gxTv_SdtEdFunCap_Curmodalidad = "";
			gxTv_SdtEdFunCap_Mode = "";
			gxTv_SdtEdFunCap_Capacabnom_Z = "";
			gxTv_SdtEdFunCap_Capafecini_Z = DateTime.MinValue;
			gxTv_SdtEdFunCap_Capafecfin_Z = DateTime.MinValue;
			gxTv_SdtEdFunCap_Curnom_Z = "";
			gxTv_SdtEdFunCap_Curmodalidad_Z = "";
			IGxSilentTrn obj;
			obj = (IGxSilentTrn)(new GeneXus.Programs.plancapacitacion.edfuncap_bc(context));
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode("INS");
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// Numeric and bool fields start at zero or false. Every string field is set to empty in
		/// both constructors, so none starts null.
		/// </summary>
		protected int gxTv_SdtEdFunCap_Funid ;
		protected long gxTv_SdtEdFunCap_Capacabid ;
		protected long gxTv_SdtEdFunCap_Capalinid ;
		protected long gxTv_SdtEdFunCap_Curid ;
		protected string gxTv_SdtEdFunCap_Capacabnom ;
		protected DateTime gxTv_SdtEdFunCap_Capafecini ;
		protected DateTime gxTv_SdtEdFunCap_Capafecfin ;
		protected string gxTv_SdtEdFunCap_Curnom ;
		protected string gxTv_SdtEdFunCap_Curmodalidad ;
		protected bool gxTv_SdtEdFunCap_Curinterno ;
		protected string gxTv_SdtEdFunCap_Mode ;
		protected int gxTv_SdtEdFunCap_Funid_Z ;
		protected long gxTv_SdtEdFunCap_Capacabid_Z ;
		protected long gxTv_SdtEdFunCap_Capalinid_Z ;
		protected long gxTv_SdtEdFunCap_Curid_Z ;
		protected string gxTv_SdtEdFunCap_Capacabnom_Z ;
		protected DateTime gxTv_SdtEdFunCap_Capafecini_Z ;
		protected DateTime gxTv_SdtEdFunCap_Capafecfin_Z ;
		protected string gxTv_SdtEdFunCap_Curnom_Z ;
		protected string gxTv_SdtEdFunCap_Curmodalidad_Z ;
		protected bool gxTv_SdtEdFunCap_Curinterno_Z ;
		protected short gxTv_SdtEdFunCap_Capafecini_N ;
		protected short gxTv_SdtEdFunCap_Capafecfin_N ;

		#endregion
	}
}
