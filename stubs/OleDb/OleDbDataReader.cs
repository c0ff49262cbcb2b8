// Stand-in for System.Data.OleDb (Jet 4.0): OleDbDataReader, handing the work to SQLite via Mono.Data.Sqlite.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        SqliteCommand cmd;
        SqliteDataReader r;
        string[] names;
        Type[] types;   // from the declared column type; null = no declared type

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader r)
        {
            this.cmd = cmd;
            this.r = r;
            names = new string[r.FieldCount];
            types = new Type[r.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = r.GetName(i);
                types[i] = JetSql.TypeOf(r.GetDataTypeName(i));
            }
        }

        public bool Read() { return r.Read(); }

        public void Close()
        {
            if (r == null) return;
            r.Close();
            cmd.Dispose();
            r = null;
        }

        public void Dispose() { Close(); }

        public object this[int i] { get { return GetValue(i); } }

        public object this[string name] { get { return GetValue(Ordinal(name)); } }

        int Ordinal(string name)
        {
            for (int i = 0; i < names.Length; i++) if (names[i] == name) return i;
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        // For Fill.
        internal int FieldCount { get { return names.Length; } }
        internal string GetName(int i) { return names[i]; }
        internal Type DeclaredType(int i) { return types[i]; }
        internal Type ProviderType(int i) { return r.GetFieldType(i); }

        // Int32 for INT columns, Double, String, DateTime for DATETIME columns, DBNull for NULL;
        // without a declared type: Int64, Double, String, and DateTime for text in the canonical date form.
        internal object GetValue(int i)
        {
            object v;
            try { v = r.GetValue(i); }
            catch (Exception)   // a DATETIME column holding text Mono cannot parse
            {
                try { v = r.GetString(i); } catch (Exception) { v = DBNull.Value; }
            }
            return JetSql.Convert(v, types[i]);
        }
    }
}
