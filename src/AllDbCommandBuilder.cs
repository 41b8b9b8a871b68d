/*
 * Hides seven provider-specific command builders behind one class and picks which one to use from
 * the shared AllDbControl.DBType setting each time a member runs. A constructor creates only the
 * builder for the current type and leaves the other six fields null. Every later member switches
 * on DBType again, so DBType has to stay unchanged between construction and use, or the member
 * reaches a null field. Provider exceptions are rethrown wrapped in AllDbException; any other
 * exception, such as a failed cast or a null reference, passes through unchanged. The usual order
 * is to give the builder an adapter, then call GetInsertCommand, GetUpdateCommand or
 * GetDeleteCommand.
 */
using System.Data ;

using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.OracleClient;

using iAnywhere.Data.AsaClient ;
using IBM.Data.DB2;
using ByteFX.Data.MySqlClient;

namespace BrateDor.Data.AllDbClient
{
	/// <summary>
	/// This class is the same as SqlCommandBuilder , OleDbCommandBuilder , etc. classes
	/// This class automatically generates the sql queries that are needed to perform the
	/// execution of data to a sql database
	/// </summary>
	public sealed class AllDbCommandBuilder
	{
		#region Private classs SqlCommandBuilder , OleDbCommandBuilder , etc
		
		// Class that implements SqlCommandBuilder class
		internal SqlCommandBuilder  sCmdBuilder = null ; 
		
		//Class that implements OracleCommandBuilder class
		internal OracleCommandBuilder oCmdBuilder = null ;

		// Class that implements DB2CommandBuilder class
		internal DB2CommandBuilder bCmdBuilder = null ;

		// Class that implements MySqlCommandBuilder class
		internal MySqlCommandBuilder mCmdBuilder = null ;

		// Class that implements AsaCommandBuilder class
		internal AsaCommandBuilder aCmdBuilder = null ;

		// Class that implements OleDbCommandBuilder class
		internal OleDbCommandBuilder lCmdBuilder = null ;

		//Class that implements OdbcCommandBuilder class
		internal OdbcCommandBuilder dCmdBuilder = null ;

		#endregion

		#region Public class AllDbCommandBuilder
		
		/// <summary>
		/// Creates a builder with no adapter attached, so the DataAdapter setter must be called
		/// before the Get...Command methods can produce anything. Only the field that matches
		/// DBType is set. A DBType that matches no case leaves every field null, and later calls
		/// then fail with a NullReferenceException.
		/// </summary>
		public AllDbCommandBuilder()
		{
			/* Creates the command builder according to the appropriate database
			 * type and instantiate the object using available constructor
			 */
			try
			{	
				// DBType is read once here, and every later member reads it again. If the type is
				// Oracle when the builder is built and later becomes Sql2000, GetInsertCommand
				// uses sCmdBuilder, which is still null.
				switch (AllDbControl.DBType)
				{
					case DatabaseType.Sql2000 : sCmdBuilder = new SqlCommandBuilder() ;
						break ;
					case DatabaseType.Oracle : oCmdBuilder = new OracleCommandBuilder() ;
						break ;
					case DatabaseType.DB2 : bCmdBuilder = new DB2CommandBuilder() ;
						break ;
					case DatabaseType.MySql : mCmdBuilder = new MySqlCommandBuilder() ;
						break ;
					case DatabaseType.Asa : aCmdBuilder = new AsaCommandBuilder() ;
						break ;
					case DatabaseType.OleDb : lCmdBuilder = new OleDbCommandBuilder() ;
						break ;
					case DatabaseType.Odbc : dCmdBuilder = new OdbcCommandBuilder() ;
						break ;
				}
			}
			catch(SqlException sex)
			{
				// Each catch wraps one provider's exception so that callers need to handle only
				// AllDbException. Because the list names only these seven types, other failures,
				// such as an InvalidCastException, reach the caller unwrapped.
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		
		/// <summary>
		/// Binds the new builder to the provider adapter held inside the given wrapper. A null
		/// adapter argument throws a NullReferenceException when its DataAdapter is read, and that
		/// exception is not wrapped.
		/// </summary>
		public AllDbCommandBuilder(AllDbDataAdapter adapter)
		{
			/* Create the command builder according to the appropriate database 
			 * type and instantiate the object using available constructor
			 */
			try
			{				
				// The cast in each case assumes the adapter was created under the same DBType. For
				// example, a SqlDataAdapter passed while DBType is Oracle fails the cast to
				// OracleDataAdapter and throws an unwrapped InvalidCastException.
				switch (AllDbControl.DBType)
				{					
					case DatabaseType.Sql2000 : 
						sCmdBuilder = new SqlCommandBuilder((SqlDataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.Oracle : 
						oCmdBuilder = new OracleCommandBuilder((OracleDataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.DB2 : 
						bCmdBuilder = new DB2CommandBuilder((DB2DataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.MySql : 
						mCmdBuilder = new MySqlCommandBuilder((MySqlDataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.Asa : 
						aCmdBuilder = new AsaCommandBuilder((AsaDataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.OleDb : 
						lCmdBuilder = new OleDbCommandBuilder((OleDbDataAdapter)adapter.DataAdapter) ;
						break ;
					case DatabaseType.Odbc : 
						dCmdBuilder = new OdbcCommandBuilder((OdbcDataAdapter)adapter.DataAdapter) ;
						break ;
				}
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		#endregion	
		#region Properties
		
		/// <summary>
		/// Exposes the adapter of whichever provider builder is active, wrapped so that callers
		/// never handle provider types directly.
		/// </summary>
		public AllDbDataAdapter DataAdapter
		{
			get
			{
				try
				{
					// A new wrapper is built on every read, so two reads return two different
					// AllDbDataAdapter objects. Keep one reference if wrapper identity matters.
					AllDbDataAdapter adapter = new AllDbDataAdapter() ;
					
					switch (AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							// If DBType matches no case, the returned wrapper keeps whatever
							// DataAdapter its own constructor gave it.
							adapter.DataAdapter = sCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.Oracle:
							adapter.DataAdapter = oCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.DB2:
							adapter.DataAdapter = bCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.MySql:
							adapter.DataAdapter = mCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.Asa:
							adapter.DataAdapter = aCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.OleDb:
							adapter.DataAdapter = lCmdBuilder.DataAdapter ;
							break ;
						case DatabaseType.Odbc:
							adapter.DataAdapter = dCmdBuilder.DataAdapter ;
							break ;
					}
					
					return adapter ;
				}
				catch(SqlException sex)
				{
					throw new AllDbException(sex) ;
				}
				catch ( OracleException oex ) 
				{
					throw new AllDbException(oex) ;
				}
				catch (DB2Exception bex) 
				{
					throw new AllDbException(bex) ;
				}
				catch (AsaException aex) 
				{
					throw new AllDbException(aex) ;
				}
				catch (OdbcException dex) 
				{
					throw new AllDbException(dex) ;
				}
				catch (OleDbException lex) 
				{
					throw new AllDbException(lex) ;
				}
				catch (MySqlException mex) 
				{
					throw new AllDbException(mex) ;
				}

			}
			// Replaces the adapter that the active provider builder uses for generating commands,
			// and the Get...Command methods then work against that adapter.
			set
			{
				try
				{
					switch (AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							// value must be non-null, and value.DataAdapter must be the adapter
							// type of the current provider. A mismatch throws an
							// InvalidCastException, which is not one of the wrapped exceptions.
							sCmdBuilder.DataAdapter = (SqlDataAdapter )value.DataAdapter ;
							break;
						case DatabaseType.Oracle:
							oCmdBuilder.DataAdapter = (OracleDataAdapter) value.DataAdapter ;
							break;
						case DatabaseType.DB2:
							bCmdBuilder.DataAdapter = (DB2DataAdapter) value.DataAdapter ;
							break;
						case DatabaseType.MySql:
							mCmdBuilder.DataAdapter = (MySqlDataAdapter) value.DataAdapter ;
							break;
						case DatabaseType.Asa:
							aCmdBuilder.DataAdapter = (AsaDataAdapter) value.DataAdapter ;
							break;
						case DatabaseType.OleDb:
							lCmdBuilder.DataAdapter = (OleDbDataAdapter) value.DataAdapter ;
							break;
						case DatabaseType.Odbc:
							dCmdBuilder.DataAdapter = (OdbcDataAdapter) value.DataAdapter ;
							break;
					}
				}
				catch(SqlException sex)
				{
					throw new AllDbException(sex) ;
				}
				catch ( OracleException oex ) 
				{
					throw new AllDbException(oex) ;
				}
				catch (DB2Exception bex) 
				{
					throw new AllDbException(bex) ;
				}
				catch (AsaException aex) 
				{
					throw new AllDbException(aex) ;
				}
				catch (OdbcException dex) 
				{
					throw new AllDbException(dex) ;
				}
				catch (OleDbException lex) 
				{
					throw new AllDbException(lex) ;
				}
				catch (MySqlException mex) 
				{
					throw new AllDbException(mex) ;
				}

			}
		}
		
		#endregion	
		#region Methods
		
		/// <summary>
		/// This method Encapsulates the different implementation of DeriveParameter method
		/// in different classes. Always call this method, this method will call the
		/// appropriate method according to the database type.
		/// </summary>
		/// <param name="command">AllDbCommand object that will be filled of parameters.</param>
		public static void DeriveParameters(AllDbCommand command)
		{
			try
			{
				// Text commands take the shared AllDbControl path, and every other command type
				// goes to the provider's own static DeriveParameters. This is needed because the
				// provider builders derive parameters from a stored procedure definition.
				if (command.CommandType == CommandType.Text)
				{
					// Fills the parameters through AllDbControl. This call is the only one in the
					// class that reaches parameter handling outside the provider builders.
					AllDbControl.DeriveParameters(command) ;
				}
				else
				{
					// The method is static, so it uses no builder instance. It depends only on
					// DBType and on the command wrapped inside the argument.
					switch(AllDbControl.DBType)
					{
						case DatabaseType.Sql2000:
							// command.Command must be the command type of the current provider.
							// Each provider then fills that command's Parameters collection in
							// place, and nothing is returned.
							SqlCommandBuilder.DeriveParameters((SqlCommand) command.Command) ;
							break ;
						case DatabaseType.Oracle:
							OracleCommandBuilder.DeriveParameters((OracleCommand) command.Command) ;
							break ;
						case DatabaseType.DB2:
							DB2CommandBuilder.DeriveParameters((DB2Command) command.Command) ;
							break ;
						case DatabaseType.MySql:
							MySqlCommandBuilder.DeriveParameters((MySqlCommand) command.Command) ;
							break ;
						case DatabaseType.Asa:
							AsaCommandBuilder.DeriveParameters((AsaCommand) command.Command) ;
							break ;
						case DatabaseType.OleDb:
							OleDbCommandBuilder.DeriveParameters((OleDbCommand) command.Command) ;
							break ;
						case DatabaseType.Odbc:
							OdbcCommandBuilder.DeriveParameters((OdbcCommand) command.Command) ;
							break ;
					}
				}
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		
		/// <summary>
		/// This method Encapsulates the different implementation of GetDeleteCommand method
		/// in different classes. Always call this method.
		/// </summary>
		/// <returns>Returns AllDbCommand object that contains DeleteCommand</returns>
		public AllDbCommand GetDeleteCommand()
		{
			try
			{
				// A new wrapper is created for every call, and only its Command is filled from the
				// active builder.
				AllDbCommand cmd = new AllDbCommand() ;
				
				switch (AllDbControl.DBType)
				{
					case (DatabaseType.Sql2000):
						// The provider builder derives the DELETE statement from the adapter's
						// select command. This means an adapter must already be attached, either
						// through the constructor or the DataAdapter setter.
						cmd.Command = sCmdBuilder.GetDeleteCommand();
						break ;
					case (DatabaseType.Oracle):
						cmd.Command = oCmdBuilder.GetDeleteCommand();
						break ;
					case (DatabaseType.DB2):
						cmd.Command = bCmdBuilder.GetDeleteCommand();
						break ;
					case (DatabaseType.MySql):
						cmd.Command = mCmdBuilder.GetDeleteCommand();
						break ;
					case (DatabaseType.Asa):
						cmd.Command = aCmdBuilder.GetDeleteCommand();
						break;
					case (DatabaseType.OleDb):
						cmd.Command = lCmdBuilder.GetDeleteCommand();
						break;
					case (DatabaseType.Odbc):
						cmd.Command = dCmdBuilder.GetDeleteCommand();
						break;
				}
				
				// If DBType matches no case, the wrapper is returned without a command assigned by
				// this method.
				return cmd ;
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		
		/// <summary>
		/// This method Encapsulates the different implementation of GetInsertCommand method
		/// in different classes. Always call this method
		/// </summary>
		public  AllDbCommand GetInsertCommand()
		{
			try
			{
				// Works the same way as GetDeleteCommand: the active builder produces an INSERT
				// built from the adapter's select command, and it is placed in a new AllDbCommand.
				AllDbCommand cmd = new AllDbCommand() ;
				
				switch (AllDbControl.DBType)
				{
					case (DatabaseType.Sql2000):
						// With no adapter attached, for example after using the parameterless
						// constructor without setting DataAdapter, the provider builder cannot
						// generate the statement and throws.
						cmd.Command = sCmdBuilder.GetInsertCommand();
						break ;
					case (DatabaseType.Oracle):
						cmd.Command = oCmdBuilder.GetInsertCommand();
						break ;
					case (DatabaseType.DB2):
						cmd.Command = bCmdBuilder.GetInsertCommand();
						break ;
					case (DatabaseType.MySql):
						cmd.Command = mCmdBuilder.GetInsertCommand();
						break ;
					case (DatabaseType.Asa):
						cmd.Command = aCmdBuilder.GetInsertCommand();
						break;
					case (DatabaseType.OleDb):
						cmd.Command = lCmdBuilder.GetInsertCommand();
						break;
					case (DatabaseType.Odbc):
						cmd.Command = dCmdBuilder.GetInsertCommand();
						break;
				}
				
				// Callers that need the command on the adapter must assign the returned command
				// themselves, because this method only returns it.
				return cmd ;
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		
		/// <summary>
		/// This method Encapsulates the different implementation of GetUpdateCommand method
		/// in different classes. Always call this method
		/// </summary>
		public AllDbCommand GetUpdateCommand()
		{
			try
			{
				// Works the same way as the other Get...Command methods, but the active builder
				// produces an UPDATE statement.
				AllDbCommand cmd = new AllDbCommand() ;
				
				switch (AllDbControl.DBType)
				{
					case (DatabaseType.Sql2000):
						// The generated UPDATE needs key information from the select command's
						// result, so a select with no primary key or unique column will make the
						// provider builder throw.
						cmd.Command = sCmdBuilder.GetUpdateCommand();
						break ;
					case (DatabaseType.Oracle):
						cmd.Command = oCmdBuilder.GetUpdateCommand();
						break ;
					case (DatabaseType.DB2):
						cmd.Command = bCmdBuilder.GetUpdateCommand();
						break ;
					case (DatabaseType.MySql):
						cmd.Command = mCmdBuilder.GetUpdateCommand();
						break ;
					case (DatabaseType.Asa):
						cmd.Command = aCmdBuilder.GetUpdateCommand();
						break;
					case (DatabaseType.OleDb):
						cmd.Command = lCmdBuilder.GetUpdateCommand();
						break;
					case (DatabaseType.Odbc):
						cmd.Command = dCmdBuilder.GetUpdateCommand();
						break;
				}
				
				// Each call returns a new wrapper, even when the underlying provider returns a
				// command it has already generated.
				return cmd;
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}

		/// <summary>
		/// This method Encapsulates the different implementation of RefreshSchema method
		/// in all database classes. Always call this method
		/// </summary>
		public void RefreshSchema()
		{
			try
			{
				// Tells the active builder to throw away the schema it has cached. Call it after
				// changing the adapter's select command, so that the next Get...Command call
				// builds its statements from the new query.
				switch(AllDbControl.DBType)
				{
					case (DatabaseType.Sql2000):
						// Like the other members, this uses the field chosen by the current
						// DBType, and it throws a NullReferenceException if that builder was never
						// created.
						sCmdBuilder.RefreshSchema();
						break ;
					case (DatabaseType.Oracle):
						oCmdBuilder.RefreshSchema();
						break ;
					case (DatabaseType.DB2):
						bCmdBuilder.RefreshSchema();
						break ;
					case (DatabaseType.MySql):
						mCmdBuilder.RefreshSchema();
						break ;
					case (DatabaseType.Asa):
						aCmdBuilder.RefreshSchema();
						break;
					case (DatabaseType.OleDb):
						lCmdBuilder.RefreshSchema();
						break;
					case (DatabaseType.Odbc):
						dCmdBuilder.RefreshSchema();
						break;
				}
			}
			catch(SqlException sex)
			{
				throw new AllDbException(sex) ;
			}
			catch ( OracleException oex ) 
			{
				throw new AllDbException(oex) ;
			}
			catch (DB2Exception bex) 
			{
				throw new AllDbException(bex) ;
			}
			catch (AsaException aex) 
			{
				throw new AllDbException(aex) ;
			}
			catch (OdbcException dex) 
			{
				throw new AllDbException(dex) ;
			}
			catch (OleDbException lex) 
			{
				throw new AllDbException(lex) ;
			}
			catch (MySqlException mex) 
			{
				throw new AllDbException(mex) ;
			}
		}
		#endregion
	}
}
