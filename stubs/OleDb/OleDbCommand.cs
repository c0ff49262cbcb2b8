// Stand-in for System.Data.OleDb (Jet 4.0): OleDbCommand and its parameters, handing the work to SQLite via Mono.Data.Sqlite.
using System;
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDbCommand
    {
        OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        // Kept for the callers; SQLite has one transaction per connection, and the command always joins it.
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return parameters; } }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand c = Prepare();
            try { return new OleDbDataReader(c, c.ExecuteReader()); }
            catch { c.Dispose(); throw; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Prepare()) return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            OleDbDataReader r = ExecuteReader();
            try { return r.Read() ? r[0] : null; }
            finally { r.Close(); }
        }

        public OleDbParameter CreateParameter() { return new OleDbParameter(); }

        public void Dispose() { }

        // Jet SQL -> SQLite SQL, with the parameters bound by position as @p0, @p1, ...
        SqliteCommand Prepare()
        {
            if (Connection == null || Connection.inner == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            int count;
            string sql = JetSql.Translate(CommandText ?? "", Connection, out count);
            // A missing parameter throws InvalidOperationException here, where Jet through OleDb
            // throws OleDbException with this message.
            if (count > parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            var c = new SqliteCommand(sql, Connection.inner);
            if (Connection.tx != null) c.Transaction = Connection.tx.inner;
            for (int i = 0; i < count; i++)
            {
                object v = ((OleDbParameter)parameters[i]).Value;
                if (v == null) v = DBNull.Value;
                else if (v is DateTime) v = JetSql.Canonical((DateTime)v);
                c.Parameters.Add(new SqliteParameter("@p" + i, v));
            }
            return c;
        }

        // The rest of IDbCommand, which the code reaches only through CreateParameter and Parameters.
        IDbDataParameter IDbCommand.CreateParameter() { return CreateParameter(); }
        IDataParameterCollection IDbCommand.Parameters { get { return parameters; } }
        int IDbCommand.ExecuteNonQuery() { return ExecuteNonQuery(); }
        object IDbCommand.ExecuteScalar() { return ExecuteScalar(); }
        /// <summary>
        /// Reaching ExecuteReader through IDbCommand throws here; the real OleDbCommand returns its
        /// reader.
        /// </summary>
        IDataReader IDbCommand.ExecuteReader() { throw new NotSupportedException(); }
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { throw new NotSupportedException(); }
        IDbConnection IDbCommand.Connection { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDbTransaction IDbCommand.Transaction { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        /// <summary>
        /// CommandTimeout always reads 30 and drops any value set in this stub, unlike OleDb, which
        /// keeps the value given.
        /// </summary>
        int IDbCommand.CommandTimeout { get { return 30; } set { } }
        CommandType IDbCommand.CommandType { get { return CommandType.Text; } set { } }
        UpdateRowSource IDbCommand.UpdatedRowSource { get { return UpdateRowSource.None; } set { } }
        void IDbCommand.Cancel() { }
        void IDbCommand.Prepare() { }
    }

    public sealed class OleDbParameter : IDbDataParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }

        // The rest of IDbDataParameter: unused by the code, kept for the interface.
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary>
        /// IsNullable is fixed at true here; the real OleDbParameter can be set and starts as
        /// false.
        /// </summary>
        public bool IsNullable { get { return true; } }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }

    // Bound by position in the order added (OleDb), whatever the names.
    public sealed class OleDbParameterCollection : ArrayList, IDataParameterCollection
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            var p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }

        public override int Add(object value)
        {
            if (!(value is OleDbParameter)) throw new InvalidCastException("The OleDbParameterCollection only accepts OleDbParameter objects.");
            return base.Add(value);
        }

        public object this[string name]
        {
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = value; }
        }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (string.Equals(((OleDbParameter)this[i]).ParameterName, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        public void RemoveAt(string name) { RemoveAt(IndexOf(name)); }
    }
}
