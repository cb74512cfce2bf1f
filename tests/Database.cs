/*
 * Gives each test its own SQLite database file, built from schema.sql in a new temporary folder
 * that the program is pointed at through GST_DATA. Every Insert or Select opens a fresh connection
 * to that file, binds values as @p0, @p1 and so on, and closes it again, so nothing stays open
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace GST.Tests
{
    /// <summary>
    /// A fresh gstdata_01.accdb made from the shipped schema in a folder of its own, which GST_DATA
    /// points the program at.
    /// </summary>
    internal sealed class Database
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "gst-" + Guid.NewGuid().ToString("N"));

        public Database()
        {
            Directory.CreateDirectory(this.Folder);
            // The variable is process-wide, so the last Database built wins; tests therefore must
            // not run in parallel.
            Environment.SetEnvironmentVariable("GST_DATA", this.Folder);
            this.Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), new object[0]);
        }

        public void Insert(string table, object row)
        {
            // A dictionary is taken as it is; any other object, such as an anonymous one, becomes
            // a name-to-value map of its properties. new { a = 1, b = "x" } gives insert into t
            // (a,b) values (@p0,@p1).
            var values = row as IDictionary<string, object> ?? row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));
            var names = values.Keys.ToList();
            this.Run("insert into " + table + " (" + string.Join(",", names) + ") values (" + string.Join(",", names.Select((n, i) => "@p" + i)) + ")", values.Values.ToArray());
        }

        public List<object[]> Select(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            this.Run(sql, values, command =>
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            });
            return rows;
        }

        private void Run(string sql, object[] values, Action<SqliteCommand> action = null)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(this.Folder, "gstdata_01.accdb")))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                (action ?? (c => c.ExecuteNonQuery()))(command);
            }
        }
    }
}
