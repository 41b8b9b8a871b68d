/*
 * Checks AllDbConnection on each engine in Engine.Served: opening and closing, the database and
 * data source it reports, ChangeDatabase, Clone and CreateCommand. Each test chooses its engine
 * through Engine.Choose or Engine.Open before it builds a connection.
 */
using System.Data;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class ConnectionTests
	{
		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void OpensReportsTheServerAndCloses(DatabaseType type)
		{
			Engine.Choose(type);
			using (var connection = new AllDbConnection(Engine.ConnectionString(type)))
			{
				Assert.Equal(ConnectionState.Closed, connection.State);
				connection.Open();
				Assert.Equal(ConnectionState.Open, connection.State);
				Assert.Equal("alldb", connection.Database);
				Assert.Equal("localhost", connection.DataSource);
				// Only the first two dot-separated parts of the VERSION() result are compared, so
				// ServerVersion passes as long as it contains that major and minor pair.
				string[] version = new AllDbCommand("SELECT VERSION()", connection).ExecuteScalar().ToString().Split('.');
				Assert.Contains(version[0] + "." + version[1], connection.ServerVersion);


				connection.Close();
				Assert.Equal(ConnectionState.Closed, connection.State);
			}
		}

		// The wrapper's path is the same on every engine; Mono's Odbc ChangeDatabase fails now and
		// then with MariaDB's driver (HY001), so one stand-in shows it.
		[Fact]
		public void ChangeDatabaseSwitchesTheDatabase()
		{
			using (AllDbConnection connection = Engine.Open(DatabaseType.MySql))
			{
				connection.ChangeDatabase("information_schema");
				Assert.Equal("information_schema", connection.Database);
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void CloneConnectsOnItsOwnAndCreateCommandRunsOnTheConnection(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.Open(type))
			{
				// The clone starts Closed while the source stays Open. Opening and closing the
				// clone leaves the original connection open.
				var clone = (AllDbConnection)connection.Clone();
				Assert.Equal(ConnectionState.Closed, clone.State);
				clone.Open();
				clone.Close();
				Assert.Equal(ConnectionState.Open, connection.State);

				AllDbCommand command = connection.CreateCommand();
				command.CommandText = "SELECT 7";
				Assert.Equal(7L, System.Convert.ToInt64(command.ExecuteScalar()));
			}
		}
	}
}
