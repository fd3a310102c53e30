// Stand-in for the OleDb provider and its Jet engine, which this machine does not have: only the
// members that GuitarChordDB calls, handing the work on to SQLite through Mono.Data.Sqlite. The
// Access file named by the connection string's Data source is a SQLite file here; when it is
// missing it is created from the .sql file of the same name beside it, whose text columns are
// declared COLLATE NOCASE so that text compares without regard to case, as in Jet.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private SqliteConnection _sqliteConnection;

        public string ConnectionString { get; set; }

        internal SqliteConnection SqliteConnection
        {
            get
            {
                if (_sqliteConnection == null)
                {
                    string strFile = null;
                    foreach (string strPart in ConnectionString.Split(';'))
                    {
                        string[] arrPair = strPart.Split(new char[] { '=' }, 2);
                        if (arrPair[0].Trim().Equals("Data source", StringComparison.OrdinalIgnoreCase))
                        {
                            strFile = arrPair[1].Trim().Replace('\\', Path.DirectorySeparatorChar);
                        }
                    }

                    bool bCreate = !File.Exists(strFile);
                    _sqliteConnection = new SqliteConnection("Data Source=" + strFile + ";Version=3");
                    if (bCreate)
                    {
                        _sqliteConnection.Open();
                        SqliteCommand oCommand = _sqliteConnection.CreateCommand();
                        oCommand.CommandText = File.ReadAllText(Path.ChangeExtension(strFile, ".sql"));
                        oCommand.ExecuteNonQuery();
                        _sqliteConnection.Close();
                    }
                }
                return _sqliteConnection;
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        public void Open()
        {
            SqliteConnection.Open();
        }

        public void Close()
        {
            SqliteConnection.Close();
        }
    }

    public class OleDbCommand
    {
        internal SqliteCommand SqliteCommand;

        public OleDbCommand(string strCommandText, OleDbConnection oConnection)
        {
            SqliteCommand = oConnection.SqliteConnection.CreateCommand();
            CommandText = strCommandText;
            Parameters = new OleDbParameterCollection(SqliteCommand);
        }

        public CommandType CommandType
        {
            get { return SqliteCommand.CommandType; }
            set { SqliteCommand.CommandType = value; }
        }

        /// <summary>
        /// Jet's @@IDENTITY is SQLite's last_insert_rowid(), kept per connection in the same way.
        /// </summary>
        public string CommandText
        {
            get { return SqliteCommand.CommandText; }
            set { SqliteCommand.CommandText = value.Replace("@@IDENTITY", "last_insert_rowid()"); }
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return SqliteCommand.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return SqliteCommand.ExecuteScalar();
        }
    }

    public class OleDbParameterCollection
    {
        private SqliteCommand _sqliteCommand;

        internal OleDbParameterCollection(SqliteCommand oCommand)
        {
            _sqliteCommand = oCommand;
        }

        /// <summary>
        /// OleDb parameters are positional, so the name is not passed on: SQLite binds unnamed
        /// parameters to the "?" placeholders in order.
        /// </summary>
        public void AddWithValue(string strName, object oValue)
        {
            SqliteParameter oParameter = new SqliteParameter();
            oParameter.Value = oValue;
            _sqliteCommand.Parameters.Add(oParameter);
        }
    }

    public class OleDbDataAdapter
    {
        private SqliteDataAdapter _sqliteDataAdapter;

        public OleDbDataAdapter(OleDbCommand oCommand)
        {
            _sqliteDataAdapter = new SqliteDataAdapter(oCommand.SqliteCommand);
        }

        public int Fill(DataSet oDataSet, string strTable)
        {
            return _sqliteDataAdapter.Fill(oDataSet, strTable);
        }
    }
}
