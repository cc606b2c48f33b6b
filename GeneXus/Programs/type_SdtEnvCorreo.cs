/*
 * Holds a record keyed by a single int, bound to an envcorreo_bc transaction object, and carrying
 * a nested collection of SdtEnvCorreo_EnvCorreo1 lines. The context constructor runs initialize,
 * which creates the transaction, attaches it with SetSDT and sets "INS" mode. Load hands the key
 * to that transaction. Setters mark members dirty, and UpdateDirties copies only the members dirty
 * on the source, including the whole line collection.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "EnvCorreo" )]
	[XmlType(TypeName =  "EnvCorreo" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtEnvCorreo : GxSilentTrnSdt
	{
		public SdtEnvCorreo( )
		{
			/* Constructor for serialization */
			gxTv_SdtEnvCorreo_Ecofec = DateTime.MinValue;
			gxTv_SdtEnvCorreo_Ecoasunto = "";
			gxTv_SdtEnvCorreo_Mode = "";
			gxTv_SdtEnvCorreo_Ecofec_Z = DateTime.MinValue;
			gxTv_SdtEnvCorreo_Ecoasunto_Z = "";
		}

		public SdtEnvCorreo( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// The single key is boxed as an int and passed to the attached transaction, which does the
		/// loading.
		/// </summary>
		public void Load( int AV1179ECoId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(int)AV1179ECoId});
			return  ;
		}

		/// <summary>
		/// When EnvCorreo1 is dirty on sdt, the collection is copied by reference, so both
		/// instances then share one GXBCLevelCollection. Adding lines to sdt's collection through
		/// the getter does not mark EnvCorreo1 dirty; only assigning the property does.
		/// </summary>
		public void UpdateDirties( SdtEnvCorreo sdt )
		{
			if ( sdt.IsDirty("ECoId") )
			{
				gxTv_SdtEnvCorreo_Ecoid = sdt.gxTv_SdtEnvCorreo_Ecoid ;
			}
			if ( sdt.IsDirty("ECoFec") )
			{
				gxTv_SdtEnvCorreo_Ecofec = sdt.gxTv_SdtEnvCorreo_Ecofec ;
			}
			if ( sdt.IsDirty("ECoAsunto") )
			{
				gxTv_SdtEnvCorreo_Ecoasunto = sdt.gxTv_SdtEnvCorreo_Ecoasunto ;
			}
			if ( sdt.IsDirty("EnvCorreo1") )
			{
				gxTv_SdtEnvCorreo_Envcorreo1 = sdt.gxTv_SdtEnvCorreo_Envcorreo1 ;
			}
			return  ;
		}

		#region Properties

		[  SoapElement( ElementName = "ECoId" )]
		[  XmlElement( ElementName = "ECoId"   )]
		public int gxTpr_Ecoid
		{
			get {
				return gxTv_SdtEnvCorreo_Ecoid;
			}
			set {
				gxTv_SdtEnvCorreo_Ecoid = value;
				SetDirty("ECoId");
			}
		}

		[  SoapElement( ElementName = "ECoFec" )]
		[  XmlElement( ElementName = "ECoFec"   )]
		public DateTime gxTpr_Ecofec
		{
			get {
				return gxTv_SdtEnvCorreo_Ecofec;
			}
			set {
				gxTv_SdtEnvCorreo_Ecofec = value;
				SetDirty("ECoFec");
			}
		}

		[  SoapElement( ElementName = "ECoAsunto" )]
		[  XmlElement( ElementName = "ECoAsunto"   )]
		public string gxTpr_Ecoasunto
		{
			get {
				return gxTv_SdtEnvCorreo_Ecoasunto;
			}
			set {
				gxTv_SdtEnvCorreo_Ecoasunto = value;
				SetDirty("ECoAsunto");
			}
		}

		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtEnvCorreo_Mode;
			}
			set {
				gxTv_SdtEnvCorreo_Mode = value;
				SetDirty("Mode");
			}
		}

		[  SoapElement( ElementName = "ECoId_Z" )]
		[  XmlElement( ElementName = "ECoId_Z"   )]
		public int gxTpr_Ecoid_Z
		{
			get {
				return gxTv_SdtEnvCorreo_Ecoid_Z;
			}
			set {
				gxTv_SdtEnvCorreo_Ecoid_Z = value;
				SetDirty("ECoId_Z");
			}
		}

		[  SoapElement( ElementName = "ECoFec_Z" )]
		[  XmlElement( ElementName = "ECoFec_Z"   )]
		public DateTime gxTpr_Ecofec_Z
		{
			get {
				return gxTv_SdtEnvCorreo_Ecofec_Z;
			}
			set {
				gxTv_SdtEnvCorreo_Ecofec_Z = value;
				SetDirty("ECoFec_Z");
			}
		}

		[  SoapElement( ElementName = "ECoAsunto_Z" )]
		[  XmlElement( ElementName = "ECoAsunto_Z"   )]
		public string gxTpr_Ecoasunto_Z
		{
			get {
				return gxTv_SdtEnvCorreo_Ecoasunto_Z;
			}
			set {
				gxTv_SdtEnvCorreo_Ecoasunto_Z = value;
				SetDirty("ECoAsunto_Z");
			}
		}

		[  SoapElement( ElementName = "EnvCorreo1" )]
		[  XmlArray( ElementName = "EnvCorreo1"  )]
		[  XmlArrayItemAttribute( ElementName= "EnvCorreo.EnvCorreo1"  , IsNullable=false )]
		public GXBCLevelCollection<SdtEnvCorreo_EnvCorreo1> gxTpr_Envcorreo1
		{
			// Created lazily on first read, with the item name "EnvCorreo.EnvCorreo1" and
			// namespace "PlanCapacitacion" matching the XmlArrayItem name and the line type's
			// XmlType. The getter never returns null, and creating the collection does not mark it
			// dirty.
			get {
				if ( gxTv_SdtEnvCorreo_Envcorreo1 == null )
				{
					gxTv_SdtEnvCorreo_Envcorreo1 = new GXBCLevelCollection<SdtEnvCorreo_EnvCorreo1>( context, "EnvCorreo.EnvCorreo1", "PlanCapacitacion");
				}
				return gxTv_SdtEnvCorreo_Envcorreo1;
			}
			// Null may be assigned; the next read then replaces it with a new empty collection.
			set {
				gxTv_SdtEnvCorreo_Envcorreo1 = value;
				SetDirty("EnvCorreo1");
			}
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_SdtEnvCorreo_Ecofec = DateTime.MinValue;
			gxTv_SdtEnvCorreo_Ecoasunto = "";
			gxTv_SdtEnvCorreo_Mode = "";
			gxTv_SdtEnvCorreo_Ecofec_Z = DateTime.MinValue;
			gxTv_SdtEnvCorreo_Ecoasunto_Z = "";
			IGxSilentTrn obj;
			obj = (IGxSilentTrn)(new GeneXus.Programs.envcorreo_bc(context));
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode("INS");
			return  ;
		}

		#endregion

		#region Declaration

		protected int gxTv_SdtEnvCorreo_Ecoid ;
		protected DateTime gxTv_SdtEnvCorreo_Ecofec ;
		protected string gxTv_SdtEnvCorreo_Ecoasunto ;
		protected string gxTv_SdtEnvCorreo_Mode ;
		protected int gxTv_SdtEnvCorreo_Ecoid_Z ;
		protected DateTime gxTv_SdtEnvCorreo_Ecofec_Z ;
		protected string gxTv_SdtEnvCorreo_Ecoasunto_Z ;
		/// <summary>
		/// Starts null in both constructors, and only the getter creates it.
		/// </summary>
		protected GXBCLevelCollection<SdtEnvCorreo_EnvCorreo1> gxTv_SdtEnvCorreo_Envcorreo1=null ;

		#endregion
	}
}
