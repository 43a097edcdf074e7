/*
 * Pairs a receptor id with a nested ParamConsulta that holds a Token. ParamConsulta is created
 * with its parent, so callers can set the Token through gxTpr_Paramconsulta without creating it
 * first.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[XmlType(TypeName = "DatosSobre", Namespace = "http://dgi.gub.uy")]
	public class SdtWS_eFactura_ConsultasDatosSobre : GxUserType
	{
		public SdtWS_eFactura_ConsultasDatosSobre( )
		{
		}

		public SdtWS_eFactura_ConsultasDatosSobre( IGxContext context )
		{
		}

		[XmlElement(ElementName = "IdReceptor")]
		public long gxTpr_Idreceptor { get; set; }

		[XmlElement(ElementName = "ParamConsulta")]
		public SdtWS_eFactura_ConsultasDatosSobre_ParamConsulta gxTpr_Paramconsulta { get; set; } = new SdtWS_eFactura_ConsultasDatosSobre_ParamConsulta();
	}

	/// <summary>
	/// Without a TypeName, the XML type name of this nested class is its class name.
	/// </summary>
	[XmlType(Namespace = "http://dgi.gub.uy")]
	public class SdtWS_eFactura_ConsultasDatosSobre_ParamConsulta : GxUserType
	{
		[XmlElement(ElementName = "Token")]
		public string gxTpr_Token { get; set; } = "";
	}
}
