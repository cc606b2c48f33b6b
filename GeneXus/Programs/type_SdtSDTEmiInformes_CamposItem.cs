/*
 * Carries one CamId short and one CamDes string as the list item type serialized under
 * "SDTEmiInformes.CamposItem" in namespace "PlanCapacitacion"; each setter stores its value and
 * passes the property name to SetDirty.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTEmiInformes.CamposItem" )]
	[XmlType(TypeName =  "SDTEmiInformes.CamposItem" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtSDTEmiInformes_CamposItem : GxUserType
	{
		/// <summary>
		/// Only CamDes gets a default here, and context is not assigned; CamId keeps the C# default
		/// of 0.
		/// </summary>
		public SdtSDTEmiInformes_CamposItem( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTEmiInformes_CamposItem_Camdes = "";
		}

		public SdtSDTEmiInformes_CamposItem( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		/// <summary>
		/// SetDirty receives "Camid" while the XML element is "CamId", so the two spellings differ
		/// in case.
		/// </summary>
		[  SoapElement( ElementName = "CamId" )]
		[  XmlElement( ElementName = "CamId"   )]
		public short gxTpr_Camid
		{
			get {
				return gxTv_SdtSDTEmiInformes_CamposItem_Camid;
			}
			set {
				gxTv_SdtSDTEmiInformes_CamposItem_Camid = value;
				SetDirty("Camid");
			}
		}

		[  SoapElement( ElementName = "CamDes" )]
		[  XmlElement( ElementName = "CamDes"   )]
		public string gxTpr_Camdes
		{
			get {
				return gxTv_SdtSDTEmiInformes_CamposItem_Camdes;
			}
			set {
				gxTv_SdtSDTEmiInformes_CamposItem_Camdes = value;
				SetDirty("Camdes");
			}
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_SdtSDTEmiInformes_CamposItem_Camdes = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// As a short, CamId holds -32768 to 32767.
		/// </summary>
		protected short gxTv_SdtSDTEmiInformes_CamposItem_Camid ;
		protected string gxTv_SdtSDTEmiInformes_CamposItem_Camdes ;

		#endregion
	}
}
