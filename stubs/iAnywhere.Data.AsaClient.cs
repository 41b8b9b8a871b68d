// Stand-in for the iAnywhere.Data.AsaClient vendor client (Adaptive Server Anywhere), which no
// package registry serves: only the members that src/ calls, handing the work on to MySqlConnector
// through Bridge.cs, against the local MariaDB server in place of an Adaptive Server Anywhere
// server. Commands arrive with the positional "?" markers that AllDbCommand.ReplaceVars makes, and
// bind their input parameters in order.
using System;
using System.Data;
using System.Data.Common;
using VendorStubs;
using Connector = MySqlConnector;

namespace iAnywhere.Data.AsaClient
{
	public sealed class AsaConnection : BridgeConnection
	{
		public AsaConnection() { }
		/// <summary>
		/// MySqlConnector parses this connection string, so it takes MySqlConnector's keywords
		/// rather than the Adaptive Server Anywhere client's own.
		/// </summary>
		public AsaConnection(string connectionString) { ConnectionString = connectionString; }

		internal override Exception Error(Connector.MySqlException e) { return new AsaException(e); }
		internal override BridgeCommand NewCommand() { return new AsaCommand(); }
		internal override BridgeTransaction NewTransaction(Connector.MySqlTransaction inner) { return new AsaTransaction(this, inner); }
	}

	public sealed class AsaTransaction : BridgeTransaction
	{
		internal AsaTransaction(AsaConnection connection, Connector.MySqlTransaction inner) : base(connection, inner) { }
	}

	public sealed class AsaCommand : BridgeCommand
	{
		public AsaCommand() : this(null, null, null) { }
		public AsaCommand(string commandText) : this(commandText, null, null) { }
		public AsaCommand(string commandText, AsaConnection connection) : this(commandText, connection, null) { }
		public AsaCommand(string commandText, AsaConnection connection, AsaTransaction transaction) : base(commandText, connection, transaction) { }

		internal override bool Positional { get { return true; } }
		internal override Exception Error(Connector.MySqlException e) { return new AsaException(e); }
		internal override BridgeParameter NewParameter() { return new AsaParameter(); }
	}

	public sealed class AsaParameter : BridgeParameter
	{
		public AsaParameter() : this(null, null, 0, null) { }
		public AsaParameter(string parameterName, object value) : this(parameterName, null, 0, null) { Value = value; }
		public AsaParameter(string parameterName, DbType dbType) : this(parameterName, dbType, 0, null) { }
		public AsaParameter(string parameterName, DbType dbType, int size) : this(parameterName, dbType, size, null) { }
		public AsaParameter(string parameterName, DbType dbType, int size, string sourceColumn) : this(parameterName, (DbType?)dbType, size, sourceColumn) { }
		public AsaParameter(string parameterName, DbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
			: base(parameterName, dbType, size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, value) { }

		private AsaParameter(string parameterName, DbType? dbType, int size, string sourceColumn)
			: base(parameterName, dbType, size, ParameterDirection.Input, false, 0, 0, sourceColumn, DataRowVersion.Current, null) { }
	}

	public sealed class AsaDataAdapter : BridgeDataAdapter
	{
		public AsaDataAdapter() : base(null) { }
		public AsaDataAdapter(AsaCommand selectCommand) : base(selectCommand) { }
		public AsaDataAdapter(string selectCommandText, AsaConnection connection) : base(new AsaCommand(selectCommandText, connection)) { }
		public AsaDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new AsaConnection(selectConnectionString)) { }
	}

	public sealed class AsaCommandBuilder : BridgeCommandBuilder
	{
		public AsaCommandBuilder() : base(true, null) { }
		public AsaCommandBuilder(AsaDataAdapter adapter) : base(true, adapter) { }

		public static void DeriveParameters(AsaCommand command) { BridgeCommand.Derive(command); }
	}

	/// <summary>
	/// A server error, with MySqlConnector's exception inside.
	/// </summary>
	public sealed class AsaException : DbException
	{
		internal AsaException(Exception inner) : base(inner.Message, inner) { }
	}
}
