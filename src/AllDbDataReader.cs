/*
 * Presents one forward-only result reader over any of several ADO.NET providers: SQL Server,
 * Oracle, DB2, Asa, ODBC, OLE DB or MySQL. It holds the provider's reader behind the IDataReader
 * interface in one field, and every property and method forwards to it. Each member turns any of
 * the seven provider exception types into an AllDbException, so callers need to catch a single
 * type whatever the back end. HasRows is the one member that needs the concrete provider class,
 * which it picks from the static AllDbControl.DBType setting. The inner reader must be assigned
 * inside this assembly before any member is called.
 */
namespace BrateDor.Data.AllDbClient
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OracleClient;
	using System.Data.Odbc;
	using System.Data.OleDb;
	using IBM.Data.DB2;
	using iAnywhere.Data.AsaClient;
	using ByteFX.Data.MySqlClient;

	/// <summary>
	/// Only code in this assembly can create instances, because the constructor is internal.
	/// Dispose forwards to the inner reader, so wrapping an instance in a using block releases the
	/// provider reader.
	/// </summary>
	public sealed class AllDbDataReader : IDisposable
	{
		#region Private Variables
		/// <summary>
		/// The provider reader that every member delegates to. It starts as null, so the creator
		/// must assign it first; while it is null each member throws a NullReferenceException, and
		/// none of the catch clauses wrap that.
		/// </summary>
		internal IDataReader DataReader = null;

		#endregion
		
		#region Constructor

		/// <summary>
		/// Does no work; the wrapper becomes usable only after DataReader has been assigned.
		/// </summary>
		internal AllDbDataReader()
		{
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Nesting depth of the current row as the provider reports it. Like every member below,
		/// this converts only the seven listed provider exception types; any other exception
		/// propagates unchanged.
		/// </summary>
		public int Depth
		{
			get
			{
				try
				{
					return this.DataReader.Depth;
				}
				catch (SqlException ex)
				{
					// The AllDbException(Exception) constructor copies ex.Message and keeps ex as
					// InnerException, so callers can still read provider details such as a
					// SqlException's error number.
					throw new AllDbException(ex);
				}
                catch (OracleException ex)
                {
                    throw new AllDbException(ex);
                }
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}
		
		/// <summary>
		/// Number of columns in the current result set, read through the interface, so no provider
		/// switch is needed.
		/// </summary>
		public int FieldCount
		{
			get
			{
				try
				{
					return this.DataReader.FieldCount;
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}

		/// <summary>
		/// IDataReader has no HasRows member, so this getter casts the inner reader to the concrete
		/// class chosen by the static AllDbControl.DBType. That setting and the reader's real type
		/// must agree: if DBType says Oracle but the reader is an OdbcDataReader, the cast throws
		/// InvalidCastException, which is not wrapped.
		/// </summary>
		public bool HasRows
		{
			get
			{
				try
				{
					// With DBType set to MySql, the MySqlDataReader branch answers. With Asa or
					// DB2, the getter always throws an AllDbException with no inner exception, so
					// code that must run on those back ends has to rely on the result of Read
					// instead.
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							return ((SqlDataReader)this.DataReader).HasRows;
						case DatabaseType.Oracle:
							return ((OracleDataReader)this.DataReader).HasRows;
						case DatabaseType.MySql:
							return ((MySqlDataReader)this.DataReader).HasRows;
						case DatabaseType.Asa:
							// This exception is raised inside the try, but AllDbException is not
							// one of the caught provider types, so it leaves the getter as it is.
							throw new AllDbException("HasRows property not supported by Asa", null);
						case DatabaseType.DB2:
							throw new AllDbException("HasRows property not supported by DB2", null);
						case DatabaseType.Odbc:
							return ((OdbcDataReader)this.DataReader).HasRows;
						case DatabaseType.OleDb:
							return ((OleDbDataReader)this.DataReader).HasRows;
						default:
							// Any DBType value outside the listed cases reports false without
							// consulting the reader at all.
							return false;
					}
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}
		
		/// <summary>
		/// Reflects the inner reader's state, so a Close call made through this wrapper shows up
		/// here.
		/// </summary>
		public bool IsClosed
		{
			get
			{
				try
				{
					return this.DataReader.IsClosed;
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}

		/// <summary>
		/// Returns the value in the current row at a zero-based ordinal, boxed as object. A
		/// database null comes back as DBNull.Value, not null. An ordinal outside 0 to FieldCount -
		/// 1 raises the provider's own exception, not an AllDbException.
		/// </summary>
		public object this[int i]
		{
			get
			{
				try
				{
					return this.DataReader[i];
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}
		
		/// <summary>
		/// The same lookup by column name. The provider resolves the name, so its matching rules,
		/// such as case sensitivity, follow the back end in use.
		/// </summary>
		public object this[string column]
		{
			get
			{
				try
				{
					return this.DataReader[column];
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}

		/// <summary>
		/// Rows changed by the statement, as the provider counts them. Under the IDataReader
		/// contract a plain SELECT gives -1.
		/// </summary>
		public int RecordsAffected
		{
			get
			{
				try
				{
					return this.DataReader.RecordsAffected;
				}
				catch (SqlException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OracleException ex)
				{
					throw new AllDbException(ex);
				}
				catch (DB2Exception ex)
				{
					throw new AllDbException(ex);
				}
				catch (AsaException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OdbcException ex)
				{
					throw new AllDbException(ex);
				}
				catch (OleDbException ex)
				{
					throw new AllDbException(ex);
				}
				catch (MySqlException ex)
				{
					throw new AllDbException(ex);
				}
			}
		}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Closes the inner reader but keeps the reference, so IsClosed can still be read
		/// afterwards while row access fails inside the provider.
		/// </summary>
		public void Close()
		{
			try
			{
				this.DataReader.Close();
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Forwards disposal to the inner reader, which is what a using block relies on. The field
		/// is not cleared, so a second call forwards again. Provider errors during disposal come
		/// back as AllDbException, so this can throw.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.DataReader.Dispose();
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// The typed getters from here down share one contract: the column at ordinal i of the
		/// current row is returned through the interface with no conversion here. A type mismatch
		/// or a DBNull value raises a provider exception such as InvalidCastException, which is not
		/// wrapped, so check IsDBNull first for nullable columns.
		/// </summary>
		public bool GetBoolean(int i)
		{
			try
			{
				return this.DataReader.GetBoolean(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// Reads a single byte value, not a slice of a binary column; use GetBytes for that.
		/// </summary>
		public byte GetByte(int i)
		{
			try
			{
				return this.DataReader.GetByte(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// Copies up to length bytes from the field, starting at byte offset dataIndex, into buffer
		/// beginning at bufferIndex, and returns how many were copied. For a 250-byte value, a call
		/// with dataIndex 200 and length 100 returns 50. Looping while the result equals length
		/// reads a large value in chunks. Under the IDataRecord contract, a null buffer returns the
		/// field's total length instead.
		/// </summary>
		public long GetBytes(int i, long dataIndex, byte[] buffer, int bufferIndex, int length)
		{
			try
			{
				return this.DataReader.GetBytes(i, dataIndex, buffer, bufferIndex, length);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public char GetChar(int i)
		{
			try
			{
				return this.DataReader.GetChar(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Character counterpart of GetBytes: dataIndex and the return value count characters, not
		/// bytes. A 10-character value read from offset 8 with length 4 returns 2.
		/// </summary>
		public long GetChars(int i, long dataIndex, char[] buffer, int bufferIndex, int length)
		{
			try
			{
				return this.DataReader.GetChars(i, dataIndex, buffer, bufferIndex, length);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Returns the back end's own type name for the column, so the same column gives different
		/// strings on different providers. GetFieldType gives a provider-neutral .NET Type instead.
		/// </summary>
		public string GetDataTypeName(int i)
		{
			try
			{
				return this.DataReader.GetDataTypeName(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// The provider maps its date column to DateTime, so any precision or range limits come
		/// from that mapping, not from this wrapper.
		/// </summary>
		public DateTime GetDateTime(int i)
		{
			try
			{
				return this.DataReader.GetDateTime(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public decimal GetDecimal(int i)
		{
			try
			{
				return this.DataReader.GetDecimal(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
			
		/// <summary>
		/// GetDouble and GetFloat below are separate calls with no conversion between them here, so
		/// use the getter that matches the column's field type.
		/// </summary>
		public double GetDouble(int i)
		{
			try
			{
				return this.DataReader.GetDouble(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// The .NET type the provider maps this column to, which is the type GetValue will box for
		/// a non-null value.
		/// </summary>
		public Type GetFieldType(int i)
		{
			try
			{
				return this.DataReader.GetFieldType(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public float GetFloat(int i)
		{
			try
			{
				return this.DataReader.GetFloat(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public System.Guid GetGuid(int i)
		{
			try
			{
				return this.DataReader.GetGuid(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public short GetInt16(int i)
		{
			try
			{
				return this.DataReader.GetInt16(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public int GetInt32(int i)
		{
			try
			{
				return this.DataReader.GetInt32(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		public long GetInt64(int i)
		{
			try
			{
				return this.DataReader.GetInt64(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// GetName and GetOrdinal below are inverses when column names are distinct:
		/// GetOrdinal(GetName(2)) gives 2. With duplicate names, the provider decides which ordinal
		/// GetOrdinal returns.
		/// </summary>
		public string GetName(int i)
		{
			try
			{
				return this.DataReader.GetName(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		public int GetOrdinal(string name)
		{
			try
			{
				return this.DataReader.GetOrdinal(name);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// Builds a table describing the current result set, one row per column; which columns that
		/// table has varies between providers.
		/// </summary>
		public DataTable GetSchemaTable()
		{
			try
			{
				return this.DataReader.GetSchemaTable();
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Like the other typed getters, a database null is not turned into null or an empty string
		/// here.
		/// </summary>
		public string GetString(int i)
		{
			try
			{
				return this.DataReader.GetString(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Like the int indexer, this returns DBNull.Value for a database null.
		/// </summary>
		public object GetValue(int i)
		{
			try
			{
				return this.DataReader.GetValue(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// Fills values from index 0 with the current row and returns how many it copied, the
		/// smaller of the array length and FieldCount. With 5 columns and an array of 3, it returns
		/// 3 and leaves the last two columns unread.
		/// </summary>
		public int GetValues(object[] values)
		{
			try
			{
				return this.DataReader.GetValues(values);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Checking this before a typed getter avoids the exception those getters raise on a null
		/// column.
		/// </summary>
		public bool IsDBNull(int i)
		{
			try
			{
				return this.DataReader.IsDBNull(i);
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}

		/// <summary>
		/// Moves to the next result set of a batch and returns false when none is left. After it
		/// returns true, the reader sits before the first row of the new set, so call Read before
		/// reading values.
		/// </summary>
		public bool NextResult()
		{
			try
			{
				return this.DataReader.NextResult();
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		
		/// <summary>
		/// Advances to the next row and returns false once the rows run out. It must be called once
		/// before the first row can be read, so the usual loop is while (reader.Read()).
		/// </summary>
		public bool Read()
		{
			try
			{
				return this.DataReader.Read();
			}
			catch (SqlException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OracleException ex)
			{
				throw new AllDbException(ex);
			}
			catch (DB2Exception ex)
			{
				throw new AllDbException(ex);
			}
			catch (AsaException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OdbcException ex)
			{
				throw new AllDbException(ex);
			}
			catch (OleDbException ex)
			{
				throw new AllDbException(ex);
			}
			catch (MySqlException ex)
			{
				throw new AllDbException(ex);
			}
		}
		#endregion
	}
}
