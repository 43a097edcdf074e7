// Stand-in for the GeneXus .NET runtime's data layer: runs each cursor's SQL on SQLite (Microsoft.Data.Sqlite) in place of SQL Server.
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

	public interface IFieldGetter
	{
		long getLong(int i);
		short getShort(int i);
		int getInt(int i);
		string getVarchar(int i);
		DateTime getGXDate(int i);
		bool wasNull(int i);
	}

	public interface IFieldSetter
	{
		void SetParameter(int i, long value);
		void SetParameter(int i, short value);
		void SetParameter(int i, int value);
		void SetParameter(int i, string value);
		void SetParameter(int i, DateTime value);
		void setNull(int i, SqlDbType type);
	}

	public class SmartCacheProvider
	{
		/// <summary>
		/// Does nothing in this stub, whereas GeneXus marks the table as changed so that Smart
		/// Cache drops cached query results that read it.
		/// </summary>
		public void SetUpdated(string table) { }
	}

	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
	}
}

namespace GeneXus.Data.ADO
{
	public static class DataStoreUtil
	{
		/// <summary>
		/// Does nothing here: the connection comes only from GX_CONNECTION_DEFAULT_DATASOURCE, when
		/// the first command is built.
		/// </summary>
		public static void LoadDataStores(IGxContext context) { }
	}
}

namespace GeneXus.Data.NTier.ADO
{
	// The "Default" datastore: the SQLite file named by GX_CONNECTION_DEFAULT_DATASOURCE, changed in one transaction until Commit.
	public class GxDataStore : IGxDataStore
	{
		SqliteConnection connection;
		SqliteTransaction transaction;
		public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();

		public SqliteCommand Command(string sql)
		{
			if (connection == null)
			{
				connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Environment.GetEnvironmentVariable("GX_CONNECTION_DEFAULT_DATASOURCE") }.ToString());
				connection.Open();
			}
			transaction ??= connection.BeginTransaction();
			return new SqliteCommand(sql, connection, transaction);
		}

		public void Commit()
		{
			transaction?.Commit();
			transaction = null;
		}

		public void Close()
		{
			Commit();
			connection?.Close();
			connection = null;
		}
	}
}

namespace GeneXus.Data.NTier
{
	public interface ICursor { }

	public interface IDataStoreHelper
	{
		ICursor[] getCursors();
		void getResults(int cursor, IFieldGetter rslt, Object[] buf);
		void setParameters(int cursor, IFieldSetter stmt, Object[] parms);
	}

	public abstract class DataStoreHelperBase { }

	public class CursorDef
	{
		internal string Sql;
		internal Object[] Parms;

		/// <summary>
		/// Ignores the name, hold, block size, cache and nesting arguments, which the GeneXus
		/// runtime uses, and keeps only the SQL and the parameters.
		/// </summary>
		public CursorDef(string name, string stmt, bool current, GxErrorMask mask, bool hold, IDataStoreHelper helper, Object[] parms, int blockSize, int cache, bool nested, bool first) : this(name, stmt, mask, parms) { }

		public CursorDef(string name, string stmt, GxErrorMask mask, Object[] parms)
		{
			Sql = stmt.Replace(" WITH (NOLOCK)", "");
			Parms = parms;
		}
	}

	// A cursor binds its parameters by the names of its definition and reads its current row, 1-based.
	public class Cursor : ICursor, IFieldGetter, IFieldSetter
	{
		internal CursorDef def;
		internal SqliteCommand command;
		internal SqliteDataReader reader;
		internal int status;

		public Cursor(CursorDef def) { this.def = def; }

		void set(int i, object value) => command.Parameters.AddWithValue((string)((Object[])def.Parms[i - 1])[0], value);
		public void SetParameter(int i, long value) => set(i, value);
		public void SetParameter(int i, short value) => set(i, value);
		public void SetParameter(int i, int value) => set(i, value);
		public void SetParameter(int i, string value) => set(i, value);
		public void SetParameter(int i, DateTime value) => set(i, value.ToString("yyyy-MM-dd"));
		public void setNull(int i, SqlDbType type) => set(i, DBNull.Value);

		T get<T>(int i) => reader.IsDBNull(i - 1) ? default : reader.GetFieldValue<T>(i - 1);
		public long getLong(int i) => get<long>(i);
		public short getShort(int i) => get<short>(i);
		public int getInt(int i) => get<int>(i);
		public string getVarchar(int i) => get<string>(i) ?? "";
		public DateTime getGXDate(int i) => get<DateTime>(i);
		public bool wasNull(int i) => reader.IsDBNull(i - 1);
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor(CursorDef def) : base(def) { }
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor(CursorDef def) : base(def) { }
	}

	public interface IDataStoreProvider
	{
		void execute(int cursor, Object[] parms);
		void readNext(int cursor);
		int getStatus(int cursor);
		void close(int cursor);
	}

	// Status: 0 a row or a change, 101 no more rows, 1 a duplicate key.
	public class DataStoreProvider : IDataStoreProvider
	{
		IGxContext context;
		IDataStoreHelper helper;
		Object[][] buffers;
		ICursor[] cursors;

		public DataStoreProvider(IGxContext context, IDataStoreHelper helper, Object[][] buffers)
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
		}

		public void execute(int cursor, Object[] parms)
		{
			Cursor c = (Cursor)cursors[cursor];
			c.command = ((GxDataStore)context.GetDataStore("Default")).Command(c.def.Sql);
			helper.setParameters(cursor, c, parms);
			if (c is ForEachCursor)
			{
				c.reader = c.command.ExecuteReader();
				readNext(cursor);
				return;
			}
			try
			{
				c.command.ExecuteNonQuery();
				c.status = 0;
			}
			catch (SqliteException e) when (e.SqliteExtendedErrorCode is 1555 or 2067)
			{
				c.status = 1;
			}
		}

		public void readNext(int cursor)
		{
			Cursor c = (Cursor)cursors[cursor];
			c.status = c.reader.Read() ? 0 : 101;
			if (c.status == 0)
				helper.getResults(cursor, c, buffers[cursor]);
		}

		public int getStatus(int cursor) => ((Cursor)cursors[cursor]).status;

		public void close(int cursor) => ((Cursor)cursors[cursor]).reader?.Dispose();
	}
}
