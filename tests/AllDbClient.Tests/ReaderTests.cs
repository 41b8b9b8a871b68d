/*
 * Reads the people table from Engine.People through AllDbDataReader on each served engine. It
 * checks the schema calls, the typed getters, and null reporting across Ann's full row, Bob's null
 * born and the third row, which holds only an id. It also checks the end of the results. HasRows
 * is checked on Odbc and MySql; on Asa it throws AllDbException while reading still works.
 */
using System;
using System.Data;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class ReaderTests
	{
		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void ReadsRowsThroughTypedGettersAndReportsNullsAndSchema(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				AllDbDataReader reader = new AllDbCommand("SELECT id, name, amount, born FROM people ORDER BY id", connection).ExecuteReader();
				Assert.Equal(4, reader.FieldCount);
				Assert.Equal("name", reader.GetName(1));
				Assert.Equal(2, reader.GetOrdinal("amount"));
				// GetSchemaTable gives one row per column, so taking ColumnName from every row
				// yields the names in select order.
				Assert.Equal(new[] { "id", "name", "amount", "born" }, Array.ConvertAll(reader.GetSchemaTable().Select(), row => (string)row["ColumnName"]));

				Assert.True(reader.Read());
				Assert.Equal(1, reader.GetInt32(0));
				Assert.Equal("Ann", reader.GetString(1));
				Assert.Equal(10.5m, reader.GetDecimal(2));
				Assert.Equal(new DateTime(2001, 2, 3), reader.GetDateTime(3));
				Assert.Equal("Ann", reader["name"]);
				Assert.False(reader.IsDBNull(3));

				Assert.True(reader.Read());
				// The indexer returns an object, so Convert.ToInt64 accepts whichever integer type
				// the engine hands back for id.
				Assert.Equal(2L, Convert.ToInt64(reader[0]));
				Assert.True(reader.IsDBNull(3));
				Assert.Equal(DBNull.Value, reader.GetValue(3));

				Assert.True(reader.Read());
				var values = new object[4];
				// GetValues returns how many columns it copied, here 4 into the 4-slot array. In
				// the third row only the id is set.
				Assert.Equal(4, reader.GetValues(values));
				Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value }, new[] { values[1], values[2], values[3] });

				Assert.False(reader.Read());
				Assert.False(reader.NextResult());
				reader.Close();
				Assert.True(reader.IsClosed);
			}
		}

		[Theory]
		[InlineData(DatabaseType.Odbc)]
		[InlineData(DatabaseType.MySql)]
		public void HasRowsReportsRows(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				AllDbDataReader reader = new AllDbCommand("SELECT id FROM people", connection).ExecuteReader();
				Assert.True(reader.HasRows);
				reader.Close();
			}
		}

		[Fact]
		public void HasRowsIsRefusedOnAsa()
		{
			using (AllDbConnection connection = Engine.People(DatabaseType.Asa))
			{
				AllDbDataReader reader = new AllDbCommand("SELECT id FROM people", connection).ExecuteReader();
				AllDbException refused = Assert.Throws<AllDbException>(() => reader.HasRows);
				Assert.Equal("HasRows property not supported by Asa", refused.Message);
				// The refused HasRows leaves the reader usable, and Read still finds the first
				// row.
				Assert.True(reader.Read());
				reader.Close();
			}
		}
	}
}
