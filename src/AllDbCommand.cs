/*
 * Wraps one provider-specific ADO.NET command behind a single class, choosing SQL Server, Oracle,
 * DB2, Asa, MySQL, OLE DB or ODBC from the shared AllDbControl.DBType setting. DBType is read each
 * time a command is built and each time its text is read or written. Callers write command text
 * with "@name" markers. For Oracle every "@" becomes "&"; for DB2 and Asa, ReplaceVars turns each
 * marker into "?" and keeps the caller's text for reading back; the other providers get the text
 * unchanged. Connections, transactions, parameters and readers cross the boundary inside AllDb
 * wrapper objects, and every public member rethrows the seven provider exception types as
 * AllDbException. Changing DBType after a command exists makes the text mapping differ from the
 * provider the command was built for.
 */
using System;
using System.Data; 
using System.Data.SqlClient; 
using System.Data.OracleClient; 
using IBM.Data.DB2; 
using iAnywhere.Data.AsaClient; 
using System.Data.Odbc;
using System.Data.OleDb; 
using System.Configuration.Install; 
using System.Windows.Forms;
using ByteFX.Data.MySqlClient;

namespace BrateDor.Data.AllDbClient
{
	public sealed partial class AllDbCommand : IDisposable
	{
		/// <summary>
		/// Creates an empty command of the provider type for the current DBType; text, connection
		/// and transaction are set later through the properties. The switch has no default case. If
		/// DBType matches none of the seven cases, Command stays null and every later member fails
		/// with a NullReferenceException, which is not wrapped.
		/// </summary>
		public AllDbCommand()
		{
			// Only the seven provider exception types caught below become AllDbException, with the
			// provider exception passed in. Anything else, such as NullReferenceException,
			// InvalidCastException or ArgumentNullException, leaves the member unchanged. Every
			// other public member repeats this same set of catches.
			try
			{
				// DBType comes from AllDbControl rather than from a parameter, so all commands
				// built while it holds one value get the same provider type.
				switch (AllDbControl.DBType)
				{
                    case DatabaseType.Sql2000:
                        this.Command = new System.Data.SqlClient.SqlCommand();
                        break;                                            
                    case DatabaseType.Oracle:
                        this.Command = new System.Data.OracleClient.OracleCommand();
                        break;
                    case DatabaseType.DB2:
						this.Command = new IBM.Data.DB2.DB2Command();
						break;
                    case DatabaseType.Asa:
                        this.Command = new iAnywhere.Data.AsaClient.AsaCommand();
						break;
                    case DatabaseType.MySql:
                        this.Command = new ByteFX.Data.MySqlClient.MySqlCommand();
                        break;
                    case DatabaseType.OleDb:
                        this.Command = new System.Data.OleDb.OleDbCommand();
						break;
                    case DatabaseType.Odbc:
                        this.Command = new System.Data.Odbc.OdbcCommand();
						break;
                    
				}
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}

		public AllDbCommand (string cmdText)
		{
			try
			{
				switch (AllDbControl.DBType)
				{
                    case DatabaseType.Sql2000:
						this.Command = new System.Data.SqlClient.SqlCommand (cmdText);
						break;
                    case DatabaseType.Oracle:
						// Replace acts on every "@" in the text, not only on parameter markers,
						// and does so before the provider command is built.
						cmdText = cmdText.Replace("@","&");
						this.Command = new System.Data.OracleClient.OracleCommand (cmdText);
						break;
                    case DatabaseType.DB2:
						// Besides converting markers, ReplaceVars records cmdText in
						// orgCommandText, which the CommandText getter returns for DB2 and Asa.
						cmdText = ReplaceVars(cmdText);
						this.Command = new IBM.Data.DB2.DB2Command (cmdText);
						break;
                    case DatabaseType.MySql:
						this.Command = new ByteFX.Data.MySqlClient.MySqlCommand (cmdText);
						break;
                    case DatabaseType.Asa:
						cmdText = ReplaceVars(cmdText);
						this.Command = new iAnywhere.Data.AsaClient.AsaCommand (cmdText);
		                break;
		            case DatabaseType.OleDb:
		                this.Command = new System.Data.OleDb.OleDbCommand(cmdText);
						break;
					case DatabaseType.Odbc:
						this.Command = new System.Data.Odbc.OdbcCommand(cmdText);
						break;
				}
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}

        /// <summary>
        /// Uses the same text mapping as the one-argument constructor, then binds the command to
        /// the provider connection held by the wrapper. The cast requires connection.Connection to
        /// be the connection type of the current DBType. A wrapper built for another provider gives
        /// InvalidCastException and a null wrapper gives NullReferenceException, and neither
        /// becomes AllDbException. A wrapper whose inner connection is null still builds a command,
        /// which then has no connection.
        /// </summary>
        public AllDbCommand(string query, AllDbConnection connection)
        {
            try
            {
                switch (AllDbControl.DBType)
                {
                    case DatabaseType.Sql2000:
                        this.Command = new System.Data.SqlClient.SqlCommand (query,(System.Data.SqlClient.SqlConnection) connection.Connection);
						break;
                    case DatabaseType.Oracle:
						query = query.Replace("@","&");
						this.Command = new System.Data.OracleClient.OracleCommand (query,(System.Data.OracleClient.OracleConnection)connection.Connection);
						break;
                    case DatabaseType.DB2:
						query = ReplaceVars(query);
						this.Command = new IBM.Data.DB2.DB2Command (query,(IBM.Data.DB2.DB2Connection)connection.Connection);
						break;
                    case DatabaseType.MySql:
                        this.Command = new ByteFX.Data.MySqlClient.MySqlCommand (query, (ByteFX.Data.MySqlClient.MySqlConnection)connection.Connection);
		                break;
                    case DatabaseType.Asa:
			            query = ReplaceVars(query);
                        this.Command = new iAnywhere.Data.AsaClient.AsaCommand (query, (iAnywhere.Data.AsaClient.AsaConnection)connection.Connection);
						break;
                    case DatabaseType.OleDb:
		                this.Command = new System.Data.OleDb.OleDbCommand(query, (System.Data.OleDb.OleDbConnection) connection.Connection);
						break;
					case DatabaseType.Odbc:
						this.Command = new System.Data.Odbc.OdbcCommand(query, (System.Data.Odbc.OdbcConnection) connection.Connection);
						break;
				}
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
        }

        /// <summary>
        /// Like the connection constructor, but it also casts transaction.Transaction to the
        /// current provider's transaction type, so the transaction must come from the same
        /// provider. A null transaction wrapper throws NullReferenceException before the command is
        /// built. A wrapper that holds a null transaction passes through as no transaction.
        /// </summary>
        public AllDbCommand(string cmdText, AllDbConnection connection,AllDbTransaction transaction)
        {
            try
            {
                switch (AllDbControl.DBType)
                {
                    case DatabaseType.Sql2000:
                        this.Command = new System.Data.SqlClient.SqlCommand (cmdText,(System.Data.SqlClient.SqlConnection) connection.Connection,(System.Data.SqlClient.SqlTransaction) transaction.Transaction);
						break;
                    case DatabaseType.Oracle:
						cmdText = cmdText.Replace("@","&");
						this.Command = new System.Data.OracleClient.OracleCommand (cmdText,(System.Data.OracleClient.OracleConnection)connection.Connection,(System.Data.OracleClient.OracleTransaction)transaction.Transaction);
						break;
                    case DatabaseType.DB2:
						cmdText = ReplaceVars(cmdText);
						this.Command = new IBM.Data.DB2.DB2Command (cmdText,(IBM.Data.DB2.DB2Connection)connection.Connection,(IBM.Data.DB2.DB2Transaction)transaction.Transaction);
						break;
                    case DatabaseType.MySql:
                        this.Command = new ByteFX.Data.MySqlClient.MySqlCommand (cmdText, (ByteFX.Data.MySqlClient.MySqlConnection)connection.Connection,(ByteFX.Data.MySqlClient.MySqlTransaction) transaction.Transaction);
		                break;
                    case DatabaseType.Asa:
			            cmdText = ReplaceVars(cmdText);
                        this.Command = new iAnywhere.Data.AsaClient.AsaCommand (cmdText, (iAnywhere.Data.AsaClient.AsaConnection)connection.Connection, (iAnywhere.Data.AsaClient.AsaTransaction) transaction.Transaction);
						break;
                    case DatabaseType.OleDb:
		                this.Command = new System.Data.OleDb.OleDbCommand(cmdText, (System.Data.OleDb.OleDbConnection) connection.Connection , (System.Data.OleDb.OleDbTransaction) transaction.Transaction);
						break;
					case DatabaseType.Odbc:
						this.Command = new System.Data.Odbc.OdbcCommand(cmdText, (System.Data.Odbc.OdbcConnection) connection.Connection, (System.Data.Odbc.OdbcTransaction) transaction.Transaction);
						break;
				}
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
        }

		/// <summary>
		/// Holds the provider command that every member delegates to. It is internal, so other
		/// classes in the assembly can reach the provider object directly. It stays null only when
		/// DBType matched no constructor case.
		/// </summary>
		internal IDbCommand Command = null;

		/// <summary>
		/// Callers always see "@" markers here, while Command holds the converted text for the
		/// provider. A read followed by a write of the same value therefore stores the same
		/// provider text again.
		/// </summary>
		public string CommandText
		{
			get
			{
				try
				{
					// Oracle text is mapped back by turning each "&" into "@". Only the returned
					// string is changed; the text held by Command stays in "&" form.
					if (AllDbControl.DBType == DatabaseType.Oracle)
						return this.Command.CommandText.Replace("&","@");
					// DB2 and Asa text can't be mapped back, because "?" has lost the marker
					// names, so the text last passed to ReplaceVars is returned instead. That is
					// null for a command made with the parameterless constructor until the text is
					// set. After the CommandType fallback, it is the looked-up replacement text
					// rather than the text first given.
					if ((AllDbControl.DBType == DatabaseType.DB2) || (AllDbControl.DBType == DatabaseType.Asa))
						return orgCommandText;
				    return this.Command.CommandText;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
			set
			{
				try
				{
					// Applies the same mapping as the constructors. For DB2 and Asa, ReplaceVars
					// also refreshes orgCommandText so the getter keeps matching. For example,
					// "UPDATE t SET a = @a WHERE k = @k" is stored as "UPDATE t SET a = ? WHERE k
					// = ?" and reads back as it was given. Because "?" carries no name, DB2 and
					// Asa parameters line up with the markers by position.
					if (AllDbControl.DBType == DatabaseType.Oracle)
						this.Command.CommandText = value.Replace("@","&");
					else if ((AllDbControl.DBType == DatabaseType.DB2) || (AllDbControl.DBType == DatabaseType.Asa))
						this.Command.CommandText = this.ReplaceVars(value);
					else
						this.Command.CommandText = value;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
		}

		/// <summary>
		/// Passes straight through to IDbCommand.CommandTimeout, which counts in seconds. Which
		/// values are accepted is up to the provider's own setter.
		/// </summary>
		public int CommandTimeout
		{
			get
			{
				try
				{
					return this.Command.CommandTimeout;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
			set
			{
				try
				{
					this.Command.CommandTimeout = value;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
		}

		/// <summary>
		/// Reading gives the provider's current type. Writing StoredProcedure on a database marked
		/// as not supporting stored procedures switches the command to a text replacement instead
		/// of failing outright.
		/// </summary>
		public System.Data.CommandType CommandType
		{
			get
			{
				try
				{
					return this.Command.CommandType;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
			set
			{
				try
				{
					// With AllDbControl.SupportsStoredProcedures false, asking for StoredProcedure
					// raises NotSupportedException, which the catch below turns into the text
					// fallback. Any other value, and StoredProcedure where it is supported, is set
					// on the provider command.
					if ((value == CommandType.StoredProcedure) && !AllDbControl.SupportsStoredProcedures)
						throw new System.NotSupportedException("Stored Procedures not supported by this database as specified by developer");
					else
						this.Command.CommandType = value;
				}
                catch (System.NotSupportedException nse)
                {
					// Fallback path: the lookup is keyed by the command's current text in provider
					// form, for example the "&" form for Oracle. This catch takes any
					// NotSupportedException from the try block, so a provider that itself rejects
					// a CommandType value goes down the same path.
					string procName = AllDbControl.StoredProcedure(this.Command.CommandText);
					// A null or empty result means no replacement was found. In that case an
					// AllDbException naming the command text is thrown, with the
					// NotSupportedException as its inner exception.
					if ((procName != null) && (procName.Length > 0))
					{
						// The replacement text gets the same marker mapping as any command text.
						// For DB2 and Asa, this ReplaceVars call also puts procName into
						// orgCommandText, so CommandText afterwards reads back procName with its
						// "@" markers.
						if (AllDbControl.DBType == DatabaseType.Oracle)
							procName = procName.Replace ("@","&");
						else if ((AllDbControl.DBType == DatabaseType.DB2) || (AllDbControl.DBType == DatabaseType.Asa))
							procName = this.ReplaceVars(procName);
						// The current text is saved in StoredProcedure before CommandText is
						// overwritten below; doing these steps in the other order would save the
						// replacement text instead of the original.
						this.StoredProcedure = this.Command.CommandText;
						// From here on the command runs as plain text. CommandType reads back Text
						// rather than StoredProcedure, and the Oracle stored-procedure branch of
						// ExecuteScalar is not taken.
						this.Command.CommandType = CommandType.Text;
						this.Command.CommandText = procName;
					}
					else
						throw new AllDbException(String.Format("Resource Based Stored Procedure '{0}' not found",this.Command.CommandText),nse);
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
		}
		/// <summary>
		/// Each read builds a new AllDbConnection around the command's current provider connection.
		/// Two reads therefore give different wrapper objects over the same connection, and a
		/// command with no connection gives a wrapper holding null.
		/// </summary>
		public AllDbConnection Connection
		{
			get
			{
				try
				{
					AllDbConnection connection =new AllDbConnection();
					connection.Connection = this.Command.Connection;
					return connection;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
			set
			{
				try
				{
					// Takes the provider connection out of the wrapper and assigns it through
					// IDbCommand, so the provider's own setter decides which connection types it
					// accepts. A null wrapper throws NullReferenceException, which is not wrapped.
					this.Command.Connection = value.Connection;
				}
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
			}
		}
        /// <summary>
        /// Each read returns a new wrapper whose parmCollection is set to the command's own
        /// parameter collection object. The assignment is by reference, so no parameters are copied
        /// by this property.
        /// </summary>
        public AllDbParameterCollection Parameters
        {
            get
            {
                try
                {
                    AllDbParameterCollection parameterCollection = new AllDbParameterCollection();
                    parameterCollection.parmCollection =this.Command.Parameters;
                    return parameterCollection;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
            }
        }
        /// <summary>
        /// Each read wraps the command's current provider transaction in a new AllDbTransaction.
        /// When no transaction is set, the wrapper holds null.
        /// </summary>
        public AllDbTransaction Transaction
        {
            get
            {
                try
                {
                    AllDbTransaction trans =new AllDbTransaction();
                    trans.Transaction = this.Command.Transaction;
                    return trans;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
            }
            set
            {
                try
                {
                    // Moves the provider transaction from the wrapper onto the command. A null
                    // wrapper throws NullReferenceException, while a wrapper holding null clears
                    // the command's transaction.
                    this.Command.Transaction = value.Transaction;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
            }
        }
        /// <summary>
        /// Passes straight through to the provider; no mapping or check is applied.
        /// </summary>
        public System.Data.UpdateRowSource UpdatedRowSource
        {
            get
            {
                try
                {
                    return this.Command.UpdatedRowSource;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
            }
            set
            {
                try
                {
                    this.Command.UpdatedRowSource = value;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    throw new AllDbException(se);
                }
                catch (System.Data.OracleClient.OracleException oe)
                {
                    throw new AllDbException(oe);
                }
                catch (IBM.Data.DB2.DB2Exception db2e)
                {
                    throw new AllDbException(db2e);
                }
                catch (iAnywhere.Data.AsaClient.AsaException ase)
                {
                    throw new AllDbException(ase);
                }
                catch (System.Data.Odbc.OdbcException oue)
                {
                    throw new AllDbException(oue);
                }
                catch (System.Data.OleDb.OleDbException ole)
                {
                    throw new AllDbException(ole);
                }
                catch (ByteFX.Data.MySqlClient.MySqlException myse)
                {
                    throw new AllDbException(myse);
                }
            }
        }

		/// <summary>
		/// Forwards the request to the provider command; the result when nothing is executing is
		/// whatever the provider does.
		/// </summary>
		public void Cancel ()
		{
			try
			{
				this.Command.Cancel();
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// Returns a fresh provider parameter of the matching type inside an AllDbParameter. As
		/// with IDbCommand.CreateParameter, the parameter is not added to Parameters by this call.
		/// </summary>
		public AllDbParameter CreateParameter ()
		{
			try
			{
				AllDbParameter parm = new AllDbParameter();
				parm.Parameter = this.Command.CreateParameter();
				return parm;
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// Returns the provider's affected-row count unchanged.
		/// </summary>
		public int ExecuteNonQuery ()
		{
			try
			{
				return this.Command.ExecuteNonQuery();
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// The returned wrapper holds the open provider reader. This method keeps no reference to
		/// it, so closing it is left to the caller.
		/// </summary>
		public AllDbDataReader ExecuteReader ()
		{
			try
			{
				AllDbDataReader DR = new AllDbDataReader();
				DR.DataReader =this.Command.ExecuteReader();
				return DR;
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// Behaves like the parameterless ExecuteReader, but passes the CommandBehavior flags to
		/// the provider unchanged. For example, CloseConnection closes the connection when the
		/// reader is closed.
		/// </summary>
		public AllDbDataReader ExecuteReader (System.Data.CommandBehavior behavior)
		{
			try
			{
				AllDbDataReader DR = new AllDbDataReader();
				DR.DataReader =this.Command.ExecuteReader(behavior);
				return DR;
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// Oracle stored procedures get their value through a data reader, taking the first column
		/// of the first row. Every other case, including a procedure that went through the
		/// CommandType text fallback, uses the provider's ExecuteScalar.
		/// </summary>
		public object ExecuteScalar ()
		{
			try
			{
				if ((AllDbControl.DBType == DatabaseType.Oracle) && (this.Command.CommandType == CommandType.StoredProcedure))
				{
					// This cast holds because Command is always an OracleCommand when DBType is
					// Oracle.
					System.Data.OracleClient.OracleDataReader orclRdr =(System.Data.OracleClient.OracleDataReader) this.Command.ExecuteReader();
					// The result of Read is not checked. The provider's ExecuteScalar returns null
					// for an empty result, but reading column 0 here with no current row throws.
					orclRdr.Read();
					return orclRdr[0];
				}
				else
					return this.Command.ExecuteScalar();
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}
		/// <summary>
		/// Forwards to the provider's Prepare with no extra checks.
		/// </summary>
		public void Prepare ()
		{
			try
			{
				this.Command.Prepare();
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}

		/// <summary>
		/// Disposes only the provider command. The connection and any transaction bound to it are
		/// not disposed here. When Command is null, the call throws NullReferenceException.
		/// </summary>
		public void Dispose ()
		{
			try
			{
				this.Command.Dispose();
			}
            catch (System.Data.SqlClient.SqlException se)
            {
                throw new AllDbException(se);
            }
            catch (System.Data.OracleClient.OracleException oe)
            {
                throw new AllDbException(oe);
            }
            catch (IBM.Data.DB2.DB2Exception db2e)
            {
                throw new AllDbException(db2e);
            }
            catch (iAnywhere.Data.AsaClient.AsaException ase)
            {
                throw new AllDbException(ase);
            }
            catch (System.Data.Odbc.OdbcException oue)
            {
                throw new AllDbException(oue);
            }
            catch (System.Data.OleDb.OleDbException ole)
            {
                throw new AllDbException(ole);
            }
            catch (ByteFX.Data.MySqlClient.MySqlException myse)
            {
                throw new AllDbException(myse);
            }
		}

        /// <summary>
        /// Holds the provider-form text that the CommandType fallback replaced, and stays null
        /// until that fallback runs. It is internal, so other classes in the assembly can read it.
        /// </summary>
        internal string StoredProcedure;
        /// <summary>
        /// Holds the caller's text with "@" markers as last passed to ReplaceVars. The CommandText
        /// getter reads it for DB2 and Asa only.
        /// </summary>
        private string orgCommandText = null; 

        /// <summary>
        /// Keeps the text in orgCommandText, for the CommandText getter, and returns it with each
        /// "@name" marker turned into the positional marker "?" that DB2 and Asa take. For
        /// example, "WHERE id = @id AND name = @name" becomes "WHERE id = ? AND name = ?".
        /// </summary>
        private string ReplaceVars(string cmdText)
        {
            orgCommandText = cmdText;
            // "\w" matches letters, digits and underscores, so "@first_name2" becomes a single
            // "?". An "@" followed by a space or punctuation is left as it is.
            return System.Text.RegularExpressions.Regex.Replace(cmdText, @"@\w+", "?");
        }
    }
}
