/*
 * Defines the XML type "SDTResponse" in namespace "PlanCapacitacion", which holds one string,
 * isAppActive, and a DataContract wrapper that serializes the same value under the name
 * "isAppActive" by forwarding to a wrapped SdtSDTResponse. Reads and writes made through the
 * wrapper reach the wrapped object's setter, so its SetDirty call still runs.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTResponse" )]
	[XmlType(TypeName =  "SDTResponse" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtSDTResponse : GxUserType
	{
		/// <summary>
		/// Sets the same string default as initialize() but assigns no context.
		/// </summary>
		public SdtSDTResponse( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTResponse_Isappactive = "";
		}

		public SdtSDTResponse( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		/// <summary>
		/// SetDirty receives "Isappactive", while the XML element and the data member are both
		/// named "isAppActive".
		/// </summary>
		[  SoapElement( ElementName = "isAppActive" )]
		[  XmlElement( ElementName = "isAppActive"   )]
		public string gxTpr_Isappactive
		{
			get {
				return gxTv_SdtSDTResponse_Isappactive;
			}
			set {
				gxTv_SdtSDTResponse_Isappactive = value;
				SetDirty("Isappactive");
			}
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_SdtSDTResponse_Isappactive = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_SdtSDTResponse_Isappactive ;

		#endregion
	}

	/// <summary>
	/// The contract name and namespace match the XmlType above, so both serializers use the same
	/// type name.
	/// </summary>
	[DataContract(Name = @"SDTResponse", Namespace = "PlanCapacitacion")]
	public class SdtSDTResponse_RESTInterface : GxGenericCollectionItem<SdtSDTResponse>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSDTResponse_RESTInterface( ) : base()
		{
		}

		public SdtSDTResponse_RESTInterface( SdtSDTResponse psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Order = 0 puts this member first; it is the only data member in the wrapper.
		/// </summary>
		[DataMember( Name = "isAppActive" , Order = 0 )]
		public  string gxTpr_Isappactive
		{
			get {
				return sdt.gxTpr_Isappactive;
			}
			set {
				sdt.gxTpr_Isappactive = value;
			}
		}

		#endregion

		/// <summary>
		/// Casts the base Sdt to SdtSDTResponse, and its setter stores the given instance itself
		/// without copying it, so later changes through the wrapper reach that object.
		/// </summary>
		public SdtSDTResponse sdt
		{
			get {
				return (SdtSDTResponse)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, and this hook runs before members are
		/// read; it creates an empty SdtSDTResponse when none is present, because otherwise the
		/// gxTpr_Isappactive setter would throw NullReferenceException on a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtSDTResponse() ;
			}
		}
	}
}
