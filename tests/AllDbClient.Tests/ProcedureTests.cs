/*
 * Covers stored procedures mapped through a resource named by AllDbControl.StoredProcResourceName,
 * whose entries give SQL text after a parameter list. Setting CommandType to StoredProcedure
 * replaces the procedure name with that text and leaves CommandType as Text. DeriveParameters
 * turns the list into parameters. Missing or malformed entries raise AllDbException with fixed
 * messages. UnsetResourceTests must run before any test names the resource, because that setting
 * lasts for the rest of the process.
 */
using System;
using System.Data;
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	/// <summary>
	/// Runs before any test names the resource, while AllDbControl has none.
	/// </summary>
	public class UnsetResourceTests
	{
		[Fact]
		public void ProceduresNeedTheResourceNamedFirst()
		{
			// Before any resource is named, StoredProcedure and DeriveParameters both fail, each
			// with its own message.
			Assert.Equal("Resource file not initialized", Assert.Throws<AllDbException>(() => AllDbControl.StoredProcedure("RichSince")).Message);

			Engine.Choose(DatabaseType.MySql);
			AllDbControl.SupportsStoredProcedures = true;
			var command = new AllDbCommand("RichSince");
			Assert.Equal("Resource Manager not initialized", Assert.Throws<AllDbException>(() => AllDbCommandBuilder.DeriveParameters(command)).Message);
		}
	}

	public class ProcedureTests
	{
		public ProcedureTests()
		{
			// xUnit builds a new instance for each test, so every test starts with this resource
			// named and stored procedures turned off.
			AllDbControl.StoredProcResourceName = "AllDbClient.Tests.Procedures";
			AllDbControl.SupportsStoredProcedures = false;
		}

		[Fact]
		public void StoredProcedureGivesTheTextAfterTheParameterList()
		{
			// The expected RichSince text starts with a space, so the text after the parameter
			// list comes back untrimmed. PlainText comes back without a list.
			Assert.Equal(" SELECT COUNT(*) FROM people WHERE amount >= @minimum AND born >= @since", AllDbControl.StoredProcedure("RichSince"));
			Assert.Equal("SELECT name FROM people", AllDbControl.StoredProcedure("PlainText"));
		}

		[Theory]
		[InlineData(DatabaseType.MySql, "@minimum")]
		[InlineData(DatabaseType.Asa, "?")]
		public void AStoredProcedureCommandRunsTheMappedTextWithDerivedParameters(DatabaseType type, string marker)
		{
			using (AllDbConnection connection = Engine.People(type))
			{
				var command = new AllDbCommand("RichSince", connection);
				command.CommandType = CommandType.StoredProcedure;
				// The mapped text is resolved as soon as CommandType is set, so CommandType reads
				// back as Text and CommandText holds the SQL.
				Assert.Equal(CommandType.Text, command.CommandType);
				Assert.Equal(" SELECT COUNT(*) FROM people WHERE amount >= @minimum AND born >= @since", command.CommandText);
				// MySql keeps the @minimum marker, while Asa turns it into ?.
				Assert.Contains("amount >= " + marker + " AND", command.Command.CommandText);

				AllDbCommandBuilder.DeriveParameters(command);
				// DeriveParameters puts an output @RETURN_VALUE first, then the listed parameters
				// in their order.
				Assert.Equal(new[] { "@RETURN_VALUE", "@minimum", "@since" }, new[] { command.Parameters[0].ParameterName, command.Parameters[1].ParameterName, command.Parameters[2].ParameterName });
				Assert.Equal(ParameterDirection.Output, command.Parameters["@RETURN_VALUE"].Direction);
				command.Parameters["@minimum"].Value = 5m;
				command.Parameters["@since"].Value = new DateTime(2000, 1, 1);
				// Ann meets both bounds. Bob's amount qualifies but his null born fails the date
				// test, and row 3 has a null amount, so the count is 1.
				Assert.Equal(1L, Convert.ToInt64(command.ExecuteScalar()));
			}
		}

		[Fact]
		public void DeriveParametersReadsEveryLayoutOfTheList()
		{
			Engine.Choose(DatabaseType.MySql);
			var command = new AllDbCommand("EveryLayout");
			command.CommandType = CommandType.StoredProcedure;
			AllDbCommandBuilder.DeriveParameters(command);

			// Eight parameters result; the seven looked up below each test a different mix of
			// type, size and direction.
			Assert.Equal(8, command.Parameters.Count);
			AllDbParameterCollection p = command.Parameters;
			Assert.Equal(AllDbType.Int32, p["@plain"].AllDbType);
			Assert.Equal(ParameterDirection.Input, p["@plain"].Direction);
			Assert.Equal(new object[] { AllDbType.String, 20, ParameterDirection.Input }, new object[] { p["@sized"].AllDbType, p["@sized"].Size, p["@sized"].Direction });
			Assert.Equal(ParameterDirection.Output, p["@out"].Direction);
			Assert.Equal(ParameterDirection.Input, p["@in"].Direction);
			Assert.Equal(new object[] { 8, ParameterDirection.Output }, new object[] { p["@sizedOut"].Size, p["@sizedOut"].Direction });
			Assert.Equal(ParameterDirection.InputOutput, p["@both"].Direction);
			Assert.Equal(new object[] { 9, ParameterDirection.InputOutput }, new object[] { p["@sizedBoth"].Size, p["@sizedBoth"].Direction });
		}

		[Theory]
		[InlineData("Missing", "The Stored Procedure named 'Missing' can't be found")]
		[InlineData("Unbalanced", "Mismatching '()'s Stored Procedure not found")]
		[InlineData("Empty", "Resource Based Stored Procedure 'Empty' not found")]
		public void TheFallbackReportsProceduresThatCannotBeMapped(string name, string message)
		{
			Engine.Choose(DatabaseType.MySql);
			var command = new AllDbCommand(name);
			// The error surfaces when CommandType is set, because that is when the entry is looked
			// up.
			Assert.Equal(message, Assert.Throws<AllDbException>(() => command.CommandType = CommandType.StoredProcedure).Message);
		}

		[Theory]
		[InlineData("BadType")]
		[InlineData("LoneName")]
		public void DeriveParametersNamesAnInvalidDefinition(string name)
		{
			Engine.Choose(DatabaseType.MySql);
			var command = new AllDbCommand("SELECT 1");
			// Assigning StoredProcedure points the command at the entry without changing
			// CommandType. Both bad entries fail on @id when their parameters are derived.
			command.StoredProcedure = name;
			AllDbException error = Assert.Throws<AllDbException>(() => AllDbCommandBuilder.DeriveParameters(command));
			Assert.Equal("Invalid Parameter Definition for: @id", error.Message);
		}
	}
}
