/*
 * Exercises AllDbParameter and AllDbParameterCollection. It covers the Add overloads and lookups
 * by name and index on a real insert and select, the collection's list operations, and the typed
 * constructors. It also covers the rule that strips @ from names on Oracle and DB2, and cursor
 * parameters, which only Oracle accepts. Tests marked Fact or given engines outside Engine.Served
 * only choose an engine to build objects and open no connection. AddCursor also depends on
 * AllDbControl.SupportsStoredProcedures, so each cursor test sets that value itself.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class ParameterTests
	{
		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void TheAddOverloadsBuildACollectionFoundByNameAndIndex(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				// Engine.Sql turns the @ markers into ? for Odbc, so the same statement works on
				// every served engine while the parameters keep their @ names.
				var insert = new AllDbCommand(Engine.Sql("INSERT INTO people (id, name, amount, born) VALUES (@id, @name, @amount, @born)"), connection);
				AllDbParameterCollection parameters = insert.Parameters;
				// The four Add overloads each append in call order, which puts @name at index 1
				// and @amount at index 2.
				parameters.Add(new AllDbParameter("@id", 4));
				parameters.Add("@name", AllDbType.String, 40, "name").Value = "Dan";
				parameters.Add("@amount", AllDbType.Decimal).Value = 4.25m;
				parameters.Add("@born", new DateTime(1999, 12, 31));

				Assert.Equal(4, parameters.Count);
				Assert.Equal("@amount", parameters[2].ParameterName);
				Assert.Equal(4.25m, parameters["@amount"].Value);
				Assert.Equal("name", parameters["@name"].SourceColumn);
				Assert.True(parameters.Contains("@born"));
				Assert.Equal(1, parameters.IndexOf("@name"));
				Assert.Equal(1, insert.ExecuteNonQuery());

				var select = new AllDbCommand(Engine.Sql("SELECT name, amount, born FROM people WHERE id = @id"), connection);
				// This 4 is the Size argument; the value 4 is assigned separately.
				select.Parameters.Add("@id", AllDbType.Int32, 4).Value = 4;
				AllDbDataReader reader = select.ExecuteReader();
				Assert.True(reader.Read());
				Assert.Equal("Dan", reader.GetString(0));
				Assert.Equal(4.25m, reader.GetDecimal(1));
				Assert.Equal(new DateTime(1999, 12, 31), reader.GetDateTime(2));
				reader.Close();
			}
		}

		[Fact]
		public void TheCollectionInsertsRemovesCopiesAndEnumerates()
		{
			Engine.Choose(DatabaseType.Odbc);
			// No connection is opened. Odbc is chosen because a raw OdbcParameter is inserted
			// below alongside the parameters the collection creates.
			AllDbParameterCollection parameters = new AllDbCommand("SELECT ?, ?").Parameters;
			parameters.Add("@b", 2);
			var first = new System.Data.Odbc.OdbcParameter("@a", 1);
			// Inserting at 0 pushes @b to index 1, so after @c is added the order is @a, @b, @c.
			parameters.Insert(0, first);
			parameters.Add("@c", 3);
			Assert.Equal(0, parameters.IndexOf(first));

			var copied = new AllDbParameter[4];
			// Copying into a four-slot array from index 1 leaves slot 0 null and fills slots 1 to
			// 3 in collection order.
			parameters.CopyTo(copied, 1);
			Assert.Null(copied[0]);
			Assert.Equal(new object[] { "@a", "@b", "@c" }, new object[] { copied[1].ParameterName, copied[2].ParameterName, copied[3].ParameterName });

			parameters.Remove(first);
			// RemoveAt also accepts a name. After @a is removed by object and @c by name, only @b
			// is left.
			parameters.RemoveAt("@c");
			var names = new System.Collections.Generic.List<string>();
			foreach (AllDbParameter parameter in parameters)
				names.Add(parameter.ParameterName);
			Assert.Equal(new[] { "@b" }, names);

			parameters.RemoveAt(0);
			Assert.Empty(parameters);
			parameters.Add("@d", 4);
			parameters.Clear();
			Assert.False(parameters.Contains("@d"));
		}

		// Not Oracle: its provider resets precision and scale when the constructors set DbType last.
		[Theory]
		[InlineData(DatabaseType.Sql2000)]
		[InlineData(DatabaseType.DB2)]
		[InlineData(DatabaseType.Odbc)]
		[InlineData(DatabaseType.MySql)]
		[InlineData(DatabaseType.Asa)]
		public void TypedConstructorsHandEveryValueToTheProvider(DatabaseType type)
		{
			Engine.Choose(type);
			// Each constructor argument has a distinct value, so every property read back below
			// shows that the argument reached the provider's parameter.
			var full = new AllDbParameter("@total", AllDbType.String, 12, ParameterDirection.InputOutput, true, 10, 2, "total", DataRowVersion.Original, "3.5");
			// DB2 drops the leading @ from the name, while the other engines here keep it.
			Assert.Equal(type == DatabaseType.DB2 ? "total" : "@total", full.ParameterName);
			Assert.Equal(AllDbType.String, full.AllDbType);
			Assert.Equal(12, full.Size);
			Assert.Equal(ParameterDirection.InputOutput, full.Direction);
			Assert.True(full.IsNullable);
			Assert.Equal(10, full.Precision);
			Assert.Equal(2, full.Scale);
			Assert.Equal("total", full.SourceColumn);
			Assert.Equal(DataRowVersion.Original, full.SourceVersion);
			Assert.Equal("3.5", full.Value);

			// Changing the clone's Value leaves the original at 3.5, so Clone gives a separate
			// parameter.
			var copy = (AllDbParameter)full.Clone();
			copy.Value = "1";
			Assert.Equal("3.5", full.Value);

			var sized = new AllDbParameter("@name", AllDbType.AnsiString, 30, "name");
			Assert.Equal(DbType.AnsiString, sized.DbType);
			Assert.Equal(30, sized.Size);
			Assert.Equal("name", sized.SourceColumn);
			// Constructors that take no value leave Value null.
			Assert.Null(sized.Value);
			Assert.Null(new AllDbParameter("@id", AllDbType.Int64).Value);
		}

		[Theory]
		[InlineData(DatabaseType.Oracle)]
		[InlineData(DatabaseType.DB2)]
		public void OracleAndDB2DropTheAtFromNamesAndLookups(DatabaseType type)
		{
			Engine.Choose(type);
			// On Oracle and DB2 the @ is removed as each name is added, yet lookups find the
			// parameter both with the @ and without it.
			AllDbParameterCollection parameters = new AllDbCommand("UPDATE people SET name = @name WHERE id = @id").Parameters;
			parameters.Add("@name", "Eve");
			// Here 4 is the Size, which is read back below through both forms of the name.
			parameters.Add("@id", AllDbType.Int32, 4);

			Assert.Equal("name", parameters[0].ParameterName);
			Assert.Equal("id", parameters[1].ParameterName);
			Assert.Equal("Eve", parameters["@name"].Value);
			Assert.Equal(4, parameters["@id"].Size);
			Assert.Equal(4, parameters["id"].Size);
			Assert.Equal("total", new AllDbParameter("@total", AllDbType.String, 12, ParameterDirection.Input, true, 0, 0, "total", DataRowVersion.Current, "x").ParameterName);
		}

		[Fact]
		public void OracleTakesCursorParameters()
		{
			Engine.Choose(DatabaseType.Oracle);
			// On Oracle, Cursor maps to OracleType.Cursor on the wrapped provider parameter, and
			// the name loses its @.
			var cursor = new AllDbParameter("@people", AllDbType.Cursor);
			Assert.Equal(OracleType.Cursor, ((OracleParameter)cursor.Parameter).OracleType);
			Assert.Equal("people", cursor.ParameterName);

			AllDbParameterCollection parameters = new AllDbCommand("get_people").Parameters;
			// With stored procedures off, AddCursor adds nothing. With them on, it adds an output
			// cursor named IO_CURSOR.
			AllDbControl.SupportsStoredProcedures = false;
			parameters.AddCursor();
			Assert.Empty(parameters);

			AllDbControl.SupportsStoredProcedures = true;
			parameters.AddCursor();
			var added = (OracleParameter)parameters["IO_CURSOR"].Parameter;
			Assert.Equal(OracleType.Cursor, added.OracleType);
			Assert.Equal(ParameterDirection.Output, added.Direction);
		}

		[Theory]
		[InlineData(DatabaseType.Sql2000)]
		[InlineData(DatabaseType.DB2)]
		[InlineData(DatabaseType.Odbc)]
		[InlineData(DatabaseType.MySql)]
		public void CursorsAreRefusedOutsideOracle(DatabaseType type)
		{
			Engine.Choose(type);
			// Outside Oracle, the Cursor type is refused both by the constructor and when
			// AllDbType is set afterwards.
			Assert.Throws<AllDbNoCursorException>(() => new AllDbParameter("@people", AllDbType.Cursor));
			Assert.Throws<AllDbNoCursorException>(() => new AllDbParameter("@people", AllDbType.Int32) { AllDbType = AllDbType.Cursor });

			// Even with stored procedures on, AddCursor adds nothing on these engines.
			AllDbControl.SupportsStoredProcedures = true;
			AllDbParameterCollection parameters = new AllDbCommand("get_people").Parameters;
			parameters.AddCursor();
			Assert.Empty(parameters);
		}
	}
}
