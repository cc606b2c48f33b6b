/*
 * Holds four string settings: ClientId, TenantId, Instance and ClientSecret. They serialize as XML
 * or SOAP elements under those names in the PlanCapacitacion namespace. Each setter stores the
 * value and then marks a dirty key, so the base type can tell which settings were assigned. Both
 * constructors leave all four strings empty rather than null; the context constructor does so
 * through initialize.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "AzureAdSettingsPKCE" )]
	[XmlType(TypeName =  "AzureAdSettingsPKCE" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtAzureAdSettingsPKCE : GxUserType
	{
		/// <summary>
		/// Used by XML serialization; it sets no context and only empties the four strings.
		/// </summary>
		public SdtAzureAdSettingsPKCE( )
		{
			/* Constructor for serialization */
			gxTv_SdtAzureAdSettingsPKCE_Clientid = "";
			gxTv_SdtAzureAdSettingsPKCE_Tenantid = "";
			gxTv_SdtAzureAdSettingsPKCE_Instance = "";
			gxTv_SdtAzureAdSettingsPKCE_Clientsecret = "";
		}

		public SdtAzureAdSettingsPKCE( IGxContext context )
		{
			this.context = context;
			// Gives the same empty-string defaults as the parameterless constructor, after keeping
			// the supplied context.
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "ClientId" )]
		[  XmlElement( ElementName = "ClientId"   )]
		public string gxTpr_Clientid
		{
			get {
				return gxTv_SdtAzureAdSettingsPKCE_Clientid;
			}
			set {
				gxTv_SdtAzureAdSettingsPKCE_Clientid = value;
				// The dirty key is "Clientid", spelled differently from the element name
				// "ClientId", so any IsDirty check must use this exact string. The other setters
				// use "Tenantid", "Instance" and "Clientsecret".
				SetDirty("Clientid");
			}
		}

		[  SoapElement( ElementName = "TenantId" )]
		[  XmlElement( ElementName = "TenantId"   )]
		public string gxTpr_Tenantid
		{
			get {
				return gxTv_SdtAzureAdSettingsPKCE_Tenantid;
			}
			set {
				gxTv_SdtAzureAdSettingsPKCE_Tenantid = value;
				SetDirty("Tenantid");
			}
		}

		[  SoapElement( ElementName = "Instance" )]
		[  XmlElement( ElementName = "Instance"   )]
		public string gxTpr_Instance
		{
			get {
				return gxTv_SdtAzureAdSettingsPKCE_Instance;
			}
			set {
				gxTv_SdtAzureAdSettingsPKCE_Instance = value;
				SetDirty("Instance");
			}
		}

		[  SoapElement( ElementName = "ClientSecret" )]
		[  XmlElement( ElementName = "ClientSecret"   )]
		public string gxTpr_Clientsecret
		{
			get {
				return gxTv_SdtAzureAdSettingsPKCE_Clientsecret;
			}
			set {
				gxTv_SdtAzureAdSettingsPKCE_Clientsecret = value;
				SetDirty("Clientsecret");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Can be called again to put all four values back to ""; it calls nothing that changes
		/// dirty marks.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAzureAdSettingsPKCE_Clientid = "";
			gxTv_SdtAzureAdSettingsPKCE_Tenantid = "";
			gxTv_SdtAzureAdSettingsPKCE_Instance = "";
			gxTv_SdtAzureAdSettingsPKCE_Clientsecret = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// Backing fields for the properties above. They are protected, so a subclass can write
		/// them directly without marking anything dirty.
		/// </summary>
		protected string gxTv_SdtAzureAdSettingsPKCE_Clientid ;
		protected string gxTv_SdtAzureAdSettingsPKCE_Tenantid ;
		protected string gxTv_SdtAzureAdSettingsPKCE_Instance ;
		protected string gxTv_SdtAzureAdSettingsPKCE_Clientsecret ;

		#endregion
	}
}
