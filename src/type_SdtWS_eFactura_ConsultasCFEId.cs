/*
 * Identifies one CFE in the dgi namespace by a short TipoCFE, a Serie string and a long Nro. These
 * start at zero, empty and zero.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "CFEId", Namespace = "http://dgi.gub.uy")]
	public class SdtWS_eFactura_ConsultasCFEId : GxUserType
	{
		public SdtWS_eFactura_ConsultasCFEId( )
		{
		}

		public SdtWS_eFactura_ConsultasCFEId( IGxContext context )
		{
		}

		[XmlElement(ElementName = "TipoCFE")]
		public short gxTpr_Tipocfe { get; set; }

		[XmlElement(ElementName = "Serie")]
		public string gxTpr_Serie { get; set; } = "";

		[XmlElement(ElementName = "Nro")]
		public long gxTpr_Nro { get; set; }
	}
}
