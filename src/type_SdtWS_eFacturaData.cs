/*
 * Carries one xmlData string. calldgiwebserviceconsulta puts it into the SOAP request and fills it
 * from the reply.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "WS_eFacturaData", Namespace = "http://dgi.gub.uy")]
	public class SdtWS_eFacturaData : GxUserType
	{
		public SdtWS_eFacturaData( )
		{
		}

		public SdtWS_eFacturaData( IGxContext context )
		{
		}

		[XmlElement(ElementName = "xmlData")]
		public string gxTpr_Xmldata { get; set; } = "";
	}
}
