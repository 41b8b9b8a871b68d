/*
 * Wraps one ADO.NET data adapter behind a single class, so callers can fill and update DataSets
 * and DataTables without naming a provider. Each constructor reads the database type from
 * AllDbControl.DBType, builds the matching provider adapter and stores it in DataAdapter. Later
 * members either call DataAdapter through the IDbDataAdapter interface, or re-read DBType and cast
 * DataAdapter back to its concrete provider class to reach members the interface lacks. Commands
 * cross the boundary wrapped in AllDbCommand, whose Command property holds the provider command.
 * Provider exceptions of the seven listed kinds are rethrown as AllDbException; any other
 * exception passes through unchanged.
 */
using System;
using System.Data;

namespace BrateDor.Data.AllDbClient
{
	/// <summary>
	/// Summary description for AllDbDataAdapter.
	/// </summary>
	public sealed class AllDbDataAdapter :  IDisposable
	{
		#region "Data members"
	
		/// <summary>
		/// The provider adapter that every member forwards to. It starts null and is set only by a
		/// constructor, and it stays null when DBType matches none of the switch cases. Because it
		/// is internal, other classes in this assembly can read or replace it. Its concrete class
		/// must match AllDbControl.DBType for the casting members to work.
		/// </summary>
		internal System.Data.IDbDataAdapter DataAdapter=null;
	
		#endregion "Data members"

		#region "methods"
		//constructors
		public AllDbDataAdapter()
		{
			// This try with its seven catches is the pattern every member repeats. A provider
			// exception of a listed type is passed to a new AllDbException, which is thrown in its
			// place. An exception of any other type, such as InvalidCastException or
			// NullReferenceException, escapes unwrapped.
			try
			{
				// The adapter class is chosen once, from the database type in force at
				// construction. Many members below re-read DBType on every call and cast
				// DataAdapter by it. That setting must therefore stay the same for the life of
				// this instance, or those casts throw InvalidCastException.
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						// No select command or connection is attached yet. SelectCommand must be
						// set before Fill or FillSchema can run. The insert, update and delete
						// commands must be set before Update can write the matching kinds of row.
						DataAdapter = new System.Data.SqlClient.SqlDataAdapter();
						break;
					case DatabaseType.Oracle:
						DataAdapter = new System.Data.OracleClient.OracleDataAdapter();
						break;
					case DatabaseType.DB2:
						DataAdapter = new IBM.Data.DB2.DB2DataAdapter();
						break;
					case DatabaseType.MySql:
						DataAdapter = new ByteFX.Data.MySqlClient.MySqlDataAdapter();
						break;
					case DatabaseType.Asa:
						DataAdapter = new iAnywhere.Data.AsaClient.AsaDataAdapter();
						break;
					case DatabaseType.Odbc:
						DataAdapter = new System.Data.Odbc.OdbcDataAdapter();
						break;
					case DatabaseType.OleDb:
						DataAdapter = new System.Data.OleDb.OleDbDataAdapter();
						break;
					// An unknown database type leaves DataAdapter null. This is the only
					// constructor with an explicit default branch; the other constructors reach
					// the same state by falling out of their switch.
					default:
						break;
				}
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}
		
		/// <summary>
		/// Builds the provider adapter around an existing command, which becomes the adapter's
		/// SelectCommand. A null selectCommand throws NullReferenceException. A Command of the
		/// wrong provider class, such as an OdbcCommand while DBType is Sql2000, throws
		/// InvalidCastException. Neither of these exceptions is wrapped.
		/// </summary>
		public AllDbDataAdapter(AllDbCommand selectCommand)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						// The cast unwraps the interface-typed provider command so that the typed
						// provider constructor can take it. Each provider's constructor accepts
						// only its own command class. A null Command casts without error and gives
						// an adapter with no select command.
						DataAdapter = new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)selectCommand.Command);
						break;
					case DatabaseType.Oracle:
						DataAdapter = new System.Data.OracleClient.OracleDataAdapter((System.Data.OracleClient.OracleCommand)selectCommand.Command);
						break;
					case DatabaseType.MySql:
						DataAdapter = new ByteFX.Data.MySqlClient.MySqlDataAdapter((ByteFX.Data.MySqlClient.MySqlCommand)selectCommand.Command);
						break;
					case DatabaseType.Asa:
						DataAdapter = new iAnywhere.Data.AsaClient.AsaDataAdapter((iAnywhere.Data.AsaClient.AsaCommand)selectCommand.Command);
						break;
					case DatabaseType.DB2:
						DataAdapter = new IBM.Data.DB2.DB2DataAdapter((IBM.Data.DB2.DB2Command)selectCommand.Command);
						break;
					case DatabaseType.Odbc:
						DataAdapter = new System.Data.Odbc.OdbcDataAdapter((System.Data.Odbc.OdbcCommand)selectCommand.Command);
						break;
					case DatabaseType.OleDb:
						DataAdapter = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)selectCommand.Command);
						break;
				}

			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}
		
		/// <summary>
		/// Builds an adapter whose select command is a new provider command holding
		/// selectCommandText, bound to the connection inside selectConnection. That connection is
		/// cast to the current provider's connection class, so it must have been created under the
		/// same DBType. A null selectConnection throws NullReferenceException before any provider
		/// code runs.
		/// </summary>
		public AllDbDataAdapter(string selectCommandText, AllDbConnection selectConnection)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						// The connection is only referenced here, not opened. During Fill, a
						// provider adapter opens a closed connection itself and closes it again
						// afterwards, but it leaves an already open connection open.
						DataAdapter = new System.Data.SqlClient.SqlDataAdapter(selectCommandText, (System.Data.SqlClient.SqlConnection)selectConnection.Connection);
						break;
					case DatabaseType.Oracle:
						DataAdapter = new System.Data.OracleClient.OracleDataAdapter(selectCommandText, (System.Data.OracleClient.OracleConnection)selectConnection.Connection);
						break;
					case DatabaseType.DB2:
						DataAdapter = new IBM.Data.DB2.DB2DataAdapter(selectCommandText, (IBM.Data.DB2.DB2Connection)selectConnection.Connection);
						break;
					case DatabaseType.MySql:
						DataAdapter = new ByteFX.Data.MySqlClient.MySqlDataAdapter(selectCommandText, (ByteFX.Data.MySqlClient.MySqlConnection)selectConnection.Connection);
						break;
					case DatabaseType.Asa:
						DataAdapter = new iAnywhere.Data.AsaClient.AsaDataAdapter(selectCommandText, (iAnywhere.Data.AsaClient.AsaConnection)selectConnection.Connection);
						break;
					case DatabaseType.Odbc:
						DataAdapter = new System.Data.Odbc.OdbcDataAdapter(selectCommandText, (System.Data.Odbc.OdbcConnection)selectConnection.Connection);
						break;
					case DatabaseType.OleDb:
						DataAdapter = new System.Data.OleDb.OleDbDataAdapter(selectCommandText, (System.Data.OleDb.OleDbConnection)selectConnection.Connection);
						break;
				}					
				
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Takes a connection string instead of a connection object. The provider adapter therefore
		/// builds its own connection from the string and attaches it to its select command, and no
		/// AllDbConnection is involved.
		/// </summary>
		public AllDbDataAdapter(string selectCommandText, string selectConnectionString)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						// The string is passed through unchanged, so its keywords must suit the
						// provider that DBType selects.
						DataAdapter = new System.Data.SqlClient.SqlDataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.Oracle:
						DataAdapter = new System.Data.OracleClient.OracleDataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.DB2:
						DataAdapter = new IBM.Data.DB2.DB2DataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.MySql:
						DataAdapter = new ByteFX.Data.MySqlClient.MySqlDataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.Asa:
						DataAdapter = new iAnywhere.Data.AsaClient.AsaDataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.Odbc:
						DataAdapter = new System.Data.Odbc.OdbcDataAdapter(selectCommandText, selectConnectionString);
						break;
					case DatabaseType.OleDb:
						DataAdapter = new System.Data.OleDb.OleDbDataAdapter(selectCommandText, selectConnectionString);
						break;
				}					
				
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}
		//Constructors end
		//properties
		public bool AcceptChangesDuringFill
		{
			// AcceptChangesDuringFill is declared on the DataAdapter base class, not on
			// IDbDataAdapter, so it can only be reached by casting DataAdapter to its concrete
			// class. When it is true, rows added by Fill are accepted and left Unchanged, so a
			// later Update does not send them back as inserts.
			get
			{
				try
				{
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.Oracle:
							return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.DB2:
							return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.MySql:
							return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.Asa:
							return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.Odbc:
							return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).AcceptChangesDuringFill;
						case DatabaseType.OleDb:
							return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).AcceptChangesDuringFill;
					}
					// This is reached only when DBType matches no case. It returns false in place
					// of a provider value rather than throwing.
					return false;
				}

				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// Writes straight to the provider adapter, and the new value applies from the next
			// Fill. When DBType matches no case, the setter silently does nothing.
			set
			{
				try
				{
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							((System.Data.SqlClient.SqlDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.Oracle:
							((System.Data.OracleClient.OracleDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.DB2:
							((IBM.Data.DB2.DB2DataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.MySql:
							((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.Asa:
							((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.Odbc:
							((System.Data.Odbc.OdbcDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
						case DatabaseType.OleDb:
							((System.Data.OleDb.OleDbDataAdapter)DataAdapter).AcceptChangesDuringFill = value;
							break;
					}
				}

				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}

		}

		/// <summary>
		/// ContinueUpdateOnError is also a DataAdapter class member, so it uses the same
		/// cast-per-type switch. When it is true, Update records a failing row's error on that row
		/// and moves on instead of throwing. Such row errors then never reach the AllDbException
		/// wrapping in the Update methods.
		/// </summary>
		public bool ContinueUpdateOnError
		{
			get
			{
				try
				{
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.Oracle:
							return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.DB2:
							return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.MySql:
							return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.Asa:
							return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.Odbc:
							return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).ContinueUpdateOnError;
						case DatabaseType.OleDb:
							return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).ContinueUpdateOnError;
					}
					// Same fallback as AcceptChangesDuringFill: an unknown type reads as false.
					return false;
				}

				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// The adapter reads this value while it processes each row, so it must be set before
			// Update is called. An unmatched DBType ignores the write.
			set
			{
				try
				{
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							((System.Data.SqlClient.SqlDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.Oracle:
							((System.Data.OracleClient.OracleDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.DB2:
							((IBM.Data.DB2.DB2DataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.MySql:
							((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.Asa:
							((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.Odbc:
							((System.Data.Odbc.OdbcDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
						case DatabaseType.OleDb:
							((System.Data.OleDb.OleDbDataAdapter)DataAdapter).ContinueUpdateOnError = value;
							break;
					}
				}

				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
		}
		public AllDbCommand DeleteCommand
		{
			// DeleteCommand belongs to IDbDataAdapter, so no switch is needed. Each read builds a
			// new AllDbCommand and assigns the adapter's current delete command to its Command
			// property. If no delete command was set, the getter still returns a wrapper, and that
			// wrapper holds a null Command.
			get
			{
				try
				{
					AllDbCommand cmd = new AllDbCommand();
					cmd.Command = DataAdapter.DeleteCommand;
					return cmd;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// Only the inner provider command is stored, not the AllDbCommand passed in. A null
			// value throws NullReferenceException when value.Command is read. To clear the
			// command, pass a wrapper whose Command is null.
			set
			{
				try
				{
					// The interface setter takes any IDbCommand, so the provider adapter may
					// reject a command built for another provider class.
					DataAdapter.DeleteCommand=value.Command;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
		}

		public AllDbCommand InsertCommand
		{
			// Wrapped the same way as DeleteCommand. Update runs this command once for each row
			// whose RowState is Added.
			get
			{
				try
				{
					AllDbCommand cmd = new AllDbCommand();
					cmd.Command= DataAdapter.InsertCommand;
					return cmd;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// As with the other command setters, only value.Command is kept, and a null value
			// throws NullReferenceException before the adapter is touched.
			set
			{
				try
				{
					DataAdapter.InsertCommand=value.Command;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}

		}

		/// <summary>
		/// MissingMappingAction is declared on IDataAdapter, so it is read and written without a
		/// cast. It decides what Fill does with a result table or column that has no entry in
		/// TableMappings: pass it through under its source name, ignore it, or throw.
		/// </summary>
		public System.Data.MissingMappingAction MissingMappingAction
		{
			get
			{
				try
				{
					return DataAdapter.MissingMappingAction;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// The new value governs the next Fill or Update and is not checked here.
			set
			{
				try
				{
					DataAdapter.MissingMappingAction=value;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}

		}

		/// <summary>
		/// MissingSchemaAction is also an interface member. It decides what Fill does when the
		/// DataSet lacks a table or column for incoming data: add it, add it with key information,
		/// ignore it, or throw. With AddWithKey, Fill also reads primary keys, so rows that already
		/// exist are refreshed rather than duplicated.
		/// </summary>
		public System.Data.MissingSchemaAction MissingSchemaAction
		{
			get
			{
				try
				{
					return DataAdapter.MissingSchemaAction;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			set
			{
				try
				{
					DataAdapter.MissingSchemaAction=value;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
		}

		public AllDbCommand SelectCommand
		{
			// This is the command that Fill, FillSchema and GetFillParameters use. Like the other
			// command getters, it returns a new AllDbCommand on every read.
			get
			{
				try
				{
					AllDbCommand cmd = new AllDbCommand();
					cmd.Command=DataAdapter.SelectCommand;
					return cmd;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// Replacing the select command overrides whatever the constructor set up, including a
			// command built from a connection string.
			set
			{
				try
				{
					DataAdapter.SelectCommand=value.Command;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}

		}

		public System.Data.Common.DataTableMappingCollection  TableMappings
		{
			// The interface exposes the mappings as ITableMappingCollection. The cast to
			// DataTableMappingCollection gives callers its typed Add method and indexers. The cast
			// returns the adapter's own collection, so edits made through it change later Fill and
			// Update calls. There is no setter, so mappings are edited in place.
			get
			{
				try
				{
					return (System.Data.Common.DataTableMappingCollection) DataAdapter.TableMappings;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}

		}

		public AllDbCommand UpdateCommand
		{
			// Update runs this command for each row whose RowState is Modified. It is wrapped like
			// the other command getters.
			get
			{
				try
				{
					AllDbCommand cmd = new AllDbCommand();
					cmd.Command = DataAdapter.UpdateCommand;
					return cmd;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
			// Stores value.Command on the adapter, with the same null rule as the other command
			// setters.
			set
			{
				try
				{
					DataAdapter.UpdateCommand = value.Command;
				}
				catch(System.Data.SqlClient.SqlException SEx)
				{
					throw(new AllDbException(SEx));
				}
				catch(System.Data.OracleClient.OracleException OEx)
				{
					throw(new AllDbException(OEx));
				}
				catch(IBM.Data.DB2.DB2Exception DEx)
				{
					throw(new AllDbException(DEx));
				}
				catch(iAnywhere.Data.AsaClient.AsaException AEx)
				{
					throw(new AllDbException(AEx));
				}
				catch(System.Data.Odbc.OdbcException PEx)
				{
					throw(new AllDbException(PEx));
				}
				catch(System.Data.OleDb.OleDbException	 QEx)
				{
					throw(new AllDbException(QEx));
				}
				catch(ByteFX.Data.MySqlClient.MySqlException MEx)
				{
					throw(new AllDbException(MEx));
				}
			}
		}
		//end properties

		//Others methods
		public void Dispose()
		{	
			((System.ComponentModel.Component)DataAdapter).Dispose();
		}
		
		 /// <summary>
		 /// IDataAdapter declares Fill(DataSet), so this overload calls the interface directly and
		 /// never consults DBType. The select command's results go into the DataSet under the names
		 /// given by TableMappings, which default to Table, Table1 and so on, one per result set.
		 /// The return value is the number of rows added or refreshed.
		 /// </summary>
		 public int Fill(System.Data.DataSet dataSet)
		{
			try
			{
				return DataAdapter.Fill(dataSet);
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Fill(DataTable) belongs to DbDataAdapter, not to the interface, so it needs the concrete
		/// cast chosen from DBType. The rows of the select command's result are loaded into
		/// dataTable.
		/// </summary>
		public int Fill(System.Data.DataTable dataTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Fill(dataTable);
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Fill(dataTable);
				}
				// An unmatched DBType returns 0 without running anything, which looks the same to
				// a caller as an empty result.
				return 0;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}

		}

		/// <summary>
		/// srcTable is the source table name that Fill looks up in TableMappings. With no mapping
		/// and the default Passthrough action, the rows land in a DataSet table of the same name.
		/// For example, srcTable "Orders" fills dataSet.Tables["Orders"], creating that table if
		/// MissingSchemaAction allows.
		/// </summary>
		public int Fill(System.Data.DataSet dataSet, string srcTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Fill(dataSet, srcTable);
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Fill(dataSet, srcTable);
				}
				return 0;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Loads one page of the select results. The provider reads and discards the first
		/// startRecord rows, then adds at most maxRecords rows. With startRecord 20 and maxRecords
		/// 10, rows at positions 20 through 29 are added and the call returns 10, or fewer if the
		/// result ends first. A maxRecords of 0 means no limit. The skipped rows are still read
		/// from the data source, so later pages take longer to reach.
		/// </summary>
		public int Fill(System.Data.DataSet dataSet, int startRecord, int maxRecords, string srcTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Fill(dataSet, startRecord, maxRecords, srcTable);
				}
				// Same fallback as the other Fill overloads: 0 for an unknown type.
				return 0;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// This is an interface member, so no switch is needed. It runs the select command for
		/// schema only and adds tables, columns and constraints to the DataSet without any rows.
		/// SchemaType.Mapped applies TableMappings to the names, while Source keeps the names as
		/// the data source returns them. The result lists the tables added or changed.
		/// </summary>
		public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType)
		{
			try
			{
				return DataAdapter.FillSchema(dataSet, schemaType);
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// This overload lives on the concrete class. It sets up dataTable's columns and
		/// constraints from the select command's result and returns the table it configured.
		/// </summary>
		public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).FillSchema(dataTable, schemaType);						
				}
				// An unmatched DBType returns null instead of a table, and the select command is
				// never run.
				return null;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}

		}

		/// <summary>
		/// Works like the DataSet overload, but names the source table, so the schema goes into the
		/// DataSet table that srcTable maps to.
		/// </summary>
		public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType, string srcTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).FillSchema(dataSet, schemaType, srcTable);						
				}
				return null;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}

		}

		/// <summary>
		/// Returns the parameters that Fill passes with the select command, read through
		/// IDataAdapter without a cast.
		/// </summary>
		public System.Data.IDataParameter[] GetFillParameters()
		{
			try
			{
				return DataAdapter.GetFillParameters();
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Writes back only the given rows. Each row is sent through InsertCommand, UpdateCommand
		/// or DeleteCommand according to its RowState, and Unchanged rows are skipped. For example,
		/// rows that are Added, Modified and Unchanged cause one insert and one update, and the
		/// call returns 2 if both succeed. A row whose command was never set makes the adapter
		/// throw an exception that is not among the wrapped types.
		/// </summary>
		public int Update(DataRow[] dataRows)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Update(dataRows);
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Update(dataRows);
				}
				// -1 marks an unmatched DBType. Unlike Fill's fallback of 0, it cannot be mistaken
				// for zero rows written.
				return -1;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}
	
		/// <summary>
		/// This is an interface member, so no switch is needed. It writes the changed rows of the
		/// table reached through the default source name Table, not of every table in the DataSet,
		/// and returns how many rows were updated.
		/// </summary>
		public int Update(DataSet dataSet)
		{
			try
			{
				return DataAdapter.Update(dataSet);
			}
			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Writes every changed row of dataTable, using the concrete cast because this overload is
		/// declared on DbDataAdapter. Rows written successfully have their changes accepted, so a
		/// second call with no new edits sends nothing.
		/// </summary>
		public int Update(DataTable dataTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
						case DatabaseType.Sql2000:
							return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.Oracle:
							return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.DB2:
							return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.MySql:
							return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.Asa:
							return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.Odbc:
							return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Update(dataTable);
						case DatabaseType.OleDb:
							return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Update(dataTable);
				}
				// Same -1 fallback as the DataRow overload.
				return -1;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}

		/// <summary>
		/// Names the source table to write, resolved through TableMappings to a DataSet table. For
		/// example, srcTable "Orders" with no mapping writes the changed rows of
		/// dataSet.Tables["Orders"]. A name that resolves to no table in the DataSet makes the
		/// provider throw.
		/// </summary>
		public int Update(DataSet dataSet, string srcTable)
		{
			try
			{
				switch(AllDbControl.DBType)
				{
					case DatabaseType.Sql2000:
						return ((System.Data.SqlClient.SqlDataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.Oracle:
						return ((System.Data.OracleClient.OracleDataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.DB2:
						return ((IBM.Data.DB2.DB2DataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.MySql:
						return ((ByteFX.Data.MySqlClient.MySqlDataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.Asa:
						return ((iAnywhere.Data.AsaClient.AsaDataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.Odbc:
						return ((System.Data.Odbc.OdbcDataAdapter)DataAdapter).Update(dataSet, srcTable);
					case DatabaseType.OleDb:
						return ((System.Data.OleDb.OleDbDataAdapter)DataAdapter).Update(dataSet, srcTable);
				}
				// An unmatched DBType returns -1 without touching the data source.
				return -1;
			}

			catch(System.Data.SqlClient.SqlException SEx)
			{
				throw(new AllDbException(SEx));
			}
			catch(System.Data.OracleClient.OracleException OEx)
			{
				throw(new AllDbException(OEx));
			}
			catch(IBM.Data.DB2.DB2Exception DEx)
			{
				throw(new AllDbException(DEx));
			}
			catch(iAnywhere.Data.AsaClient.AsaException AEx)
			{
				throw(new AllDbException(AEx));
			}
			catch(System.Data.Odbc.OdbcException PEx)
			{
				throw(new AllDbException(PEx));
			}
			catch(System.Data.OleDb.OleDbException	 QEx)
			{
				throw(new AllDbException(QEx));
			}
			catch(ByteFX.Data.MySqlClient.MySqlException MEx)
			{
				throw(new AllDbException(MEx));
			}
		}
		#endregion "methods"
	}
}
