using System;
namespace GeneXus.Programs {
	/// <summary>
	/// Command-line start: EmpresaId FEFechaAlta(yyyy-MM-dd) FECabId
	/// </summary>
	public class program
	{
		public static void Main( string[] args )
		{
			new prcconsultarestadocomprobantedesdesobre().execute( long.Parse( args[0]), DateTime.Parse( args[1]), long.Parse( args[2]));
		}
	}
}
