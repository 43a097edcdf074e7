using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GeneXus.Programs;
using Microsoft.Data.Sqlite;
using Xunit;

// Each test: a new SQLite database from src/schema.sql with invoice (1, 2026-12-10, 7), CFE 111 A 15, and the DGI stand-in on a free port,
// whose envelopes reject it (E02, E07), accept it, then reject it again (E99).
public class ConsultarEstadoTests
{
	/// <summary>
	/// Path.GetTempFileName creates an empty file, which SQLite opens as a new database.
	/// </summary>
	readonly string db = Path.GetTempFileName();

	public ConsultarEstadoTests()
	{
		Environment.SetEnvironmentVariable("GX_CONNECTION_DEFAULT_DATASOURCE", db);
		Sql(File.ReadAllText(AppContext.BaseDirectory + "../../../../src/schema.sql") + "INSERT INTO FEFactura VALUES (1, '2026-12-10', 7, 111, 'A', 15, 1, 'EN');");
		// Envelope 2 accepts between two rejecting ones, so expecting AE with only E02 and E07
		// checks that the E99 of envelope 3 is never recorded.
		string sobres = Sobre(1, "BE", "E02", "E07") + Sobre(2, "AE") + Sobre(3, "BE", "E99"), file = Path.GetTempFileName(), url = "http://127.0.0.1:" + FreePort();
		File.WriteAllText(file, "<Sobres xmlns='http://cfe.dgi.gub.uy'>" + sobres + "</Sobres>");
		dgi.Start(url + "/", file);
		Environment.SetEnvironmentVariable("DGI_URL", url);
	}

	static string Sobre(int id, string estado, params string[] motivos) =>
		$"<Sobre IdReceptor='{id}' Token='t{id}'><ACKCFE_Det><TipoCFE>111</TipoCFE><Serie>A</Serie><NroCFE>15</NroCFE><Estado>{estado}</Estado>"
		+ string.Concat(motivos.Select(m => $"<MotivosRechazoCF><Motivo>{m}</Motivo><Glosa>g</Glosa></MotivosRechazoCF>")) + "</ACKCFE_Det></Sobre>";

	static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	string Sql(string sql)
	{
		using var connection = new SqliteConnection("Data Source=" + db);
		connection.Open();
		return Convert.ToString(new SqliteCommand(sql, connection).ExecuteScalar());
	}

	string State() => Sql("SELECT FEEstado FROM FEFactura");
	/// <summary>
	/// Ordering the reasons before group_concat makes the joined text deterministic, such as
	/// "E02,E07"; with no rows group_concat gives NULL, which Convert.ToString turns into "".
	/// </summary>
	string Reasons() => Sql("SELECT group_concat(FERechazoMotivo) FROM (SELECT FERechazoMotivo FROM FacturaElectronicaMotivoDeRech ORDER BY 1)");

	static void Consult() => new prcconsultarestadocomprobantedesdesobre().execute(1, new DateTime(2026, 12, 10), 7);

	[Fact]
	public void ExecuteRecordsTheStatesUpToTheAcceptingEnvelope()
	{
		Consult();
		Assert.Equal("AE", State());
		Assert.Equal("E02,E07", Reasons());
	}

	[Fact]
	public void ExecuteSubmitRecordsTheSameInTheBackground()
	{
		new prcconsultarestadocomprobantedesdesobre().executeSubmit(1, new DateTime(2026, 12, 10), 7);
		// Polls at most 100 times at 100 ms, about ten seconds, until the state leaves EN.
		for (int i = 0; i < 100 && State() == "EN"; i++)
			Thread.Sleep(100);
		Assert.Equal("AE", State());
		Assert.Equal("E02,E07", Reasons());
	}

	[Fact]
	public void UnreachableDgiChangesNothing()
	{
		Environment.SetEnvironmentVariable("DGI_URL", "http://127.0.0.1:" + FreePort());
		Consult();
		Assert.Equal("EN", State());
		Assert.Equal("", Reasons());
	}

	[Fact]
	public void ConsultingTwiceSavesEachReasonOnce()
	{
		// The second run sees the same envelopes again, and the test expects each reason to be
		// stored only once.
		Consult();
		Consult();
		Assert.Equal("AE", State());
		Assert.Equal("E02,E07", Reasons());
	}
}
