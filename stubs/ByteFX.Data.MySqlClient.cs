// Stand-in for the ByteFX.Data.MySqlClient vendor client, which no package registry serves: only
// the members that src/ calls, handing the work on to MySqlConnector through Bridge.cs, against the
// local MariaDB server in place of a MySQL server. Commands carry "@name" markers.
using System;
using System.Data;
using System.Data.Common;
using VendorStubs;
using Connector = MySqlConnector;

namespace ByteFX.Data.MySqlClient
{
	public sealed class MySqlConnection : BridgeConnection
	{
		public MySqlConnection() { }
		public MySqlConnection(string connectionString) { ConnectionString = connectionString; }

		internal override Exception Error(Connector.MySqlException e) { return new MySqlException(e); }
		internal override BridgeCommand NewCommand() { return new MySqlCommand(); }
		internal override BridgeTransaction NewTransaction(Connector.MySqlTransaction inner) { return new MySqlTransaction(this, inner); }
	}

	public sealed class MySqlTransaction : BridgeTransaction
	{
		internal MySqlTransaction(MySqlConnection connection, Connector.MySqlTransaction inner) : base(connection, inner) { }
	}

	public sealed class MySqlCommand : BridgeCommand
	{
		public MySqlCommand() : this(null, null, null) { }
		public MySqlCommand(string commandText) : this(commandText, null, null) { }
		public MySqlCommand(string commandText, MySqlConnection connection) : this(commandText, connection, null) { }
		public MySqlCommand(string commandText, MySqlConnection connection, MySqlTransaction transaction) : base(commandText, connection, transaction) { }

		internal override bool Positional { get { return false; } }
		internal override Exception Error(Connector.MySqlException e) { return new MySqlException(e); }
		internal override BridgeParameter NewParameter() { return new MySqlParameter(); }
		internal override DbDataReader NewReader(DbDataReader inner) { return new MySqlDataReader(this, inner); }
	}

	public sealed class MySqlDataReader : BridgeDataReader
	{
		internal MySqlDataReader(MySqlCommand command, DbDataReader inner) : base(command, inner) { }
	}

	public sealed class MySqlParameter : BridgeParameter
	{
		public MySqlParameter() : this(null, null, 0, null) { }
		public MySqlParameter(string parameterName, object value) : this(parameterName, null, 0, null) { Value = value; }
		public MySqlParameter(string parameterName, DbType dbType) : this(parameterName, dbType, 0, null) { }
		public MySqlParameter(string parameterName, DbType dbType, int size) : this(parameterName, dbType, size, null) { }
		public MySqlParameter(string parameterName, DbType dbType, int size, string sourceColumn) : this(parameterName, (DbType?)dbType, size, sourceColumn) { }
		public MySqlParameter(string parameterName, DbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
			: base(parameterName, dbType, size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, value) { }

		private MySqlParameter(string parameterName, DbType? dbType, int size, string sourceColumn)
			: base(parameterName, dbType, size, ParameterDirection.Input, false, 0, 0, sourceColumn, DataRowVersion.Current, null) { }
	}

	public sealed class MySqlDataAdapter : BridgeDataAdapter
	{
		public MySqlDataAdapter() : base(null) { }
		public MySqlDataAdapter(MySqlCommand selectCommand) : base(selectCommand) { }
		public MySqlDataAdapter(string selectCommandText, MySqlConnection connection) : base(new MySqlCommand(selectCommandText, connection)) { }
		public MySqlDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new MySqlConnection(selectConnectionString)) { }
	}

	public sealed class MySqlCommandBuilder : BridgeCommandBuilder
	{
		public MySqlCommandBuilder() : base(false, null) { }
		public MySqlCommandBuilder(MySqlDataAdapter adapter) : base(false, adapter) { }

		public static void DeriveParameters(MySqlCommand command) { BridgeCommand.Derive(command); }
	}

	/// <summary>
	/// A server error, with MySqlConnector's exception inside.
	/// </summary>
	public sealed class MySqlException : DbException
	{
		/// <summary>
		/// Unlike the ByteFX client's own exception, this one has no server error data of its own.
		/// It carries MySqlConnector's message, and MySqlConnector's exception is its
		/// InnerException.
		/// </summary>
		internal MySqlException(Exception inner) : base(inner.Message, inner) { }
	}
}
