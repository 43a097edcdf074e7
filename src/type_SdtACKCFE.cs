/*
 * Describes the XML shape of an ACKCFE acknowledgement in the cfe namespace: one Caratula holding
 * an int CantenSobre, and ACKCFE_Det detail entries.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "ACKCFE", Namespace = "http://cfe.dgi.gub.uy")]
	public class SdtACKCFE : GxUserType
	{
		public SdtACKCFE( )
		{
		}

		public SdtACKCFE( IGxContext context )
		{
		}

		[XmlElement(ElementName = "Caratula")]
		public SdtACKCFE_Caratula gxTpr_Caratula { get; set; } = new SdtACKCFE_Caratula();

		/// <summary>
		/// Mapped with XmlElement rather than XmlArray, so no wrapper element around the details is
		/// declared.
		/// </summary>
		[XmlElement(ElementName = "ACKCFE_Det")]
		public GXBaseCollection<SdtACKCFE_Det> gxTpr_Ackcfe_det { get; set; } = new GXBaseCollection<SdtACKCFE_Det>();
	}

	/// <summary>
	/// Without a TypeName, the XML type name is the class name.
	/// </summary>
	[XmlType(Namespace = "http://cfe.dgi.gub.uy")]
	public class SdtACKCFE_Caratula : GxUserType
	{
		[XmlElement(ElementName = "CantenSobre")]
		public int gxTpr_Cantensobre { get; set; }
	}
}
