/*
 * Wraps a provider's IDataParameterCollection so callers work with AllDbParameter objects instead
 * of provider-specific parameter types. Each member forwards to the parmCollection field. The
 * typed reads (both indexers, the AllDbParameter-returning Add overloads, CopyTo and
 * GetEnumerator) wrap each stored provider parameter in a fresh AllDbParameter on the way out.
 * Every member except AddCursor catches the seven provider exception types in its catch list and
 * rethrows each as an AllDbException wrapping it, while other exceptions pass through unchanged.
 * AddCursor relies on the Add and indexer calls it makes for that translation.
 */
namespace BrateDor.Data.AllDbClient 
{
    using System;
    using System.Collections;
    using System.Data;

	/// <summary>
	/// Only ICollection and IEnumerable are declared, so although the class also has Add, Insert,
	/// Remove, IsFixedSize and IsReadOnly, it cannot be passed where an IList or
	/// IDataParameterCollection is expected. Being sealed, no subclass can change the wrapping or
	/// the exception translation.
	/// </summary>
	public sealed class AllDbParameterCollection : ICollection, IEnumerable
	{
		/// <summary>
		/// The provider collection holds all of the state; this class keeps no copy of its own, so
		/// counts, order and contents are those of the provider object. It starts null and is
		/// internal, so other code in the assembly must assign it. Any member that reads it while
		/// it is null throws NullReferenceException, which none of the catch clauses intercept.
		/// </summary>
		internal IDataParameterCollection parmCollection = null;		
		
		/// <summary>
		/// Read straight from the provider each time, so it reflects additions and removals made
		/// through either this wrapper or the provider collection directly.
		/// </summary>
		public int Count
		{
		    get 
		    {
		        try 
		        {
                    return parmCollection.Count; 
		        }
                catch (System.Data.SqlClient.SqlException sqlEx) 
                { 
                    // Each provider's exception type comes from a different client library, so
                    // each is caught on its own and rethrown as an AllDbException built from the
                    // original. Callers can then catch one type whatever the database. The same
                    // seven-clause list repeats in every member below, and any type not listed,
                    // such as InvalidCastException or NullReferenceException, escapes
                    // untranslated.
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
		
		/// <summary>
		/// Looks a parameter up by name and returns a new wrapper on each access. Two reads of the
		/// same name therefore give distinct AllDbParameter objects around whatever object the
		/// provider collection returns for that name.
		/// </summary>
		public AllDbParameter this[string parameterName]
		{
			get 
			{
                try 
                {
                    // The wrapper starts empty and is then pointed at the stored object, rather
                    // than being built from the name.
                    AllDbParameter parm = new AllDbParameter();
      
      
                    //This is for Oracle and DB2, where removing @ is required
                    //since there is no way to tell Oracle Package to only have
                    //named parameters and not positional parameters. Since Oracle Users
                    //all using this code can use a subset of @ParmName so Oracle will work.
                    //Also, DB2 does not need the @ so just replace to remove it.
                    if(AllDbControl.DBType == DatabaseType.Oracle || AllDbControl.DBType == DatabaseType.DB2)
                    {
                       // Replace removes every '@', not only a leading one. For Oracle or DB2,
                       // "@CustId" becomes "CustId" and "@a@b" becomes "ab", while other database
                       // types see the name unchanged. AllDbControl.DBType is read on every
                       // access, so the current global setting decides the lookup name. Only the
                       // two name-indexer accessors do this; Contains(string), IndexOf(string) and
                       // RemoveAt(string) pass names through verbatim.
                       parameterName = parameterName.Replace("@", "");
                    }


                    // If the provider returns something that is not an IDataParameter, the cast
                    // throws InvalidCastException, which is not translated. An unknown name fails
                    // in whatever way the provider's own indexer reports it.
                    parm.Parameter = (IDataParameter)parmCollection[parameterName];
                    return parm;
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
			// Replaces the entry with the given name by the provider parameter held inside value;
			// the wrapper itself is not stored. A null value throws NullReferenceException when
			// value.Parameter is read, before the provider is reached, and that exception is not
			// translated.
			set 
			{
                try 
                {
                    
                    //This is for Oracle and DB2, where removing @ is required
                    //since there is no way to tell Oracle Package to only have
                    //named parameters and not positional parameters. Since Oracle Users
                    //all using this code can use a subset of @ParmName so Oracle will work.
                    //Also, DB2 does not need the @ so just replace to remove it.
                    if(AllDbControl.DBType == DatabaseType.Oracle || AllDbControl.DBType == DatabaseType.DB2)
                    {
                       // The same stripping as the getter, so a get and a set with the same name
                       // reach the same entry.
                       parameterName = parameterName.Replace("@", "");
                    }

                    parmCollection[parameterName] = value.Parameter;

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
		
		/// <summary>
		/// Positional access with no database-specific adjustment, unlike the name indexer. An
		/// index outside 0 to Count-1 raises whatever the provider's indexer throws, passed through
		/// unwrapped unless it is one of the seven provider types.
		/// </summary>
		public AllDbParameter this[int index]
		{
			get 
			{
                try 
                {
                    AllDbParameter parm = new AllDbParameter();
                    // The same wrap-on-read as the name indexer: a fresh wrapper per call around
                    // the stored object.
                    parm.Parameter = (IDataParameter)parmCollection[index];
                    return parm;    
                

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
			set 
			{
                try 
                {
                    // Only the inner provider parameter is stored. Reassigning the passed
                    // wrapper's Parameter afterwards therefore does not change what the collection
                    // holds at this index.
                    parmCollection[index] = value.Parameter;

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

		
		/// <summary>
		/// Adds a parameter built from value and returns a wrapper around the entry the collection
		/// holds, not the caller's value object.
		/// </summary>
		public AllDbParameter Add(AllDbParameter value)
		{
            try
            {
                // A separate wrapper is constructed from value, so the caller's object is never
                // the one whose Parameter is reassigned below.
                AllDbParameter parm = new AllDbParameter(value);
                // The provider's Add returns the position of the new entry. With two parameters
                // already present this is 2, and that index is used to read the entry back.
                int index = parmCollection.Add(parm.Parameter);
                // Re-reading by index makes the returned wrapper hold exactly the object the
                // collection reports at that slot. Later use of the returned wrapper therefore
                // acts on the stored entry.
                parm.Parameter = (IDataParameter)parmCollection[index];
                return parm;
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

		/// <summary>
		/// Hands val to the provider collection unchanged and returns its index. An argument whose
		/// static type is AllDbParameter binds to the typed overload above at compile time. This
		/// overload receives provider parameter objects, or anything typed as object. An
		/// AllDbParameter passed as object arrives here unwrapped and is given to the provider as
		/// it is.
		/// </summary>
		public int Add(object val)
		{
            try
            {
                return parmCollection.Add(val);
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

		/// <summary>
		/// Follows the same build, add and read-back sequence as Add(AllDbParameter); only the
		/// AllDbParameter constructor used differs. The same holds for the three overloads after
		/// it.
		/// </summary>
		public AllDbParameter Add(string parameterName, object value)
		{
            try
            {
                // The name reaches the constructor exactly as supplied. This method applies no '@'
                // stripping, unlike the name indexer.
                AllDbParameter parm = new AllDbParameter(parameterName, value);
                int index = parmCollection.Add(parm.Parameter);
                parm.Parameter = (IDataParameter)parmCollection[index];    
                return parm;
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
		
		/// <summary>
		/// Takes a type instead of a value; no value is assigned here, so the parameter holds
		/// whatever the constructor leaves.
		/// </summary>
		public AllDbParameter Add(string parameterName, AllDbType dbType)
		{
            try
            {
                AllDbParameter parm = new AllDbParameter(parameterName, dbType);
                int index = parmCollection.Add(parm.Parameter);
                parm.Parameter = (IDataParameter)parmCollection[index];
                return parm;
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
		
		/// <summary>
		/// The size is forwarded to the constructor with no range check in this method.
		/// </summary>
		public AllDbParameter Add(string parameterName, AllDbType dbType, int size)
		{
            try
            {
                AllDbParameter parm = new AllDbParameter(parameterName, dbType, size);
                int index = parmCollection.Add(parm.Parameter);
                parm.Parameter = (IDataParameter)parmCollection[index];
                return parm;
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
			
		/// <summary>
		/// The source column name is forwarded to the constructor along with the other arguments;
		/// nothing here validates it.
		/// </summary>
		public AllDbParameter Add(string parameterName, AllDbType dbType, int size, string sourceColumn)
		{
            try
            {
                AllDbParameter parm = new AllDbParameter(parameterName, dbType, size, sourceColumn);
                int index = parmCollection.Add(parm.Parameter);
                parm.Parameter = (IDataParameter)parmCollection[index];
                return parm;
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
		
        // Adds the cursor return parameter when stored procedures are supported
        public void AddCursor()
        {
            // This method has no provider catch list of its own; the Add and indexer calls it
            // makes do that translation. Only AllDbNoCursorException is caught, and it is
            // discarded, so the call returns normally. Whether an IO_CURSOR entry exists
            // afterwards depends on which step raised it.
            try
            {
                // When AllDbControl.SupportsStoredProcedures is false, nothing is added and
                // parmCollection is not touched.
                if (AllDbControl.SupportsStoredProcedures)
                {
                    // Add stores a parameter built from this temporary one, so the temporary
                    // wrapper is not what ends up in the collection. The Direction is then set
                    // through a fresh lookup so that it applies to the entry the collection holds.
                    Add(new AllDbParameter("IO_CURSOR", AllDbType.Cursor));
                    // The name contains no '@', so the Oracle/DB2 stripping in the name indexer
                    // leaves it unchanged and the lookup matches the name just added.
                    this["IO_CURSOR"].Direction = ParameterDirection.Output;
                }
            }
            catch (AllDbNoCursorException) { }
        }      

		/// <summary>
		/// Empties the provider collection. Wrappers handed out earlier keep their references to
		/// the removed provider parameters.
		/// </summary>
		public void Clear()
		{
            try
            {
                parmCollection.Clear();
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
		
		/// <summary>
		/// val reaches the provider unchanged and is not unwrapped, so the test runs against the
		/// provider's stored objects.
		/// </summary>
		public bool Contains(object val)
		{
            try
            {
                return parmCollection.Contains(val);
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

		public bool Contains(string val)
		{
            try
            {
                return parmCollection.Contains(val);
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
		
		/// <summary>
		/// Fills array from index onward with one fresh wrapper per stored parameter, in the
		/// provider's enumeration order. With three parameters and index 2, slots 2, 3 and 4 are
		/// written, so the array needs a length of at least 5.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
            try
            {
                // foreach casts each element to IDataParameter. An element of another type throws
                // InvalidCastException, which is not translated.
                foreach (IDataParameter parm in parmCollection)
                {
                    AllDbParameter sParm = new AllDbParameter();
                    sParm.Parameter = parm;
                    // SetValue needs the array's element type to accept AllDbParameter, as
                    // object[] or AllDbParameter[] do. Otherwise, or when the slot is past the
                    // end, it throws and the exception passes through unwrapped. Slots written
                    // before the failure keep their new values.
                    array.SetValue(sParm, index);
                    // index is the method's own copy of the argument, so advancing it leaves the
                    // caller's variable unchanged.
                    index ++;
                }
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
		
		/// <summary>
		/// Enumerates a snapshot built at call time. Parameters added or removed during a foreach
		/// are not seen and do not disturb the loop. Each call creates new wrappers, so the items
		/// differ by reference between two enumerations.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
            try
            {
                // The array length comes from the provider's Count, and CopyTo writes one slot per
                // enumerated parameter starting at 0. The two must agree, or CopyTo runs past the
                // end of the array.
                AllDbParameter[] ary = new AllDbParameter[parmCollection.Count];
                CopyTo(ary, 0);
                return ary.GetEnumerator();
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
		
		/// <summary>
		/// Returns the provider's position for val, which is passed as it is. By the IList
		/// convention this is -1 when val is absent.
		/// </summary>
		public int IndexOf(object val)
		{
            try
            {
                return parmCollection.IndexOf(val);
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

		/// <summary>
		/// A name lookup with no '@' stripping, matching Contains(string) but not the name indexer.
		/// </summary>
		public int IndexOf(string val)
		{
            try
            {
                return parmCollection.IndexOf(val);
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
		
		/// <summary>
		/// value is given to the provider unchanged, and an AllDbParameter passed here is not
		/// unwrapped. By the IList convention, entries at index and after move up one position.
		/// </summary>
		public void Insert(int index, object value)
		{
            
            try
            {
                parmCollection.Insert(index, value);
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
		
		/// <summary>
		/// Removal follows the provider's own matching rule, and value is not unwrapped first.
		/// </summary>
		public void Remove(object value)
		{
            try
            {
                parmCollection.Remove(value);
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
		
		/// <summary>
		/// Later entries move down one position, so indexes obtained earlier from Add or IndexOf
		/// may no longer point at the same parameter.
		/// </summary>
		public void RemoveAt(int index)
		{
            try
            {
                parmCollection.RemoveAt(index);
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
		
		/// <summary>
		/// The name is used verbatim, without the Oracle/DB2 '@' stripping of the name indexer.
		/// </summary>
		public void RemoveAt(string parameterName)
		{
            try
            {
                parmCollection.RemoveAt(parameterName);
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
		
		/// <summary>
		/// Reports the provider collection's flag; this wrapper adds no locking of its own.
		/// </summary>
		public bool IsSynchronized 
		{
			get 
            {
                try
                {
                    return parmCollection.IsSynchronized;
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

		/// <summary>
		/// Returns the provider collection's lock object. Code that locks on it coordinates with
		/// any other code locking the same provider collection.
		/// </summary>
		public object SyncRoot 
		{
			get 
            {
                try 
                {
                    return parmCollection.SyncRoot;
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

		/// <summary>
		/// Reports the provider's flag only. The mutating members here do not check it; any refusal
		/// to grow or shrink comes from the provider's own methods.
		/// </summary>
		public bool IsFixedSize
		{
			get 
            {
                try 
                {
                    return parmCollection.IsFixedSize;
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
		
		/// <summary>
		/// Also passed straight from the provider and not checked by any member of this class.
		/// </summary>
		public bool IsReadOnly
		{
			get
            {
                try 
                {
                    return parmCollection.IsReadOnly;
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
}
