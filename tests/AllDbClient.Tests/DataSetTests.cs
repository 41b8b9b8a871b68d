/*
 * Drives AllDbDataAdapter and AllDbCommandBuilder over the three-row people table that
 * Engine.People builds for each served engine. Fill is checked into a DataSet under the default
 * name, a given name and a page, and into a plain DataTable. FillSchema, table mappings and fill
 * options reshape the result. Update sends edits back through statements the builder generates,
 * and its failure handling is tested with a duplicate key. Reads use the Select ordered by id, so
 * row positions follow the ids.
 */
using System;
using System.Data;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class DataSetTests
	{
		private const string Select = "SELECT id, name, amount, born FROM people ORDER BY id";

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void FillLoadsWholeNamedAndPagedTables(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var adapter = new AllDbDataAdapter(Select, connection);
				var data = new DataSet();
				// Without a table name, Fill stores the rows in a table named Table; 3 is the
				// number of rows in people.
				Assert.Equal(3, adapter.Fill(data));
				Assert.Equal(3, data.Tables["Table"].Rows.Count);

				Assert.Equal(3, adapter.Fill(data, "people"));
				Assert.Equal("Ann", data.Tables["people"].Rows[0]["name"]);

				// Start record 1 with at most 1 record skips Ann (id 1) and keeps only Bob, so the
				// page table holds the single row with id 2.
				Assert.Equal(1, adapter.Fill(data, 1, 1, "page"));
				Assert.Equal(2, Convert.ToInt32(data.Tables["page"].Rows[0]["id"]));

				var table = new DataTable();
				Assert.Equal(3, new AllDbDataAdapter(new AllDbCommand(Select, connection)).Fill(table));
				Assert.Equal(DataRowState.Unchanged, table.Rows[0].RowState);
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void FillSchemaMappingsAndFillOptionsShapeTheDataSet(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				// This adapter is built from the connection string rather than from the open
				// connection that created the table.
				var adapter = new AllDbDataAdapter(Select, Engine.ConnectionString(type));
				DataTable[] schema = adapter.FillSchema(new DataSet(), SchemaType.Source);
				Assert.Equal(4, schema[0].Columns.Count);
				Assert.Equal(0, schema[0].Rows.Count);
				// The key comes from the PRIMARY KEY on id in the table's CREATE TABLE statement.
				Assert.Equal("id", schema[0].PrimaryKey[0].ColumnName);
				Assert.Equal("people", adapter.FillSchema(new DataSet(), SchemaType.Source, "people")[0].TableName);
				Assert.Equal(4, adapter.FillSchema(new DataTable(), SchemaType.Mapped).Columns.Count);

				adapter.TableMappings.Add("Table", "Folk");
				adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				var data = new DataSet();
				// AddWithKey gives the mapped Folk table id as its primary key. The second Fill
				// therefore merges onto the same rows instead of appending them, leaving 3 rows,
				// not 6.
				adapter.Fill(data);
				adapter.Fill(data);
				Assert.Equal(3, data.Tables["Folk"].Rows.Count);

				// With AcceptChangesDuringFill off, the loaded rows stay Added instead of
				// Unchanged, unlike the rows of the earlier plain Fill.
				adapter.AcceptChangesDuringFill = false;
				data = new DataSet();
				adapter.Fill(data);
				Assert.Equal(DataRowState.Added, data.Tables["Folk"].Rows[0].RowState);
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void UpdateSavesInsertedChangedAndDeletedRowsThroughTheCommandBuilder(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var adapter = new AllDbDataAdapter();
				adapter.SelectCommand = new AllDbCommand(Select, connection);
				// The builder is not kept in a variable. Constructing it with the adapter is what
				// gives the Update calls below their statements.
				new AllDbCommandBuilder(adapter);
				var data = new DataSet();
				adapter.Fill(data, "people");
				DataTable people = data.Tables["people"];
				people.Rows[0]["name"] = "Anne";
				people.Rows[2].Delete();
				people.Rows.Add(4, "Dan", 4.25m, DBNull.Value);
				// One changed row (Ann becomes Anne), one deleted row (id 3) and one added row
				// (Dan) make 3 affected rows.
				Assert.Equal(3, adapter.Update(data, "people"));

				people.Rows[0]["amount"] = 11m;
				Assert.Equal(1, adapter.Update(people));
				people.Rows[1]["born"] = new DateTime(1990, 1, 1);
				// Passing a single row saves only that row, so Bob's new born value counts as 1.
				Assert.Equal(1, adapter.Update(new[] { people.Rows[1] }));

				var saved = new DataTable();
				new AllDbDataAdapter(Select, connection).Fill(saved);
				// After the delete and the insert, the ids in order are 1, 2 and 4, which gives
				// Anne, Bob and Dan.
				Assert.Equal(new object[] { "Anne", "Bob", "Dan" }, new[] { saved.Rows[0]["name"], saved.Rows[1]["name"], saved.Rows[2]["name"] });
				Assert.Equal(11m, saved.Rows[0]["amount"]);
				Assert.Equal(new DateTime(1990, 1, 1), saved.Rows[1]["born"]);
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void TheCommandBuilderGeneratesStatementsFromTheCurrentSelect(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var builder = new AllDbCommandBuilder();
				builder.DataAdapter = new AllDbDataAdapter(Select, connection);
				Assert.StartsWith("INSERT INTO", builder.GetInsertCommand().Command.CommandText);
				Assert.StartsWith("UPDATE", builder.GetUpdateCommand().Command.CommandText);
				Assert.StartsWith("DELETE FROM", builder.GetDeleteCommand().Command.CommandText);
				Assert.Contains("born", builder.GetInsertCommand().Command.CommandText);

				builder.DataAdapter.SelectCommand = new AllDbCommand("SELECT id, name FROM people", connection);
				// After the select is narrowed to id and name, RefreshSchema makes the builder
				// regenerate its statements, so the insert no longer names born.
				builder.RefreshSchema();
				Assert.DoesNotContain("born", builder.GetInsertCommand().Command.CommandText);
			}
		}

		[Theory]
		[MemberData(nameof(Engine.Served), MemberType = typeof(Engine))]
		public void AFailingRowStopsTheUpdateUnlessContinueUpdateOnError(DatabaseType type)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var adapter = new AllDbDataAdapter(Select, connection);
				new AllDbCommandBuilder(adapter);
				var people = new DataTable();
				adapter.Fill(people);
				// Id 1 already exists, so saving this added row breaks the primary key.
				people.Rows.Add(1, "Twin", DBNull.Value, DBNull.Value);

				// The database error comes back as an AllDbException with the provider's exception
				// inside it.
				AllDbException error = Assert.Throws<AllDbException>(() => adapter.Update(people));
				Assert.NotNull(error.InnerException);

				adapter.ContinueUpdateOnError = true;
				// With ContinueUpdateOnError the failing row is skipped instead of thrown. Nothing
				// is saved, so the count is 0, and the row at index 3, after the three filled
				// rows, carries the error.
				Assert.Equal(0, adapter.Update(people));
				Assert.True(people.Rows[3].HasErrors);
			}
		}
	}
}
