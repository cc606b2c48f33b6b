/*
 * Holds a Funid int together with Funapenom and Grupo strings, serialized as the XML element
 * "SDTFuncSupervisadosItem" in namespace "GenteAGv2". Each setter stores its value and passes the
 * property name, spelled as the XML element, to SetDirty. A new item has empty strings and a Funid
 * of 0.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTFuncSupervisadosItem" )]
	[XmlType(TypeName =  "SDTFuncSupervisadosItem" , Namespace = "GenteAGv2" )]
	[Serializable]
	public class SdtSDTFuncSupervisados_SDTFuncSupervisadosItem : GxUserType
	{
		/// <summary>
		/// Sets the same two string defaults as initialize() but assigns no context; Funid is left
		/// at the C# default of 0.
		/// </summary>
		public SdtSDTFuncSupervisados_SDTFuncSupervisadosItem( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom = "";
			gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Grupo = "";
		}

		public SdtSDTFuncSupervisados_SDTFuncSupervisadosItem( IGxContext context )
		{
			this.context = context;
			// Defaults come from initialize(), so this constructor and the parameterless one leave
			// the fields equal.
			initialize();
		}

		#region Properties

		/// <summary>
		/// Funid is an int here, the same type used for Funid in the other item types, so a value
		/// copies across without a cast.
		/// </summary>
		[  SoapElement( ElementName = "Funid" )]
		[  XmlElement( ElementName = "Funid"   )]
		public int gxTpr_Funid
		{
			get {
				return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid;
			}
			set {
				gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid = value;
				// SetDirty runs even when the assigned value equals the current one.
				SetDirty("Funid");
			}
		}

		[  SoapElement( ElementName = "Funapenom" )]
		[  XmlElement( ElementName = "Funapenom"   )]
		public string gxTpr_Funapenom
		{
			get {
				return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom;
			}
			set {
				gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom = value;
				SetDirty("Funapenom");
			}
		}

		[  SoapElement( ElementName = "Grupo" )]
		[  XmlElement( ElementName = "Grupo"   )]
		public string gxTpr_Grupo
		{
			get {
				return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Grupo;
			}
			set {
				gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Grupo = value;
				SetDirty("Grupo");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Writes the fields directly, so it makes no SetDirty calls; on a reused item it clears
		/// both strings but leaves Funid unchanged.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom = "";
			gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Grupo = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected int gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid ;
		protected string gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom ;
		protected string gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Grupo ;

		#endregion
	}
}
