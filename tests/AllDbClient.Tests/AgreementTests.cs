/*
 * Checks that refusing the agreement throws and leaves DBType at Unknown, and that accepting it
 * afterwards sets the chosen engine.
 */
using BrateDor.Data.AllDbClient;
using Xunit;

namespace AllDbClient.Tests
{
	public class AgreementTests
	{
		[Fact]
		public void ChoosingTheEngineAsksForAgreementUntilItIsGiven()
		{
			var refused = Assert.Throws<AllDbException>(() => Engine.Choose(DatabaseType.Odbc, "No"));
			Assert.Equal("Agreement not confirmed", refused.Message);
			Assert.Equal(DatabaseType.Unknown, AllDbControl.DBType);

			Engine.Choose(DatabaseType.MySql, "Yes");
			Assert.Equal(DatabaseType.MySql, AllDbControl.DBType);
		}
	}
}
