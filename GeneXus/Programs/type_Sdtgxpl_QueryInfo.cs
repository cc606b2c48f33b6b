/*
 * Groups a name, a data store name, a nested Sdtgxpl_ConnectionInfo, an SQLSentence text and a
 * collection of Sdtgxpl_Field items into one object serialized as gxpl_QueryInfo in the
 * PlanCapacitacion namespace. The two nested members start null, and their getters create them on
 * first read with this object's context, so a read never returns null. A setter may store null,
 * and the next read then builds a fresh empty instance.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "gxpl_QueryInfo" )]
	[XmlType(TypeName =  "gxpl_QueryInfo" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class Sdtgxpl_QueryInfo : GxUserType
	{
		public Sdtgxpl_QueryInfo( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_QueryInfo_Name = "";
			gxTv_Sdtgxpl_QueryInfo_Datastore = "";
			gxTv_Sdtgxpl_QueryInfo_Sqlsentence = "";
		}

		public Sdtgxpl_QueryInfo( IGxContext context )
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
				return gxTv_Sdtgxpl_QueryInfo_Name;
			}
			set {
				gxTv_Sdtgxpl_QueryInfo_Name = value;
				SetDirty("Name");
			}
		}

		[  SoapElement( ElementName = "DataStore" )]
		[  XmlElement( ElementName = "DataStore"   )]
		public string gxTpr_Datastore
		{
			get {
				return gxTv_Sdtgxpl_QueryInfo_Datastore;
			}
			set {
				gxTv_Sdtgxpl_QueryInfo_Datastore = value;
				SetDirty("Datastore");
			}
		}

		[  SoapElement( ElementName = "ConnectionInfo" )]
		[  XmlElement( ElementName = "ConnectionInfo"   )]
		public Sdtgxpl_ConnectionInfo gxTpr_Connectioninfo
		{
			get {
				// Creating the object here is not reported to SetDirty. Only an assignment through
				// the setter is reported.
				if ( gxTv_Sdtgxpl_QueryInfo_Connectioninfo == null )
				{
					gxTv_Sdtgxpl_QueryInfo_Connectioninfo = new Sdtgxpl_ConnectionInfo(context);
				}
				return gxTv_Sdtgxpl_QueryInfo_Connectioninfo;
			}
			set {
				gxTv_Sdtgxpl_QueryInfo_Connectioninfo = value;
				SetDirty("Connectioninfo");
			}
		}

		[  SoapElement( ElementName = "SQLSentence" )]
		[  XmlElement( ElementName = "SQLSentence"   )]
		public string gxTpr_Sqlsentence
		{
			get {
				return gxTv_Sdtgxpl_QueryInfo_Sqlsentence;
			}
			set {
				gxTv_Sdtgxpl_QueryInfo_Sqlsentence = value;
				SetDirty("Sqlsentence");
			}
		}

		/// <summary>
		/// Serialized as one Fields wrapper element with a gxpl_Field child per item.
		/// IsNullable=false means no xsi:nil element is written for a null item.
		/// </summary>
		[  SoapElement( ElementName = "Fields" )]
		[  XmlArray( ElementName = "Fields"  )]
		[  XmlArrayItemAttribute( ElementName= "gxpl_Field"  , IsNullable=false )]
		public GXBaseCollection<Sdtgxpl_Field> gxTpr_Fields
		{
			get {
				if ( gxTv_Sdtgxpl_QueryInfo_Fields == null )
				{
					// The element name and namespace given to the new collection match the XmlType
					// declared on Sdtgxpl_Field.
					gxTv_Sdtgxpl_QueryInfo_Fields = new GXBaseCollection<Sdtgxpl_Field>( context, "gxpl_Field", "PlanCapacitacion");
				}
				return gxTv_Sdtgxpl_QueryInfo_Fields;
			}
			set {
				gxTv_Sdtgxpl_QueryInfo_Fields = value;
				SetDirty("Fields");
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets only the three strings. The nested ConnectionInfo and Fields objects, if already
		/// created, are kept as they are.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_QueryInfo_Name = "";
			gxTv_Sdtgxpl_QueryInfo_Datastore = "";
			gxTv_Sdtgxpl_QueryInfo_Sqlsentence = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_Sdtgxpl_QueryInfo_Name ;
		protected string gxTv_Sdtgxpl_QueryInfo_Datastore ;
		protected Sdtgxpl_ConnectionInfo gxTv_Sdtgxpl_QueryInfo_Connectioninfo =null ;
		protected string gxTv_Sdtgxpl_QueryInfo_Sqlsentence ;
		protected GXBaseCollection<Sdtgxpl_Field> gxTv_Sdtgxpl_QueryInfo_Fields =null ;

		#endregion
	}
}
