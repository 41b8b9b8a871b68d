/*
 * Wraps a provider's IDbTransaction so callers commit, roll back and dispose it through one type
 * whatever the database. Each member forwards to the Transaction field and rethrows the seven
 * provider exception types as AllDbException, while other exceptions pass through unchanged. The
 * internal field is filled by the constructor that takes a transaction, or by other code in the
 * assembly. While it is null, every member throws NullReferenceException, which is not translated.
 */
namespace BrateDor.Data.AllDbClient 
{
    using System;
    using System.Data;

    /// <summary>
    /// Sealed and with only internal constructors, so instances are created only by code inside
    /// this assembly.
    /// </summary>
    public sealed class AllDbTransaction : IDisposable
    {
		  /// <summary>
		  /// The provider transaction every member acts on; null until assigned.
		  /// </summary>
		  internal IDbTransaction Transaction = null;
		  
		  /// <summary>
		  /// Leaves Transaction null, so code in the assembly must assign it before any member is
		  /// used.
		  /// </summary>
		  internal AllDbTransaction() 
		  {
		  }
		  
		  internal AllDbTransaction(IDbTransaction transaction) 
		  {
                try
                {    
			          // Stores the reference as given. A null argument is accepted here and fails
			          // only when a member is later used.
			          Transaction = transaction;
                }
                
                catch (System.Data.SqlClient.SqlException sqlEx) 
                { 
                    throw new AllDbException(sqlEx); 
                }    
                catch (System.Data.OracleClient.OracleException ocEx) 
                { 
                    throw new AllDbException(ocEx); 
                }    
                catch (IBM.Data.DB2.DB2Exception db2Ex)  
                { 
                    throw new AllDbException(db2Ex); 
                }    
                catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
                { 
                    throw new AllDbException(asaEx); 
                }    
                catch (System.Data.Odbc.OdbcException odbcEx)  
                { 
                    throw new AllDbException(odbcEx); 
                }    
                catch (System.Data.OleDb.OleDbException oledbEx)  
                { 
                    throw new AllDbException(oledbEx); 
                }    
                catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
                { 
                    throw new AllDbException(mysqlEx); 
                }  

		  }
        
		public AllDbConnection Connection
		{
			get
            {
                try
                {   
                    // A new AllDbConnection is made on each read. Two reads therefore return
                    // different wrapper objects around the connection the provider transaction
                    // reports.
                    AllDbConnection conn = new AllDbConnection();
                    conn.Connection = Transaction.Connection;
                    return conn;
                } 
                catch (System.Data.SqlClient.SqlException sqlEx) 
                { 
                    throw new AllDbException(sqlEx); 
                }    
                catch (System.Data.OracleClient.OracleException ocEx) 
                { 
                    throw new AllDbException(ocEx); 
                }    
                catch (IBM.Data.DB2.DB2Exception db2Ex)  
                { 
                    throw new AllDbException(db2Ex); 
                }    
                catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
                { 
                    throw new AllDbException(asaEx); 
                }    
                catch (System.Data.Odbc.OdbcException odbcEx)  
                { 
                    throw new AllDbException(odbcEx); 
                }    
                catch (System.Data.OleDb.OleDbException oledbEx)  
                { 
                    throw new AllDbException(oledbEx); 
                }    
                catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
                { 
                    throw new AllDbException(mysqlEx); 
                }                  
                
            }

		}
		
		public IsolationLevel IsolationLevel
		{
			get 
            {
                try 
                {
                    // Read-only here; the level comes from the provider transaction and cannot be
                    // changed through this class.
                    return Transaction.IsolationLevel;
                }

                catch (System.Data.SqlClient.SqlException sqlEx) 
                { 
                    throw new AllDbException(sqlEx); 
                }    
                catch (System.Data.OracleClient.OracleException ocEx) 
                { 
                    throw new AllDbException(ocEx); 
                }    
                catch (IBM.Data.DB2.DB2Exception db2Ex)  
                { 
                    throw new AllDbException(db2Ex); 
                }    
                catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
                { 
                    throw new AllDbException(asaEx); 
                }    
                catch (System.Data.Odbc.OdbcException odbcEx)  
                { 
                    throw new AllDbException(odbcEx); 
                }    
                catch (System.Data.OleDb.OleDbException oledbEx)  
                { 
                    throw new AllDbException(oledbEx); 
                }    
                catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
                { 
                    throw new AllDbException(mysqlEx); 
                }               
            }
		}

		public void Commit()
		{
            try
            {
                // A provider failure during commit arrives as an AllDbException with the original
                // exception inside.
                Transaction.Commit();
            }

            catch (System.Data.SqlClient.SqlException sqlEx) 
            { 
                throw new AllDbException(sqlEx); 
            }    
            catch (System.Data.OracleClient.OracleException ocEx) 
            { 
                throw new AllDbException(ocEx); 
            }    
            catch (IBM.Data.DB2.DB2Exception db2Ex)  
            { 
                throw new AllDbException(db2Ex); 
            }    
            catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
            { 
                throw new AllDbException(asaEx); 
            }    
            catch (System.Data.Odbc.OdbcException odbcEx)  
            { 
                throw new AllDbException(odbcEx); 
            }    
            catch (System.Data.OleDb.OleDbException oledbEx)  
            { 
                throw new AllDbException(oledbEx); 
            }    
            catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
            { 
                throw new AllDbException(mysqlEx); 
            }               
            
		}
		
        public void Dispose()
        {
            try
            {
                // Disposes the provider transaction, not its connection. The reference is kept
                // afterwards, so later calls still go to the disposed provider object. Unlike many
                // Dispose methods, this one can throw a translated AllDbException.
                Transaction.Dispose();
            }

            catch (System.Data.SqlClient.SqlException sqlEx) 
            { 
                throw new AllDbException(sqlEx); 
            }    
            catch (System.Data.OracleClient.OracleException ocEx) 
            { 
                throw new AllDbException(ocEx); 
            }    
            catch (IBM.Data.DB2.DB2Exception db2Ex)  
            { 
                throw new AllDbException(db2Ex); 
            }    
            catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
            { 
                throw new AllDbException(asaEx); 
            }    
            catch (System.Data.Odbc.OdbcException odbcEx)  
            { 
                throw new AllDbException(odbcEx); 
            }    
            catch (System.Data.OleDb.OleDbException oledbEx)  
            { 
                throw new AllDbException(oledbEx); 
            }    
            catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
            { 
                throw new AllDbException(mysqlEx); 
            }  

        } 
        

		
		public void Rollback()
		{
            try
            {
                // A provider failure during rollback is translated in the same way as one during
                // Commit.
                Transaction.Rollback();
            }
            
            catch (System.Data.SqlClient.SqlException sqlEx) 
            { 
                throw new AllDbException(sqlEx); 
            }    
            catch (System.Data.OracleClient.OracleException ocEx) 
            { 
                throw new AllDbException(ocEx); 
            }    
            catch (IBM.Data.DB2.DB2Exception db2Ex)  
            { 
                throw new AllDbException(db2Ex); 
            }    
            catch (iAnywhere.Data.AsaClient.AsaException asaEx)  
            { 
                throw new AllDbException(asaEx); 
            }    
            catch (System.Data.Odbc.OdbcException odbcEx)  
            { 
                throw new AllDbException(odbcEx); 
            }    
            catch (System.Data.OleDb.OleDbException oledbEx)  
            { 
                throw new AllDbException(oledbEx); 
            }    
            catch (ByteFX.Data.MySqlClient.MySqlException mysqlEx)  
            { 
                throw new AllDbException(mysqlEx); 
            }  
			

		}

    }

}
