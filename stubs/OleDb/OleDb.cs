// Stand-in for the Jet OLE DB provider (System.Data.OleDb over Microsoft.Jet.OLEDB.4.0), which Linux
// and Mono lack. Only the classes and members this program calls. The work is handed on to SQLite
// through Mono.Data.Sqlite; JetSql.cs turns the program's Jet SQL into SQLite SQL and back.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    internal class OleDbConnection : IDisposable
    {
        internal SqliteConnection inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        /// <summary>The file named by "Data Source"; a backslash path is allowed.</summary>
        public string DataSource
        {
            get
            {
                foreach (string part in ConnectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    // The value comes back with each backslash turned into the platform's
                    // directory separator, whereas OleDbConnection returns it exactly as written
                    // in the connection string.
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
                return "";
            }
        }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        /// <summary>
        /// Jet throws an OleDbException for a missing database file; here the file is first built
        /// from a .sql schema beside it, and the error is thrown only when that schema is missing
        /// too. Calling Open on an open connection replaces inner here, whereas OleDbConnection
        /// throws InvalidOperationException.
        /// </summary>
        public void Open()
        {
            string file = DataSource;
            if (!File.Exists(file))
            {
                string schema = Path.ChangeExtension(file, ".sql");
                if (!File.Exists(schema))
                    throw new OleDbException("Could not find file '" + file + "'.", null);
                JetSql.CreateDatabase(file, File.ReadAllText(schema, Encoding.UTF8));
            }
            inner = JetSql.Open(file);
        }

        public void Close()
        {
            if (inner != null) inner.Dispose();
            inner = null;
        }

        public void Dispose() { Close(); }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this);
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }
    }

    internal class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction inner;
        private readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            this.connection = connection;
            inner = connection.inner.BeginTransaction();
        }

        public OleDbConnection Connection { get { return connection; } }
        public void Commit() { inner.Commit(); }
        public void Rollback() { inner.Rollback(); }
        public void Dispose() { inner.Dispose(); }
    }

    internal class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    internal class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    internal class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return parameters; } }

        internal SqliteCommand Build()
        {
            SqliteCommand cmd = Connection.inner.CreateCommand();
            cmd.CommandText = JetSql.Translate(CommandText);
            // No check is made that the command carries the connection's pending transaction,
            // which OleDbCommand enforces by throwing InvalidOperationException.
            if (Transaction != null) cmd.Transaction = Transaction.inner;
            // OleDb parameters are positional: the names are ignored.
            foreach (OleDbParameter p in parameters)
            {
                SqliteParameter sp = cmd.CreateParameter();
                sp.Value = JetSql.ToStorage(p.Value);
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build()) return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build()) return JetSql.FromStorage(cmd.ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Build().ExecuteReader(), (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        public void Dispose() { }
    }

    internal class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;
        private readonly OleDbConnection closeWith;

        internal OleDbDataReader(SqliteDataReader inner, OleDbConnection closeWith)
        {
            this.inner = inner;
            this.closeWith = closeWith;
        }

        public int FieldCount { get { return inner.FieldCount; } }
        public bool IsClosed { get { return inner.IsClosed; } }
        public bool Read() { return inner.Read(); }
        public string GetName(int i) { return inner.GetName(i); }
        public Type GetFieldType(int i) { return inner.GetFieldType(i) == typeof(long) ? typeof(int) : inner.GetFieldType(i); }
        public object GetValue(int i) { return JetSql.FromStorage(inner.GetValue(i)); }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(inner.GetOrdinal(name)); } }

        public void Close()
        {
            inner.Close();
            if (closeWith != null) closeWith.Close();
        }

        public void Dispose() { Close(); }
    }

    internal class OleDbDataAdapter
    {
        internal OleDbCommandBuilder builder;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Fills the table with the rows of the select, as Jet returns them.</summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    string[] names = new string[reader.FieldCount];
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = reader.GetName(i);
                        // A second column of the same name gets a number, as an adapter names it.
                        for (int n = 1; Array.IndexOf(names, names[i], 0, i) >= 0; n++) names[i] = reader.GetName(i) + n;
                        if (!dataTable.Columns.Contains(names[i])) dataTable.Columns.Add(names[i], reader.GetFieldType(i));
                    }
                    int count = 0;
                    dataTable.BeginLoadData();
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < names.Length; i++) row[names[i]] = reader.GetValue(i) ?? DBNull.Value;
                        dataTable.Rows.Add(row);
                        count++;
                    }
                    dataTable.EndLoadData();
                    dataTable.AcceptChanges();
                    return count;
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        /// <summary>Writes the added, changed and deleted rows back through the command builder.</summary>
        public int Update(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                int count = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    OleDbCommand cmd = builder.GetCommand(row);
                    if (cmd == null) continue;
                    // An update or delete that matches no row adds nothing to count and goes on,
                    // whereas DbDataAdapter.Update throws DBConcurrencyException for it.
                    count += cmd.ExecuteNonQuery();
                }
                // Changes are accepted for the whole table only after every row is written, so if
                // a command throws, none are accepted; DbDataAdapter accepts each row as soon as
                // it is written.
                dataTable.AcceptChanges();
                return count;
            }
            finally
            {
                if (opened) connection.Close();
            }
        }
    }

    /// <summary>Builds the insert, update and delete of a one-table select, keyed on the table's primary key.</summary>
    internal class OleDbCommandBuilder
    {
        private readonly OleDbDataAdapter adapter;
        private string table;
        private string[] columns;
        private string key;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            this.adapter = adapter;
            adapter.builder = this;
        }

        internal OleDbCommand GetCommand(DataRow row)
        {
            if (table == null)
            {
                JetSql.ParseSelect(adapter.SelectCommand.CommandText, out table, out columns);
                key = JetSql.PrimaryKey(adapter.SelectCommand.Connection.inner, table);
            }
            OleDbCommand cmd = new OleDbCommand(null, adapter.SelectCommand.Connection);
            List<string> cols = new List<string>();
            foreach (string c in columns)
                if (row.Table.Columns.Contains(c)) cols.Add(c);
            switch (row.RowState)
            {
                case DataRowState.Added:
                    cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(",", cols.ToArray()) + ") VALUES (" + string.Join(",", cols.ConvertAll(c => "?").ToArray()) + ")";
                    foreach (string c in cols) cmd.Parameters.Add(new OleDbParameter(c, row[c]));
                    return cmd;
                case DataRowState.Modified:
                    // Here and in the delete, the WHERE clause compares only the original key,
                    // whereas OleDbCommandBuilder by default also compares each searchable column
                    // with its original value.
                    cmd.CommandText = "UPDATE " + table + " SET " + string.Join(",", cols.ConvertAll(c => c + "=?").ToArray()) + " WHERE " + key + "=?";
                    foreach (string c in cols) cmd.Parameters.Add(new OleDbParameter(c, row[c]));
                    cmd.Parameters.Add(new OleDbParameter(key, row[key, DataRowVersion.Original]));
                    return cmd;
                case DataRowState.Deleted:
                    cmd.CommandText = "DELETE FROM " + table + " WHERE " + key + "=?";
                    cmd.Parameters.Add(new OleDbParameter(key, row[key, DataRowVersion.Original]));
                    return cmd;
            }
            return null;
        }
    }
}
