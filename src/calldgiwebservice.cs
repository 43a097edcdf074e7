using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// callDGIWebService: calls DGI's e-Factura web service; action 3 queries an envelope's state (ConsultaCFE, answered with ACKCFE)
	/// </summary>
	public class calldgiwebservice : GXProcedure
	{
		public calldgiwebservice( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_EmpresaId ,
							 short aP1_Accion ,
							 SdtWS_eFacturaData aP2_Data ,
							 out SdtWS_eFacturaData aP3_Result ,
							 out string aP4_errormsg ,
							 out bool aP5_error )
		{
			new calldgiwebserviceconsulta(context ).execute(  "ws_efactura",  "EFACCONSULTARESTADOENVIO",  aP2_Data, out  aP3_Result, out  aP4_errormsg, out  aP5_error) ;
		}
	}
}
