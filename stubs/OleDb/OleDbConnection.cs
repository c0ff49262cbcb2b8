// Stand-in for System.Data.OleDb (Jet 4.0): OleDbConnection and OleDbTransaction, handing the work to SQLite via Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection inner;
        internal OleDbTransaction tx;
        // table name -> (column name -> declared type), for the date columns of INSERT/UPDATE
        internal Dictionary<string, Dictionary<string, string>> columnTypes =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            // Opening a connection that is already open returns quietly here; OleDb throws
            // InvalidOperationException.
            if (inner != null) return;
            string source = null;
            // Only Data Source is read; Provider and all other keywords are ignored, while OleDb
            // needs a Provider.
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    source = part.Substring(eq + 1).Trim().Trim('"');
            }
            string path = FindFile(source);
            // A missing file throws FileNotFoundException here, where Jet through OleDb throws
            // OleDbException with the same message.
            if (path == null)
                throw new FileNotFoundException("Could not find file '" + source + "'.", source);
            var c = new SqliteConnection("Data Source=" + Path.GetFullPath(path) + ";FailIfMissing=True");
            c.Open();
            inner = c;
        }

        // The Windows path as a file name; if it does not exist, the same name ignoring case in its directory.
        static string FindFile(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (File.Exists(name)) return name;
            string dir = Path.GetDirectoryName(name);
            if (string.IsNullOrEmpty(dir)) dir = ".";
            if (!Directory.Exists(dir)) return null;
            string file = Path.GetFileName(name);
            foreach (string f in Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileName(f), file, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        // Closing rolls back an open transaction, as Jet does.
        public void Close()
        {
            if (inner == null) return;
            if (tx != null) tx.Rollback();
            inner.Close();
            inner.Dispose();
            inner = null;
        }

        public void Dispose() { Close(); }

        public OleDbCommand CreateCommand() { return new OleDbCommand("", this); }

        public OleDbTransaction BeginTransaction()
        {
            if (inner == null) throw new InvalidOperationException("The connection is not open.");
            if (tx != null) throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            tx = new OleDbTransaction(this, inner.BeginTransaction());
            return tx;
        }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        OleDbConnection cn;
        internal SqliteTransaction inner;

        internal OleDbTransaction(OleDbConnection cn, SqliteTransaction inner) { this.cn = cn; this.inner = inner; }

        public void Commit() { Done().Commit(); }
        public void Rollback() { Done().Rollback(); }
        public void Dispose() { if (inner != null) Rollback(); }

        SqliteTransaction Done()
        {
            if (inner == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            SqliteTransaction t = inner;
            inner = null;
            if (cn.tx == this) cn.tx = null;
            return t;
        }
    }
}
