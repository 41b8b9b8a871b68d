/*
 * Wraps one ADO.NET parameter object from one of seven providers behind a single class. The public
 * constructors read the global AllDbControl.DBType setting and build a SqlParameter,
 * OracleParameter, MySqlParameter, AsaParameter, DB2Parameter, OdbcParameter or OleDbParameter.
 * They translate the library's AllDbType into DbType through AllDbTypeConv along the way. DbType,
 * Direction, ParameterName, SourceColumn, SourceVersion and Value pass straight through to that
 * stored object. IsNullable, Precision, Scale and Size read the setting again and cast to the
 * concrete provider class, so the setting has to stay the same while an instance is in use.
 * Provider exceptions raised inside members are rethrown wrapped in AllDbException, and every
 * other exception reaches the caller unchanged.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.Odbc;
using ByteFX.Data.MySqlClient;
using iAnywhere;
using iAnywhere.Data.AsaClient;
using IBM;
using IBM.Data.DB2;

namespace BrateDor.Data.AllDbClient
{
	#region Classes

	/// <summary>
	/// Class to wrap the parameter of Microsoft Sql Server 2000, Oracle, MySql, ASA, DB2, Odbc or OleDb
	/// </summary>
	public sealed class AllDbParameter : ICloneable
	{
		/// <summary>
		/// The provider object that every member reads and writes. The public constructors assign
		/// it from their switch on AllDbControl.DBType, and it stays null when that setting matches
		/// none of the seven cases. No member checks it for null before dereferencing it. Being
		/// internal, it is reachable from the rest of the assembly as well as from this class.
		/// </summary>
		internal IDataParameter Parameter = null;
		/// <summary>
		/// Maps each AllDbType onto the DbType of the same name. Cursor has no DbType counterpart,
		/// so it throws AllDbNoCursorException instead of returning. The Oracle branches of the
		/// constructors catch that exception to build a native cursor parameter, and everywhere
		/// else it escapes to the caller.
		/// </summary>
		private DbType AllDbTypeConv(AllDbType type)
		{
			switch (type)
			{
				case AllDbType.AnsiString:
					return DbType.AnsiString;
				case AllDbType.AnsiStringFixedLength:
					return DbType.AnsiStringFixedLength;
				case AllDbType.Binary:
					return DbType.Binary;
				case AllDbType.Boolean:
					return DbType.Boolean;
				case AllDbType.Byte:
					return DbType.Byte;
				case AllDbType.Currency:
					return DbType.Currency;
				case AllDbType.Cursor:
					// The throw happens while a constructor's object initializer or DbType
					// assignment is evaluating its right-hand side, so the provider object is
					// never given a value for the Cursor request.
					throw new AllDbNoCursorException("Cursor only supported by Oracle database");
				case AllDbType.Date:
					return DbType.Date;
				case AllDbType.DateTime:
					return DbType.DateTime;
				case AllDbType.Decimal:
					return DbType.Decimal;
				case AllDbType.Double:
					return DbType.Double;
				case AllDbType.Guid:
					return DbType.Guid;
				case AllDbType.Int16:
					return DbType.Int16;
				case AllDbType.Int32:
					return DbType.Int32;
				case AllDbType.Int64:
					return DbType.Int64;
				case AllDbType.Object:
					return DbType.Object;
				case AllDbType.SByte:
					return DbType.SByte;
				case AllDbType.Single:
					return DbType.Single;
				case AllDbType.String:
					return DbType.String;
				case AllDbType.StringFixedLength:
					return DbType.StringFixedLength;
				case AllDbType.Time:
					return DbType.Time;
				case AllDbType.UInt16:
					return DbType.UInt16;
				case AllDbType.UInt32:
					return DbType.UInt32;
				case AllDbType.UInt64:
					return DbType.UInt64;
				case AllDbType.VarNumeric:
					return DbType.VarNumeric;
				// Any value without a case, such as an integer cast to AllDbType, silently becomes
				// Int32 instead of failing.
				default:
					return DbType.Int32;
			}
		}
		/// <summary>
		/// Reverse of AllDbTypeConv, used by the AllDbType getter. It covers the same 24 names, and
		/// it can never return Cursor. A round trip through the pair is exact only for those 24
		/// types: for example, a parameter whose DbType is DbType.Xml reads back as
		/// AllDbType.Int32.
		/// </summary>
		private AllDbType DbTypeConv(DbType type)
		{
			switch (type)
			{
				case DbType.AnsiString: return AllDbType.AnsiString;
				case DbType.AnsiStringFixedLength: return AllDbType.AnsiStringFixedLength;
				case DbType.Binary: return AllDbType.Binary;
				case DbType.Boolean: return AllDbType.Boolean;
				case DbType.Byte: return AllDbType.Byte;
				case DbType.Currency: return AllDbType.Currency;
				case DbType.Date: return AllDbType.Date;
				case DbType.DateTime: return AllDbType.DateTime;
				case DbType.Decimal: return AllDbType.Decimal;
				case DbType.Double: return AllDbType.Double;
				case DbType.Guid: return AllDbType.Guid;
				case DbType.Int16: return AllDbType.Int16;
				case DbType.Int32: return AllDbType.Int32;
				case DbType.Int64: return AllDbType.Int64;
				case DbType.Object: return AllDbType.Object;
				case DbType.SByte: return AllDbType.SByte;
				case DbType.Single: return AllDbType.Single;
				case DbType.String: return AllDbType.String;
				case DbType.StringFixedLength: return AllDbType.StringFixedLength;
				case DbType.Time: return AllDbType.Time;
				case DbType.UInt16: return AllDbType.UInt16;
				case DbType.UInt32: return AllDbType.UInt32;
				case DbType.UInt64: return AllDbType.UInt64;
				case DbType.VarNumeric: return AllDbType.VarNumeric;
				// The caller cannot tell this fallback Int32 from a parameter that really is
				// Int32.
				default:
					return AllDbType.Int32;
			}
		}
		/// <summary>
		/// Initializes a new instance of the AllDbParameter class.
		/// </summary>
		public AllDbParameter()
		{
			// Only the seven provider exception types below are caught and rewrapped. Anything
			// else, such as an ArgumentException from a provider constructor, propagates
			// unwrapped.
			try
			{
				// The provider class is fixed from the setting as it is right now. Members that
				// cast Parameter re-read the setting on every call, so the two must still agree
				// later.
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						Parameter = new SqlParameter();
						break;
					case DatabaseType.Oracle:
						Parameter = new OracleParameter();
						break;
					case DatabaseType.MySql:
						Parameter = new MySqlParameter();
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter();
						break;
					case DatabaseType.DB2:
						Parameter = new DB2Parameter();
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter();
						break;
					case DatabaseType.OleDb:
						// If the setting matches none of these cases, the switch falls through and
						// Parameter stays null.
						Parameter = new OleDbParameter();
						break;
				}
			}
			catch (SqlException sqle)
			{
				// Each catch converts one provider's exception type into AllDbException. The same
				// seven-catch block repeats in every member below.
				throw new AllDbException (sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Initializes a new instance of the AllDbParameter class that uses the parameter name, and the data to use.
		/// </summary>
		/// <param name="parameterName">The name of the parameter to map.</param>
		/// <param name="val">An object that is the value of the AllDbParameter. </param>
		public AllDbParameter(string parameterName, object val)
		{
			try
			{
				// The name and value go to each provider's (name, value) constructor, so the
				// DbType is left for the provider to infer from val.
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						// SQL Server, MySql, Asa, Odbc and OleDb receive the name unchanged, so
						// "@id" stays "@id".
						Parameter = new SqlParameter(parameterName, val);
						break;
					case DatabaseType.Oracle:
						// For Oracle and DB2, every "@" is removed wherever it occurs: "@id"
						// becomes "id" and "a@b" becomes "ab". A null name throws
						// NullReferenceException from Replace, which none of the catches wrap.
						parameterName = parameterName.Replace("@", "");
						Parameter = new OracleParameter(parameterName, val);
						break;
					case DatabaseType.MySql:
						Parameter = new MySqlParameter(parameterName, val);
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter(parameterName, val);
						break;
					case DatabaseType.DB2:
						// DB2 gets the same "@" stripping as Oracle.
						parameterName = parameterName.Replace("@", "");
						Parameter = new DB2Parameter(parameterName, val);
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter(parameterName, val);
						break;
					case DatabaseType.OleDb:
						Parameter = new OleDbParameter(parameterName, val);
						break;
				}
			}
			catch (SqlException sqle)
			{
				throw new AllDbException (sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Initializes a new instance of the AllDbParameter class that uses the parameter name and the AllDbType.
		/// </summary>
		/// <param name="parameterName">The name of the parameter to map.</param>
		/// <param name="dbType">One of the AllDbType values. </param>
		public AllDbParameter(string parameterName, AllDbType dbType)
		{
			Parameter = null;
			try
			{
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						// With the object initializer, AllDbTypeConv runs while DbType is being
						// set. For Cursor it throws before Parameter is assigned, and the
						// AllDbNoCursorException leaves the constructor uncaught on every engine
						// except Oracle.
						Parameter = new SqlParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType) };
						break;
					case DatabaseType.Oracle:
						// For Oracle, a Cursor request is caught here and rebuilt as an
						// OracleType.Cursor parameter. Replace has already run before the
						// initializer throws, so the fallback uses the stripped name.
						try
						{
							parameterName = parameterName.Replace("@", "");
							Parameter = new OracleParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType) };
						}
						catch( AllDbNoCursorException )
						{
							Parameter = new OracleParameter(parameterName, OracleType.Cursor);
						}
						break;
					case DatabaseType.MySql:
						// MySql and Asa take the converted DbType as a constructor argument rather
						// than through an initializer.
						Parameter = new MySqlParameter(parameterName, AllDbTypeConv(dbType));
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter(parameterName, AllDbTypeConv(dbType));
						break;
					case DatabaseType.DB2:
						parameterName = parameterName.Replace("@", "");
						Parameter = new DB2Parameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType) };
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType) };
						break;
					case DatabaseType.OleDb:
						// The DbType's numeric value is cast directly to OleDbType. When the
						// OleDbParameter constructor rejects that number with
						// ArgumentOutOfRangeException, the parameter is built from the DbType instead.
						try
						{
							Parameter = new OleDbParameter(parameterName, (OleDbType)AllDbTypeConv(dbType));
						}
						catch( ArgumentOutOfRangeException )
						{
							Parameter = new OleDbParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType) };
						}
						break;
				}
				// Re-applies the requested DbType to whichever provider object was built. On the
				// OleDb path, this replaces the OleDbType produced by the numeric cast with the
				// type derived from dbType. For an Oracle cursor the conversion throws again, and
				// the empty catch leaves the OracleType.Cursor setting in place.
				try
				{
					Parameter.DbType = AllDbTypeConv(dbType);
				}
				catch( AllDbNoCursorException )
				{
				}
			}
			catch (SqlException sqle)
			{
				throw new AllDbException (sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Initializes a new instance of the AllDbParameter class that uses the parameter name, the AllDbType, and the size.
		/// </summary>
		/// <param name="parameterName">The name of the parameter to map.</param>
		/// <param name="dbType">One of the AllDbType values. </param>
		/// <param name="size">The length of the parameter.</param>
		public AllDbParameter(string parameterName, AllDbType dbType, int size)
		{
			// This follows the same pattern as the two-argument overload, with Size set on every
			// engine.
			Parameter = null;
			try
			{
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						Parameter = new SqlParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size };
						break;
					case DatabaseType.Oracle:
						try
						{
							parameterName = parameterName.Replace("@", "");
							// Size is part of the same initializer, so a Cursor request still
							// throws before the assignment and lands in the fallback below.
							Parameter = new OracleParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size };
						}
						catch( AllDbNoCursorException )
						{
							// The cursor fallback passes size to the OracleType.Cursor
							// constructor, so the requested length is kept.
							Parameter = new OracleParameter(parameterName, OracleType.Cursor, size);
						}
						break;
					case DatabaseType.MySql:
						Parameter = new MySqlParameter(parameterName, AllDbTypeConv(dbType), size);
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter(parameterName, AllDbTypeConv(dbType), size);
						break;
					case DatabaseType.DB2:
						parameterName = parameterName.Replace("@", "");
						Parameter = new DB2Parameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size };
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size };
						break;
					case DatabaseType.OleDb:
						try
						{
							// The numeric cast is tried first here too. If it is rejected, the
							// parameter is rebuilt through DbType with the same size.
							Parameter = new OleDbParameter(parameterName, (OleDbType)AllDbTypeConv(dbType), size);
						}
						catch( ArgumentOutOfRangeException )
						{
							Parameter = new OleDbParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size };
						}
						break;
				}
				// The DbType is re-asserted after construction for every engine, including the
				// MySql and Asa constructor paths. The cursor case again ends in the empty catch.
				try
				{
					Parameter.DbType = AllDbTypeConv(dbType);
				}
				catch( AllDbNoCursorException )
				{
				}
			}
			catch (SqlException sqle)
			{
				throw new AllDbException (sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Initializes a new instance of the AllDbParameter class that uses the parameter name, the AllDbType, the size, and the source column name.
		/// </summary>
		/// <param name="parameterName">The name of the parameter to map.</param>
		/// <param name="dbType">One of the AllDbType values. </param>
		/// <param name="size">The length of the parameter.</param>
		/// <param name="sourceColumn">The name of the source column.</param>
		public AllDbParameter(string parameterName, AllDbType dbType, int size, string sourceColumn)
		{
			Parameter = null;
			try
			{
				// Same switch as the overload with size, with the source column added to each
				// engine's parameter.
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						Parameter = new SqlParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, SourceColumn = sourceColumn };
						break;
					case DatabaseType.Oracle:
						try
						{
							parameterName = parameterName.Replace("@", "");
							Parameter = new OracleParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, SourceColumn = sourceColumn };
						}
						catch( AllDbNoCursorException )
						{
							// The Oracle cursor fallback keeps both size and sourceColumn
							// alongside OracleType.Cursor.
							Parameter = new OracleParameter(parameterName, OracleType.Cursor, size, sourceColumn);
						}
						break;
					case DatabaseType.MySql:
						Parameter = new MySqlParameter(parameterName, AllDbTypeConv(dbType), size, sourceColumn);
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter(parameterName, AllDbTypeConv(dbType), size, sourceColumn);
						break;
					case DatabaseType.DB2:
						// DB2 strips "@" from the name, while the sourceColumn string is passed on
						// untouched.
						parameterName = parameterName.Replace("@", "");
						Parameter = new DB2Parameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, SourceColumn = sourceColumn };
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, SourceColumn = sourceColumn };
						break;
					case DatabaseType.OleDb:
						try
						{
							// OleDb tries the cast OleDbType with size and sourceColumn, then
							// falls back to an initializer that carries the same values.
							Parameter = new OleDbParameter(parameterName, (OleDbType)AllDbTypeConv(dbType), size, sourceColumn);
						}
						catch( ArgumentOutOfRangeException )
						{
							Parameter = new OleDbParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, SourceColumn = sourceColumn };
						}
						break;
				}
				// As in the shorter overloads, this final DbType assignment makes the stored type
				// match dbType, and it is skipped for an Oracle cursor.
				try
				{
					Parameter.DbType = AllDbTypeConv(dbType);
				}
				catch( AllDbNoCursorException )
				{
				}
			}
			catch (SqlException sqle)
			{
				throw new AllDbException (sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Initializes a new instance of the AllDbParameter class that uses the parameter name, the AllDbType, the size, the ParameterDirection, the precision of the parameter, the scale of the parameter, the source column, one of the DataRowVersion values, and the value of the System.Object.
		/// </summary>
		/// <param name="parameterName">The name of the parameter to map.</param>
		/// <param name="dbType">One of the AllDbType values. </param>
		/// <param name="size">The length of the parameter.</param>
		/// <param name="direction">One of the ParameterDirection values.</param>
		/// <param name="isNullable">true if the value of the field can be null; otherwise false.</param>
		/// <param name="precision">The total number of digits to the left and right of the decimal point to which Value is resolved. Default is 0 and indicates that the data provider sets the precision for Value.</param>
		/// <param name="scale">The total number of decimal places to which Value is resolved. Default is 0 and indicates that the data provider sets the scale for Value.</param>
		/// <param name="sourceColumn">The name of the source column.</param>
		/// <param name="sourceVersion">One of the DataRowVersion values.</param>
		/// <param name="val">An object that is the value of the AllDbParameter. </param>
		public AllDbParameter(string parameterName, AllDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object val)
		{
			// Full constructor. Each engine receives every argument, and Oracle and DB2 strip "@"
			// from the name as the shorter overloads do.
			Parameter = null;
			try
			{
				switch( AllDbControl.DBType )
				{
					case DatabaseType.Sql2000:
						Parameter = new SqlParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, Direction = direction, IsNullable = isNullable, Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, Value = val };
						break;
					case DatabaseType.Oracle:
						try
						{
							parameterName = parameterName.Replace("@", "");
							Parameter = new OracleParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, Direction = direction, IsNullable = isNullable, Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, Value = val };
						}
						catch( AllDbNoCursorException )
						{
							// The cursor fallback uses the positional OracleParameter constructor,
							// so direction, nullability, precision, scale, source settings and
							// value survive alongside OracleType.Cursor.
							Parameter = new OracleParameter(parameterName, OracleType.Cursor, size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, val);
						}
						break;
					case DatabaseType.MySql:
						// MySql and Asa receive all ten arguments positionally, with the converted
						// DbType in second place.
						Parameter = new MySqlParameter(parameterName, AllDbTypeConv(dbType), size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, val);
						break;
					case DatabaseType.Asa:
						Parameter = new AsaParameter(parameterName, AllDbTypeConv(dbType), size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, val);
						break;
					case DatabaseType.DB2:
						parameterName = parameterName.Replace("@", "");
						Parameter = new DB2Parameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, Direction = direction, IsNullable = isNullable, Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, Value = val };
						break;
					case DatabaseType.Odbc:
						Parameter = new OdbcParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, Direction = direction, IsNullable = isNullable, Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, Value = val };
						break;
					case DatabaseType.OleDb:
						try
						{
							// The positional OleDbParameter constructor takes every argument. Only
							// if the cast OleDbType is rejected does the initializer below rebuild
							// the same settings through DbType.
							Parameter = new OleDbParameter(parameterName, (OleDbType)AllDbTypeConv(dbType), size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, val);
						}
						catch( ArgumentOutOfRangeException )
						{
							Parameter = new OleDbParameter { ParameterName = parameterName, DbType = AllDbTypeConv(dbType), Size = size, Direction = direction, IsNullable = isNullable, Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, Value = val };
						}
						break;
				}
				try
				{
					// This runs after Value has been set, and it only changes the type, not the
					// stored value.
					Parameter.DbType = AllDbTypeConv(dbType);
				}
				catch( AllDbNoCursorException )
				{
				}
				
			}
			catch (SqlException sqle)
			{
				throw new AllDbException(sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		/// <summary>
		/// Gets or sets AllDbType of the parameter.
		/// </summary>
		public AllDbType AllDbType
		{
			// Reads the provider's DbType and maps it back through DbTypeConv. A type set through
			// the DbType property that has no AllDbType case, for example DbType.Xml, reads here
			// as Int32.
			get
			{
				try
				{
					return DbTypeConv(Parameter.DbType);
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// Setting Cursor throws AllDbNoCursorException, which these catches do not handle, on
			// every engine including Oracle. A cursor parameter can only come from a constructor.
			set
			{
				try
				{
					Parameter.DbType = AllDbTypeConv(value);
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets DbType of the parameter.
		/// </summary>
		public DbType DbType
		{
			// Passes the provider's DbType through with no AllDbType mapping, so values outside
			// the 24 mapped ones are kept as they are.
			get
			{
				try
				{
					return Parameter.DbType;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			set
			{
				try
				{
					Parameter.DbType = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the ParameterDirection of the parameter.
		/// </summary>
		public ParameterDirection Direction
		{
			// Direction is on IDataParameter, so no provider cast or switch is needed here.
			get
			{
				try
				{
					return Parameter.Direction;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			set
			{
				try
				{
					Parameter.Direction = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets whether the parameter accepts Nulls
		/// </summary>
		public bool IsNullable
		{
			// IDataParameter does expose IsNullable for reading, yet this getter casts to the
			// provider class chosen by the current setting. If the setting now differs from the
			// one used at construction, the cast throws InvalidCastException, which is not
			// wrapped.
			get
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							return ((SqlParameter)Parameter).IsNullable;
						case DatabaseType.Oracle:
							return ((OracleParameter)Parameter).IsNullable;
						case DatabaseType.MySql:
							return ((MySqlParameter)Parameter).IsNullable;
						case DatabaseType.Asa:
							return ((AsaParameter)Parameter).IsNullable;
						case DatabaseType.DB2:
							return ((DB2Parameter)Parameter).IsNullable;
						case DatabaseType.Odbc:
							return ((OdbcParameter)Parameter).IsNullable;
						case DatabaseType.OleDb:
							return ((OleDbParameter)Parameter).IsNullable;
						// Returns false when the setting matches none of the seven engines.
						default:
							return false;
					}
					
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// IDataParameter exposes IsNullable as read-only, so writing it needs the cast to the
			// concrete provider class.
			set
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							((SqlParameter)Parameter).IsNullable = value;
							break;
						case DatabaseType.Oracle:
							((OracleParameter)Parameter).IsNullable = value;
							break;
						case DatabaseType.MySql:
							// Under MySql, setting IsNullable always throws
							// NotImplementedException. Reading it still works, and the full
							// constructor still passes isNullable to MySqlParameter.
							throw new NotImplementedException("MySql Database does not support IsNullable");
						case DatabaseType.Asa:
							((AsaParameter)Parameter).IsNullable = value;
							break;
						case DatabaseType.DB2:
							((DB2Parameter)Parameter).IsNullable = value;
							break;
						case DatabaseType.Odbc:
							((OdbcParameter)Parameter).IsNullable = value;
							break;
						case DatabaseType.OleDb:
							((OleDbParameter)Parameter).IsNullable = value;
							// With no matching engine, the setter does nothing.
							break;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the name of the parameter.
		/// </summary>
		public string ParameterName
		{
			// Returns the name exactly as the provider stores it. Under Oracle or DB2, a name
			// given to a constructor as "@id" therefore comes back as "id".
			get
			{
				try
				{
					return Parameter.ParameterName;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// Unlike the constructors, this setter does not strip "@", so a name assigned here
			// reaches Oracle or DB2 unchanged.
			set
			{
				try
				{
					Parameter.ParameterName = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the maximum number of digits used to represent the Value property.
		/// </summary>
		public byte Precision
		{
			// Precision, Scale and Size are not on IDataParameter, so each of these accessors
			// casts Parameter to the provider class picked by the current setting, with the same
			// InvalidCastException risk as IsNullable.
			get
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							return ((SqlParameter)Parameter).Precision;
						case DatabaseType.Oracle:
							return ((OracleParameter)Parameter).Precision;
						case DatabaseType.MySql:
							return ((MySqlParameter)Parameter).Precision;
						case DatabaseType.Asa:
							return ((AsaParameter)Parameter).Precision;
						case DatabaseType.DB2:
							return ((DB2Parameter)Parameter).Precision;
						case DatabaseType.Odbc:
							return ((OdbcParameter)Parameter).Precision;
						case DatabaseType.OleDb:
							return ((OleDbParameter)Parameter).Precision;
						// Zero when no engine matches, the same value the full constructor
						// documents as "let the provider decide".
						default:
							return 0;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// Every engine accepts the write here, MySql included. With no matching engine, the
			// value is silently dropped.
			set
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							((SqlParameter)Parameter).Precision = value;
							break;
						case DatabaseType.Oracle:
							((OracleParameter)Parameter).Precision = value;
							break;
						case DatabaseType.MySql:
							((MySqlParameter)Parameter).Precision = value;
							break;
						case DatabaseType.Asa:
							((AsaParameter)Parameter).Precision = value;
							break;
						case DatabaseType.DB2:
							((DB2Parameter)Parameter).Precision = value;
							break;
						case DatabaseType.Odbc:
							((OdbcParameter)Parameter).Precision = value;
							break;
						case DatabaseType.OleDb:
							((OleDbParameter)Parameter).Precision = value;
							break;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the number of decimal places to which Value is resolved.
		/// </summary>
		public byte Scale
		{
			// Read from the concrete provider class, cast on each call from the current setting.
			get
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							return ((SqlParameter)Parameter).Scale;
						case DatabaseType.Oracle:
							return ((OracleParameter)Parameter).Scale;
						case DatabaseType.MySql:
							return ((MySqlParameter)Parameter).Scale;
						case DatabaseType.Asa:
							return ((AsaParameter)Parameter).Scale;
						case DatabaseType.DB2:
							return ((DB2Parameter)Parameter).Scale;
						case DatabaseType.Odbc:
							return ((OdbcParameter)Parameter).Scale;
						case DatabaseType.OleDb:
							return ((OleDbParameter)Parameter).Scale;
						default:
							// Zero when no engine matches.
							return 0;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// The value is a byte, so scale values from 0 to 255 reach the provider without any
			// range check here.
			set
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							((SqlParameter)Parameter).Scale = value;
							break;
						case DatabaseType.Oracle:
							((OracleParameter)Parameter).Scale = value;
							break;
						case DatabaseType.MySql:
							((MySqlParameter)Parameter).Scale = value;
							break;
						case DatabaseType.Asa:
							((AsaParameter)Parameter).Scale = value;
							break;
						case DatabaseType.DB2:
							((DB2Parameter)Parameter).Scale = value;
							break;
						case DatabaseType.Odbc:
							((OdbcParameter)Parameter).Scale = value;
							break;
						case DatabaseType.OleDb:
							((OleDbParameter)Parameter).Scale = value;
							break;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the maximum size, in bytes, of the data within the column.
		/// </summary>
		public int Size
		{
			// Read from the concrete provider class. How large a value is meaningful depends on
			// the provider and the parameter's type.
			get
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							return ((SqlParameter)Parameter).Size;
						case DatabaseType.Oracle:
							return ((OracleParameter)Parameter).Size;
						case DatabaseType.MySql:
							return ((MySqlParameter)Parameter).Size;
						case DatabaseType.Asa:
							return ((AsaParameter)Parameter).Size;
						case DatabaseType.DB2:
							return ((DB2Parameter)Parameter).Size;
						case DatabaseType.Odbc:
							return ((OdbcParameter)Parameter).Size;
						case DatabaseType.OleDb:
							return ((OleDbParameter)Parameter).Size;
						default:
							// Zero when no engine matches, the same default as Precision and
							// Scale.
							return 0;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// With no matching engine, the new size is silently ignored.
			set
			{
				try
				{
					switch( AllDbControl.DBType )
					{
						case DatabaseType.Sql2000:
							((SqlParameter)Parameter).Size = value;
							break;
						case DatabaseType.Oracle:
							((OracleParameter)Parameter).Size = value;
							break;
						case DatabaseType.MySql:
							((MySqlParameter)Parameter).Size = value;
							break;
						case DatabaseType.Asa:
							((AsaParameter)Parameter).Size = value;
							break;
						case DatabaseType.DB2:
							((DB2Parameter)Parameter).Size = value;
							break;
						case DatabaseType.Odbc:
							((OdbcParameter)Parameter).Size = value;
							break;
						case DatabaseType.OleDb:
							((OleDbParameter)Parameter).Size = value;
							break;
					}
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the name of the source column mapped to the DataSet return column used for loading and returning Value
		/// </summary>
		public string SourceColumn
		{
			// SourceColumn is on IDataParameter and passes straight through.
			get
			{
				try
				{
					return Parameter.SourceColumn;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			set
			{
				try
				{
					Parameter.SourceColumn = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DataRowVersion of the parameter.
		/// </summary>
		public DataRowVersion SourceVersion
		{
			// Passed straight through to the provider object.
			get
			{
				try
				{
					return Parameter.SourceVersion;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			set
			{
				try
				{
					Parameter.SourceVersion = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		public object Value
		{
			// The value moves to and from the provider object as is. No conversion to or from the
			// declared AllDbType happens here.
			get
			{
				try
				{
					return Parameter.Value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
			// Assigning a value does not change the DbType that was set at construction.
			set
			{
				try
				{
					Parameter.Value = value;
				}
				catch (SqlException sqle)
				{
					throw new AllDbException(sqle);
				}
				catch (OracleException oe)
				{
					throw new AllDbException(oe);
				}
				catch (DB2Exception e)
				{
					throw new AllDbException(e);
				}
				catch (AsaException e)
				{
					throw new AllDbException(e);
				}
				catch (OdbcException e)
				{
					throw new AllDbException(e);
				}
				catch (OleDbException e)
				{
					throw new AllDbException(e);
				}
				catch (MySqlException e)
				{
					throw new AllDbException(e);
				}
			}
		}
		/// <summary>
		/// Shares the given wrapper's provider object instead of building a new one, so both
		/// wrappers refer to the same parameter. Setting Value or Size through either one is seen
		/// through the other. It skips the AllDbControl.DBType switch, so the provider class comes
		/// from parm rather than the current setting. A null parm throws NullReferenceException,
		/// which is not wrapped.
		/// </summary>
		internal AllDbParameter(AllDbParameter parm)
		{
			try
			{
				Parameter = parm.Parameter;
			}
			catch (SqlException sqle)
			{
				throw new AllDbException(sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		#region ICloneable Members

		/// <summary>
		/// Creates a new AllDbParameter that is a copy of the current instance.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			try
			{
				// The default constructor builds a provider parameter for the current setting,
				// which is replaced on the next line.
				AllDbParameter parm = new AllDbParameter();
				// The copy comes from the provider's own Clone, so its class matches this
				// instance's provider, not the current setting. This differs from the internal
				// constructor, which shares the original object. The cast throws
				// InvalidCastException if the provider class does not implement ICloneable.
				parm.Parameter = (IDataParameter)((ICloneable)Parameter).Clone();
				return parm;
			}
			catch (SqlException sqle)
			{
				throw new AllDbException(sqle);
			}
			catch (OracleException oe)
			{
				throw new AllDbException(oe);
			}
			catch (DB2Exception e)
			{
				throw new AllDbException(e);
			}
			catch (AsaException e)
			{
				throw new AllDbException(e);
			}
			catch (OdbcException e)
			{
				throw new AllDbException(e);
			}
			catch (OleDbException e)
			{
				throw new AllDbException(e);
			}
			catch (MySqlException e)
			{
				throw new AllDbException(e);
			}
		}

		#endregion
	}
	#endregion
}
