/*
 * Represents one CapaCurso record as a serializable object tied to a capacurso_bc business
 * component that does the loading. The context constructor calls initialize, which resets values,
 * creates and binds the component, and sets it to insert mode. Load then passes a CurId to that
 * component. Every setter marks its own key dirty, and UpdateDirties merges another instance's
 * dirty attributes into this one. Most attributes have a _Z twin, and eight have a short _N flag.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "CapaCurso" )]
	[XmlType(TypeName =  "CapaCurso" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtCapaCurso : GxSilentTrnSdt
	{
		/// <summary>
		/// For the serializer only: it empties the five strings and sets the two dates to
		/// DateTime.MinValue. It creates no business component, and CurId, CurInterno, CurCHoraria,
		/// CurValor and CurAnotacion keep their type defaults.
		/// </summary>
		public SdtCapaCurso( )
		{
			/* Constructor for serialization */
			gxTv_SdtCapaCurso_Curnom = "";
			gxTv_SdtCapaCurso_Curobjetivo = "";
			gxTv_SdtCapaCurso_Curtemas = "";
			gxTv_SdtCapaCurso_Curmodalidad = "";
			gxTv_SdtCapaCurso_Curorigen = "";
			gxTv_SdtCapaCurso_Curfeccreado = DateTime.MinValue;
			gxTv_SdtCapaCurso_Curfecultmodificado = DateTime.MinValue;
			gxTv_SdtCapaCurso_Mode = "";
			gxTv_SdtCapaCurso_Curnom_Z = "";
			gxTv_SdtCapaCurso_Curobjetivo_Z = "";
			gxTv_SdtCapaCurso_Curmodalidad_Z = "";
			gxTv_SdtCapaCurso_Curorigen_Z = "";
			gxTv_SdtCapaCurso_Curfeccreado_Z = DateTime.MinValue;
			gxTv_SdtCapaCurso_Curfecultmodificado_Z = DateTime.MinValue;
		}

		public SdtCapaCurso( IGxContext context )
		{
			// Context goes in before initialize, because initialize hands it to the new
			// capacurso_bc.
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Forwards the id as a one-element key array to the transaction registered in initialize;
		/// no value is returned to the caller.
		/// </summary>
		public void Load( long AV1515CurId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(long)AV1515CurId});
			return  ;
		}

		/// <summary>
		/// Merges twelve attributes, from CurId to CurFecUltModificado, each one only if sdt
		/// reports it dirty under the same key its setter uses. For example, a sdt where only
		/// gxTpr_Curvalor was set to 150 changes just this object's CurValor to 150. Mode, _Z and
		/// _N values are not merged, and this object's dirty marks are not touched.
		/// </summary>
		public void UpdateDirties( SdtCapaCurso sdt )
		{
			if ( sdt.IsDirty("CurId") )
			{
				gxTv_SdtCapaCurso_Curid = sdt.gxTv_SdtCapaCurso_Curid ;
			}
			if ( sdt.IsDirty("CurNom") )
			{
				gxTv_SdtCapaCurso_Curnom = sdt.gxTv_SdtCapaCurso_Curnom ;
			}
			if ( sdt.IsDirty("CurObjetivo") )
			{
				gxTv_SdtCapaCurso_Curobjetivo = sdt.gxTv_SdtCapaCurso_Curobjetivo ;
			}
			if ( sdt.IsDirty("CurTemas") )
			{
				gxTv_SdtCapaCurso_Curtemas = sdt.gxTv_SdtCapaCurso_Curtemas ;
			}
			// A false CurInterno on sdt is still copied when it is marked dirty; the value is
			// never tested, only the mark.
			if ( sdt.IsDirty("CurInterno") )
			{
				gxTv_SdtCapaCurso_Curinterno = sdt.gxTv_SdtCapaCurso_Curinterno ;
			}
			if ( sdt.IsDirty("CurModalidad") )
			{
				gxTv_SdtCapaCurso_Curmodalidad = sdt.gxTv_SdtCapaCurso_Curmodalidad ;
			}
			if ( sdt.IsDirty("CurCHoraria") )
			{
				gxTv_SdtCapaCurso_Curchoraria = sdt.gxTv_SdtCapaCurso_Curchoraria ;
			}
			if ( sdt.IsDirty("CurValor") )
			{
				gxTv_SdtCapaCurso_Curvalor = sdt.gxTv_SdtCapaCurso_Curvalor ;
			}
			if ( sdt.IsDirty("CurAnotacion") )
			{
				gxTv_SdtCapaCurso_Curanotacion = sdt.gxTv_SdtCapaCurso_Curanotacion ;
			}
			if ( sdt.IsDirty("CurOrigen") )
			{
				gxTv_SdtCapaCurso_Curorigen = sdt.gxTv_SdtCapaCurso_Curorigen ;
			}
			if ( sdt.IsDirty("CurFecCreado") )
			{
				gxTv_SdtCapaCurso_Curfeccreado = sdt.gxTv_SdtCapaCurso_Curfeccreado ;
			}
			if ( sdt.IsDirty("CurFecUltModificado") )
			{
				gxTv_SdtCapaCurso_Curfecultmodificado = sdt.gxTv_SdtCapaCurso_Curfecultmodificado ;
			}
			return  ;
		}

		#region Properties

		/// <summary>
		/// The "CurId" key here is the same one UpdateDirties checks, so the two must stay in step.
		/// </summary>
		[  SoapElement( ElementName = "CurId" )]
		[  XmlElement( ElementName = "CurId"   )]
		public long gxTpr_Curid
		{
			get {
				return gxTv_SdtCapaCurso_Curid;
			}
			set {
				gxTv_SdtCapaCurso_Curid = value;
				SetDirty("CurId");
			}
		}

		[  SoapElement( ElementName = "CurNom" )]
		[  XmlElement( ElementName = "CurNom"   )]
		public string gxTpr_Curnom
		{
			get {
				return gxTv_SdtCapaCurso_Curnom;
			}
			set {
				gxTv_SdtCapaCurso_Curnom = value;
				SetDirty("CurNom");
			}
		}

		[  SoapElement( ElementName = "CurObjetivo" )]
		[  XmlElement( ElementName = "CurObjetivo"   )]
		public string gxTpr_Curobjetivo
		{
			get {
				return gxTv_SdtCapaCurso_Curobjetivo;
			}
			set {
				gxTv_SdtCapaCurso_Curobjetivo = value;
				SetDirty("CurObjetivo");
			}
		}

		[  SoapElement( ElementName = "CurTemas" )]
		[  XmlElement( ElementName = "CurTemas"   )]
		public string gxTpr_Curtemas
		{
			get {
				return gxTv_SdtCapaCurso_Curtemas;
			}
			set {
				gxTv_SdtCapaCurso_Curtemas = value;
				SetDirty("CurTemas");
			}
		}

		/// <summary>
		/// A bool, so it starts false. It has a _Z twin but no _N flag.
		/// </summary>
		[  SoapElement( ElementName = "CurInterno" )]
		[  XmlElement( ElementName = "CurInterno"   )]
		public bool gxTpr_Curinterno
		{
			get {
				return gxTv_SdtCapaCurso_Curinterno;
			}
			set {
				gxTv_SdtCapaCurso_Curinterno = value;
				SetDirty("CurInterno");
			}
		}

		[  SoapElement( ElementName = "CurModalidad" )]
		[  XmlElement( ElementName = "CurModalidad"   )]
		public string gxTpr_Curmodalidad
		{
			get {
				return gxTv_SdtCapaCurso_Curmodalidad;
			}
			set {
				gxTv_SdtCapaCurso_Curmodalidad = value;
				SetDirty("CurModalidad");
			}
		}

		/// <summary>
		/// The key "CurCHoraria" keeps the capital H of the element name, unlike the lower-case
		/// property name.
		/// </summary>
		[  SoapElement( ElementName = "CurCHoraria" )]
		[  XmlElement( ElementName = "CurCHoraria"   )]
		public int gxTpr_Curchoraria
		{
			get {
				return gxTv_SdtCapaCurso_Curchoraria;
			}
			set {
				gxTv_SdtCapaCurso_Curchoraria = value;
				SetDirty("CurCHoraria");
			}
		}

		/// <summary>
		/// A decimal with both a _Z twin and an _N flag. It starts at 0, and initialize does not
		/// reset it.
		/// </summary>
		[  SoapElement( ElementName = "CurValor" )]
		[  XmlElement( ElementName = "CurValor"   )]
		public decimal gxTpr_Curvalor
		{
			get {
				return gxTv_SdtCapaCurso_Curvalor;
			}
			set {
				gxTv_SdtCapaCurso_Curvalor = value;
				SetDirty("CurValor");
			}
		}

		/// <summary>
		/// A short, separate from the _N shorts. Like the other numeric attributes, initialize
		/// leaves it unchanged.
		/// </summary>
		[  SoapElement( ElementName = "CurAnotacion" )]
		[  XmlElement( ElementName = "CurAnotacion"   )]
		public short gxTpr_Curanotacion
		{
			get {
				return gxTv_SdtCapaCurso_Curanotacion;
			}
			set {
				gxTv_SdtCapaCurso_Curanotacion = value;
				SetDirty("CurAnotacion");
			}
		}

		[  SoapElement( ElementName = "CurOrigen" )]
		[  XmlElement( ElementName = "CurOrigen"   )]
		public string gxTpr_Curorigen
		{
			get {
				return gxTv_SdtCapaCurso_Curorigen;
			}
			set {
				gxTv_SdtCapaCurso_Curorigen = value;
				SetDirty("CurOrigen");
			}
		}

		[  SoapElement( ElementName = "CurFecCreado" )]
		[  XmlElement( ElementName = "CurFecCreado"   )]
		public DateTime gxTpr_Curfeccreado
		{
			get {
				return gxTv_SdtCapaCurso_Curfeccreado;
			}
			set {
				gxTv_SdtCapaCurso_Curfeccreado = value;
				SetDirty("CurFecCreado");
			}
		}

		[  SoapElement( ElementName = "CurFecUltModificado" )]
		[  XmlElement( ElementName = "CurFecUltModificado"   )]
		public DateTime gxTpr_Curfecultmodificado
		{
			get {
				return gxTv_SdtCapaCurso_Curfecultmodificado;
			}
			set {
				gxTv_SdtCapaCurso_Curfecultmodificado = value;
				SetDirty("CurFecUltModificado");
			}
		}

		/// <summary>
		/// initialize resets Mode to "" before the component receives SetMode("INS"). Setting this
		/// property only stores the string and marks "Mode" dirty.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtCapaCurso_Mode;
			}
			set {
				gxTv_SdtCapaCurso_Mode = value;
				SetDirty("Mode");
			}
		}

		/// <summary>
		/// _Z twins exist for every attribute except CurTemas, with matching types. Each marks its
		/// own key ending in "_Z", and UpdateDirties skips them.
		/// </summary>
		[  SoapElement( ElementName = "CurId_Z" )]
		[  XmlElement( ElementName = "CurId_Z"   )]
		public long gxTpr_Curid_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curid_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curid_Z = value;
				SetDirty("CurId_Z");
			}
		}

		[  SoapElement( ElementName = "CurNom_Z" )]
		[  XmlElement( ElementName = "CurNom_Z"   )]
		public string gxTpr_Curnom_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curnom_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curnom_Z = value;
				SetDirty("CurNom_Z");
			}
		}

		[  SoapElement( ElementName = "CurObjetivo_Z" )]
		[  XmlElement( ElementName = "CurObjetivo_Z"   )]
		public string gxTpr_Curobjetivo_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curobjetivo_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curobjetivo_Z = value;
				SetDirty("CurObjetivo_Z");
			}
		}

		/// <summary>
		/// Not reset by initialize, like the other non-string, non-date _Z fields, so it starts
		/// false.
		/// </summary>
		[  SoapElement( ElementName = "CurInterno_Z" )]
		[  XmlElement( ElementName = "CurInterno_Z"   )]
		public bool gxTpr_Curinterno_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curinterno_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curinterno_Z = value;
				SetDirty("CurInterno_Z");
			}
		}

		[  SoapElement( ElementName = "CurModalidad_Z" )]
		[  XmlElement( ElementName = "CurModalidad_Z"   )]
		public string gxTpr_Curmodalidad_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curmodalidad_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curmodalidad_Z = value;
				SetDirty("CurModalidad_Z");
			}
		}

		[  SoapElement( ElementName = "CurCHoraria_Z" )]
		[  XmlElement( ElementName = "CurCHoraria_Z"   )]
		public int gxTpr_Curchoraria_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curchoraria_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curchoraria_Z = value;
				SetDirty("CurCHoraria_Z");
			}
		}

		[  SoapElement( ElementName = "CurValor_Z" )]
		[  XmlElement( ElementName = "CurValor_Z"   )]
		public decimal gxTpr_Curvalor_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curvalor_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curvalor_Z = value;
				SetDirty("CurValor_Z");
			}
		}

		[  SoapElement( ElementName = "CurAnotacion_Z" )]
		[  XmlElement( ElementName = "CurAnotacion_Z"   )]
		public short gxTpr_Curanotacion_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curanotacion_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curanotacion_Z = value;
				SetDirty("CurAnotacion_Z");
			}
		}

		[  SoapElement( ElementName = "CurOrigen_Z" )]
		[  XmlElement( ElementName = "CurOrigen_Z"   )]
		public string gxTpr_Curorigen_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curorigen_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curorigen_Z = value;
				SetDirty("CurOrigen_Z");
			}
		}

		[  SoapElement( ElementName = "CurFecCreado_Z" )]
		[  XmlElement( ElementName = "CurFecCreado_Z"   )]
		public DateTime gxTpr_Curfeccreado_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curfeccreado_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curfeccreado_Z = value;
				SetDirty("CurFecCreado_Z");
			}
		}

		[  SoapElement( ElementName = "CurFecUltModificado_Z" )]
		[  XmlElement( ElementName = "CurFecUltModificado_Z"   )]
		public DateTime gxTpr_Curfecultmodificado_Z
		{
			get {
				return gxTv_SdtCapaCurso_Curfecultmodificado_Z;
			}
			set {
				gxTv_SdtCapaCurso_Curfecultmodificado_Z = value;
				SetDirty("CurFecUltModificado_Z");
			}
		}

		/// <summary>
		/// _N flags exist for CurObjetivo, CurTemas, CurCHoraria, CurValor, CurAnotacion,
		/// CurOrigen, CurFecCreado and CurFecUltModificado, but not for CurNom, CurModalidad or
		/// CurInterno. No constructor or initialize assigns them.
		/// </summary>
		[  SoapElement( ElementName = "CurObjetivo_N" )]
		[  XmlElement( ElementName = "CurObjetivo_N"   )]
		public short gxTpr_Curobjetivo_N
		{
			get {
				return gxTv_SdtCapaCurso_Curobjetivo_N;
			}
			set {
				gxTv_SdtCapaCurso_Curobjetivo_N = value;
				SetDirty("CurObjetivo_N");
			}
		}

		[  SoapElement( ElementName = "CurTemas_N" )]
		[  XmlElement( ElementName = "CurTemas_N"   )]
		public short gxTpr_Curtemas_N
		{
			get {
				return gxTv_SdtCapaCurso_Curtemas_N;
			}
			set {
				gxTv_SdtCapaCurso_Curtemas_N = value;
				SetDirty("CurTemas_N");
			}
		}

		[  SoapElement( ElementName = "CurCHoraria_N" )]
		[  XmlElement( ElementName = "CurCHoraria_N"   )]
		public short gxTpr_Curchoraria_N
		{
			get {
				return gxTv_SdtCapaCurso_Curchoraria_N;
			}
			set {
				gxTv_SdtCapaCurso_Curchoraria_N = value;
				SetDirty("CurCHoraria_N");
			}
		}

		[  SoapElement( ElementName = "CurValor_N" )]
		[  XmlElement( ElementName = "CurValor_N"   )]
		public short gxTpr_Curvalor_N
		{
			get {
				return gxTv_SdtCapaCurso_Curvalor_N;
			}
			set {
				gxTv_SdtCapaCurso_Curvalor_N = value;
				SetDirty("CurValor_N");
			}
		}

		[  SoapElement( ElementName = "CurAnotacion_N" )]
		[  XmlElement( ElementName = "CurAnotacion_N"   )]
		public short gxTpr_Curanotacion_N
		{
			get {
				return gxTv_SdtCapaCurso_Curanotacion_N;
			}
			set {
				gxTv_SdtCapaCurso_Curanotacion_N = value;
				SetDirty("CurAnotacion_N");
			}
		}

		[  SoapElement( ElementName = "CurOrigen_N" )]
		[  XmlElement( ElementName = "CurOrigen_N"   )]
		public short gxTpr_Curorigen_N
		{
			get {
				return gxTv_SdtCapaCurso_Curorigen_N;
			}
			set {
				gxTv_SdtCapaCurso_Curorigen_N = value;
				SetDirty("CurOrigen_N");
			}
		}

		[  SoapElement( ElementName = "CurFecCreado_N" )]
		[  XmlElement( ElementName = "CurFecCreado_N"   )]
		public short gxTpr_Curfeccreado_N
		{
			get {
				return gxTv_SdtCapaCurso_Curfeccreado_N;
			}
			set {
				gxTv_SdtCapaCurso_Curfeccreado_N = value;
				SetDirty("CurFecCreado_N");
			}
		}

		[  SoapElement( ElementName = "CurFecUltModificado_N" )]
		[  XmlElement( ElementName = "CurFecUltModificado_N"   )]
		public short gxTpr_Curfecultmodificado_N
		{
			get {
				return gxTv_SdtCapaCurso_Curfecultmodificado_N;
			}
			set {
				gxTv_SdtCapaCurso_Curfecultmodificado_N = value;
				SetDirty("CurFecUltModificado_N");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets only string and date fields, then creates the component with this object's
		/// context. The component is initialized, bound with SetSDT(this, 1), passed to
		/// setTransaction and set to insert mode, in that order. Numeric, bool and _N fields keep
		/// whatever they held, so calling this again does not clear them.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtCapaCurso_Curnom = "";
			gxTv_SdtCapaCurso_Curobjetivo = "";
			gxTv_SdtCapaCurso_Curtemas = "";
			gxTv_SdtCapaCurso_Curmodalidad = "";
			gxTv_SdtCapaCurso_Curorigen = "";
			gxTv_SdtCapaCurso_Curfeccreado = DateTime.MinValue;
			gxTv_SdtCapaCurso_Curfecultmodificado = DateTime.MinValue;
			gxTv_SdtCapaCurso_Mode = "";
			gxTv_SdtCapaCurso_Curnom_Z = "";
			gxTv_SdtCapaCurso_Curobjetivo_Z = "";
			gxTv_SdtCapaCurso_Curmodalidad_Z = "";
			gxTv_SdtCapaCurso_Curorigen_Z = "";
			gxTv_SdtCapaCurso_Curfeccreado_Z = DateTime.MinValue;
			gxTv_SdtCapaCurso_Curfecultmodificado_Z = DateTime.MinValue;
			IGxSilentTrn obj;
			// Reached only through the context constructor or a direct call; context must be
			// non-default by then for the component to receive it.
			obj = (IGxSilentTrn)(new GeneXus.Programs.plancapacitacion.capacurso_bc(context));
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			// Comes last, after setTransaction, so the mode is set on the component that is
			// already registered.
			obj.SetMode("INS");
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// Attribute fields. Direct writes such as those in UpdateDirties do not go through
		/// SetDirty.
		/// </summary>
		protected long gxTv_SdtCapaCurso_Curid ;
		protected string gxTv_SdtCapaCurso_Curnom ;
		protected string gxTv_SdtCapaCurso_Curobjetivo ;
		protected string gxTv_SdtCapaCurso_Curtemas ;
		protected bool gxTv_SdtCapaCurso_Curinterno ;
		protected string gxTv_SdtCapaCurso_Curmodalidad ;
		protected int gxTv_SdtCapaCurso_Curchoraria ;
		protected decimal gxTv_SdtCapaCurso_Curvalor ;
		protected short gxTv_SdtCapaCurso_Curanotacion ;
		protected string gxTv_SdtCapaCurso_Curorigen ;
		protected DateTime gxTv_SdtCapaCurso_Curfeccreado ;
		protected DateTime gxTv_SdtCapaCurso_Curfecultmodificado ;
		protected string gxTv_SdtCapaCurso_Mode ;
		/// <summary>
		/// _Z twin fields. There is no twin for CurTemas, so the constructor and initialize set
		/// eleven attributes plus Mode but only six _Z fields.
		/// </summary>
		protected long gxTv_SdtCapaCurso_Curid_Z ;
		protected string gxTv_SdtCapaCurso_Curnom_Z ;
		protected string gxTv_SdtCapaCurso_Curobjetivo_Z ;
		protected bool gxTv_SdtCapaCurso_Curinterno_Z ;
		protected string gxTv_SdtCapaCurso_Curmodalidad_Z ;
		protected int gxTv_SdtCapaCurso_Curchoraria_Z ;
		protected decimal gxTv_SdtCapaCurso_Curvalor_Z ;
		protected short gxTv_SdtCapaCurso_Curanotacion_Z ;
		protected string gxTv_SdtCapaCurso_Curorigen_Z ;
		protected DateTime gxTv_SdtCapaCurso_Curfeccreado_Z ;
		protected DateTime gxTv_SdtCapaCurso_Curfecultmodificado_Z ;
		/// <summary>
		/// Eight _N shorts, all starting at 0, and none reset by initialize.
		/// </summary>
		protected short gxTv_SdtCapaCurso_Curobjetivo_N ;
		protected short gxTv_SdtCapaCurso_Curtemas_N ;
		protected short gxTv_SdtCapaCurso_Curchoraria_N ;
		protected short gxTv_SdtCapaCurso_Curvalor_N ;
		protected short gxTv_SdtCapaCurso_Curanotacion_N ;
		protected short gxTv_SdtCapaCurso_Curorigen_N ;
		protected short gxTv_SdtCapaCurso_Curfeccreado_N ;
		protected short gxTv_SdtCapaCurso_Curfecultmodificado_N ;

		#endregion
	}
}
