/*
 * Runs command tests against every engine that Engine.Served yields, on connections from
 * Engine.People or Engine.Open. The first test checks the row counts from ExecuteNonQuery and the
 * value from ExecuteScalar. The second checks that commit keeps an insert and rollback undoes one.
 * The third checks that a bad statement, a missing table and a failed open reach the caller as
 * AllDbException, wrapping that engine's own exception type.
 */
using System;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class CommandTests
	{
		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void ExecuteNonQueryCountsTheRowsAndExecuteScalarGivesTheFirstValue(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var update = new AllDbCommand(Engine.Sql("UPDATE people SET amount = @amount WHERE id < @id"), connection);
				update.Parameters.Add("@amount", 1m);
				update.Parameters.Add("@id", 3);
				update.Prepare();
				// Expects exactly two rows below id 3. Those rows then hold amount 1, which the
				// scalar query further down looks for.
				Assert.Equal(2, update.ExecuteNonQuery());

				var delete = new AllDbCommand();
				delete.Connection = connection;
				delete.CommandText = Engine.Sql("DELETE FROM people WHERE id = @id");
				delete.Parameters.Add("@id", 3);
				Assert.Equal(1, delete.ExecuteNonQuery());
				// The same delete run again finds no row with id 3 left, so it counts 0.
				Assert.Equal(0, delete.ExecuteNonQuery());
				delete.Cancel();

				var scalar = new AllDbCommand(Engine.Sql("SELECT name FROM people WHERE amount = @amount ORDER BY id"), connection);
				scalar.Parameters.Add("@amount", 1m);
				// ExecuteScalar gives the first column of the first row in id order among the rows
				// with amount 1.
				Assert.Equal("Ann", scalar.ExecuteScalar());
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void ACommittedInsertStaysAndARolledBackOneDoesNot(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				string insert = Engine.Sql("INSERT INTO people (id, name) VALUES (@id, @name)");

				AllDbTransaction kept = connection.BeginTransaction();
				var command = new AllDbCommand(insert, connection, kept);
				command.Parameters.Add("@id", 10);
				command.Parameters.Add("@name", "Kept");
				command.ExecuteNonQuery();
				kept.Commit();

				AllDbTransaction dropped = connection.BeginTransaction();
				command = new AllDbCommand(insert, connection);
				// This transaction is attached through the property instead of the constructor, so
				// the test uses both ways of attaching one.
				command.Transaction = dropped;
				command.Parameters.Add("@id", 11);
				command.Parameters.Add("@name", "Dropped");
				command.ExecuteNonQuery();
				dropped.Rollback();

				Assert.Equal(1, Engine.Count(connection, " WHERE id = 10"));
				Assert.Equal(0, Engine.Count(connection, " WHERE id = 11"));
			}
		}

		[Theory]
		[InlineData(DatabaseType.Odbc, typeof(System.Data.Odbc.OdbcException))]
		[InlineData(DatabaseType.MySql, typeof(ByteFX.Data.MySqlClient.MySqlException))]
		[InlineData(DatabaseType.Asa, typeof(iAnywhere.Data.AsaClient.AsaException))]
		public void ProviderErrorsReachTheCallerAsAllDbException(DatabaseType type, Type providerError)
		{
			using (AllDbConnection connection = Engine.Open(type))
			{
				AllDbException error = Assert.Throws<AllDbException>(() => new AllDbCommand("SELEKT 1", connection).ExecuteNonQuery());
				Assert.IsType(providerError, error.InnerException);
				Assert.Equal(error.InnerException.Message, error.Message);

				error = Assert.Throws<AllDbException>(() => new AllDbCommand("SELECT nothing FROM missing_table", connection).ExecuteReader());
				Assert.IsType(providerError, error.InnerException);
			}

			// Changing "alldb;" in the connection string makes Open fail, and that failure must
			// also arrive wrapped in AllDbException.
			var refused = new AllDbConnection(Engine.ConnectionString(type).Replace("alldb;", "wrong;"));
			Assert.IsType(providerError, Assert.Throws<AllDbException>(() => refused.Open()).InnerException);
		}
	}
}
