/*
 * Holds four strings, Servidor, Base, Usuariobd and Contraseniabd, serialized as the XML element
 * "SDT_Datos_Conexion" in namespace "PlanCapacitacion". Each setter stores its value unchanged and
 * passes the property name, spelled as the XML element, to SetDirty. Every field starts as an
 * empty string. No property trims, validates or combines the values; callers receive exactly what
 * was assigned.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDT_Datos_Conexion" )]
	[XmlType(TypeName =  "SDT_Datos_Conexion" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtSDT_Datos_Conexion : GxUserType
	{
		/// <summary>
		/// Sets the same four empty-string defaults as initialize() but assigns no context.
		/// </summary>
		public SdtSDT_Datos_Conexion( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDT_Datos_Conexion_Servidor = "";
			gxTv_SdtSDT_Datos_Conexion_Base = "";
			gxTv_SdtSDT_Datos_Conexion_Usuariobd = "";
			gxTv_SdtSDT_Datos_Conexion_Contraseniabd = "";
		}

		public SdtSDT_Datos_Conexion( IGxContext context )
		{
			this.context = context;
			// Defaults come from initialize(), so the two constructors differ only in whether
			// context is stored.
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "Servidor" )]
		[  XmlElement( ElementName = "Servidor"   )]
		public string gxTpr_Servidor
		{
			get {
				return gxTv_SdtSDT_Datos_Conexion_Servidor;
			}
			set {
				gxTv_SdtSDT_Datos_Conexion_Servidor = value;
				// SetDirty is called on every assignment, including one with an unchanged or empty
				// value.
				SetDirty("Servidor");
			}
		}

		[  SoapElement( ElementName = "Base" )]
		[  XmlElement( ElementName = "Base"   )]
		public string gxTpr_Base
		{
			get {
				return gxTv_SdtSDT_Datos_Conexion_Base;
			}
			set {
				gxTv_SdtSDT_Datos_Conexion_Base = value;
				SetDirty("Base");
			}
		}

		[  SoapElement( ElementName = "Usuariobd" )]
		[  XmlElement( ElementName = "Usuariobd"   )]
		public string gxTpr_Usuariobd
		{
			get {
				return gxTv_SdtSDT_Datos_Conexion_Usuariobd;
			}
			set {
				gxTv_SdtSDT_Datos_Conexion_Usuariobd = value;
				SetDirty("Usuariobd");
			}
		}

		/// <summary>
		/// Like the other three, this property is a plain string element; it is stored and
		/// serialized as given.
		/// </summary>
		[  SoapElement( ElementName = "Contraseniabd" )]
		[  XmlElement( ElementName = "Contraseniabd"   )]
		public string gxTpr_Contraseniabd
		{
			get {
				return gxTv_SdtSDT_Datos_Conexion_Contraseniabd;
			}
			set {
				gxTv_SdtSDT_Datos_Conexion_Contraseniabd = value;
				SetDirty("Contraseniabd");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets all four strings by writing the fields directly and makes no SetDirty calls.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDT_Datos_Conexion_Servidor = "";
			gxTv_SdtSDT_Datos_Conexion_Base = "";
			gxTv_SdtSDT_Datos_Conexion_Usuariobd = "";
			gxTv_SdtSDT_Datos_Conexion_Contraseniabd = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_SdtSDT_Datos_Conexion_Servidor ;
		protected string gxTv_SdtSDT_Datos_Conexion_Base ;
		protected string gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
		protected string gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;

		#endregion
	}
}
