// Stand-in for the CoreLab MySQL provider (namespace CoreLab.MySql), which no registry serves.
// It holds only the members that the EFT program calls and hands the work to MySqlConnector.
using System.Data;

namespace CoreLab.MySql
{
	public enum MySqlType
	{
		Char
	}

	public class MySqlConnection
	{
		internal readonly MySqlConnector.MySqlConnection Inner;

		public MySqlConnection(string connectionString)
		{
			Inner = new MySqlConnector.MySqlConnection(connectionString);
		}

		public void Open()
		{
			Inner.Open();
		}
	}

	public class MySqlParameter
	{
		internal readonly MySqlConnector.MySqlParameter Inner;

		public MySqlParameter(string parameterName, MySqlType type, int size, string sourceColumn)
		{
			// The type argument is ignored and every parameter becomes a string parameter in this
			// stub, unlike CoreLab, which uses the given type.
			Inner = new MySqlConnector.MySqlParameter(parameterName, MySqlConnector.MySqlDbType.String, size, sourceColumn);
		}
	}

	public class MySqlParameterCollection
	{
		private readonly MySqlConnector.MySqlParameterCollection inner;

		internal MySqlParameterCollection(MySqlConnector.MySqlParameterCollection inner)
		{
			this.inner = inner;
		}

		public MySqlParameter Add(MySqlParameter parameter)
		{
			inner.Add(parameter.Inner);
			return parameter;
		}

		public void Clear()
		{
			inner.Clear();
		}
	}

	public class MySqlCommand
	{
		internal readonly MySqlConnector.MySqlCommand Inner = new MySqlConnector.MySqlCommand();
		private MySqlConnection connection;

		public MySqlCommand()
		{
			Parameters = new MySqlParameterCollection(Inner.Parameters);
		}

		public MySqlParameterCollection Parameters { get; private set; }

		public string CommandText
		{
			get { return Inner.CommandText; }
			set { Inner.CommandText = value; }
		}

		public CommandType CommandType
		{
			get { return Inner.CommandType; }
			set { Inner.CommandType = value; }
		}

		public MySqlConnection Connection
		{
			get { return connection; }
			set
			{
				connection = value;
				Inner.Connection = value == null ? null : value.Inner;
			}
		}
	}

	public class MySqlDataAdapter
	{
		private readonly MySqlConnector.MySqlDataAdapter inner;
		private MySqlCommand insertCommand, updateCommand, deleteCommand;

		public MySqlDataAdapter()
		{
			inner = new MySqlConnector.MySqlDataAdapter();
		}

		public MySqlDataAdapter(string selectCommandText, MySqlConnection connection)
		{
			inner = new MySqlConnector.MySqlDataAdapter(selectCommandText, connection.Inner);
		}

		public MySqlCommand InsertCommand
		{
			get { return insertCommand; }
			// Each of these three setters throws on null here, since value.Inner is read, unlike
			// the real adapter, which accepts null.
			set { insertCommand = value; inner.InsertCommand = value.Inner; }
		}

		public MySqlCommand UpdateCommand
		{
			get { return updateCommand; }
			set { updateCommand = value; inner.UpdateCommand = value.Inner; }
		}

		public MySqlCommand DeleteCommand
		{
			get { return deleteCommand; }
			set { deleteCommand = value; inner.DeleteCommand = value.Inner; }
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return inner.Fill(dataSet, srcTable);
		}

		public int Update(DataSet dataSet, string srcTable)
		{
			return inner.Update(dataSet, srcTable);
		}
	}
}
