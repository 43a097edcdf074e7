using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// prcDebug: writes the message as one line of the program's output
	/// </summary>
	public class prcdebug : GXProcedure
	{
		public prcdebug( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Mensaje )
		{
			Console.WriteLine( aP0_Mensaje);
		}
	}
}
