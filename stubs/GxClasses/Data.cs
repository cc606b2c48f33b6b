// Stand-in for the GeneXus .NET runtime (GxClasses): the data layer. Cursor helpers written for
// SQL Server run on SQLite through Mono.Data.Sqlite; the statement text is adapted only where SQLite
// lacks the T-SQL (table hints, OPTION (FAST n), TOP n, SCOPE_IDENTITY(), [db]..[table] names,
// LIKE with [..] character sets). Status codes: 0, 101 end of data, 1 duplicate key, 103 locked.
// Each data store's database is a SQLite file of the data folder (setting DataFolder), named by the
// setting Connection-<store>-DB or by "Database=" in the Connection.Data that its before-connect
// procedure (setting Connection-<store>-BeforeConnect) sets; stores of a context that name the same
// file share its connection and transaction.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Metadata;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
	public enum GXType { Int16, Int32, Int64, Number, Decimal, Byte, Boolean, Char, NChar, VarChar, NVarChar, LongVarChar, NText, Text, Date, DateTime, DateAsChar, Blob, UniqueIdentifier }

	// masks of errors a statement lets pass; the code joins them with | or +
	public class GxErrorMask
	{
		public const int GX_NOMASK = 0;
		public const int GX_MASKNOTFOUND = 1;
		public const int GX_MASKDUPKEY = 2;
		public const int GX_MASKLOOPLOCK = 4;
		public const int GX_MASKOBJEXIST = 8;
	}

	public class GxCacheFrequency
	{
		public const int OFF = 0;
		public const int TIME_TO_TIME = 1;
		public const int HARDLY_EVER = 2;
	}

	public partial interface IGxDataStore
	{
		string Id { get; }
		GeneXus.Data.ADO.GxConnection Connection { get; }
		IGxDataRecord Db { get; }
		GxSmartCacheProvider SmartCacheProvider { get; }
		void Commit( );
		void Rollback( );
		void Close( );
	}

	// the tables a data store has written, for the query cache (every cursor runs with caching off)
	public class GxSmartCacheProvider
	{
		Dictionary<string, DateTime> _updated = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);

		public void SetUpdated( string table ) { _updated[table] = DateTime.Now; }

		public DateTime LastUpdate( string table )
		{
			DateTime d;
			return _updated.TryGetValue(table, out d) ? d : DateTime.MinValue;
		}
	}

	// the DBMS the statements run on: SQLite, with the T-SQL it lacks adapted
	public interface IGxDataRecord
	{
		string AdaptStatement( string sql );
	}

	public class GxADODataException : Exception
	{
		public GxADODataException( string message ) : base(message) { }
		public GxADODataException( string message, Exception inner ) : base(message, inner) { }
	}

	// the T-SQL that the statements use and SQLite lacks: LIKE with [..] character sets
	[SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
	public class SqlServerLike : SqliteFunction
	{
		static readonly Dictionary<string, Regex> _cache = new Dictionary<string, Regex>();

		public override object Invoke( object[] args )
		{
			if ( args[0] == null || args[1] == null || args[0] is DBNull || args[1] is DBNull ) return null;
			string pattern = Convert.ToString(args[0], CultureInfo.InvariantCulture);
			Regex r;
			lock ( _cache )
			{
				if ( !_cache.TryGetValue(pattern, out r) )
				{
					StringBuilder sb = new StringBuilder("^");
					for ( int i = 0; i < pattern.Length; i++ )
					{
						char c = pattern[i];
						if ( c == '%' ) sb.Append(".*");
						else if ( c == '_' ) sb.Append('.');
						else if ( c == '[' && pattern.IndexOf(']', i + 1) > i )
						{
							int end = pattern.IndexOf(']', i + 1);
							sb.Append('[').Append(pattern.Substring(i + 1, end - i - 1).Replace("\\", "\\\\")).Append(']');
							i = end;
						}
						else sb.Append(Regex.Escape(c.ToString()));
					}
					r = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
					_cache[pattern] = r;
				}
			}
			return r.IsMatch(Convert.ToString(args[1], CultureInfo.InvariantCulture)) ? 1 : 0;
		}
	}

	static class SqlServerFunctions
	{
		static bool _done;
		public static void Register( )
		{
			if ( _done ) return;
			_done = true;
			SqliteFunction.RegisterFunction(typeof(SqlServerLike));
		}

		static readonly Regex Hints = new Regex(@"\s+WITH\s*\((NOLOCK|UPDLOCK|ROWLOCK|READPAST|HOLDLOCK)\)", RegexOptions.IgnoreCase);
		static readonly Regex Fast = new Regex(@"\s*OPTION\s*\(FAST\s+\d+\)", RegexOptions.IgnoreCase);
		static readonly Regex Identity = new Regex(@"SCOPE_IDENTITY\(\)", RegexOptions.IgnoreCase);
		static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

		public static string Adapt( string sql )
		{
			sql = Hints.Replace(sql, "");
			sql = Fast.Replace(sql, "");
			sql = Identity.Replace(sql, "last_insert_rowid()");
			Match m = Top.Match(sql);
			if ( m.Success ) sql = "SELECT " + sql.Substring(m.Length).TrimEnd() + " LIMIT " + m.Groups[1].Value;
			return sql;
		}
	}
}

namespace GeneXus.Data.ADO
{
	public class ParDef
	{
		public string Name;
		public GXType GxType;
		public int Size;
		public int Scale;
		public bool Nullable { get; set; }
		public bool ChkEmpty { get; set; }
		public bool Return { get; set; }
		public bool InDB { get; set; }

		public ParDef( string name, GXType type, int size, int scale )
		{
			Name = name; GxType = type; Size = size; Scale = scale;
		}
	}

	// what a before-connect procedure may set
	public class GxConnection
	{
		public string UserId = "";
		public string UserPassword = "";
		public string Data = "";
		public int ShowPrompt;
		public string DatabaseName = "";
		public string DataSource = "";
	}

	class SqliteDataRecord : IGxDataRecord
	{
		public static readonly SqliteDataRecord Instance = new SqliteDataRecord();
		public string AdaptStatement( string sql ) { return SqlServerFunctions.Adapt(sql); }
	}

	public partial class GxDataStore : IGxDataStore
	{
		IGxContext _context;
		string _id;
		GxConnection _connection = new GxConnection();
		GxSmartCacheProvider _cache = new GxSmartCacheProvider();
		SqliteConnection _db;
		SqliteTransaction _tran;

		public GxDataStore( IGxContext context, string id )
		{
			_context = context;
			_id = id;
		}

		public string Id { get { return _id; } }
		public GxConnection Connection { get { return _connection; } }
		public IGxDataRecord Db { get { return SqliteDataRecord.Instance; } }
		public GxSmartCacheProvider SmartCacheProvider { get { return _cache; } }

		static string Setting( string key )
		{
			return GeneXus.Configuration.Config.GetValue(key) ?? "";
		}

		public static string DataFolder( )
		{
			string folder = Setting("DataFolder");
			if ( string.IsNullOrEmpty(folder) ) folder = "data";
			return GxFile.ToLocalPath(AppDomain.CurrentDomain.BaseDirectory, folder);
		}

		public static string DatabaseFile( string database )
		{
			return Path.Combine(DataFolder(), database + ".db");
		}

		// a database file's connection and its transaction, shared by the stores of a context that name that file
		class SqliteLink
		{
			public string File;
			public SqliteConnection Db;
			public SqliteTransaction Tran;
			public HashSet<string> Attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		SqliteLink _link;

		// opens the connection on first use: the before-connect procedure runs first and may name the database
		internal SqliteConnection Sqlite( )
		{
			if ( _link == null || _link.Db == null )
			{
				_connection.DatabaseName = Setting("Connection-" + _id + "-DB");
				string proc = Setting("Connection-" + _id + "-BeforeConnect");
				if ( !string.IsNullOrEmpty(proc) ) RunBeforeConnect(proc);
				Match m = Regex.Match(_connection.Data ?? "", @"(?i)Database=([^;]*)");
				if ( m.Success && m.Groups[1].Value.Trim().Length > 0 ) _connection.DatabaseName = m.Groups[1].Value.Trim();
				string file = DatabaseFile(_connection.DatabaseName);
				if ( _connection.DatabaseName.Length == 0 || !File.Exists(file) ) throw new GxADODataException("Database " + _connection.DatabaseName + " not found: " + file);
				_link = _context.DataStores.OfType<GxDataStore>().Select(ds => ds._link).FirstOrDefault(l => l != null && l.Db != null && l.File == file);
				if ( _link == null )
				{
					_link = new SqliteLink { File = file, Db = new SqliteConnection("Data Source=" + file + ";Version=3;") };
					_link.Db.Open();
					using ( SqliteCommand c = new SqliteCommand("PRAGMA busy_timeout=10000;", _link.Db) ) c.ExecuteNonQuery();
					SqlServerFunctions.Register();
				}
			}
			return _link.Db;
		}

		void RunBeforeConnect( string name )
		{
			Type t = ClassLoader.FindType("GeneXus.Programs." + name) ?? ClassLoader.FindType(name);
			if ( t == null ) throw new GxADODataException("Before-connect procedure not found: " + name);
			object proc = Activator.CreateInstance(t, _context);
			object[] args = { this };
			t.GetMethod("execute", new[] { typeof(GxDataStore).MakeByRefType() }).Invoke(proc, args);
		}

		static readonly Regex OtherDatabase = new Regex(@"\[(\w+)\]\.\.\[");

		// the statement for SQLite; a table named with its database ([db]..[table]) is this database's
		// own table, or one of the database attached under that name
		internal string Adapt( string sql )
		{
			SqliteConnection db = Sqlite();
			return OtherDatabase.Replace(Db.AdaptStatement(sql), m =>
			{
				string name = m.Groups[1].Value;
				if ( string.Equals(name, _connection.DatabaseName, StringComparison.OrdinalIgnoreCase) ) return "[";
				if ( _link.Attached.Add(name) )
					using ( SqliteCommand c = new SqliteCommand("ATTACH DATABASE @file AS [" + name + "]", db) )
					{
						c.Parameters.Add(new SqliteParameter("@file", DatabaseFile(name)));
						c.ExecuteNonQuery();
					}
				return "[" + name + "].[";
			});
		}

		// writes run in a transaction that lasts to the next commit or rollback
		internal SqliteTransaction Transaction( )
		{
			Sqlite();
			if ( _link.Tran == null ) _link.Tran = _link.Db.BeginTransaction();
			return _link.Tran;
		}

		internal SqliteTransaction CurrentTransaction { get { return _link == null ? null : _link.Tran; } }

		public void Commit( )
		{
			if ( CurrentTransaction != null ) { _link.Tran.Commit(); _link.Tran.Dispose(); _link.Tran = null; }
		}

		public void Rollback( )
		{
			if ( CurrentTransaction != null ) { _link.Tran.Rollback(); _link.Tran.Dispose(); _link.Tran = null; }
		}

		// what is not committed is rolled back; the next statement opens the connection again
		public void Close( )
		{
			Rollback();
			if ( _link != null && _link.Db != null ) { _link.Db.Dispose(); _link.Db = null; }
			_link = null;
		}

		// creates the databases of schema.sql: each "-- database: <store>" line starts the part of that store
		public static void CreateDatabases( string schemaFile, bool replace )
		{
			Directory.CreateDirectory(DataFolder());
			string store = "Default";
			Dictionary<string, StringBuilder> parts = new Dictionary<string, StringBuilder>();
			foreach ( string line in File.ReadAllLines(schemaFile) )
			{
				Match m = Regex.Match(line, @"^--\s*database:\s*(\S+)");
				if ( m.Success ) { store = m.Groups[1].Value; continue; }
				if ( !parts.ContainsKey(store) ) parts[store] = new StringBuilder();
				parts[store].AppendLine(line);
			}
			foreach ( var p in parts )
			{
				string file = DatabaseFile(Setting("Connection-" + p.Key + "-DB"));
				if ( File.Exists(file) && !replace ) continue;
				if ( File.Exists(file) ) File.Delete(file);
				using ( SqliteConnection db = new SqliteConnection("Data Source=" + file + ";Version=3;") )
				{
					db.Open();
					using ( SqliteCommand c = new SqliteCommand(p.Value.ToString(), db) ) c.ExecuteNonQuery();
				}
			}
		}
	}

	// a statement the code builds and runs itself on a data store
	public class GxCommand
	{
		GxDataStore _ds;
		string _statement;

		/// <summary>
		/// ErrorMask is kept but never read in this stub, so ExecuteStmt throws a
		/// GxADODataException for any SQLite error, a duplicate key included, even where the mask
		/// would let that error pass in the GeneXus runtime.
		/// </summary>
		public int ErrorMask { get; set; }

		public GxCommand( IGxDataRecord db, string statement, IGxDataStore ds, int timeout, bool hasNested, bool isForFirst, object cache )
		{
			_ds = (GxDataStore)ds;
			_statement = _ds.Adapt(statement);
		}

		public int ExecuteStmt( )
		{
			using ( SqliteCommand cmd = new SqliteCommand(_statement, _ds.Sqlite(), _ds.Transaction()) )
			{
				try { return cmd.ExecuteNonQuery(); }
				catch ( SqliteException e ) { throw new GxADODataException(e.Message + " in: " + _statement, e); }
			}
		}

		public void Drop( ) { _statement = null; }
	}
}

namespace GeneXus.Data.NTier
{
	public interface IFieldGetter
	{
		string getString( int id, int size );
		string getVarchar( int id );
		string getLongVarchar( int id );
		short getShort( int id );
		int getInt( int id );
		long getLong( int id );
		decimal getDecimal( int id );
		double getDouble( int id );
		bool getBool( int id );
		DateTime getGXDate( int id );
		DateTime getGXDateTime( int id );
		string getBLOBFile( int id, string extension, string name );
		bool wasNull( int id );
	}

	public interface IFieldSetter
	{
		void SetParameter( int id, object value );
	}

	public interface ICursor
	{
		CursorDef Definition { get; }
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, params Object[] parms );
		string getDataStoreName( );
		Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
	}

	public class DataStoreHelperBase
	{
		public virtual string getDataStoreName( ) { return "DEFAULT"; }

		public virtual void setParameters( int cursor, IFieldSetter stmt, params Object[] parms ) { }

		public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints ) { return null; }

		protected void AddWhere( StringBuilder where, string cond )
		{
			where.Append(where.Length == 0 ? " WHERE " : " and ").Append(cond);
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );
		void execute( int cursor, Object[] parms );
		void readNext( int cursor );
		short getStatus( int cursor );
		void close( int cursor );
		void dynParam( int cursor, Object[] dynConstraints );
	}

	public class DataStoreUtil
	{
		/// <summary>
		/// This method is empty in this stub, so no store is loaded up front and
		/// GxContext.GetDataStore creates each store when it is first asked for, unlike the GeneXus
		/// runtime, which loads the configured data stores here.
		/// </summary>
		public static void LoadDataStores( IGxContext context ) { }
	}

	// runs the cursors of a helper on the data store the helper names, into the callers' buffers
	public class DataStoreProvider : IDataStoreProvider
	{
		IGxContext _context;
		IDataStoreHelper _helper;
		ICursor[] _cursors;
		Object[][] _buffers;
		short[] _status;
		SqliteDataReader[] _readers;
		SqliteCommand[] _commands;
		Object[][] _dyn;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			_context = context;
			_helper = helper;
			_cursors = helper.getCursors();
			_buffers = buffers;
			_status = new short[_cursors.Length];
			_readers = new SqliteDataReader[_cursors.Length];
			_commands = new SqliteCommand[_cursors.Length];
			_dyn = new Object[_cursors.Length][];
		}

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers, Object[] a ) : this(context, helper, buffers) { }

		GxDataStore Store( )
		{
			return (GxDataStore)_context.GetDataStore(_helper.getDataStoreName());
		}

		public void dynParam( int cursor, Object[] dynConstraints )
		{
			_dyn[cursor] = dynConstraints;
		}

		public void execute( int cursor ) { execute(cursor, new Object[0]); }

		public void execute( int cursor, Object[] parms )
		{
			close(cursor);
			CursorDef def = _cursors[cursor].Definition;
			string sql = def.Statement;
			if ( _dyn[cursor] != null || sql == "scmdbuf" )
			{
				Object[] dyn = _dyn[cursor] == null ? new Object[0] : (Object[])_dyn[cursor][0];
				Object[] stmt = _helper.getDynamicStatement(cursor, _context, dyn);
				if ( stmt != null ) sql = (string)stmt[0];
			}
			GxDataStore store = Store();
			sql = store.Adapt(sql);
			SqliteCommand cmd = new SqliteCommand(sql, store.Sqlite());
			Bind(cmd, def, parms ?? new Object[0]);
			try
			{
				if ( _cursors[cursor] is ForEachCursor )
				{
					cmd.Transaction = Writes.IsMatch(sql) ? store.Transaction() : store.CurrentTransaction;
					_commands[cursor] = cmd;
					_readers[cursor] = cmd.ExecuteReader();
					Fetch(cursor);
				}
				else
				{
					cmd.Transaction = store.Transaction();
					cmd.ExecuteNonQuery();
					cmd.Dispose();
					_status[cursor] = 0;
				}
			}
			catch ( SqliteException e )
			{
				close(cursor);
				cmd.Dispose();
				// 1: duplicate key; 103: the database is locked by another connection
				if ( e.ErrorCode == SQLiteErrorCode.Constraint && Duplicate.IsMatch(e.Message) ) _status[cursor] = 1;
				else if ( e.ErrorCode == SQLiteErrorCode.Busy || e.ErrorCode == SQLiteErrorCode.Locked ) _status[cursor] = 103;
				else throw new GxADODataException(e.Message + " in " + def.Name + ": " + sql, e);
			}
		}

		static readonly Regex Duplicate = new Regex(@"UNIQUE|PRIMARY KEY", RegexOptions.IgnoreCase);

		// an INSERT that returns the new identity runs as a fetching cursor
		static readonly Regex Writes = new Regex(@"^\s*(INSERT|UPDATE|DELETE)\s", RegexOptions.IgnoreCase);

		static readonly Regex ParamName = new Regex(@"@[A-Za-z0-9_]+");

		// parms follow the ParDefs; a nullable one comes as a pair (is null, value). When the count does not
		// tell, a bool before a value that is not a Boolean is taken for its null flag.
		static void Bind( SqliteCommand cmd, CursorDef def, Object[] parms )
		{
			HashSet<string> used = new HashSet<string>(ParamName.Matches(cmd.CommandText).Cast<Match>().Select(m => m.Value), StringComparer.OrdinalIgnoreCase);
			HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			int n = def.Parameters.Length;
			bool pairs = parms.Length == n + def.Parameters.Count(pd => pd.Nullable);
			bool flags = !pairs && parms.Length > n;
			int p = 0;
			foreach ( ParDef pd in def.Parameters )
			{
				bool isNull = false;
				bool flagged = pairs ? pd.Nullable : flags && ( pd.Nullable || pd.GxType != GXType.Boolean ) && p + 1 < parms.Length && parms[p] is bool;
				if ( flagged ) isNull = p < parms.Length && parms[p++] is bool && (bool)parms[p - 1];
				object value = p < parms.Length ? parms[p++] : null;
				if ( !used.Contains(pd.Name) || !bound.Add(pd.Name) ) continue;
				cmd.Parameters.Add(new SqliteParameter(pd.Name, isNull ? DBNull.Value : ToDb(pd, value)));
			}
		}

		static object ToDb( ParDef pd, object value )
		{
			if ( value == null ) return DBNull.Value;
			if ( value is DateTime )
			{
				DateTime d = (DateTime)value;
				if ( d == DateTime.MinValue ) d = new DateTime(1753, 1, 1);
				// a date, or a date and time: the same text for a midnight time, so both compare alike
				return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			if ( value is bool ) return (bool)value ? 1 : 0;
			if ( value is string && ( pd.GxType == GXType.Char || pd.GxType == GXType.NChar ) ) return ( (string)value ).TrimEnd(' ');
			if ( value is decimal ) return (double)(decimal)value;
			return value;
		}

		void Fetch( int cursor )
		{
			SqliteDataReader r = _readers[cursor];
			if ( r != null && r.Read() )
			{
				_status[cursor] = 0;
				_helper.getResults(cursor, new FieldGetter(r), _buffers[cursor]);
			}
			else _status[cursor] = 101;
		}

		public void readNext( int cursor ) { Fetch(cursor); }

		public short getStatus( int cursor ) { return _status[cursor]; }

		public void close( int cursor )
		{
			if ( _readers[cursor] != null ) { _readers[cursor].Dispose(); _readers[cursor] = null; }
			if ( _commands[cursor] != null ) { _commands[cursor].Dispose(); _commands[cursor] = null; }
		}
	}

	class FieldGetter : IFieldGetter
	{
		SqliteDataReader _r;
		bool _null;

		public FieldGetter( SqliteDataReader r ) { _r = r; }

		object Value( int id )
		{
			object v = _r.GetValue(id - 1);
			_null = v == null || v is DBNull;
			return _null ? null : v;
		}

		public bool wasNull( int id ) { return _null; }

		public string getString( int id, int size ) { return Convert.ToString(Value(id), CultureInfo.InvariantCulture) ?? ""; }
		public string getVarchar( int id ) { return getString(id, 0); }
		public string getLongVarchar( int id ) { return getString(id, 0); }
		public short getShort( int id ) { object v = Value(id); return v == null ? (short)0 : Convert.ToInt16(v, CultureInfo.InvariantCulture); }
		public int getInt( int id ) { object v = Value(id); return v == null ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture); }
		public long getLong( int id ) { object v = Value(id); return v == null ? 0 : Convert.ToInt64(v, CultureInfo.InvariantCulture); }
		public decimal getDecimal( int id ) { object v = Value(id); return v == null ? 0 : Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
		public double getDouble( int id ) { object v = Value(id); return v == null ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture); }

		public bool getBool( int id )
		{
			object v = Value(id);
			return v != null && ( v is string ? StringUtil.StrToBool((string)v) : Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0 );
		}

		public DateTime getGXDateTime( int id )
		{
			object v = Value(id);
			DateTime d;
			if ( v is DateTime ) d = (DateTime)v;
			else if ( v == null || !DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ) return DateTime.MinValue;
			return d.Year <= 1753 && d.DayOfYear == 1 ? DateTime.MinValue : d;
		}

		public DateTime getGXDate( int id ) { return getGXDateTime(id).Date; }

		// the blob is written to a temporary file whose name is returned
		public string getBLOBFile( int id, string extension, string name )
		{
			object v = Value(id);
			if ( v == null ) return "";
			byte[] data = v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
			string file = Path.Combine(Path.GetTempPath(), ( string.IsNullOrEmpty(name) ? Guid.NewGuid().ToString("N") : name ) + "." + extension);
			File.WriteAllBytes(file, data);
			return file;
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	public class CursorDef
	{
		public string Name;
		public string Statement;
		public ParDef[] Parameters;

		/// <summary>
		/// This stub drops the mask, hold, fetch-size, cache-frequency, block-fetch and nesting
		/// arguments, so a cursor's error mask has no effect. Errors become statuses only through
		/// the mapping in DataStoreProvider.execute, whereas the GeneXus runtime lets masked errors
		/// pass.
		/// </summary>
		public CursorDef( string name, string stmt, bool current, int mask, bool hold, IDataStoreHelper parent, Object[] parmDefs, int fetchSize, int cacheFrequency, bool blockFetch, bool hasNested )
		{
			Init(name, stmt, parmDefs);
		}

		public CursorDef( string name, string stmt, int mask, Object[] parmDefs )
		{
			Init(name, stmt, parmDefs);
		}

		void Init( string name, string stmt, Object[] parmDefs )
		{
			Name = name;
			Statement = stmt;
			// older generators write a parameter as { name, type, size, scale }
			Parameters = ( parmDefs ?? new Object[0] ).Select(p => p as ParDef ?? OldParDef((Object[])p)).ToArray();
		}

		static ParDef OldParDef( Object[] p )
		{
			return new ParDef("@" + (string)p[0], (GXType)p[1], Convert.ToInt32(p[2]), Convert.ToInt32(p[3]));
		}
	}

	public class Cursor : ICursor
	{
		CursorDef _def;
		public Cursor( CursorDef def ) { _def = def; }
		public CursorDef Definition { get { return _def; } }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def) { }
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def) { }
	}
}

namespace GeneXus.Application
{
	using GeneXus.Data;
	using GeneXus.Data.ADO;

	public partial class GxContext
	{
		List<IGxDataStore> _dataStores = new List<IGxDataStore>();

		public List<IGxDataStore> DataStores { get { return _dataStores; } }

		// "DEFAULT", "MASTER" and "TELLAVIO_MASTER" name the stores Default, Master and TELLAVIO_MASTER
		public IGxDataStore GetDataStore( string name )
		{
			string id = string.Equals(name, "DEFAULT", StringComparison.OrdinalIgnoreCase) ? "Default"
				: string.Equals(name, "MASTER", StringComparison.OrdinalIgnoreCase) ? "Master" : name.ToUpperInvariant();
			foreach ( IGxDataStore ds in _dataStores )
				if ( ds.Id == id ) return ds;
			GxDataStore store = new GxDataStore(this, id);
			_dataStores.Add(store);
			return store;
		}

		public void CommitDataStores( ) { foreach ( IGxDataStore ds in _dataStores ) ds.Commit(); }
		public void RollbackDataStores( ) { foreach ( IGxDataStore ds in _dataStores ) ds.Rollback(); }
		public void CommitDataStores( string callerName ) { CommitDataStores(); }
		public void RollbackDataStores( string callerName ) { RollbackDataStores(); }
		public void CommitDataStores( string callerName, IDataStoreProvider provider ) { CommitDataStores(); }
		public void RollbackDataStores( string callerName, IDataStoreProvider provider ) { RollbackDataStores(); }

		public void CloseConnections( )
		{
			foreach ( IGxDataStore ds in _dataStores ) ds.Close();
		}
	}
}
