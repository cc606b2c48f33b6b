/*
 * Holds three strings, Tlicid, Tlicdes and Tlictipo, serialized as the XML element
 * "SDTTipLicenciaItem" in namespace "GenteAGv2". Each setter stores its value and passes the
 * property name, spelled as the XML element, to SetDirty. The three names and their string type
 * match the same fields in SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem, so values copy between
 * the two types directly.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTTipLicenciaItem" )]
	[XmlType(TypeName =  "SDTTipLicenciaItem" , Namespace = "GenteAGv2" )]
	[Serializable]
	public class SdtSDTTipLicencia_SDTTipLicenciaItem : GxUserType
	{
		/// <summary>
		/// Sets the same three empty-string defaults as initialize() but assigns no context.
		/// </summary>
		public SdtSDTTipLicencia_SDTTipLicenciaItem( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = "";
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = "";
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlictipo = "";
		}

		public SdtSDTTipLicencia_SDTTipLicenciaItem( IGxContext context )
		{
			this.context = context;
			// Defaults come from initialize(), so both constructors leave identical field values.
			initialize();
		}

		#region Properties

		/// <summary>
		/// Tlicid is a string, so an identifier with leading zeros or letters is kept exactly as
		/// assigned.
		/// </summary>
		[  SoapElement( ElementName = "Tlicid" )]
		[  XmlElement( ElementName = "Tlicid"   )]
		public string gxTpr_Tlicid
		{
			get {
				return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid;
			}
			set {
				gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = value;
				// SetDirty runs on every assignment, even one that repeats the current value.
				SetDirty("Tlicid");
			}
		}

		[  SoapElement( ElementName = "Tlicdes" )]
		[  XmlElement( ElementName = "Tlicdes"   )]
		public string gxTpr_Tlicdes
		{
			get {
				return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes;
			}
			set {
				gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = value;
				SetDirty("Tlicdes");
			}
		}

		[  SoapElement( ElementName = "Tlictipo" )]
		[  XmlElement( ElementName = "Tlictipo"   )]
		public string gxTpr_Tlictipo
		{
			get {
				return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlictipo;
			}
			set {
				gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlictipo = value;
				SetDirty("Tlictipo");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Clears all three strings by writing the fields directly, so it makes no SetDirty calls.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = "";
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = "";
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlictipo = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid ;
		protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes ;
		protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlictipo ;

		#endregion
	}
}
