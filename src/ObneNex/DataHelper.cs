/*
 * Runs SQL text against one Access database through OLE DB. It checks whether a query returns
 * rows, fills a DataSet or DataTable with query results, runs statements that return a count of
 * affected rows, and reads a single value as a string or a float. Each method builds its own
 * connection from the shared connection string. The cmd, Dr and da fields are replaced on each
 * call, so they only ever hold the objects from the most recent call.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ObneNex
{
    class DataHelper
    {
        /// <summary>
        /// Every method connects through this string, using the ACE 12.0 OLE DB provider and one
        /// fixed database file.
        /// </summary>
        private string strCon = "Provider=Microsoft.ACE.OLEDB.12.0;data source=D://gstdata_01.accdb";


        private OleDbCommand cmd;
        private OleDbDataReader Dr;
        private OleDbDataAdapter da;


        /// <summary>
        /// Returns true when the query yields at least one row. The column values themselves are
        /// never read.
        /// </summary>
        public bool RecordExist(string sSql) // a Sql to check availability of a value 
        {
            using (OleDbConnection cn = new OleDbConnection(strCon))
            {
                cn.Open();
                cmd = new OleDbCommand(sSql);
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
                Dr = cmd.ExecuteReader();
                if (Dr.HasRows)
                {
                    cmd.Connection.Close();
                    return true;
                }
                else
                {
                    cmd.Connection.Close();
                    return false;  
                }
            }
        }

        /// <summary>
        /// Fill opens the closed connection itself and closes it again afterwards. Results land in
        /// a table named "r", so callers read ds.Tables["r"].
        /// </summary>
        public DataSet ReturnDataSet(string sql)
        {
            OleDbConnection conn = new OleDbConnection(strCon);
            DataSet ds = new DataSet();
            da = new OleDbDataAdapter(sql, conn);
            da.Fill(ds, "r");


            return ds;


        }  
        
        /// <summary>
        /// The table's columns are created from the query's result set during Fill.
        /// </summary>
        public DataTable ReturnDataTable(string sql)
        {
            OleDbConnection conn = new OleDbConnection(strCon);
            DataTable dt = new DataTable();
            da = new OleDbDataAdapter(sql, conn);
            da.Fill(dt);


            return dt;


        }

        /// <summary>
        /// Returns the number of rows the statement affected, for example 1 for an INSERT of a
        /// single row.
        /// </summary>
        public int SaveRecord(string query) //To Save the Record
        {

            using (OleDbConnection Conn = new OleDbConnection(strCon))
            {
                Conn.Open();
                OleDbCommand cmd = new OleDbCommand(query, Conn);
                int i = cmd.ExecuteNonQuery();
                Conn.Close();
                return i;
            }


        } 

        /// <summary>
        /// Works like SaveRecord: it returns the affected-row count, so 0 means nothing matched the
        /// statement.
        /// </summary>
        public int DeleteRecord(string sSql) // Remove a selected record 
        {
            using (OleDbConnection cn = new OleDbConnection(strCon))
            {
                cn.Open();
                cmd = new OleDbCommand(sSql);
                cmd.Connection = cn;
                int i = cmd.ExecuteNonQuery();
                cn.Close();
                return i;
            }

        }

        /// <summary>
        /// Only the first column of the first row is read. A missing row gives "0", which looks the
        /// same as a stored value of "0".
        /// </summary>
        public string returnCode(string sSql) // To Retrieve individual values by row as string type
        {
            using (OleDbConnection cn = new OleDbConnection(strCon))
            {
                cn.Open();
                cmd = new OleDbCommand(sSql);
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
                Dr = cmd.ExecuteReader();
                if (Dr.Read())
                { 
                    // A NULL column turns into an empty string here, because DBNull.ToString
                    // returns "".
                    string code = Dr.GetValue(0).ToString().Trim();
                    cmd.Connection.Close();
                    return code;
                }
                else 
                {

                    cmd.Connection.Close();
                    return "0"; 
                }
            }

        }

        /// <summary>
        /// Only the first column of the first row is used. When no row comes back, the result is 0.
        /// </summary>
        public float returnData(string sSql) //To Retrieve individual values by Row as a float 
        {
            using (OleDbConnection cn = new OleDbConnection(strCon))
            {
                cn.Open(); 
                cmd = new OleDbCommand(sSql); 
                cmd.Connection = cn; 
                cmd.ExecuteNonQuery(); 
                Dr = cmd.ExecuteReader(); 
                if (Dr.Read()) 
                { 
                    // Parsing uses the invariant culture, so "12.5" gives 12.5 whatever the
                    // machine's decimal separator; a NULL column gives zero, as a missing row does.
                    object value = Dr.GetValue(0);
                    float returnData = value == DBNull.Value ? 0 : Convert.ToSingle(value, CultureInfo.InvariantCulture);
                    cmd.Connection.Close(); 
                    return returnData;
                }
                else 
                {
                    cmd.Connection.Close(); 
                    return 0;  
                }
            }

        }

    }
}
