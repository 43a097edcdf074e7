/*
 * Shapes the reply to an envelope query. XmlArray with XmlArrayItem puts each DatosSobre entry
 * inside a single ColeccionDatosSobres wrapper element.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "ACKConsultaEnviosCFE", Namespace = "http://dgi.gub.uy")]
	public class SdtWS_eFactura_ConsultasACKConsultaEnviosCFE : GxUserType
	{
		public SdtWS_eFactura_ConsultasACKConsultaEnviosCFE( )
		{
		}

		public SdtWS_eFactura_ConsultasACKConsultaEnviosCFE( IGxContext context )
		{
		}

		[XmlArray(ElementName = "ColeccionDatosSobres"), XmlArrayItem(ElementName = "DatosSobre")]
		public GXBaseCollection<SdtWS_eFactura_ConsultasDatosSobre> gxTpr_Colecciondatossobres { get; set; } = new GXBaseCollection<SdtWS_eFactura_ConsultasDatosSobre>();
	}
}
