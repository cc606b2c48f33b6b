/*
 * Holds one line of the EnvCorreo collection: a short ECoId1, a date, four strings and a short
 * ECoEstado, each with a _Z twin. Unlike the header type, it creates no transaction and has no
 * Load or UpdateDirties, so it is filled only through properties or serialization. Each
 * data-property setter sets Modified to 1, then stores the value and marks it dirty. The Mode,
 * Modified and _Z setters leave Modified alone, so Modified shows whether any data member has been
 * assigned since it was last reset.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "EnvCorreo.EnvCorreo1" )]
	[XmlType(TypeName =  "EnvCorreo.EnvCorreo1" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtEnvCorreo_EnvCorreo1 : GxSilentTrnSdt
	{
		/// <summary>
		/// Sets the same fields as initialize. The context constructor differs only in storing the
		/// context first.
		/// </summary>
		public SdtEnvCorreo_EnvCorreo1( )
		{
			/* Constructor for serialization */
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1 = DateTime.MinValue;
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Mode = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1_Z = DateTime.MinValue;
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux_Z = "";
		}

		public SdtEnvCorreo_EnvCorreo1( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "ECoId1" )]
		[  XmlElement( ElementName = "ECoId1"   )]
		public short gxTpr_Ecoid1
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1;
			}
			set {
				// These setters only ever set Modified to 1, and nothing here resets it except the
				// Modified property itself.
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1 = value;
				SetDirty("ECoId1");
			}
		}

		[  SoapElement( ElementName = "ECoFec1" )]
		[  XmlElement( ElementName = "ECoFec1"   )]
		public DateTime gxTpr_Ecofec1
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1 = value;
				SetDirty("ECoFec1");
			}
		}

		[  SoapElement( ElementName = "ECoCorreoDest" )]
		[  XmlElement( ElementName = "ECoCorreoDest"   )]
		public string gxTpr_Ecocorreodest
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest = value;
				SetDirty("ECoCorreoDest");
			}
		}

		[  SoapElement( ElementName = "ECoNombreDest" )]
		[  XmlElement( ElementName = "ECoNombreDest"   )]
		public string gxTpr_Econombredest
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest = value;
				SetDirty("ECoNombreDest");
			}
		}

		[  SoapElement( ElementName = "ECoCuerpo" )]
		[  XmlElement( ElementName = "ECoCuerpo"   )]
		public string gxTpr_Ecocuerpo
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo = value;
				SetDirty("ECoCuerpo");
			}
		}

		/// <summary>
		/// A short with no initializer, so a new line starts with ECoEstado 0.
		/// </summary>
		[  SoapElement( ElementName = "ECoEstado" )]
		[  XmlElement( ElementName = "ECoEstado"   )]
		public short gxTpr_Ecoestado
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado = value;
				SetDirty("ECoEstado");
			}
		}

		[  SoapElement( ElementName = "ECoTextAux" )]
		[  XmlElement( ElementName = "ECoTextAux"   )]
		public string gxTpr_Ecotextaux
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = 1;
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux = value;
				SetDirty("ECoTextAux");
			}
		}

		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Mode;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Mode = value;
				SetDirty("Mode");
			}
		}

		/// <summary>
		/// Assigning 0 resets the flag, and the next data-property setter sets it back to 1.
		/// Modified is serialized as its own element, so the flag travels with the line.
		/// </summary>
		[  SoapElement( ElementName = "Modified" )]
		[  XmlElement( ElementName = "Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Modified;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Modified = value;
				SetDirty("Modified");
			}
		}

		/// <summary>
		/// The _Z setters only mark their own name dirty and leave Modified unchanged, so changing
		/// them alone does not flag the line.
		/// </summary>
		[  SoapElement( ElementName = "ECoId1_Z" )]
		[  XmlElement( ElementName = "ECoId1_Z"   )]
		public short gxTpr_Ecoid1_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1_Z = value;
				SetDirty("ECoId1_Z");
			}
		}

		[  SoapElement( ElementName = "ECoFec1_Z" )]
		[  XmlElement( ElementName = "ECoFec1_Z"   )]
		public DateTime gxTpr_Ecofec1_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1_Z = value;
				SetDirty("ECoFec1_Z");
			}
		}

		[  SoapElement( ElementName = "ECoCorreoDest_Z" )]
		[  XmlElement( ElementName = "ECoCorreoDest_Z"   )]
		public string gxTpr_Ecocorreodest_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest_Z = value;
				SetDirty("ECoCorreoDest_Z");
			}
		}

		[  SoapElement( ElementName = "ECoNombreDest_Z" )]
		[  XmlElement( ElementName = "ECoNombreDest_Z"   )]
		public string gxTpr_Econombredest_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest_Z = value;
				SetDirty("ECoNombreDest_Z");
			}
		}

		[  SoapElement( ElementName = "ECoCuerpo_Z" )]
		[  XmlElement( ElementName = "ECoCuerpo_Z"   )]
		public string gxTpr_Ecocuerpo_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo_Z = value;
				SetDirty("ECoCuerpo_Z");
			}
		}

		[  SoapElement( ElementName = "ECoEstado_Z" )]
		[  XmlElement( ElementName = "ECoEstado_Z"   )]
		public short gxTpr_Ecoestado_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado_Z = value;
				SetDirty("ECoEstado_Z");
			}
		}

		[  SoapElement( ElementName = "ECoTextAux_Z" )]
		[  XmlElement( ElementName = "ECoTextAux_Z"   )]
		public string gxTpr_Ecotextaux_Z
		{
			get {
				return gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux_Z;
			}
			set {
				gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux_Z = value;
				SetDirty("ECoTextAux_Z");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Clears strings to empty and dates to DateTime.MinValue. The shorts, including Modified,
		/// keep their default 0, so a newly built line reports Modified 0 until a data property is
		/// set.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1 = DateTime.MinValue;
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Mode = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1_Z = DateTime.MinValue;
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo_Z = "";
			gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux_Z = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// ECoId1 is a short, so it holds at most 32767, while the header's ECoId is an int.
		/// </summary>
		protected short gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1 ;
		protected DateTime gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1 ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo ;
		protected short gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Mode ;
		protected short gxTv_SdtEnvCorreo_EnvCorreo1_Modified ;
		protected short gxTv_SdtEnvCorreo_EnvCorreo1_Ecoid1_Z ;
		protected DateTime gxTv_SdtEnvCorreo_EnvCorreo1_Ecofec1_Z ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecocorreodest_Z ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Econombredest_Z ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecocuerpo_Z ;
		protected short gxTv_SdtEnvCorreo_EnvCorreo1_Ecoestado_Z ;
		protected string gxTv_SdtEnvCorreo_EnvCorreo1_Ecotextaux_Z ;

		#endregion
	}
}
