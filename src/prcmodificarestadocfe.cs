/*
 * Sets the FEEstado column of one FEFactura row, found by company, registration date and header
 * id, through a data-store cursor. initialize builds the provider. execute then runs update cursor
 * 0 with the four values in the order that setParameters expects. If no row matches, the table is
 * left unchanged and no error is raised.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// prcModificarEstadoCFE: sets the invoice's state
	/// </summary>
	public class prcmodificarestadocfe : GXProcedure
	{
		public prcmodificarestadocfe( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_EmpresaId ,
							 DateTime aP1_FEFechaAlta ,
							 long aP2_FECabId ,
							 string aP3_Estado )
		{
			// Creates pr_default. Calling the cursor before this line would fail on a null
			// provider.
			initialize();
			/* Using cursor P007T2 */
			pr_default.execute(0, new Object[] {aP3_Estado, aP0_EmpresaId, aP1_FEFechaAlta, aP2_FECabId});
			pr_default.close(0);
		}

		public override void initialize( )
		{
			// The single empty buffer belongs to cursor 0. It stays empty because an update
			// returns no columns to read.
			pr_default = new DataStoreProvider(context, new prcmodificarestadocfe__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
		}

		private IDataStoreProvider pr_default ;
	}

	public class prcmodificarestadocfe__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			Object[] prmP007T2;
			// The order here matches positions 1 to 4 in setParameters and in the SQL. VarChar
			// size 2 limits the state code to two characters.
			prmP007T2 = new Object[] {
			new Object[] {"@FEEstado",SqlDbType.VarChar,2,0} ,
			new Object[] {"@EmpresaId",SqlDbType.Decimal,18,0} ,
			new Object[] {"@FEFechaAlta",SqlDbType.DateTime,8,0} ,
			new Object[] {"@FECabId",SqlDbType.Decimal,15,0}
			};
			return new Cursor[] {
				new UpdateCursor(new CursorDef("P007T2", "UPDATE [FEFactura] SET [FEEstado]=@FEEstado  WHERE [EmpresaId] = @EmpresaId AND [FEFechaAlta] = @FEFechaAlta AND [FECabId] = @FECabId", GxErrorMask.GX_NOMASK,prmP007T2))
			};
		}

		/// <summary>
		/// Left empty because the only cursor is an update and reads no rows.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			// Casts follow the order execute passes: state, company, date, header id. Passing them
			// in another order would throw InvalidCastException, for example on (string) of a
			// boxed long.
			stmt.SetParameter(1, (string)parms[0]);
			stmt.SetParameter(2, (long)parms[1]);
			stmt.SetParameter(3, (DateTime)parms[2]);
			stmt.SetParameter(4, (long)parms[3]);
		}
	}
}
