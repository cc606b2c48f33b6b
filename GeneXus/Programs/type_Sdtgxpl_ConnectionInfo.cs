/*
 * Holds three text values, Name, DataStore and ConnectionData, as a GxUserType that XmlSerializer
 * and SOAP write under the gxpl_ConnectionInfo element in the PlanCapacitacion namespace, and
 * Sdtgxpl_QueryInfo embeds one. Each setter stores its value and then passes a property name to
 * SetDirty. The constructors and initialize write the fields directly, so they report nothing to
 * SetDirty.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "gxpl_ConnectionInfo" )]
	[XmlType(TypeName =  "gxpl_ConnectionInfo" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class Sdtgxpl_ConnectionInfo : GxUserType
	{
		public Sdtgxpl_ConnectionInfo( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_ConnectionInfo_Name = "";
			gxTv_Sdtgxpl_ConnectionInfo_Datastore = "";
			gxTv_Sdtgxpl_ConnectionInfo_Connectiondata = "";
		}

		/// <summary>
		/// Keeps the caller's context, which Sdtgxpl_QueryInfo passes in when its getter creates
		/// this object on first read, then empties the three strings through initialize.
		/// </summary>
		public Sdtgxpl_ConnectionInfo( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		[  SoapElement( ElementName = "Name" )]
		[  XmlElement( ElementName = "Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_Sdtgxpl_ConnectionInfo_Name;
			}
			set {
				gxTv_Sdtgxpl_ConnectionInfo_Name = value;
				SetDirty("Name");
			}
		}

		[  SoapElement( ElementName = "DataStore" )]
		[  XmlElement( ElementName = "DataStore"   )]
		public string gxTpr_Datastore
		{
			get {
				return gxTv_Sdtgxpl_ConnectionInfo_Datastore;
			}
			set {
				gxTv_Sdtgxpl_ConnectionInfo_Datastore = value;
				// The name given to SetDirty is "Datastore", which differs in case from the
				// "DataStore" element name used for serialization.
				SetDirty("Datastore");
			}
		}

		[  SoapElement( ElementName = "ConnectionData" )]
		[  XmlElement( ElementName = "ConnectionData"   )]
		public string gxTpr_Connectiondata
		{
			get {
				return gxTv_Sdtgxpl_ConnectionInfo_Connectiondata;
			}
			set {
				gxTv_Sdtgxpl_ConnectionInfo_Connectiondata = value;
				SetDirty("Connectiondata");
			}
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_Sdtgxpl_ConnectionInfo_Name = "";
			gxTv_Sdtgxpl_ConnectionInfo_Datastore = "";
			gxTv_Sdtgxpl_ConnectionInfo_Connectiondata = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_Sdtgxpl_ConnectionInfo_Name ;
		protected string gxTv_Sdtgxpl_ConnectionInfo_Datastore ;
		protected string gxTv_Sdtgxpl_ConnectionInfo_Connectiondata ;

		#endregion
	}
}
