/*
 * Wraps a request's xmlData text in a SOAP envelope, posts it to a service under the base address
 * held in the DGI_URL environment variable, and returns the xmlData text of the reply. The first
 * overload fixes the service name to ws_consultas and passes through to the second. Every failure
 * is caught and reported through the error message and flag outputs instead of being thrown.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// callDGIWebServiceConsulta: calls a method of DGI's consultation web service, at the address under DGI_URL
	/// </summary>
	public class calldgiwebserviceconsulta : GXProcedure
	{
		public calldgiwebserviceconsulta( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_EmpresaId ,
							 string aP1_Metodo ,
							 SdtWS_eFacturaData aP2_Data ,
							 out SdtWS_eFacturaData aP3_Result ,
							 out string aP4_errormsg ,
							 out bool aP5_error )
		{
			// Uses the consultation service with the caller's method, so the request goes to
			// DGI_URL followed by "/ws_consultas".
			execute( "ws_consultas", aP1_Metodo, aP2_Data, out aP3_Result, out aP4_errormsg, out aP5_error);
		}

		/* Sends data's xmlData to the service's method in a SOAP request and returns the answer's xmlData */
		public void execute( string aP0_Servicio ,
							 string aP1_Metodo ,
							 SdtWS_eFacturaData aP2_Data ,
							 out SdtWS_eFacturaData aP3_Result ,
							 out string aP4_errormsg ,
							 out bool aP5_error )
		{
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", dgi = "http://dgi.gub.uy";
			// Outputs are set before the try so a failed call still returns a result object with
			// empty xmlData, an error flag of false until the catch sets it, and a message.
			aP3_Result = new SdtWS_eFacturaData(context);
			aP4_errormsg = "";
			aP5_error = false;
			try
			{
				// The method element holds Datain, which holds xmlData. XElement escapes the
				// string content, so XML in xmlData is sent as text: "<a/>" goes out as
				// "&lt;a/&gt;".
				string AV1Request = new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement(dgi + aP1_Metodo, new XElement(dgi + "Datain", new XElement(dgi + "xmlData", aP2_Data.gxTpr_Xmldata))))).ToString();
				// Blocks on the post. EnsureSuccessStatusCode throws on a non-success status, and
				// the catch below handles that exception.
				HttpResponseMessage AV2Response = new HttpClient().PostAsync(Environment.GetEnvironmentVariable("DGI_URL") + "/" + aP0_Servicio, new StringContent(AV1Request, Encoding.UTF8, "text/xml")).Result.EnsureSuccessStatusCode();
				// First throws if the reply has no dgi xmlData element, which is also caught.
				// Value gives the unescaped text.
				aP3_Result.gxTpr_Xmldata = XDocument.Parse(AV2Response.Content.ReadAsStringAsync().Result).Descendants(dgi + "xmlData").First().Value;
			}
			catch ( Exception e )
			{
				aP5_error = true;
				aP4_errormsg = e.Message;
			}
		}
	}
}
