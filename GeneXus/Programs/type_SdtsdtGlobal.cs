/*
 * Carries four values as one serializable record under the sdtGlobal element in the
 * PlanCapacitacion namespace: an int Funid, a text Usuario, a short Empresa and a text Base.
 * Strings start empty and the numbers start at 0. Setters report the changed property to SetDirty,
 * while the constructors and initialize assign fields directly.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "sdtGlobal" )]
	[XmlType(TypeName =  "sdtGlobal" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtsdtGlobal : GxUserType
	{
		public SdtsdtGlobal( )
		{
			/* Constructor for serialization */
			gxTv_SdtsdtGlobal_Usuario = "";
			gxTv_SdtsdtGlobal_Base = "";
		}

		public SdtsdtGlobal( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "Funid" )]
		[  XmlElement( ElementName = "Funid"   )]
		public int gxTpr_Funid
		{
			get {
				return gxTv_SdtsdtGlobal_Funid;
			}
			set {
				gxTv_SdtsdtGlobal_Funid = value;
				SetDirty("Funid");
			}
		}

		[  SoapElement( ElementName = "Usuario" )]
		[  XmlElement( ElementName = "Usuario"   )]
		public string gxTpr_Usuario
		{
			get {
				return gxTv_SdtsdtGlobal_Usuario;
			}
			set {
				gxTv_SdtsdtGlobal_Usuario = value;
				SetDirty("Usuario");
			}
		}

		[  SoapElement( ElementName = "Empresa" )]
		[  XmlElement( ElementName = "Empresa"   )]
		public short gxTpr_Empresa
		{
			get {
				return gxTv_SdtsdtGlobal_Empresa;
			}
			set {
				gxTv_SdtsdtGlobal_Empresa = value;
				SetDirty("Empresa");
			}
		}

		[  SoapElement( ElementName = "Base" )]
		[  XmlElement( ElementName = "Base"   )]
		public string gxTpr_Base
		{
			get {
				return gxTv_SdtsdtGlobal_Base;
			}
			set {
				gxTv_SdtsdtGlobal_Base = value;
				SetDirty("Base");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Clears only Usuario and Base. Funid and Empresa keep whatever values they hold, so
		/// calling this on a reused object does not fully reset it.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtsdtGlobal_Usuario = "";
			gxTv_SdtsdtGlobal_Base = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected int gxTv_SdtsdtGlobal_Funid ;
		protected string gxTv_SdtsdtGlobal_Usuario ;
		protected short gxTv_SdtsdtGlobal_Empresa ;
		protected string gxTv_SdtsdtGlobal_Base ;

		#endregion
	}
}
