using System;
using System.Data;
using BrateDor.Data.AllDbClient;

namespace AllDbExample
{
	/// <summary>
	/// A short tour of the library: AllDbExample ENGINE CONNECTION-STRING, where ENGINE is Odbc,
	/// MySql or Asa.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: AllDbExample Odbc|MySql|Asa CONNECTION-STRING");
				return 2;
			}

			try
			{
				// Choosing the engine shows the agreement dialog.
				AllDbControl.DBType = (DatabaseType)Enum.Parse(typeof(DatabaseType), args[0], true);

				// Odbc passes the text on unchanged, so its SQL takes "?" markers; the other engines
				// take "@name".
				bool odbc = AllDbControl.DBType == DatabaseType.Odbc;

				using (var connection = new AllDbConnection(args[1]))
				{
					connection.Open();
					new AllDbCommand("DROP TABLE IF EXISTS fruit", connection).ExecuteNonQuery();
					new AllDbCommand("CREATE TABLE fruit (id INT PRIMARY KEY, name VARCHAR(20), amount INT)", connection).ExecuteNonQuery();

					var insert = new AllDbCommand(odbc ? "INSERT INTO fruit VALUES (?, ?, ?)" : "INSERT INTO fruit VALUES (@id, @name, @amount)", connection);
					insert.Parameters.Add("@id", AllDbType.Int32);
					insert.Parameters.Add("@name", AllDbType.String, 20);
					insert.Parameters.Add("@amount", AllDbType.Int32);
					string[] names = { "apple", "pear", "plum" };
					for (int i = 0; i < names.Length; i++)
					{
						insert.Parameters["@id"].Value = i + 1;
						insert.Parameters["@name"].Value = names[i];
						insert.Parameters["@amount"].Value = (i + 1) * 5;
						insert.ExecuteNonQuery();
					}
					Print(connection, "Inserted rows:");

					// The command builder generates the update statement that saves the change.
					var adapter = new AllDbDataAdapter("SELECT id, name, amount FROM fruit", connection);
					new AllDbCommandBuilder(adapter);
					var data = new DataSet();
					adapter.Fill(data, "fruit");
					data.Tables["fruit"].Rows[1]["amount"] = 42;
					adapter.Update(data, "fruit");
					Print(connection, "After saving pear's new amount:");

					// A resource-based stored procedure: the name maps to SQL in Procedures.resx, and
					// DeriveParameters builds the parameters from its list.
					AllDbControl.StoredProcResourceName = "AllDbExample.Procedures";
					AllDbControl.SupportsStoredProcedures = false;
					if (odbc)
					{
						new AllDbCommand("DROP PROCEDURE IF EXISTS fruit_at_least", connection).ExecuteNonQuery();
						new AllDbCommand("CREATE PROCEDURE fruit_at_least(OUT result INT, IN minimum INT) BEGIN SELECT COUNT(*) INTO result FROM fruit WHERE amount >= minimum; SELECT result; END", connection).ExecuteNonQuery();
					}
					var procedure = new AllDbCommand(odbc ? "FruitAtLeastOdbc" : "FruitAtLeast", connection);
					procedure.CommandType = CommandType.StoredProcedure;
					AllDbCommandBuilder.DeriveParameters(procedure);
					procedure.Parameters["@minimum"].Value = 10;
					Console.WriteLine("FruitAtLeast(10) = {0}", procedure.ExecuteScalar());
				}
				return 0;
			}
			catch (AllDbException e)
			{
				Console.Error.WriteLine("AllDbException: " + e.Message);
				return 1;
			}
		}

		private static void Print(AllDbConnection connection, string title)
		{
			Console.WriteLine(title);
			AllDbDataReader reader = new AllDbCommand("SELECT id, name, amount FROM fruit ORDER BY id", connection).ExecuteReader();
			while (reader.Read())
				Console.WriteLine("  {0} {1} {2}", reader.GetInt32(0), reader.GetString(1), reader.GetInt32(2));
			reader.Close();
		}
	}
}
