namespace dradenex
{
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// Data layer of the refund voucher forms.
    /// </summary>
    public class db
    {
        private const string _ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;data source=D://gstdata_01.accdb";

        /// <summary>
        /// Returns the line items of one bill in the first table of the data set; a bill number
        /// that holds no line gives an empty table.
        /// </summary>
        public DataSet invoiceproduct(string billno)
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from invoiceproduct where billno=?", connection);
            adapter.SelectCommand.Parameters.AddWithValue("@billno", billno);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }
    }
}
