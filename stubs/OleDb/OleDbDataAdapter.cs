// Stand-in for System.Data.OleDb (Jet 4.0): OleDbDataAdapter (read-only Fill) and OleDbCommandBuilder, handing the work to SQLite via Mono.Data.Sqlite.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        OleDbCommand select;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            select = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get { return select; } }

        // Adds the rows (and the missing columns, typed) to the table; returns the number of rows.
        public int Fill(DataTable table)
        {
            OleDbDataReader r = select.ExecuteReader();
            try
            {
                int n = r.FieldCount;
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = r.GetValue(i);
                    rows.Add(row);
                }

                var cols = new DataColumn[n];
                var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < n; i++)
                {
                    // a repeated name becomes name1, name2, ... as OleDb does
                    string name = r.GetName(i), unique = name;
                    for (int k = 1; used.Contains(unique); k++) unique = name + k;
                    used.Add(unique);
                    cols[i] = table.Columns.Contains(unique) ? table.Columns[unique]
                        : table.Columns.Add(unique, ColumnType(r, rows, i));
                }

                table.BeginLoadData();
                foreach (object[] values in rows)
                {
                    DataRow dr = table.NewRow();
                    for (int i = 0; i < n; i++) dr[cols[i]] = values[i];
                    table.Rows.Add(dr);
                    dr.AcceptChanges();
                }
                table.EndLoadData();
                return rows.Count;
            }
            finally { r.Close(); }
        }

        // The declared type; else the type of the values (Int64 and Double together make Double); else what SQLite says.
        static Type ColumnType(OleDbDataReader r, List<object[]> rows, int i)
        {
            Type t = r.DeclaredType(i);
            if (t != null) return t;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v == DBNull.Value) continue;
                Type vt = v.GetType();
                if (t == null || t == vt) t = vt;
                else if ((t == typeof(long) || t == typeof(double)) && (vt == typeof(long) || vt == typeof(double))) t = typeof(double);
                else return typeof(object);
            }
            if (t != null) return t;
            t = r.ProviderType(i);
            return t == typeof(object) ? typeof(string) : t;
        }
    }

    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { }
    }
}
