using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrateDor.Data.AllDbClient;
using Xunit;
using Xunit.Abstractions;

// AllDbControl's settings are process-wide, so the tests run one at a time, and the tests that need
// a setting not made yet (the agreement, the stored procedure resource) run first.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("AllDbClient.Tests.AgreementFirst", "AllDbClient.Tests")]

namespace AllDbClient.Tests
{
	internal static class Engine
	{
		/// <summary>
		/// The engines that run end to end here, each against the local MariaDB.
		/// </summary>
		public static readonly TheoryData<DatabaseType> Served = new TheoryData<DatabaseType> { DatabaseType.Odbc, DatabaseType.MySql, DatabaseType.Asa };

		/// <summary>
		/// Connection strings come from the settings ALLDB_ODBC, ALLDB_MYSQL and ALLDB_ASA, with
		/// the local MariaDB as default.
		/// </summary>
		public static string ConnectionString(DatabaseType type)
		{
			string setting = Environment.GetEnvironmentVariable("ALLDB_" + type.ToString().ToUpperInvariant());
			if (setting != null)
				return setting;
			return type == DatabaseType.Odbc
				? "Driver={MariaDB Unicode};Server=localhost;Database=alldb;Uid=alldb;Pwd=alldb;"
				: "Server=localhost;Database=alldb;User ID=alldb;Password=alldb;";
		}

		public static AllDbConnection Open(DatabaseType type)
		{
			Choose(type);
			var connection = new AllDbConnection(ConnectionString(type));
			connection.Open();
			return connection;
		}

		/// <summary>
		/// Odbc passes the text on unchanged, so its SQL takes "?" where the others take "@name".
		/// </summary>
		public static string Sql(string text)
		{
			return AllDbControl.DBType == DatabaseType.Odbc ? Regex.Replace(text, @"@\w+", "?") : text;
		}

		public static int Run(AllDbConnection connection, string text)
		{
			return new AllDbCommand(text, connection).ExecuteNonQuery();
		}

		/// <summary>
		/// Opens a connection on a fresh table people(id, name, amount, born) holding the rows
		/// (1, Ann, 10.50, 2001-02-03), (2, Bob, 20.00, null) and (3, null, null, null).
		/// </summary>
		public static AllDbConnection People(DatabaseType type)
		{
			AllDbConnection connection = Open(type);
			Run(connection, "DROP TABLE IF EXISTS people");
			Run(connection, "CREATE TABLE people (id INT PRIMARY KEY, name VARCHAR(40) NULL, amount DECIMAL(10,2) NULL, born DATETIME NULL)");
			var insert = new AllDbCommand(Sql("INSERT INTO people (id, name, amount, born) VALUES (@id, @name, @amount, @born)"), connection);
			insert.Parameters.Add("@id", AllDbType.Int32);
			insert.Parameters.Add("@name", AllDbType.String, 40);
			insert.Parameters.Add("@amount", AllDbType.Decimal);
			insert.Parameters.Add("@born", AllDbType.DateTime);
			object[][] rows =
			{
				new object[] { 1, "Ann", 10.5m, new DateTime(2001, 2, 3) },
				new object[] { 2, "Bob", 20m, DBNull.Value },
				new object[] { 3, DBNull.Value, DBNull.Value, DBNull.Value },
			};
			foreach (object[] row in rows)
			{
				for (int i = 0; i < row.Length; i++)
					insert.Parameters[i].Value = row[i];
				insert.ExecuteNonQuery();
			}
			return connection;
		}

		public static long Count(AllDbConnection connection, string where = "")
		{
			return Convert.ToInt64(new AllDbCommand("SELECT COUNT(*) FROM people" + where, connection).ExecuteScalar());
		}

		/// <summary>
		/// Sets the engine as a program does, answering the agreement dialog, if it shows, with
		/// the named button as a user would click it.
		/// </summary>
		public static void Choose(DatabaseType type, string answer = "Yes")
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				Button button = Application.OpenForms.Cast<Form>().SelectMany(Buttons).FirstOrDefault(b => b.Text == answer);
				if (button != null)
				{
					timer.Stop();
					button.PerformClick();
				}
			};
			timer.Start();
			try
			{
				AllDbControl.DBType = type;
			}
			finally
			{
				timer.Dispose();
			}
		}

		private static IEnumerable<Button> Buttons(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => (c is Button ? new[] { (Button)c } : new Button[0]).Concat(Buttons(c)));
		}
	}

	public sealed class AgreementFirst : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			string[] first = { nameof(AgreementTests), nameof(UnsetResourceTests) };
			return testCollections.OrderBy(c =>
			{
				int index = Array.FindIndex(first, name => c.DisplayName.EndsWith("." + name));
				return index < 0 ? first.Length : index;
			});
		}
	}
}
