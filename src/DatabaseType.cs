namespace BrateDor.Data.AllDbClient
{
	/// <summary>
	/// The database engines AllDbControl.DBType can choose; Unknown is the value before any choice.
	/// </summary>
	public enum DatabaseType
	{
		Unknown,
		Sql2000,
		Oracle,
		DB2,
		MySql,
		Asa,
		OleDb,
		Odbc
	}
}
