/*
 * Holds one NombreTabla string and a list of SdtSDTEmiInformes_CamposItem entries, serialized as
 * the XML element "SDTEmiInformes" in namespace "PlanCapacitacion". Each setter stores its value
 * and then passes a property name to the inherited SetDirty. The list is created the first time it
 * is read, so callers can add items without building a collection first.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[XmlRoot(ElementName = "SDTEmiInformes" )]
	[XmlType(TypeName =  "SDTEmiInformes" , Namespace = "PlanCapacitacion" )]
	[Serializable]
	public class SdtSDTEmiInformes : GxUserType
	{
		/// <summary>
		/// Assigns no context, so a Campos list created later on such an instance is built with
		/// whatever context the base type already holds.
		/// </summary>
		public SdtSDTEmiInformes( )
		{
			/* Constructor for serialization */
			gxTv_SdtSDTEmiInformes_Nombretabla = "";
		}

		public SdtSDTEmiInformes( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Properties

		/// <summary>
		/// The XML element is "NombreTabla", but SetDirty receives "Nombretabla"; code that matches
		/// on either name must use that exact spelling.
		/// </summary>
		[  SoapElement( ElementName = "NombreTabla" )]
		[  XmlElement( ElementName = "NombreTabla"   )]
		public string gxTpr_Nombretabla
		{
			get {
				return gxTv_SdtSDTEmiInformes_Nombretabla;
			}
			set {
				gxTv_SdtSDTEmiInformes_Nombretabla = value;
				SetDirty("Nombretabla");
			}
		}

		/// <summary>
		/// Serialized as a "Campos" wrapper element with one "SDTEmiInformes.CamposItem" child per
		/// entry; IsNullable=false makes XmlSerializer skip null entries instead of writing nil
		/// elements.
		/// </summary>
		[  SoapElement( ElementName = "Campos" )]
		[  XmlArray( ElementName = "Campos"  )]
		[  XmlArrayItemAttribute( ElementName= "SDTEmiInformes.CamposItem"  , IsNullable=false )]
		public GXBaseCollection<SdtSDTEmiInformes_CamposItem> gxTpr_Campos
		{
			get {
				// The getter never returns null: after a setter assigns null, the next read stores
				// and returns a new empty collection, and this path makes no SetDirty call.
				if ( gxTv_SdtSDTEmiInformes_Campos == null )
				{
					gxTv_SdtSDTEmiInformes_Campos = new GXBaseCollection<SdtSDTEmiInformes_CamposItem>( context, "SDTEmiInformes.CamposItem", "PlanCapacitacion");
				}
				return gxTv_SdtSDTEmiInformes_Campos;
			}
			set {
				gxTv_SdtSDTEmiInformes_Campos = value;
				SetDirty("Campos");
			}
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_SdtSDTEmiInformes_Nombretabla = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected string gxTv_SdtSDTEmiInformes_Nombretabla ;
		protected GXBaseCollection<SdtSDTEmiInformes_CamposItem> gxTv_SdtSDTEmiInformes_Campos =null ;

		#endregion
	}
}
