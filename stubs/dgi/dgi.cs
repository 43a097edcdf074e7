// Stand-in for DGI's two e-Factura SOAP web services: answers CONSULTARENVIOSCFE and the envelope-state query from a file of envelopes.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public static class dgi
{
	static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Dgi = "http://dgi.gub.uy", Cfe = "http://cfe.dgi.gub.uy";

	// dgi http://127.0.0.1:PORT/ ENVELOPES.xml
	public static void Main(string[] args)
	{
		Start(args[0], args[1]);
		Thread.Sleep(Timeout.Infinite);
	}

	public static HttpListener Start(string prefix, string file)
	{
		// Reads the envelopes once at start, so the answers never reflect later edits to the file.
		var sobres = XElement.Load(file).Elements(Cfe + "Sobre").ToList();
		var listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				var call = listener.GetContext();
				var method = XDocument.Load(call.Request.InputStream).Descendants(Soap + "Body").Elements().First();
				var query = XElement.Parse(method.Descendants(Dgi + "xmlData").First().Value);
				// Any method other than CONSULTARENVIOSCFE is answered as the envelope-state
				// query.
				var answer = method.Name.LocalName == "CONSULTARENVIOSCFE" ? Envios(sobres, query) : Estado(sobres, query);
				var response = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(method.Name + "Response", new XElement(Dgi + "Dataout", new XElement(Dgi + "xmlData", answer.ToString())))));
				var bytes = Encoding.UTF8.GetBytes(response.ToString());
				call.Response.ContentType = "text/xml";
				call.Response.OutputStream.Write(bytes);
				call.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	// The envelopes that carried the CFE, in the file's order.
	static XElement Envios(List<XElement> sobres, XElement cfeId) =>
		new XElement(Dgi + "ACKConsultaEnviosCFE", new XElement(Dgi + "ColeccionDatosSobres",
			sobres.Where(s => s.Elements(Cfe + "ACKCFE_Det").Any(d => (string)d.Element(Cfe + "TipoCFE") == (string)cfeId.Element(Dgi + "TipoCFE")
					&& (string)d.Element(Cfe + "Serie") == (string)cfeId.Element(Dgi + "Serie") && (string)d.Element(Cfe + "NroCFE") == (string)cfeId.Element(Dgi + "Nro")))
				.Select(s => new XElement(Dgi + "DatosSobre", new XElement(Dgi + "IdReceptor", (string)s.Attribute("IdReceptor")),
					new XElement(Dgi + "ParamConsulta", new XElement(Dgi + "Token", (string)s.Attribute("Token")))))));

	// The state of each CFE of the envelope with that IdReceptor and Token.
	static XElement Estado(List<XElement> sobres, XElement consulta)
	{
		var details = sobres.Where(s => (string)s.Attribute("IdReceptor") == (string)consulta.Element(Cfe + "IdReceptor")
			&& (string)s.Attribute("Token") == (string)consulta.Element(Cfe + "Token")).Take(1).SelectMany(s => s.Elements(Cfe + "ACKCFE_Det")).ToList();
		return new XElement(Cfe + "ACKCFE", new XElement(Cfe + "Caratula", new XElement(Cfe + "CantenSobre", details.Count)), details);
	}
}
