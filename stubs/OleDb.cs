// Stand-in for the Access database engine behind System.Data.OleDb, which Mono does not have.
// Compiled into the program, these classes take the place of System.Data's (warning CS0436), with
// only the members that the program calls, and hand the work on to SQLite through Mono.Data.Sqlite.
// The data source keeps only its file name, opened as an SQLite file in the folder that the
// environment variable GST_DATA names, else in the current folder. As in OLE DB, parameters bind
// by position whatever their names: each ? or @name in the SQL takes the next one.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.IO;
    using System.Text;
    using Mono.Data.Sqlite;

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = Path.GetFileName(((string)builder["data source"]).Replace('\\', '/'));
            string folder = Environment.GetEnvironmentVariable("GST_DATA") ?? Directory.GetCurrentDirectory();
            this.Sqlite = new SqliteConnection("Data Source=" + Path.Combine(folder, file));
        }

        public void Open()
        {
            this.Sqlite.Open();
        }

        public void Close()
        {
            this.Sqlite.Close();
        }

        public void Dispose()
        {
            this.Sqlite.Dispose();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            this.Values.Add(value);
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;

        public OleDbCommand(string cmdText)
        {
            this.commandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
        {
            this.Connection = connection;
        }

        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.ToSqlite().ExecuteReader());
        }

        // Numbers the placeholders outside quoted text as @p0, @p1, ... and binds the values in order.
        internal SqliteCommand ToSqlite()
        {
            StringBuilder sql = new StringBuilder();
            char quote = '\0';
            int count = 0;
            for (int i = 0; i < this.commandText.Length; i++)
            {
                char c = this.commandText[i];
                if (quote != '\0' || c == '\'' || c == '"')
                {
                    quote = quote == '\0' ? c : (c == quote ? '\0' : quote);
                    sql.Append(c);
                }
                else if (c == '?' || c == '@')
                {
                    while (c == '@' && i + 1 < this.commandText.Length && (char.IsLetterOrDigit(this.commandText[i + 1]) || this.commandText[i + 1] == '_'))
                    {
                        i++;
                    }
                    sql.Append("@p").Append(count++);
                }
                else
                {
                    sql.Append(c);
                }
            }
            SqliteCommand command = new SqliteCommand(sql.ToString(), this.Connection.Sqlite);
            for (int i = 0; i < this.Parameters.Values.Count; i++)
            {
                command.Parameters.AddWithValue("@p" + i, this.Parameters.Values[i]);
            }
            return command;
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows => this.reader.HasRows;

        public bool Read()
        {
            return this.reader.Read();
        }

        public object GetValue(int ordinal)
        {
            return this.reader.GetValue(ordinal);
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; }

        public int Fill(DataTable dataTable)
        {
            return new SqliteDataAdapter(this.SelectCommand.ToSqlite()).Fill(dataTable);
        }

        public int Fill(DataSet dataSet)
        {
            return new SqliteDataAdapter(this.SelectCommand.ToSqlite()).Fill(dataSet);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(this.SelectCommand.ToSqlite()).Fill(dataSet, srcTable);
        }
    }

    // Builds no commands: the program only selects through its adapters.
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }
}
