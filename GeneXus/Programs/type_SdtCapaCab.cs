/*
 * Represents one CapaCab record as a serializable object tied to a capacab_bc business component.
 * The context constructor calls initialize, which resets values, creates and binds the component,
 * and sets it to insert mode. Load then asks that component for a record by CapaCabId. Each setter
 * marks its own name dirty, and UpdateDirties uses those marks to merge only assigned values from
 * another instance. Each attribute has a _Z twin, and six attributes also have a short _N flag;
 * every one of these has its own dirty key.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "CapaCab" )]
	[XmlType(TypeName =  "CapaCab" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtCapaCab : GxSilentTrnSdt
	{
		/// <summary>
		/// Used by the serializer. It sets strings to "" and dates to DateTime.MinValue but creates
		/// no business component and stores no context, so this class attaches no transaction to an
		/// instance built this way.
		/// </summary>
		public SdtCapaCab( )
		{
			/* Constructor for serialization */
			gxTv_SdtCapaCab_Capacabnom = "";
			gxTv_SdtCapaCab_Capafecini = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecfin = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecmax = DateTime.MinValue;
			gxTv_SdtCapaCab_Caborigen = "";
			gxTv_SdtCapaCab_Cabfeccreacion = DateTime.MinValue;
			gxTv_SdtCapaCab_Cabfecultmodif = DateTime.MinValue;
			gxTv_SdtCapaCab_Mode = "";
			gxTv_SdtCapaCab_Capacabnom_Z = "";
			gxTv_SdtCapaCab_Capafecini_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecfin_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecmax_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Caborigen_Z = "";
			gxTv_SdtCapaCab_Cabfeccreacion_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Cabfecultmodif_Z = DateTime.MinValue;
		}

		public SdtCapaCab( IGxContext context )
		{
			// Context must be assigned first, because initialize passes it to the capacab_bc it
			// creates.
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Passes the id as the only key value to the transaction that initialize registered. The
		/// method returns nothing itself and reads no result back.
		/// </summary>
		public void Load( long AV1511CapaCabId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(long)AV1511CapaCabId});
			return  ;
		}

		/// <summary>
		/// Copies only the attributes that sdt has marked dirty, checking the same keys its setters
		/// pass to SetDirty. For example, if only gxTpr_Capacabnom was set on sdt, only the name
		/// changes here. Mode, the _Z twins and the _N flags are never copied. Values go straight
		/// into the fields, so this object's own dirty marks stay as they were.
		/// </summary>
		public void UpdateDirties( SdtCapaCab sdt )
		{
			if ( sdt.IsDirty("CapaCabId") )
			{
				gxTv_SdtCapaCab_Capacabid = sdt.gxTv_SdtCapaCab_Capacabid ;
			}
			if ( sdt.IsDirty("CapaCabNom") )
			{
				gxTv_SdtCapaCab_Capacabnom = sdt.gxTv_SdtCapaCab_Capacabnom ;
			}
			if ( sdt.IsDirty("CapaFecIni") )
			{
				gxTv_SdtCapaCab_Capafecini = sdt.gxTv_SdtCapaCab_Capafecini ;
			}
			if ( sdt.IsDirty("CapaFecFin") )
			{
				gxTv_SdtCapaCab_Capafecfin = sdt.gxTv_SdtCapaCab_Capafecfin ;
			}
			if ( sdt.IsDirty("CapaFecMax") )
			{
				gxTv_SdtCapaCab_Capafecmax = sdt.gxTv_SdtCapaCab_Capafecmax ;
			}
			// The dirty mark decides the copy, not the value, so a dirty CapaAvance of 0 still
			// overwrites this object's value.
			if ( sdt.IsDirty("CapaAvance") )
			{
				gxTv_SdtCapaCab_Capaavance = sdt.gxTv_SdtCapaCab_Capaavance ;
			}
			if ( sdt.IsDirty("CabOrigen") )
			{
				gxTv_SdtCapaCab_Caborigen = sdt.gxTv_SdtCapaCab_Caborigen ;
			}
			if ( sdt.IsDirty("CabFecCreacion") )
			{
				gxTv_SdtCapaCab_Cabfeccreacion = sdt.gxTv_SdtCapaCab_Cabfeccreacion ;
			}
			if ( sdt.IsDirty("CabFecUltModif") )
			{
				gxTv_SdtCapaCab_Cabfecultmodif = sdt.gxTv_SdtCapaCab_Cabfecultmodif ;
			}
			return  ;
		}

		#region Properties

		/// <summary>
		/// UpdateDirties checks the same "CapaCabId" string, so renaming one key means renaming the
		/// other as well.
		/// </summary>
		[  SoapElement( ElementName = "CapaCabId" )]
		[  XmlElement( ElementName = "CapaCabId"   )]
		public long gxTpr_Capacabid
		{
			get {
				return gxTv_SdtCapaCab_Capacabid;
			}
			set {
				gxTv_SdtCapaCab_Capacabid = value;
				SetDirty("CapaCabId");
			}
		}

		[  SoapElement( ElementName = "CapaCabNom" )]
		[  XmlElement( ElementName = "CapaCabNom"   )]
		public string gxTpr_Capacabnom
		{
			get {
				return gxTv_SdtCapaCab_Capacabnom;
			}
			set {
				gxTv_SdtCapaCab_Capacabnom = value;
				SetDirty("CapaCabNom");
			}
		}

		[  SoapElement( ElementName = "CapaFecIni" )]
		[  XmlElement( ElementName = "CapaFecIni"   )]
		public DateTime gxTpr_Capafecini
		{
			get {
				return gxTv_SdtCapaCab_Capafecini;
			}
			set {
				gxTv_SdtCapaCab_Capafecini = value;
				SetDirty("CapaFecIni");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin" )]
		[  XmlElement( ElementName = "CapaFecFin"   )]
		public DateTime gxTpr_Capafecfin
		{
			get {
				return gxTv_SdtCapaCab_Capafecfin;
			}
			set {
				gxTv_SdtCapaCab_Capafecfin = value;
				SetDirty("CapaFecFin");
			}
		}

		[  SoapElement( ElementName = "CapaFecMax" )]
		[  XmlElement( ElementName = "CapaFecMax"   )]
		public DateTime gxTpr_Capafecmax
		{
			get {
				return gxTv_SdtCapaCab_Capafecmax;
			}
			set {
				gxTv_SdtCapaCab_Capafecmax = value;
				SetDirty("CapaFecMax");
			}
		}

		/// <summary>
		/// A decimal with no _N flag. It starts at 0, and initialize never resets it, so a second
		/// initialize call keeps the previous value.
		/// </summary>
		[  SoapElement( ElementName = "CapaAvance" )]
		[  XmlElement( ElementName = "CapaAvance"   )]
		public decimal gxTpr_Capaavance
		{
			get {
				return gxTv_SdtCapaCab_Capaavance;
			}
			set {
				gxTv_SdtCapaCab_Capaavance = value;
				SetDirty("CapaAvance");
			}
		}

		[  SoapElement( ElementName = "CabOrigen" )]
		[  XmlElement( ElementName = "CabOrigen"   )]
		public string gxTpr_Caborigen
		{
			get {
				return gxTv_SdtCapaCab_Caborigen;
			}
			set {
				gxTv_SdtCapaCab_Caborigen = value;
				SetDirty("CabOrigen");
			}
		}

		[  SoapElement( ElementName = "CabFecCreacion" )]
		[  XmlElement( ElementName = "CabFecCreacion"   )]
		public DateTime gxTpr_Cabfeccreacion
		{
			get {
				return gxTv_SdtCapaCab_Cabfeccreacion;
			}
			set {
				gxTv_SdtCapaCab_Cabfeccreacion = value;
				SetDirty("CabFecCreacion");
			}
		}

		[  SoapElement( ElementName = "CabFecUltModif" )]
		[  XmlElement( ElementName = "CabFecUltModif"   )]
		public DateTime gxTpr_Cabfecultmodif
		{
			get {
				return gxTv_SdtCapaCab_Cabfecultmodif;
			}
			set {
				gxTv_SdtCapaCab_Cabfecultmodif = value;
				SetDirty("CabFecUltModif");
			}
		}

		/// <summary>
		/// initialize resets Mode to "", and the component receives its own SetMode("INS") call
		/// separately. Setting this property only stores the string and marks "Mode" dirty.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtCapaCab_Mode;
			}
			set {
				gxTv_SdtCapaCab_Mode = value;
				SetDirty("Mode");
			}
		}

		/// <summary>
		/// The _Z properties match the attributes one for one with the same types. Each marks its
		/// own key ending in "_Z", and UpdateDirties ignores all of them.
		/// </summary>
		[  SoapElement( ElementName = "CapaCabId_Z" )]
		[  XmlElement( ElementName = "CapaCabId_Z"   )]
		public long gxTpr_Capacabid_Z
		{
			get {
				return gxTv_SdtCapaCab_Capacabid_Z;
			}
			set {
				gxTv_SdtCapaCab_Capacabid_Z = value;
				SetDirty("CapaCabId_Z");
			}
		}

		[  SoapElement( ElementName = "CapaCabNom_Z" )]
		[  XmlElement( ElementName = "CapaCabNom_Z"   )]
		public string gxTpr_Capacabnom_Z
		{
			get {
				return gxTv_SdtCapaCab_Capacabnom_Z;
			}
			set {
				gxTv_SdtCapaCab_Capacabnom_Z = value;
				SetDirty("CapaCabNom_Z");
			}
		}

		[  SoapElement( ElementName = "CapaFecIni_Z" )]
		[  XmlElement( ElementName = "CapaFecIni_Z"   )]
		public DateTime gxTpr_Capafecini_Z
		{
			get {
				return gxTv_SdtCapaCab_Capafecini_Z;
			}
			set {
				gxTv_SdtCapaCab_Capafecini_Z = value;
				SetDirty("CapaFecIni_Z");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin_Z" )]
		[  XmlElement( ElementName = "CapaFecFin_Z"   )]
		public DateTime gxTpr_Capafecfin_Z
		{
			get {
				return gxTv_SdtCapaCab_Capafecfin_Z;
			}
			set {
				gxTv_SdtCapaCab_Capafecfin_Z = value;
				SetDirty("CapaFecFin_Z");
			}
		}

		[  SoapElement( ElementName = "CapaFecMax_Z" )]
		[  XmlElement( ElementName = "CapaFecMax_Z"   )]
		public DateTime gxTpr_Capafecmax_Z
		{
			get {
				return gxTv_SdtCapaCab_Capafecmax_Z;
			}
			set {
				gxTv_SdtCapaCab_Capafecmax_Z = value;
				SetDirty("CapaFecMax_Z");
			}
		}

		/// <summary>
		/// Like CapaCabId_Z, this stays 0 through initialize, which resets only the string and date
		/// _Z fields.
		/// </summary>
		[  SoapElement( ElementName = "CapaAvance_Z" )]
		[  XmlElement( ElementName = "CapaAvance_Z"   )]
		public decimal gxTpr_Capaavance_Z
		{
			get {
				return gxTv_SdtCapaCab_Capaavance_Z;
			}
			set {
				gxTv_SdtCapaCab_Capaavance_Z = value;
				SetDirty("CapaAvance_Z");
			}
		}

		[  SoapElement( ElementName = "CabOrigen_Z" )]
		[  XmlElement( ElementName = "CabOrigen_Z"   )]
		public string gxTpr_Caborigen_Z
		{
			get {
				return gxTv_SdtCapaCab_Caborigen_Z;
			}
			set {
				gxTv_SdtCapaCab_Caborigen_Z = value;
				SetDirty("CabOrigen_Z");
			}
		}

		[  SoapElement( ElementName = "CabFecCreacion_Z" )]
		[  XmlElement( ElementName = "CabFecCreacion_Z"   )]
		public DateTime gxTpr_Cabfeccreacion_Z
		{
			get {
				return gxTv_SdtCapaCab_Cabfeccreacion_Z;
			}
			set {
				gxTv_SdtCapaCab_Cabfeccreacion_Z = value;
				SetDirty("CabFecCreacion_Z");
			}
		}

		[  SoapElement( ElementName = "CabFecUltModif_Z" )]
		[  XmlElement( ElementName = "CabFecUltModif_Z"   )]
		public DateTime gxTpr_Cabfecultmodif_Z
		{
			get {
				return gxTv_SdtCapaCab_Cabfecultmodif_Z;
			}
			set {
				gxTv_SdtCapaCab_Cabfecultmodif_Z = value;
				SetDirty("CabFecUltModif_Z");
			}
		}

		/// <summary>
		/// _N flags are shorts and exist only for CapaFecIni, CapaFecFin, CapaFecMax, CabOrigen,
		/// CabFecCreacion and CabFecUltModif. No constructor or initialize sets them, so they start
		/// at 0.
		/// </summary>
		[  SoapElement( ElementName = "CapaFecIni_N" )]
		[  XmlElement( ElementName = "CapaFecIni_N"   )]
		public short gxTpr_Capafecini_N
		{
			get {
				return gxTv_SdtCapaCab_Capafecini_N;
			}
			set {
				gxTv_SdtCapaCab_Capafecini_N = value;
				SetDirty("CapaFecIni_N");
			}
		}

		[  SoapElement( ElementName = "CapaFecFin_N" )]
		[  XmlElement( ElementName = "CapaFecFin_N"   )]
		public short gxTpr_Capafecfin_N
		{
			get {
				return gxTv_SdtCapaCab_Capafecfin_N;
			}
			set {
				gxTv_SdtCapaCab_Capafecfin_N = value;
				SetDirty("CapaFecFin_N");
			}
		}

		[  SoapElement( ElementName = "CapaFecMax_N" )]
		[  XmlElement( ElementName = "CapaFecMax_N"   )]
		public short gxTpr_Capafecmax_N
		{
			get {
				return gxTv_SdtCapaCab_Capafecmax_N;
			}
			set {
				gxTv_SdtCapaCab_Capafecmax_N = value;
				SetDirty("CapaFecMax_N");
			}
		}

		[  SoapElement( ElementName = "CabOrigen_N" )]
		[  XmlElement( ElementName = "CabOrigen_N"   )]
		public short gxTpr_Caborigen_N
		{
			get {
				return gxTv_SdtCapaCab_Caborigen_N;
			}
			set {
				gxTv_SdtCapaCab_Caborigen_N = value;
				SetDirty("CabOrigen_N");
			}
		}

		[  SoapElement( ElementName = "CabFecCreacion_N" )]
		[  XmlElement( ElementName = "CabFecCreacion_N"   )]
		public short gxTpr_Cabfeccreacion_N
		{
			get {
				return gxTv_SdtCapaCab_Cabfeccreacion_N;
			}
			set {
				gxTv_SdtCapaCab_Cabfeccreacion_N = value;
				SetDirty("CabFecCreacion_N");
			}
		}

		[  SoapElement( ElementName = "CabFecUltModif_N" )]
		[  XmlElement( ElementName = "CabFecUltModif_N"   )]
		public short gxTpr_Cabfecultmodif_N
		{
			get {
				return gxTv_SdtCapaCab_Cabfecultmodif_N;
			}
			set {
				gxTv_SdtCapaCab_Cabfecultmodif_N = value;
				SetDirty("CabFecUltModif_N");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Order matters here. Field defaults come first. Then the component is created with this
		/// object's context, initialized, bound with SetSDT(this, 1), handed to setTransaction, and
		/// only then switched to insert mode. Calling it again creates another component and passes
		/// that one to setTransaction.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtCapaCab_Capacabnom = "";
			gxTv_SdtCapaCab_Capafecini = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecfin = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecmax = DateTime.MinValue;
			gxTv_SdtCapaCab_Caborigen = "";
			gxTv_SdtCapaCab_Cabfeccreacion = DateTime.MinValue;
			gxTv_SdtCapaCab_Cabfecultmodif = DateTime.MinValue;
			gxTv_SdtCapaCab_Mode = "";
			gxTv_SdtCapaCab_Capacabnom_Z = "";
			gxTv_SdtCapaCab_Capafecini_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecfin_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Capafecmax_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Caborigen_Z = "";
			gxTv_SdtCapaCab_Cabfeccreacion_Z = DateTime.MinValue;
			gxTv_SdtCapaCab_Cabfecultmodif_Z = DateTime.MinValue;
			IGxSilentTrn obj;
			// Needs context to be set already; only the context constructor reaches this line at
			// construction time.
			obj = (IGxSilentTrn)(new GeneXus.Programs.plancapacitacion.capacab_bc(context));
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			// A freshly constructed object therefore starts with its component in insert mode.
			obj.SetMode("INS");
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// Attribute fields. Writing them directly, as UpdateDirties does, skips the SetDirty calls
		/// that the properties make.
		/// </summary>
		protected long gxTv_SdtCapaCab_Capacabid ;
		protected string gxTv_SdtCapaCab_Capacabnom ;
		protected DateTime gxTv_SdtCapaCab_Capafecini ;
		protected DateTime gxTv_SdtCapaCab_Capafecfin ;
		protected DateTime gxTv_SdtCapaCab_Capafecmax ;
		protected decimal gxTv_SdtCapaCab_Capaavance ;
		protected string gxTv_SdtCapaCab_Caborigen ;
		protected DateTime gxTv_SdtCapaCab_Cabfeccreacion ;
		protected DateTime gxTv_SdtCapaCab_Cabfecultmodif ;
		protected string gxTv_SdtCapaCab_Mode ;
		/// <summary>
		/// _Z twin fields; only the string and date ones get defaults in initialize, and the
		/// numeric ones start at 0.
		/// </summary>
		protected long gxTv_SdtCapaCab_Capacabid_Z ;
		protected string gxTv_SdtCapaCab_Capacabnom_Z ;
		protected DateTime gxTv_SdtCapaCab_Capafecini_Z ;
		protected DateTime gxTv_SdtCapaCab_Capafecfin_Z ;
		protected DateTime gxTv_SdtCapaCab_Capafecmax_Z ;
		protected decimal gxTv_SdtCapaCab_Capaavance_Z ;
		protected string gxTv_SdtCapaCab_Caborigen_Z ;
		protected DateTime gxTv_SdtCapaCab_Cabfeccreacion_Z ;
		protected DateTime gxTv_SdtCapaCab_Cabfecultmodif_Z ;
		/// <summary>
		/// One short per nullable-flagged attribute; they start at 0, and initialize does not reset
		/// them.
		/// </summary>
		protected short gxTv_SdtCapaCab_Capafecini_N ;
		protected short gxTv_SdtCapaCab_Capafecfin_N ;
		protected short gxTv_SdtCapaCab_Capafecmax_N ;
		protected short gxTv_SdtCapaCab_Caborigen_N ;
		protected short gxTv_SdtCapaCab_Cabfeccreacion_N ;
		protected short gxTv_SdtCapaCab_Cabfecultmodif_N ;

		#endregion
	}
}
