/*
 * Checks two AllDbControl helpers: which chosen engines report command builder support, and how
 * MakeTableWritable clears ReadOnly on a DataTable's columns.
 */
using System.Data;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class ControlTests
	{
		[Theory]
		[InlineData(DatabaseType.Sql2000, true)]
		[InlineData(DatabaseType.Asa, true)]
		[InlineData(DatabaseType.Oracle, false)]
		[InlineData(DatabaseType.MySql, false)]
		public void SupportsCommandBuilderReportsSql2000AndAsa(DatabaseType type, bool supported)
		{
			Engine.Choose(type);
			Assert.Equal(supported, AllDbControl.SupportsCommandBuilder);
		}

		[Fact]
		public void MakeTableWritableLeavesOnlyAutoIncrementColumnsReadOnly()
		{
			var table = new DataTable();
			table.Columns.Add("id", typeof(int)).AutoIncrement = true;
			table.Columns["id"].ReadOnly = true;
			table.Columns.Add("name").ReadOnly = true;

			// Here id is both AutoIncrement and ReadOnly, and name is only ReadOnly. Afterwards
			// only id is still ReadOnly.
			AllDbControl.MakeTableWritable(table);
			Assert.True(table.Columns["id"].ReadOnly);
			Assert.False(table.Columns["name"].ReadOnly);
		}
	}
}
