/*
 * Gives the XML shape of one acknowledgement detail: the CFE type, series, number and state, plus
 * any MotivosRechazoCF reasons. The strings start empty and the collection starts allocated, so
 * elements absent from the XML never leave nulls.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "ACKCFE_Det", Namespace = "http://cfe.dgi.gub.uy")]
	public class SdtACKCFE_Det : GxUserType
	{
		public SdtACKCFE_Det( )
		{
		}

		public SdtACKCFE_Det( IGxContext context )
		{
		}

		[XmlElement(ElementName = "TipoCFE")]
		public short gxTpr_Tipocfe { get; set; }

		[XmlElement(ElementName = "Serie")]
		public string gxTpr_Serie { get; set; } = "";

		[XmlElement(ElementName = "NroCFE")]
		public int gxTpr_Nrocfe { get; set; }

		[XmlElement(ElementName = "Estado")]
		public string gxTpr_Estado { get; set; } = "";

		[XmlElement(ElementName = "MotivosRechazoCF")]
		public GXBaseCollection<SdtACKMotivosRechazoCF> gxTpr_Motivosrechazocf { get; set; } = new GXBaseCollection<SdtACKMotivosRechazoCF>();
	}
}
