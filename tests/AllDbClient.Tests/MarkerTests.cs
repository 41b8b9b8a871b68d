/*
 * Checks how AllDbCommand rewrites @name markers for the chosen engine. The provider command in
 * Command gets ampersand markers on Oracle and question marks on DB2 and Asa. CommandText still
 * returns the text as written, and it does so again after the text is reassigned.
 */
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class MarkerTests
	{
		private const string Text = "SELECT name FROM people WHERE id = @id AND name <> @name";

		[Fact]
		public void OracleTakesAmpersandMarkersAndGivesTheTextBack()
		{
			Engine.Choose(DatabaseType.Oracle);
			var command = new AllDbCommand(Text);
			// Each @name becomes &name in place; the rest of the statement, including the <>
			// operator, stays unchanged.
			Assert.Equal("SELECT name FROM people WHERE id = &id AND name <> &name", command.Command.CommandText);
			Assert.Equal(Text, command.CommandText);

			command.CommandText = "DELETE FROM people WHERE id = @id";
			Assert.Equal("DELETE FROM people WHERE id = &id", command.Command.CommandText);
			Assert.Equal("DELETE FROM people WHERE id = @id", command.CommandText);
		}

		[Theory]
		[InlineData(DatabaseType.DB2)]
		[InlineData(DatabaseType.Asa)]
		public void PositionalEnginesTakeQuestionMarksWhileCommandTextKeepsTheOriginal(DatabaseType type)
		{
			Engine.Choose(type);
			var command = new AllDbCommand(Text);
			Assert.Equal("SELECT name FROM people WHERE id = ? AND name <> ?", command.Command.CommandText);
			Assert.Equal(Text, command.CommandText);

			command.CommandText = "DELETE FROM people WHERE id = @id";
			Assert.Equal("DELETE FROM people WHERE id = ?", command.Command.CommandText);
			Assert.Equal("DELETE FROM people WHERE id = @id", command.CommandText);
		}
	}
}
