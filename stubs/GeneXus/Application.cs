// Stand-in for the GeneXus .NET runtime (GeneXus.Classes): the context and the procedure base that src/ calls.
using System;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		void SetDefaultTheme(string theme);
		IGxDataStore GetDataStore(string name);
		void SetSubmitInitialConfig(IGxContext context);
		void CommitDataStores(string name);
		void CloseConnections();
		string GetMessage(string id, string language);
	}

	public class GxContext : IGxContext
	{
		GxDataStore dataStore = new GxDataStore();
		public short Gx_err { get; set; }
		public void SetDefaultTheme(string theme) { }
		public IGxDataStore GetDataStore(string name) => dataStore;
		public void SetSubmitInitialConfig(IGxContext context) { }
		public void CommitDataStores(string name) => dataStore.Commit();
		public void CloseConnections() => dataStore.Close();
		/// <summary>
		/// GetMessage gives back the id itself in this stub, where GeneXus looks up the message
		/// text for that id and language.
		/// </summary>
		public string GetMessage(string id, string language) => id;
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;
		public virtual void initialize() { }
		protected void exitApplication() { }
	}
}
