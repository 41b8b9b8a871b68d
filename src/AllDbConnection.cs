/*
 * Wraps one provider-specific connection behind a single class so calling code stays the same
 * whichever database is used. The provider class is chosen from AllDbControl.DBType when the
 * object is built and stored in Connection. Every public member then forwards to that object. Each
 * member also converts the seven provider exception types into AllDbException, so callers catch
 * one type. Commands and transactions created here come back wrapped in AllDbCommand and
 * AllDbTransaction around the provider's own objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.OleDb;
using System.Data.Odbc;
using IBM.Data.DB2;
using ByteFX.Data.MySqlClient;
using iAnywhere.Data.AsaClient;
namespace BrateDor.Data.AllDbClient 
{
	/// <summary>
	/// Holds exactly one provider connection in Connection. Every public member reads or acts on
	/// that object, so a constructor or Clone must have set it before any member is used.
	/// </summary>
	public sealed class AllDbConnection : IDisposable, ICloneable 
	{
		#region Constructors
		/// <summary>
		/// Picks the provider class from the current DBType and leaves the connection string for
		/// ConnectionString to set later. If DBType is Unknown or any value without a case, nothing
		/// matches and Connection stays null.
		/// </summary>
		public AllDbConnection() : base()
		{
			try 
			{
				// DBType is read only here, at construction; changing it later does not swap the
				// provider object already built.
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						Connection = new SqlConnection();
						break;
					case DatabaseType.Oracle:
						Connection = new OracleConnection();
						break;
					case DatabaseType.DB2:
						Connection = new DB2Connection();
						break;
					case DatabaseType.MySql:
						Connection = new MySqlConnection();
						break;
					case DatabaseType.Asa:
						Connection = new AsaConnection();
						break;
					case DatabaseType.OleDb:
						Connection = new OleDbConnection();
						break;
					case DatabaseType.Odbc:
						Connection = new OdbcConnection();
						break;
				}
			} 
			catch(SqlException e) 
			{
				// Only these seven provider exception types are turned into AllDbException. Any
				// other exception, such as an argument or cast error, passes out unchanged.
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Makes the same provider choice as the default constructor, but hands connectionString
		/// straight to the provider's constructor instead of setting it afterwards.
		/// </summary>
		public AllDbConnection(string connectionString) : base()
		{
			try 
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						Connection = new SqlConnection(connectionString);
						break;
					case DatabaseType.Oracle:
						Connection = new OracleConnection(connectionString);
						break;
					case DatabaseType.DB2:
						Connection = new DB2Connection(connectionString);
						break;
					case DatabaseType.MySql:
						Connection = new MySqlConnection(connectionString);
						break;
					case DatabaseType.Asa:
						Connection = new AsaConnection(connectionString);
						break;
					case DatabaseType.OleDb:
						Connection = new OleDbConnection(connectionString);
						break;
					case DatabaseType.Odbc:
						Connection = new OdbcConnection(connectionString);
						break;
				}
			} 
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		internal AllDbConnection(AllDbConnection connection) : base()
		{
			try 
			{
				// Copies the reference, so both wrappers share one provider connection. Opening,
				// closing or disposing through either one affects the other.
				Connection = connection.Connection;
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}
		#endregion

		#region Internal Members
		/// <summary>
		/// The provider connection that every member forwards to. It is null until a constructor
		/// with a matching DBType, or Clone, assigns it.
		/// </summary>
		internal IDbConnection Connection = null;
		#endregion

		#region IDbConnection Members

		/// <summary>
		/// Reads and writes go straight to the provider object, so the accepted format is whatever
		/// that provider accepts.
		/// </summary>
		public string ConnectionString 
		{
			get
			{
				try 
				{
					return Connection.ConnectionString;
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			set
			{
				try 
				{
					Connection.ConnectionString = value;
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		/// <summary>
		/// Read-only here; the timeout comes from the provider, usually as set inside the
		/// connection string.
		/// </summary>
		public int ConnectionTimeout 
		{
			get
			{
				try 
				{
					return Connection.ConnectionTimeout;
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		public string Database 
		{
			get
			{
				try 
				{
					return Connection.Database;
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		public string DataSource
		{
			get
			{
				try 
				{
					// Switches on the current DBType and casts Connection to that provider class.
					// If DBType changed after this connection was built, the cast throws
					// InvalidCastException, which none of the catches below wrap.
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							return ((SqlConnection)Connection).DataSource;
						case DatabaseType.Oracle:
							return ((OracleConnection)Connection).DataSource;
						case DatabaseType.DB2:
							// For DB2 the value returned is the provider's Database property.
							return ((DB2Connection)Connection).Database;
						case DatabaseType.MySql:
							return ((MySqlConnection)Connection).DataSource;
						case DatabaseType.Asa:
							return ((AsaConnection)Connection).DataSource;
						case DatabaseType.OleDb:
							return ((OleDbConnection)Connection).DataSource;
						case DatabaseType.Odbc:
							return ((OdbcConnection)Connection).DataSource;
						default:
							// An Unknown or unlisted type yields null instead of an error.
							return null;
					}
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		public string ServerVersion 
		{
			get
			{
				try 
				{
					// Follows the same cast rule as DataSource: the current DBType must still
					// match the provider class built at construction.
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							return ((SqlConnection)Connection).ServerVersion;
						case DatabaseType.Oracle:
							return ((OracleConnection)Connection).ServerVersion;
						case DatabaseType.DB2:
							// Mono's DB2Connection offers no server version, so DB2 reports null.
							return null;
						case DatabaseType.MySql:
							return ((MySqlConnection)Connection).ServerVersion;
						case DatabaseType.Asa:
							return ((AsaConnection)Connection).ServerVersion;
						case DatabaseType.OleDb:
							return ((OleDbConnection)Connection).ServerVersion;
						case DatabaseType.Odbc:
							return ((OdbcConnection)Connection).ServerVersion;
						default:
							// An Unknown or unlisted type yields null, as DB2 does above.
							return null;
					}
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		public ConnectionState State 
		{
			get
			{
				try 
				{
					return Connection.State;
				}
				catch(SqlException e) 
				{
					throw new AllDbException(e);
				}
				catch(OracleException e)
				{
					throw new AllDbException(e);
				}
				catch(DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch(AsaException e)
				{
					throw new AllDbException(e);
				}
				catch(OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch(OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch(MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}

		public AllDbTransaction BeginTransaction() 
		{
			try 
			{
				// The wrapper is created first and then given the provider's transaction. If
				// BeginTransaction throws, the empty wrapper is simply dropped and the error is
				// wrapped below.
				var tran = new AllDbTransaction();
				tran.Transaction = Connection.BeginTransaction();

				return tran;
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public void ChangeDatabase(string database) 
		{
			try 
			{
				// The provider decides whether the connection must be open and whether the name is
				// valid; its error comes back wrapped.
				Connection.ChangeDatabase( database);
			} 
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public object Clone() 
		{
			try 
			{
				// The new wrapper's constructor already builds a fresh provider connection from
				// DBType. It is replaced on the next line by the provider's clone, so the copy
				// keeps this connection's settings but is a separate object, unlike the internal
				// copy constructor.
				var conn = new AllDbConnection();
				// The cast requires the provider connection to implement ICloneable, or it throws
				// InvalidCastException. The "as" gives null if the clone is not an IDbConnection.
				conn.Connection = ((ICloneable)Connection).Clone() as IDbConnection;

				return conn;
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public void Close() 
		{
			try 
			{
				// Closes only the shared provider connection; the wrapper itself stays usable and
				// can be reopened through Open.
				Connection.Close();
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public AllDbCommand CreateCommand() 
		{
			try 
			{
				// The AllDbCommand is built empty and then given the command from the provider's
				// CreateCommand, so it is already bound to this provider connection.
				var cmd = new AllDbCommand();
				cmd.Command = Connection.CreateCommand();

				return cmd;
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public void Dispose() 
		{
			try 
			{
				// Disposes the provider connection. A wrapper sharing it through the internal
				// constructor is left holding the same disposed object.
				Connection.Dispose();
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		public void Open() 
		{
			try 
			{
				// Opens with the current ConnectionString. Provider failures of the seven listed
				// types arrive as AllDbException.
				Connection.Open();
			}
			catch(SqlException e) 
			{
				throw new AllDbException(e);
			}
			catch(OracleException e)
			{
				throw new AllDbException(e);
			}
			catch(DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch(AsaException e)
			{
				throw new AllDbException(e);
			}
			catch(OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch(OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch(MySqlException e)
			{
				throw new AllDbException(e);
			}
		}
		#endregion
	}
}
