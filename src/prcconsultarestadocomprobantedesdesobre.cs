using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
	/// <summary>
	/// prcConsultarEstadoComprobanteDesdeSobre
	/// </summary>
	public class prcconsultarestadocomprobantedesdesobre : GXProcedure
	{
		/// <summary>
		/// Constructor for standalone runs: it creates its own context, loads the data stores and
		/// takes the "Default" store. Setting IsMain to true makes cleanup close the connections
		/// this instance opened.
		/// </summary>
		public prcconsultarestadocomprobantedesdesobre( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore( "Default");
			IsMain = true;
			context.SetDefaultTheme("Classic");
		}

		/// <summary>
		/// Constructor for calls from another procedure: it shares the caller's context and
		/// connections. IsMain is false, so cleanup leaves those connections open for the caller.
		/// </summary>
		public prcconsultarestadocomprobantedesdesobre( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore( "Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. The three arguments are the key of one FEFactura row (company,
		/// registration date, header id). initialize must run before executePrivate because it
		/// builds the cursor buffers and pr_default.
		/// </summary>
		public void execute( long aP0_EmpresaId ,
							 DateTime aP1_FEFEchaAlta ,
							 long aP2_FECabId )
		{
			this.AV11EmpresaId = aP0_EmpresaId;
			this.AV10FEFEchaAlta = aP1_FEFEchaAlta;
			this.AV12FECabId = aP2_FECabId;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Asynchronous entry point: a fresh instance does the same work on a thread-pool thread,
		/// so this instance's fields are not touched. The call returns before any query or service
		/// call runs and gives no result back.
		/// </summary>
		public void executeSubmit( long aP0_EmpresaId ,
								   DateTime aP1_FEFEchaAlta ,
								   long aP2_FECabId )
		{
			prcconsultarestadocomprobantedesdesobre objprcconsultarestadocomprobantedesdesobre;
			objprcconsultarestadocomprobantedesdesobre = new prcconsultarestadocomprobantedesdesobre();
			objprcconsultarestadocomprobantedesdesobre.AV11EmpresaId = aP0_EmpresaId;
			objprcconsultarestadocomprobantedesdesobre.AV10FEFEchaAlta = aP1_FEFEchaAlta;
			objprcconsultarestadocomprobantedesdesobre.AV12FECabId = aP2_FECabId;
			// The new instance built its own context in the parameterless constructor; this copies
			// the submit configuration from the caller's context into it.
			objprcconsultarestadocomprobantedesdesobre.context.SetSubmitInitialConfig(context);
			objprcconsultarestadocomprobantedesdesobre.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ), objprcconsultarestadocomprobantedesdesobre);
		}

		/// <summary>
		/// Thread-pool callback. Any exception is written to the event log under "Design" and then
		/// thrown again.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prcconsultarestadocomprobantedesdesobre)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		/// <summary>
		/// Reads the invoice row and asks the web service for the envelopes that hold its document.
		/// It then requests each envelope's acknowledgement and records the state of every detail
		/// line returned. Service failures are kept in AV15error and AV16errormsg rather than
		/// thrown.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor P007S2 */
			pr_default.execute(0, new Object[] {AV11EmpresaId, AV10FEFEchaAlta, AV12FECabId});
			// Status 101 marks the end of the cursor. When no row matches the key, the body never
			// runs and no service is called.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A3FECabId = P007S2_A3FECabId[0];
				A2FEFechaAlta = P007S2_A2FEFechaAlta[0];
				A1EmpresaId = P007S2_A1EmpresaId[0];
				A4FEIDDocTipoCFE = P007S2_A4FEIDDocTipoCFE[0];
				n4FEIDDocTipoCFE = P007S2_n4FEIDDocTipoCFE[0];
				A5FEIDDocSerie = P007S2_A5FEIDDocSerie[0];
				n5FEIDDocSerie = P007S2_n5FEIDDocSerie[0];
				A6FEIDDocNro = P007S2_A6FEIDDocNro[0];
				n6FEIDDocNro = P007S2_n6FEIDDocNro[0];
				// A fresh acknowledgement object is created for each row, so details parsed
				// earlier cannot carry over.
				AV22ACKCFE = new SdtACKCFE(context);
				AV8WS_eFactura_ConsultasCFEId.gxTpr_Tipocfe = A4FEIDDocTipoCFE;
				AV8WS_eFactura_ConsultasCFEId.gxTpr_Serie = A5FEIDDocSerie;
				AV8WS_eFactura_ConsultasCFEId.gxTpr_Nro = A6FEIDDocNro;
				// The document type, series and number read from the row are serialized as a CFEId
				// element. That XML is the payload of the first service call.
				AV14WS_EfacturaData.gxTpr_Xmldata = AV8WS_eFactura_ConsultasCFEId.ToXml(false, true, "CFEId", "http://dgi.gub.uy");
				// The prcdebug calls with "1" to "4" mark the steps in the debug trace around each
				// request and response.
				new prcdebug(context ).execute(  "1") ;
				new prcdebug(context ).execute(  AV14WS_EfacturaData.gxTpr_Xmldata) ;
				// First service call, the envelope query. It fills AV13WS_EfacturaDataResult and
				// sets AV16errormsg and AV15error.
				new calldgiwebserviceconsulta(context ).execute(  AV11EmpresaId,  "CONSULTARENVIOSCFE",  AV14WS_EfacturaData, out  AV13WS_EfacturaDataResult, out  AV16errormsg, out  AV15error) ;
				new prcdebug(context ).execute(  AV13WS_EfacturaDataResult.gxTpr_Xmldata) ;
				new prcdebug(context ).execute(  "2") ;
				// The response is parsed before AV15error is checked, but the parsed envelopes are
				// only used when no error was reported.
				AV18WS_eFactura_ConsultasACKConsultaEnviosCFE.FromXml(AV13WS_EfacturaDataResult.gxTpr_Xmldata, "");
				if ( ! AV15error )
				{
					AV28GXV1 = 1;
					// Collection indexes are 1-based and run from 1 to Count. With zero envelopes
					// the loop is skipped.
					while ( AV28GXV1 <= AV18WS_eFactura_ConsultasACKConsultaEnviosCFE.gxTpr_Colecciondatossobres.Count )
					{
						AV19WS_eFactura_ConsultasDatosSobre = AV18WS_eFactura_ConsultasACKConsultaEnviosCFE.gxTpr_Colecciondatossobres.Item(AV28GXV1);
						new prcdebug(context ).execute(  "Token") ;
						// Each envelope's receiver id and query token build a ConsultaCFE request.
						// AV14WS_EfacturaData is reused, so the first request's XML is overwritten
						// here.
						AV21ConsultaCFE.gxTpr_Idreceptor = AV19WS_eFactura_ConsultasDatosSobre.gxTpr_Idreceptor;
						AV21ConsultaCFE.gxTpr_Token = AV19WS_eFactura_ConsultasDatosSobre.gxTpr_Paramconsulta.gxTpr_Token;
						AV14WS_EfacturaData.gxTpr_Xmldata = AV21ConsultaCFE.ToXml(false, true, "ConsultaCFE", "http://cfe.dgi.gub.uy");
						new prcdebug(context ).execute(  "3") ;
						new prcdebug(context ).execute(  AV14WS_EfacturaData.gxTpr_Xmldata) ;
						// Second call, with operation 3, once per envelope. It overwrites the
						// result, error message and error flag, so after the loop they hold the
						// values from the last envelope queried.
						new calldgiwebservice(context ).execute(  AV11EmpresaId,  3,  AV14WS_EfacturaData, out  AV13WS_EfacturaDataResult, out  AV16errormsg, out  AV15error) ;
						new prcdebug(context ).execute(  "4") ;
						new prcdebug(context ).execute(  AV13WS_EfacturaDataResult.gxTpr_Xmldata) ;
						if ( ! AV15error )
						{
							// A malformed response makes FromXml or the nested property reads
							// throw. The catch turns this into AV15error and a message, and the
							// loop goes on to the next envelope.
							try
							{
								AV22ACKCFE.FromXml(AV13WS_EfacturaDataResult.gxTpr_Xmldata, "");
								// Detail lines are read only when the cover reports at least one
								// item in the envelope. With a count of 0 the envelope is passed
								// over.
								if ( AV22ACKCFE.gxTpr_Caratula.gxTpr_Cantensobre >= 1 )
								{
									AV29GXV2 = 1;
									while ( AV29GXV2 <= AV22ACKCFE.gxTpr_Ackcfe_det.Count )
									{
										AV23ACKCFE_Det = AV22ACKCFE.gxTpr_Ackcfe_det.Item(AV29GXV2);
										new prcdebug(context ).execute(  "encuentra detalle") ;
										/* Execute user subroutine: 'REGISTRARESTADO' */
										S1173 ();
										// When the routine asks to return, cursor 0 is closed and
										// the procedure ends through cleanup, skipping the rest of
										// the envelopes.
										if ( returnInSub )
										{
											pr_default.close(0);
											cleanup();
											return;
										}
										AV29GXV2 = AV29GXV2+1;
									}
								}
							}
							catch ( Exception e )
							{
								AV15error = true;
								AV16errormsg = e.ToString();
								new prcdebug(context ).execute(  AV16errormsg) ;
								// The final message joins the response XML, a line break, the
								// exception text and the request XML. For example, an empty
								// response yields "Respuesta no valida : " followed at once by the
								// line break.
								AV16errormsg = "Respuesta no valida : " + AV13WS_EfacturaDataResult.gxTpr_Xmldata + StringUtil.NewLine( ) + " Descripción : " + AV16errormsg + " para la entrada : " + AV14WS_EfacturaData.gxTpr_Xmldata;
							}
						}
						// AV20estadoFinal is reset by S1173 for each detail, so it reflects the
						// last detail processed. When it is true, no further envelopes are
						// queried.
						if ( AV20estadoFinal )
						{
							break;
						}
						AV28GXV1 = AV28GXV1+1;
					}
				}
				// Only the first row of cursor 0 is processed, because readNext is never called on
				// it.
				break;
			}
			pr_default.close(0);
			// Commits the state changes and the rejection-reason inserts made through S1173.
			context.CommitDataStores( "prcConsultarEstadoComprobanteDesdeSobre");
			cleanup();
		}

		/// <summary>
		/// For the current detail line, finds every FEFactura row of the company with the same
		/// document type, series and number. Each of those rows gets its state updated and its
		/// rejection reasons inserted.
		/// </summary>
		protected void S1173( )
		{
			/* 'REGISTRARESTADO' Routine */
			AV20estadoFinal = false;
			/* Using cursor P007S3 */
			pr_default.execute(1, new Object[] {AV11EmpresaId, AV23ACKCFE_Det.gxTpr_Tipocfe, AV23ACKCFE_Det.gxTpr_Serie, AV23ACKCFE_Det.gxTpr_Nrocfe});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A3FECabId = P007S3_A3FECabId[0];
				A2FEFechaAlta = P007S3_A2FEFechaAlta[0];
				A1EmpresaId = P007S3_A1EmpresaId[0];
				A6FEIDDocNro = P007S3_A6FEIDDocNro[0];
				n6FEIDDocNro = P007S3_n6FEIDDocNro[0];
				A5FEIDDocSerie = P007S3_A5FEIDDocSerie[0];
				n5FEIDDocSerie = P007S3_n5FEIDDocSerie[0];
				A4FEIDDocTipoCFE = P007S3_A4FEIDDocTipoCFE[0];
				n4FEIDDocTipoCFE = P007S3_n4FEIDDocTipoCFE[0];
				A157SobreId = P007S3_A157SobreId[0];
				n157SobreId = P007S3_n157SobreId[0];
				// Only the codes "AE", "CE" and "BE" update the state through
				// prcmodificarestadocfe. Any other code leaves the state as it is, but its
				// rejection reasons are still inserted. Only "AE" sets AV20estadoFinal.
				if ( StringUtil.StrCmp(AV23ACKCFE_Det.gxTpr_Estado, "AE") == 0 )
				{
					AV20estadoFinal = true;
					new prcmodificarestadocfe(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId,  "AE") ;
				}
				else if ( StringUtil.StrCmp(AV23ACKCFE_Det.gxTpr_Estado, "CE") == 0 )
				{
					new prcmodificarestadocfe(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId,  "CE") ;
				}
				else if ( StringUtil.StrCmp(AV23ACKCFE_Det.gxTpr_Estado, "BE") == 0 )
				{
					new prcmodificarestadocfe(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId,  "BE") ;
				}
				AV31GXV3 = 1;
				while ( AV31GXV3 <= AV23ACKCFE_Det.gxTpr_Motivosrechazocf.Count )
				{
					AV24MotivosRechazoCF = AV23ACKCFE_Det.gxTpr_Motivosrechazocf.Item(AV31GXV3);
					// Each reason becomes one row in FacturaElectronicaMotivoDeRech, keyed by the
					// invoice key plus the motive. Setting the glosa flag to false makes the
					// insert send it as a value. For example, a detail with two reasons inserts
					// two rows per matching invoice.
					A222FERechazoGlosa = AV24MotivosRechazoCF.gxTpr_Glosa;
					n222FERechazoGlosa = false;
					A221FERechazoMotivo = AV24MotivosRechazoCF.gxTpr_Motivo;
					/* Using cursor P007S4 */
					pr_default.execute(2, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId, A221FERechazoMotivo, n222FERechazoGlosa, A222FERechazoGlosa});
					// For an update cursor, execute sends the insert. Closing it right away
					// releases the statement before the next reason is inserted.
					pr_default.close(2);
					// Marks the table as changed in the smart cache, so cached reads of it are not
					// reused.
					dsDefault.SmartCacheProvider.SetUpdated("FacturaElectronicaMotivoDeRech") ;
					// Insert status 1 is reported as GXM_noupdate in Gx_err and Gx_emsg. The loop
					// carries on in either case.
					if ( (pr_default.getStatus(2) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					AV31GXV3 = AV31GXV3+1;
				}
				// Moves to the next matching row, so every duplicate of the document id gets the
				// same state and reasons.
				pr_default.readNext(1);
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Commits, closes cursors, and closes connections only when this instance created its own
		/// context.
		/// </summary>
		public void cleanup( )
		{
			context.CommitDataStores( "prcConsultarEstadoComprobanteDesdeSobre");
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates one-element buffers that the cursors overwrite for each row fetched, then
		/// creates pr_default. Within each array, the buffer order must match the slot indexes used
		/// in getResults.
		/// </summary>
		public override void initialize( )
		{
			P007S2_A3FECabId = new long[1] ;
			P007S2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			P007S2_A1EmpresaId = new long[1] ;
			P007S2_A4FEIDDocTipoCFE = new short[1] ;
			P007S2_n4FEIDDocTipoCFE = new bool[] {false} ;
			P007S2_A5FEIDDocSerie = new string[] {""} ;
			P007S2_n5FEIDDocSerie = new bool[] {false} ;
			P007S2_A6FEIDDocNro = new int[1] ;
			P007S2_n6FEIDDocNro = new bool[] {false} ;
			A2FEFechaAlta = DateTime.MinValue;
			A5FEIDDocSerie = "";
			AV22ACKCFE = new SdtACKCFE(context);
			AV8WS_eFactura_ConsultasCFEId = new SdtWS_eFactura_ConsultasCFEId(context);
			AV14WS_EfacturaData = new SdtWS_eFacturaData(context);
			AV13WS_EfacturaDataResult = new SdtWS_eFacturaData(context);
			AV16errormsg = "";
			AV18WS_eFactura_ConsultasACKConsultaEnviosCFE = new SdtWS_eFactura_ConsultasACKConsultaEnviosCFE(context);
			AV19WS_eFactura_ConsultasDatosSobre = new SdtWS_eFactura_ConsultasDatosSobre(context);
			AV21ConsultaCFE = new SdtConsultaCFE(context);
			AV23ACKCFE_Det = new SdtACKCFE_Det(context);
			P007S3_A3FECabId = new long[1] ;
			P007S3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			P007S3_A1EmpresaId = new long[1] ;
			P007S3_A6FEIDDocNro = new int[1] ;
			P007S3_n6FEIDDocNro = new bool[] {false} ;
			P007S3_A5FEIDDocSerie = new string[] {""} ;
			P007S3_n5FEIDDocSerie = new bool[] {false} ;
			P007S3_A4FEIDDocTipoCFE = new short[1] ;
			P007S3_n4FEIDDocTipoCFE = new bool[] {false} ;
			P007S3_A157SobreId = new long[1] ;
			P007S3_n157SobreId = new bool[] {false} ;
			AV24MotivosRechazoCF = new SdtACKMotivosRechazoCF(context);
			A222FERechazoGlosa = "";
			A221FERechazoMotivo = "";
			Gx_emsg = "";
			// The three buffer sets follow the cursor numbers: 0 reads the invoice by key, 1 reads
			// by document id, 2 inserts a reason. The last set is empty because the insert returns
			// no columns.
			pr_default = new DataStoreProvider(context, new prcconsultarestadocomprobantedesdesobre__default(),
				new Object[][] {
					new Object[] {
					P007S2_A3FECabId, P007S2_A2FEFechaAlta, P007S2_A1EmpresaId, P007S2_A4FEIDDocTipoCFE, P007S2_n4FEIDDocTipoCFE, P007S2_A5FEIDDocSerie, P007S2_n5FEIDDocSerie, P007S2_A6FEIDDocNro, P007S2_n6FEIDDocNro
					}
					, new Object[] {
					P007S3_A3FECabId, P007S3_A2FEFechaAlta, P007S3_A1EmpresaId, P007S3_A6FEIDDocNro, P007S3_n6FEIDDocNro, P007S3_A5FEIDDocSerie, P007S3_n5FEIDDocSerie, P007S3_A4FEIDDocTipoCFE, P007S3_n4FEIDDocTipoCFE, P007S3_A157SobreId,
					P007S3_n157SobreId
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short A4FEIDDocTipoCFE ;
		private int A6FEIDDocNro ;
		private int AV28GXV1 ;
		private int AV29GXV2 ;
		private int AV31GXV3 ;
		private long AV11EmpresaId ;
		private long AV12FECabId ;
		private long A3FECabId ;
		private long A1EmpresaId ;
		private long A157SobreId ;
		private string Gx_emsg ;
		private DateTime AV10FEFEchaAlta ;
		private DateTime A2FEFechaAlta ;
		/// <summary>
		/// The n-prefixed flags hold wasNull for the matching column. n222FERechazoGlosa tells the
		/// insert to send NULL for the glosa.
		/// </summary>
		private bool n4FEIDDocTipoCFE ;
		private bool n5FEIDDocSerie ;
		private bool n6FEIDDocNro ;
		/// <summary>
		/// Error flag from the last service call, or set by the catch when a response cannot be
		/// parsed.
		/// </summary>
		private bool AV15error ;
		private bool returnInSub ;
		/// <summary>
		/// Set by S1173 when a detail reports "AE". It is read after each envelope to stop the
		/// loop.
		/// </summary>
		private bool AV20estadoFinal ;
		private bool n157SobreId ;
		private bool n222FERechazoGlosa ;
		private string A5FEIDDocSerie ;
		private string AV16errormsg ;
		private string A222FERechazoGlosa ;
		private string A221FERechazoMotivo ;
		private IDataStoreProvider pr_default ;
		private long[] P007S2_A3FECabId ;
		private DateTime[] P007S2_A2FEFechaAlta ;
		private long[] P007S2_A1EmpresaId ;
		private short[] P007S2_A4FEIDDocTipoCFE ;
		private bool[] P007S2_n4FEIDDocTipoCFE ;
		private string[] P007S2_A5FEIDDocSerie ;
		private bool[] P007S2_n5FEIDDocSerie ;
		private int[] P007S2_A6FEIDDocNro ;
		private bool[] P007S2_n6FEIDDocNro ;
		private IGxDataStore dsDefault ;
		private long[] P007S3_A3FECabId ;
		private DateTime[] P007S3_A2FEFechaAlta ;
		private long[] P007S3_A1EmpresaId ;
		private int[] P007S3_A6FEIDDocNro ;
		private bool[] P007S3_n6FEIDDocNro ;
		private string[] P007S3_A5FEIDDocSerie ;
		private bool[] P007S3_n5FEIDDocSerie ;
		private short[] P007S3_A4FEIDDocTipoCFE ;
		private bool[] P007S3_n4FEIDDocTipoCFE ;
		private long[] P007S3_A157SobreId ;
		private bool[] P007S3_n157SobreId ;
		private SdtWS_eFactura_ConsultasCFEId AV8WS_eFactura_ConsultasCFEId ;
		private SdtWS_eFacturaData AV14WS_EfacturaData ;
		private SdtWS_eFacturaData AV13WS_EfacturaDataResult ;
		private SdtWS_eFactura_ConsultasACKConsultaEnviosCFE AV18WS_eFactura_ConsultasACKConsultaEnviosCFE ;
		private SdtWS_eFactura_ConsultasDatosSobre AV19WS_eFactura_ConsultasDatosSobre ;
		private SdtConsultaCFE AV21ConsultaCFE ;
		private SdtACKCFE AV22ACKCFE ;
		private SdtACKCFE_Det AV23ACKCFE_Det ;
		private SdtACKMotivosRechazoCF AV24MotivosRechazoCF ;
	}

	/// <summary>
	/// Holds the SQL for the procedure's three cursors and moves parameters and result columns
	/// between them and the buffers.
	/// </summary>
	public class prcconsultarestadocomprobantedesdesobre__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// The position of each cursor in this array is the number passed to
			// pr_default.execute, readNext and close.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				, new ForEachCursor(def[1])
				, new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			 Object[] prmP007S2;
			 prmP007S2 = new Object[] {
			 new Object[] {"@AV11EmpresaId",SqlDbType.Decimal,18,0} ,
			 new Object[] {"@AV10FEFEchaAlta",SqlDbType.DateTime,8,0} ,
			 new Object[] {"@AV12FECabId",SqlDbType.Decimal,15,0}
			 };
			 Object[] prmP007S3;
			 prmP007S3 = new Object[] {
			 new Object[] {"@AV11EmpresaId",SqlDbType.Decimal,18,0} ,
			 new Object[] {"@AV23ACKCFE_Det__Tipocfe",SqlDbType.SmallInt,3,0} ,
			 new Object[] {"@AV23ACKCFE_Det__Serie",SqlDbType.VarChar,2,0} ,
			 new Object[] {"@AV23ACKCFE_Det__Nrocfe",SqlDbType.Int,7,0}
			 };
			 // Motive values are bound as VarChar(3) and glosa values as VarChar(50).
			 Object[] prmP007S4;
			 prmP007S4 = new Object[] {
			 new Object[] {"@EmpresaId",SqlDbType.Decimal,18,0} ,
			 new Object[] {"@FEFechaAlta",SqlDbType.DateTime,8,0} ,
			 new Object[] {"@FECabId",SqlDbType.Decimal,15,0} ,
			 new Object[] {"@FERechazoMotivo",SqlDbType.VarChar,3,0} ,
			 new Object[] {"@FERechazoGlosa",SqlDbType.VarChar,50,0}
			 };
			 // P007S2 reads by the full key with a fetch size of 1. P007S3 matches type, series
			 // and number, ordered by SobreId, with a fetch size of 100. P007S4 inserts a reason
			 // with an empty description. Both reads use NOLOCK and can see uncommitted rows.
			 def = new CursorDef[] {
				new CursorDef("P007S2", "SELECT [FECabId], [FEFechaAlta], [EmpresaId], [FEIDDocTipoCFE], [FEIDDocSerie], [FEIDDocNro] FROM [FEFactura] WITH (NOLOCK) WHERE [EmpresaId] = @AV11EmpresaId and [FEFechaAlta] = @AV10FEFEchaAlta and [FECabId] = @AV12FECabId ORDER BY [EmpresaId], [FEFechaAlta], [FECabId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007S2,1, 0, true,true )
				,new CursorDef("P007S3", "SELECT [FECabId], [FEFechaAlta], [EmpresaId], [FEIDDocNro], [FEIDDocSerie], [FEIDDocTipoCFE], [SobreId] FROM [FEFactura] WITH (NOLOCK) WHERE ([EmpresaId] = @AV11EmpresaId) AND ([FEIDDocTipoCFE] = @AV23ACKCFE_Det__Tipocfe) AND ([FEIDDocSerie] = @AV23ACKCFE_Det__Serie) AND ([FEIDDocNro] = @AV23ACKCFE_Det__Nrocfe) ORDER BY [EmpresaId], [SobreId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007S3,100, 0, true,false )
				,new CursorDef("P007S4", "INSERT INTO [FacturaElectronicaMotivoDeRech] ([EmpresaId], [FEFechaAlta], [FECabId], [FERechazoMotivo], [FERechazoGlosa], [FERechazoDescripcion]) VALUES (@EmpresaId, @FEFechaAlta, @FECabId, @FERechazoMotivo, @FERechazoGlosa, '')", GxErrorMask.GX_NOMASK,prmP007S4)
			};
			}
		}

		/// <summary>
		/// Copies the current row's columns into the buffer slots. Columns are 1-based and slots
		/// 0-based, and each nullable column is followed by its wasNull flag. For cursor 1, column
		/// 7 (SobreId) goes to buf[9] and its null flag to buf[10].
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((int[]) buf[7])[0] = rslt.getInt(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((short[]) buf[7])[0] = rslt.getShort(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((long[]) buf[9])[0] = rslt.getLong(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					return;
			}
		}

		/// <summary>
		/// Binds the parameters in the order passed to execute. Each cast must match the type of
		/// the value given there, or the cast throws.
		/// </summary>
		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (short)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (int)parms[3]);
					return;
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					// parms[4] is the glosa null flag. When it is true, parameter 5 is bound as a
					// NULL VarChar and parms[5] is ignored.
					if ( (bool)parms[4] )
					{
						stmt.setNull( 5 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(5, (string)parms[5]);
					}
					return;
			}
		}

	}
}
