/*
 * Holds a rejection reason as Motivo and Glosa text, in the cfe namespace. Both start as empty
 * strings, so a reason missing either element keeps "".
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "ACKMotivosRechazoCF", Namespace = "http://cfe.dgi.gub.uy")]
	public class SdtACKMotivosRechazoCF : GxUserType
	{
		public SdtACKMotivosRechazoCF( )
		{
		}

		public SdtACKMotivosRechazoCF( IGxContext context )
		{
		}

		[XmlElement(ElementName = "Motivo")]
		public string gxTpr_Motivo { get; set; } = "";

		[XmlElement(ElementName = "Glosa")]
		public string gxTpr_Glosa { get; set; } = "";
	}
}
