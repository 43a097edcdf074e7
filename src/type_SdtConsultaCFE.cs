/*
 * Gives the query shape with a numeric IdReceptor and a Token string. These start at zero and
 * empty until they are set.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "ConsultaCFE", Namespace = "http://cfe.dgi.gub.uy")]
	public class SdtConsultaCFE : GxUserType
	{
		public SdtConsultaCFE( )
		{
		}

		public SdtConsultaCFE( IGxContext context )
		{
		}

		[XmlElement(ElementName = "IdReceptor")]
		public long gxTpr_Idreceptor { get; set; }

		[XmlElement(ElementName = "Token")]
		public string gxTpr_Token { get; set; } = "";
	}
}
