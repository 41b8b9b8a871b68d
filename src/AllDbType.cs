namespace BrateDor.Data.AllDbClient
{
	/// <summary>
	/// Provider-neutral parameter types. Each maps to the DbType of the same name, except Cursor,
	/// which only Oracle supports.
	/// </summary>
	public enum AllDbType
	{
		AnsiString,
		AnsiStringFixedLength,
		Binary,
		Boolean,
		Byte,
		Currency,
		Cursor,
		Date,
		DateTime,
		Decimal,
		Double,
		Guid,
		Int16,
		Int32,
		Int64,
		Object,
		SByte,
		Single,
		String,
		StringFixedLength,
		Time,
		UInt16,
		UInt32,
		UInt64,
		VarNumeric
	}
}
