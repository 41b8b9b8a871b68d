/*
 * Holds static, process-wide settings that the AllDb wrappers read. These are the selected
 * database type, whether stored procedures are used, and a ResourceManager that maps command names
 * to command text. StoredProcResourceName must be set before StoredProcedure or DeriveParameters
 * can run. Both methods strip or parse an optional parenthesised parameter list at the start of
 * each resource string. Setting DBType shows an agreement dialog until it is first accepted.
 * RegisterStoredProc counts down a 30-day period from a registry value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Text;

namespace BrateDor.Data.AllDbClient 
{
	/// <summary>
	/// Only static members are used; the private constructor stops instances.
	/// </summary>
	public sealed class AllDbControl
	{
		#region Constructor
		private AllDbControl()
		{			
		}
		#endregion

		#region Public Members
		/// <summary>
		/// Allows the selection of the sort of database being used
		/// </summary>
		/// <value>Any one of the DatabaseType types</value>
		public static DatabaseType DBType 
		{
			get { return _DBType; }
			set 
			{ 
				try 
				{
					var fm = new AllDbResource();
					
					// The dialog is shown only until the first acceptance. After that ResRet stays
					// true for the process and later sets skip it. On refusal DBType becomes
					// Unknown and the agreement error passes through the first catch unchanged.
					if(ResRet || fm.ShowDialog() == DialogResult.Yes)
					{
						_DBType = value;	
						ResRet = true;
					}
					else
					{
						_DBType = DatabaseType.Unknown;
						throw new AllDbException("Agreement not confirmed", null);
					}
				}
				catch(AllDbException e)
				{
					throw e;
				}
				catch(System.Exception)
				{
					// Any failure other than AllDbException, including ShowDialog failing, is
					// replaced by this message with no inner exception.
					throw new AllDbException("The Demo version of AllDB is restricted to Windows Applications only. ***The full retail version works with both Web and Windows Applications***", null);
				}
				
			}
		}	

		/// <summary>
		/// Indicates whether stored procedures should be used when issuing queries
		/// </summary>
		/// <value>true if stored procedures are used</value>
		public static bool SupportsStoredProcedures 
		{
			get { return _SPSupport; }
			set { _SPSupport = value; }
		}	
	
		/// <summary>
		/// Specifies the resource file from which to read the stored procedures
		/// </summary>
		/// <value>A string resource file name</value>
		public static string StoredProcResourceName 
		{
			get { return _SPResourceName; }
			set 
			{ 
				_SPResourceName = value;
				// The manager searches the assembly that called this setter, so set the name from
				// code in the assembly that embeds the resources. Setting a new name replaces the
				// previous manager.
				_ResourceManager = new ResourceManager(_SPResourceName, Assembly.GetCallingAssembly());
			}
		}	
		#endregion

		
		/// <summary>
		/// True only for Sql2000 and Asa. The getter on DBType shows no dialog.
		/// </summary>
		public static bool SupportsCommandBuilder
		{			
			get
			{
				DatabaseType dbType = DBType;

				if(dbType == DatabaseType.Sql2000 || dbType == DatabaseType.Asa)
					return true;

				return false;
			}
		}


		#region Internal Functions
		/// <summary>
		/// Returns the text that corresponds to the supplied command name.
		/// </summary>
		/// <param name="command">
		/// Name of the the stored procedure/command to retrieve.
		/// </param>
		/// <returns>
		/// The stored procedure or the supplied command text.
		/// </returns>
		public static string StoredProcedure(string command) 
		{
			// Did the programmer forget to call StoredProcResourceName?
			if(_ResourceManager == null) 
			{
				throw new AllDbException("Resource file not initialized", null);
			}
			

			// Get the text.
			string returnText = _ResourceManager.GetString(command);
			
			
			// Did we actually get anything back?
			if(returnText == null) 
			{
				throw new AllDbException("The Stored Procedure named '"+command+"' can't be found", null);
			}

			// Resource text may begin with a parenthesised parameter list. That list is skipped
			// and only the text after it is returned; text not starting with '(' comes back
			// untrimmed.
			if(returnText.Trim().StartsWith("("))
			{
				char []strChars = returnText.Trim().ToCharArray(0, returnText.Trim().Length);
				int currPos, numBrace = 1;
				
				// Scans from index 1 at depth 1, counting nested parentheses, and stops one past
				// the matching ')'. Example: for "(a int) SELECT 1" the ')' at index 6 brings
				// depth to 0, currPos ends at 7, and Substring(7) gives " SELECT 1".
				for(currPos = 1; currPos < strChars.Length && numBrace > 0; currPos++)
				{
					if(strChars[currPos] == ')')
						--numBrace;
					else if(strChars[currPos] == '(')
						++numBrace;
				}

				// The error is raised both when no matching ')' exists and when nothing follows
				// it, since currPos then reaches the length.
				if(currPos >= strChars.Length)
				{
					throw new AllDbException("Mismatching '()'s Stored Procedure not found", null);
				}				

				return returnText.Trim().Substring(currPos, returnText.Trim().Length-currPos);
			}
			else
				return returnText;		
		}

		internal static void DeriveParameters(AllDbCommand command)
		{
			if(_ResourceManager == null) 
			{
				throw new AllDbException("Resource Manager not initialized", null);
			}
			
			// Every derived command first gets an Int32 output parameter @RETURN_VALUE. It is
			// added before the lookup, so it stays even if the lookup fails.
			command.Parameters.Add(new AllDbParameter("@RETURN_VALUE", AllDbType.Int32));
			command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.Output;

			// Get the text.
			string returnText = _ResourceManager.GetString(command.StoredProcedure);			

			if(returnText == null) 
			{
				throw new AllDbException("The Stored Procedure named '"+command.StoredProcedure+"' can't be found", null);
			}
			
			if(returnText.Trim().StartsWith("("))
			{
				char []strChars = returnText.Trim().ToCharArray(0, returnText.Trim().Length);
				int currPos, numBrace = 1;
				
				for(currPos = 1; currPos < strChars.Length && numBrace > 0; currPos++)
				{
					if(strChars[currPos] == ')')
						--numBrace;
					else if(strChars[currPos] == '(')
						++numBrace;
				}

				if(currPos >= strChars.Length)
				{
					throw new AllDbException("Mismatching '()'s Stored Procedure not found", null);
				}				

				// Takes the text between the outer parentheses. With currPos 7 in the earlier
				// example, Substring(1, 5) gives "a int".
				string parameters = returnText.Trim().Substring(1, currPos - 2);
				
				// Each comma-separated entry is split on spaces and parentheses, empty tokens are
				// dropped, and at most five tokens are kept. The token count picks the layout:
				// "@id Int32 IN" gives three tokens and an Input parameter, while "@name String
				// 50" gives a length of 50 and Input.
				foreach(string param in parameters.Split(','))
				{	
					if(param.Trim().Length > 0)
					{
						string []input = new string[5];

						string []innerInput = param.Trim().Split(' ', '(', ')');
						int position=0;
						foreach(string inp in innerInput)
						{
							if(inp.Length > 0)
							{
								input[position++] = inp;

								if(position >= 5)
									break;
							}
						}

						if(position > 0)
						{
							try
							{
								switch(position)
								{
									case 5:
										// Name Type Length Direction Direction
										command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1]), Convert.ToInt32(input[2])));

										// With five tokens the last two must be one IN and one
										// OUT, in either order, giving InputOutput; anything else
										// throws.
										if(input[3].ToUpper().StartsWith("OUT") && input[4].ToUpper().StartsWith("IN") || 
											input[3].ToUpper().StartsWith("IN") && input[4].ToUpper().StartsWith("OUT"))
											command.Parameters[input[0]].Direction = System.Data.ParameterDirection.InputOutput;
										else
											throw new Exception();										
										break;
									case 4:
										// With four tokens, an IN and OUT pair in tokens 3 and 4
										// means no length. Otherwise token 3 is the length and
										// token 4 is a single direction.
										if(input[2].ToUpper().StartsWith("OUT") && input[3].ToUpper().StartsWith("IN") ||
											input[2].ToUpper().StartsWith("IN") && input[3].ToUpper().StartsWith("OUT"))
										{
											// Name Type Direction Direction
											command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1])));
											command.Parameters[input[0]].Direction = System.Data.ParameterDirection.InputOutput;
										}
										else
										{
											// Name Type Length Direction
											command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1]), Convert.ToInt32(input[2])));
											
											if(input[3].ToUpper().StartsWith("OUT"))
												command.Parameters[input[0]].Direction = System.Data.ParameterDirection.Output;
											else if(input[3].ToUpper().StartsWith("IN"))
												command.Parameters[input[0]].Direction = System.Data.ParameterDirection.Input;
											else
												throw new Exception();											
										}
										break;
									case 3:
										// OUT is tested before IN, so a token such as "INOUT"
										// matches IN and gives Input. A token matching neither is
										// read as a length.
										if(input[2].ToUpper().StartsWith("OUT"))
										{
											// Name Type Direction
											command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1])));
											command.Parameters[input[0]].Direction = System.Data.ParameterDirection.Output;
										}
										else if(input[2].ToUpper().StartsWith("IN"))
										{
											// Name Type Direction
											command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1])));
											command.Parameters[input[0]].Direction = System.Data.ParameterDirection.Input;
										}
										else
										{
											// Name Type Length
											command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1]), Convert.ToInt32(input[2])));
											command.Parameters[input[0]].Direction = System.Data.ParameterDirection.Input;
										}
										break;
									case 2:
										// No direction is set here, so the parameter keeps its own
										// default.
										command.Parameters.Add(new AllDbParameter(input[0], getDbType(input[1])));
										break;
									case 1:
										throw new Exception();										
								}
							}
							catch(Exception e)
							{
								// Every failure in one entry is reported with the first token
								// named and the original exception inside. This covers an unknown
								// type name, a non-numeric length, a bad direction or a lone
								// token.
								throw new AllDbException(string.Format("Invalid Parameter Definition for: {0}", input[0]), e);
							}								
						}						
					}
				}								
			}					
		}

		internal static int dataAdapterDS
		{
			get
			{
				return RegisterStoredProc();
			}
		}

		/// <summary>
		/// Returns the days left in a 30-day period taken from a binary registry value. It returns
		/// 0 when the marker or checksum fails, when the stored time is in the future, or when more
		/// than 30 days have passed. Example: a time stored 10 days ago gives 30 - 10 = 20.
		/// </summary>
		internal static int RegisterStoredProc()
		{
			byte []dateInByte = new byte[8];
			RegistryKey rKey = Registry.LocalMachine;
			RegistryKey sKey = rKey.OpenSubKey("Software", true);
			RegistryKey aKey = sKey.OpenSubKey("BrateDor");
			RegistryKey dbKey = aKey.OpenSubKey("AllDb");

			byte []rByteDate = (byte[])dbKey.GetValue("Database");

			// Byte 7 must hold a fixed marker value, or the count is 0.
			if(rByteDate[7] != 0xAB)
				return 0;

			int sum = 0;

			// The low byte of the sum of bytes 0 to 8 must equal byte 9, so the value needs at
			// least ten bytes.
			for(int i=0; i<9; i++)
			{
				sum += rByteDate[i];
			}

			sum &= 0xFF;

			if((byte)sum != rByteDate[9])
				return 0;			

			// The tick count is rebuilt with byte 8 first, followed by bytes 0 to 6, then read by
			// BitConverter in the machine's byte order.
			Buffer.BlockCopy(rByteDate, 8, dateInByte, 0, 1);
			Buffer.BlockCopy(rByteDate, 0, dateInByte, 1, 7);

			Int64 time = BitConverter.ToInt64(dateInByte, 0);

			DateTime dTime = new DateTime(time);
			TimeSpan span = DateTime.Now.Subtract(dTime);

			// Days counts whole days only, so exactly 30 elapsed days also returns 0.
			int days = span.Days;

			if(days < 0)
				return 0;
			
			if(days > 30)
				return 0;
			
			
			return (30 - days);			
		}

		/// <summary>
		/// Matches the type name to an AllDbType exactly but case-insensitively. Unknown names
		/// throw a plain Exception, which DeriveParameters turns into its definition error.
		/// </summary>
		private static AllDbType getDbType(string type)
		{
			if(type.ToUpper().Equals("ANSISTRING"))
				return AllDbType.AnsiString;
			else if(type.ToUpper().Equals("ANSISTRINGFIXEDLENGTH"))
				return AllDbType.AnsiStringFixedLength;
			else if(type.ToUpper().Equals("BINARY"))
				return AllDbType.Binary;
			else if(type.ToUpper().Equals("BOOLEAN"))
				return AllDbType.Boolean;
			else if(type.ToUpper().Equals("BYTE"))
				return AllDbType.Byte;
			else if(type.ToUpper().Equals("CURRENCY"))
				return AllDbType.Currency;
			else if(type.ToUpper().Equals("DATE"))
				return AllDbType.Date;
			else if(type.ToUpper().Equals("DATETIME"))
				return AllDbType.DateTime;
			else if(type.ToUpper().Equals("DECIMAL"))
				return AllDbType.Decimal;
			else if(type.ToUpper().Equals("DOUBLE"))
				return AllDbType.Double;
			else if(type.ToUpper().Equals("GUID"))
				return AllDbType.Guid;
			else if(type.ToUpper().Equals("INT16"))
				return AllDbType.Int16;
			else if(type.ToUpper().Equals("INT32"))
				return AllDbType.Int32;
			else if(type.ToUpper().Equals("INT64"))
				return AllDbType.Int64;
			else if(type.ToUpper().Equals("OBJECT"))
				return AllDbType.Object;
			else if(type.ToUpper().Equals("SBYTE"))
				return AllDbType.SByte;
			else if(type.ToUpper().Equals("SINGLE"))
				return AllDbType.Single;
			else if(type.ToUpper().Equals("STRING"))
				return AllDbType.String;
			else if(type.ToUpper().Equals("STRINGFIXEDLENGTH"))
				return AllDbType.StringFixedLength;
			else if(type.ToUpper().Equals("TIME"))
				return AllDbType.Time;
			else if(type.ToUpper().Equals("UINT16"))
				return AllDbType.UInt16;
			else if(type.ToUpper().Equals("UINT32"))
				return AllDbType.UInt32;
			else if(type.ToUpper().Equals("UINT64"))
				return AllDbType.UInt64;
			else if(type.ToUpper().Equals("VARNUMERIC"))
				return AllDbType.VarNumeric;
			
			// Throw Exception
			throw new Exception();
		}


		/// <summary>
		/// Clears ReadOnly on every column except auto-increment ones, which keep their current
		/// setting.
		/// </summary>
		public static void MakeTableWritable(DataTable table)
		{
			foreach(DataColumn column in table.Columns)
			{
				if(!column.AutoIncrement)
					column.ReadOnly = false;
			}
		}

		#endregion

		#region Private Members
		/// <summary>
		/// Unknown until set through DBType. Connections built while it is Unknown get no provider
		/// object.
		/// </summary>
		private static DatabaseType _DBType = DatabaseType.Unknown;
		private static string _SPResourceName = "";
		/// <summary>
		/// Null until StoredProcResourceName is set; both parsing methods throw while it is null.
		/// </summary>
		private static ResourceManager _ResourceManager = null;
		private static bool _SPSupport = true;
		/// <summary>
		/// Becomes true at the first accepted agreement and never resets.
		/// </summary>
		private static bool ResRet = false;
		#endregion
	}
}
