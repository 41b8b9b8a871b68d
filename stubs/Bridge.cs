// Stand-in code, not a vendor library: the base classes shared by the stand-ins for the
// ByteFX.Data.MySqlClient and iAnywhere.Data.AsaClient clients (see README.md). Every call is
// handed on to the MySqlConnector package, which talks to the local MariaDB server standing in
// for the MySQL and Adaptive Server Anywhere servers; its errors are rethrown as the vendor's
// own exception type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Connector = MySqlConnector;

namespace VendorStubs
{
	public abstract class BridgeConnection : DbConnection, ICloneable
	{
		internal readonly Connector.MySqlConnection Inner = new Connector.MySqlConnection();
		private string connectionString = "";

		internal BridgeConnection()
		{
		}

		internal abstract Exception Error(Connector.MySqlException e);
		internal abstract BridgeCommand NewCommand();
		internal abstract BridgeTransaction NewTransaction(Connector.MySqlTransaction inner);

		/// <summary>
		/// In this stub, only MySqlConnector's MySqlException is converted: Error turns it into the
		/// vendor's exception type, with MySqlConnector's exception as InnerException and its
		/// message. The vendor clients raise their own exceptions, which have no MySqlConnector
		/// exception inside.
		/// </summary>
		internal T Run<T>(Func<T> call)
		{
			try
			{
				return call();
			}
			catch (Connector.MySqlException e)
			{
				throw Error(e);
			}
		}

		internal void Run(Action call)
		{
			Run(() => { call(); return 0; });
		}

		// Kept as given: MySqlConnector drops the password from its own copy once open.
		public override string ConnectionString
		{
			get { return connectionString; }
			set { Inner.ConnectionString = value; connectionString = value ?? ""; }
		}

		public override int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }

		public override void Open() { Run(() => Inner.Open()); }
		public override void Close() { Inner.Close(); }
		public override void ChangeDatabase(string databaseName) { Run(() => Inner.ChangeDatabase(databaseName)); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return NewTransaction(Run(() => Inner.BeginTransaction(isolationLevel)));
		}

		protected override DbCommand CreateDbCommand()
		{
			BridgeCommand command = NewCommand();
			command.Connection = this;
			return command;
		}

		public object Clone()
		{
			var clone = (BridgeConnection)Activator.CreateInstance(GetType());
			clone.ConnectionString = connectionString;
			return clone;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public abstract class BridgeTransaction : DbTransaction
	{
		internal readonly Connector.MySqlTransaction Inner;
		private readonly BridgeConnection connection;

		internal BridgeTransaction(BridgeConnection connection, Connector.MySqlTransaction inner)
		{
			this.connection = connection;
			Inner = inner;
		}

		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

		// Like the providers, a finished transaction reports no connection.
		protected override DbConnection DbConnection { get { return Inner.Connection == null ? null : connection; } }

		public override void Commit() { connection.Run(() => Inner.Commit()); }
		public override void Rollback() { connection.Run(() => Inner.Rollback()); }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public abstract class BridgeParameter : DbParameter, ICloneable
	{
		// Null until a type is given; MySqlConnector then infers it from the value.
		internal DbType? GivenDbType { get; set; }

		internal BridgeParameter(string parameterName, DbType? dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
		{
			ParameterName = parameterName;
			GivenDbType = dbType;
			Size = size;
			Direction = direction;
			IsNullable = isNullable;
			Precision = precision;
			Scale = scale;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			Value = value;
		}

		public override DbType DbType
		{
			get { return GivenDbType ?? new Connector.MySqlParameter { Value = Value }.DbType; }
			set { GivenDbType = value; }
		}

		public override void ResetDbType() { GivenDbType = null; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override byte Precision { get; set; }
		public override byte Scale { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }

		public object Clone() { return MemberwiseClone(); }
	}

	public sealed class BridgeParameterCollection : DbParameterCollection
	{
		private readonly List<DbParameter> items = new List<DbParameter>();

		internal BridgeParameterCollection()
		{
		}

		public override int Count { get { return items.Count; } }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }
		public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

		public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object value in values) Add(value); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return IndexOf(value) >= 0; }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf(value as DbParameter); }
		public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
		public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
		public override void Remove(object value) { items.Remove((DbParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(Find(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[Find(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[Find(parameterName)] = value; }

		private int Find(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0)
				throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'");
			return index;
		}
	}

	public abstract class BridgeCommand : DbCommand
	{
		private readonly BridgeParameterCollection parameters = new BridgeParameterCollection();
		private BridgeConnection connection;
		private BridgeTransaction transaction;
		private Connector.MySqlCommand running;

		internal BridgeCommand(string commandText, BridgeConnection connection, BridgeTransaction transaction)
		{
			CommandText = commandText;
			this.connection = connection;
			this.transaction = transaction;
		}

		// True where the text carries "?" markers that take the input parameters in order.
		internal abstract bool Positional { get; }
		internal abstract Exception Error(Connector.MySqlException e);
		internal abstract BridgeParameter NewParameter();

		internal virtual DbDataReader NewReader(DbDataReader inner)
		{
			return new BridgeDataReader(this, inner);
		}

		internal T Run<T>(Func<T> call)
		{
			try
			{
				return call();
			}
			catch (Connector.MySqlException e)
			{
				throw Error(e);
			}
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (BridgeConnection)value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (BridgeTransaction)value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbParameter CreateDbParameter() { return NewParameter(); }

		public override void Cancel()
		{
			Connector.MySqlCommand command = running;
			if (command != null)
				command.Cancel();
		}

		public override void Prepare() { Execute(command => { command.Prepare(); return 0; }); }
		public override int ExecuteNonQuery() { return Execute(command => command.ExecuteNonQuery()); }
		public override object ExecuteScalar() { return Execute(command => command.ExecuteScalar()); }

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return NewReader(Execute(command => command.ExecuteReader(behavior)));
		}

		// Builds the MySqlConnector command from this one and runs it. A text command takes input
		// values only, so an output parameter with no marker in the text (such as the
		// @RETURN_VALUE that AllDbControl.DeriveParameters adds) is left out, and positional
		// markers are bound to the remaining parameters in order.
		private T Execute<T>(Func<Connector.MySqlCommand, T> call)
		{
			bool text = CommandType == CommandType.Text;
			var command = new Connector.MySqlCommand(CommandText, connection == null ? null : connection.Inner, transaction == null ? null : transaction.Inner);
			command.CommandType = CommandType;
			command.CommandTimeout = CommandTimeout;

			var bound = new List<KeyValuePair<BridgeParameter, Connector.MySqlParameter>>();
			foreach (BridgeParameter parameter in parameters)
			{
				bool input = parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput;
				if (text && !input)
					continue;

				var handed = new Connector.MySqlParameter();
				if (!(text && Positional))
					handed.ParameterName = parameter.ParameterName;
				if (parameter.GivenDbType.HasValue)
					handed.DbType = parameter.GivenDbType.Value;
				handed.Direction = text ? ParameterDirection.Input : parameter.Direction;
				handed.Size = parameter.Size;
				handed.Precision = parameter.Precision;
				handed.Scale = parameter.Scale;
				handed.Value = parameter.Value;
				command.Parameters.Add(handed);
				bound.Add(new KeyValuePair<BridgeParameter, Connector.MySqlParameter>(parameter, handed));
			}

			running = command;
			try
			{
				T result = Run(() => call(command));
				foreach (KeyValuePair<BridgeParameter, Connector.MySqlParameter> pair in bound)
				{
					if (pair.Key.Direction != ParameterDirection.Input)
						pair.Key.Value = pair.Value.Value;
				}
				return result;
			}
			finally
			{
				running = null;
			}
		}

		// Asks the server for a stored procedure's parameters through MySqlConnector.
		internal static void Derive(BridgeCommand command)
		{
			var probe = new Connector.MySqlCommand(command.CommandText, command.connection.Inner);
			probe.CommandType = command.CommandType;
			command.Run(() => { Connector.MySqlCommandBuilder.DeriveParameters(probe); return 0; });

			command.parameters.Clear();
			foreach (Connector.MySqlParameter derived in probe.Parameters)
			{
				BridgeParameter parameter = command.NewParameter();
				parameter.ParameterName = derived.ParameterName;
				parameter.DbType = derived.DbType;
				parameter.Direction = derived.Direction;
				parameter.Size = derived.Size;
				parameter.Precision = derived.Precision;
				parameter.Scale = derived.Scale;
				command.parameters.Add(parameter);
			}
		}
	}

	public class BridgeDataReader : DbDataReader
	{
		private readonly BridgeCommand command;
		private readonly DbDataReader inner;

		internal BridgeDataReader(BridgeCommand command, DbDataReader inner)
		{
			this.command = command;
			this.inner = inner;
		}

		public override bool Read() { return command.Run(() => inner.Read()); }
		public override bool NextResult() { return command.Run(() => inner.NextResult()); }
		public override void Close() { inner.Close(); }
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }

		public override int Depth { get { return inner.Depth; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }
		public override object this[int ordinal] { get { return inner[ordinal]; } }
		public override object this[string name] { get { return inner[name]; } }

		public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
		public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override string GetString(int ordinal) { return inner.GetString(ordinal); }
		public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
		public override int GetValues(object[] values) { return inner.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
	}

	public abstract class BridgeDataAdapter : DbDataAdapter
	{
		internal BridgeDataAdapter(DbCommand selectCommand)
		{
			((IDbDataAdapter)this).SelectCommand = selectCommand;
		}

		internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
			if (handler != null)
				handler(this, value);
		}
	}

	// Generates insert, update and delete commands through the framework's DbCommandBuilder, from
	// the schema that the adapter's select command reports.
	public abstract class BridgeCommandBuilder : DbCommandBuilder
	{
		private readonly bool positional;

		internal BridgeCommandBuilder(bool positional, DbDataAdapter adapter)
		{
			this.positional = positional;
			QuotePrefix = "`";
			QuoteSuffix = "`";
			DataAdapter = adapter;
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
		}

		protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
		protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
		protected override string GetParameterPlaceholder(int parameterOrdinal) { return positional ? "?" : GetParameterName(parameterOrdinal); }

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			var bridge = (BridgeDataAdapter)adapter;
			if (adapter == DataAdapter)
				bridge.RowUpdating -= Updating;
			else
				bridge.RowUpdating += Updating;
		}

		private void Updating(object sender, RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
