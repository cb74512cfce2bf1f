/*
 * Lists, searches, deletes, opens for editing and exports the client rows of an Access table,
 * addclient, keeping only rows whose user_email equals the hidden label8 text. On load the grid is
 * filled and Delete and Edit button columns are added. Three search boxes re-query as the user
 * types. A click on a button cell goes through the cell-click handler to DeleteClient or
 * EditClient. Each database call makes its own OleDbConnection from the shared connection string,
 * and editing hands the chosen row to a new AddNewClient form.
 */
namespace dradenex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public class ManageClient : Form
    {
        /// <summary>
        /// Uses the ACE OLEDB provider against an .accdb file; every query method builds its own
        /// connection from this string.
        /// </summary>
        private const string _ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;data source=D://gstdata_01.accdb";
        private IContainer components;
        private Panel panel1;
        private Button button3;
        private Label label1;
        private Label label7;
        /// <summary>
        /// Public and hidden; nothing in this form reads or writes it after setup.
        /// </summary>
        public Label label5;
        private DataGridView dataGridView1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private Label label6;
        private Panel panel2;
        /// <summary>
        /// Public and hidden; its text is the user_email value bound into every query, so the
        /// caller must set it before the form loads, or the queries look for the literal designer
        /// text "label8".
        /// </summary>
        public Label label8;
        private Button button4;

        public ManageClient()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides the form without disposing it, so a later Show reuses the same instance and grid.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            base.Hide();
        }

        /// <summary>
        /// Fills the grid with the user's clients, newest id first, then adds the Delete and Edit
        /// button columns that the cell-click handler looks up by name.
        /// </summary>
        private void LoadClients()
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            connection.Open();
            DataTable dataTable = new DataTable();
            // OleDb binds ? placeholders by position, so the AddWithValue calls must follow the
            // order of the ? marks; the parameter names are ignored.
            OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=? order by id desc", connection);
            adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            adapter.Fill(dataTable);
            // When the user has no clients, the grid stays unbound and no button columns are
            // added.
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                this.dataGridView1.DataSource = dataTable;
                this.dataGridView1.Columns["id"].Visible = false;
                DataGridViewButtonColumn column = new DataGridViewButtonColumn();
                column.HeaderText = "Action";
                column.Name = "Delete";
                column.Text = "Delete";
                column.UseColumnTextForButtonValue = true;
                if (this.dataGridView1.Columns["Action"] == null)
                {
                    // Inserted after the nine query columns (indexes 0 to 8), so Delete lands at
                    // index 9 and Edit at index 10.
                    this.dataGridView1.Columns.Insert(9, column);
                }
                DataGridViewButtonColumn column2 = new DataGridViewButtonColumn();
                column2.HeaderText = "Action";
                column2.Name = "Edit";
                column2.Text = "Edit";
                column2.UseColumnTextForButtonValue = true;
                if (this.dataGridView1.Columns["Action"] == null)
                {
                    this.dataGridView1.Columns.Insert(10, column2);
                }
            }
            connection.Close();
        }

        private void ManageClient_Load(object sender, EventArgs e)
        {
            this.LoadClients();
        }

        /// <summary>
        /// Company-name search: the text is wrapped in % wildcards, so typing "ab" matches any
        /// company containing "ab", and an empty box becomes "%%", which matches every non-null
        /// company name.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            connection.Open();
            DataTable dataTable = new DataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=? and company_name like ? order by id desc", connection);
            adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@company_name", "%" + this.textBox1.Text + "%");
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            adapter.Fill(dataTable);
            // When nothing matches, the grid keeps whatever it showed before instead of being
            // cleared.
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                this.dataGridView1.DataSource = dataTable;
                this.dataGridView1.Columns["id"].Visible = false;
                this.dataGridView1.AutoGenerateColumns = true;
            }
            connection.Close();
        }

        /// <summary>
        /// GSTIN search uses exact equality, so a partly typed value usually matches nothing and
        /// leaves the grid unchanged until the full GSTIN is entered.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            connection.Open();
            DataTable dataTable = new DataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=? and client_gstTin = ? order by id desc", connection);
            adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@client_gstTin", this.textBox2.Text);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            adapter.Fill(dataTable);
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                this.dataGridView1.DataSource = dataTable;
                this.dataGridView1.Columns["id"].Visible = false;
                this.dataGridView1.AutoGenerateColumns = true;
            }
            connection.Close();
        }

        /// <summary>
        /// Contact-number search also uses exact equality, with the same keep-previous-results
        /// behaviour when nothing matches.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            connection.Open();
            DataTable dataTable = new DataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=? and contactno = ? order by id desc", connection);
            adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@contactno", this.textBox3.Text);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            adapter.Fill(dataTable);
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                this.dataGridView1.DataSource = dataTable;
                this.dataGridView1.Columns["id"].Visible = false;
                this.dataGridView1.AutoGenerateColumns = true;
            }
            connection.Close();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the column header was clicked, which has no client row
            // behind it.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Relies on the Delete and Edit columns that LoadClients adds when the first load
            // returns rows.
            if (e.ColumnIndex == this.dataGridView1.Columns["Delete"].Index)
            {
                // Convert.ToString turns a null cell into an empty string, so a click on the
                // grid's blank new-row line is skipped by the check below.
                string clientID = Convert.ToString(this.dataGridView1.Rows[e.RowIndex].Cells["ID"].Value);
                if (clientID != "")
                {
                    this.DeleteClient(clientID);
                }
            }
            if (e.ColumnIndex == this.dataGridView1.Columns["Edit"].Index)
            {
                string editClientID = Convert.ToString(this.dataGridView1.Rows[e.RowIndex].Cells["ID"].Value);
                if (editClientID != "")
                {
                    this.EditClient(editClientID);
                }
            }
        }

        /// <summary>
        /// Loads one client by id and user_email and opens an AddNewClient form filled with its
        /// values; an id of "0" or no matching row does nothing.
        /// </summary>
        private void EditClient(string ClientID)
        {
            // The connection is never opened here; Fill opens a closed connection itself and
            // closes it again afterwards.
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            if (ClientID != "0")
            {
                DataTable dataTable = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=? and id = ? order by id desc", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@id", ClientID);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                adapter.Fill(dataTable);
                if ((dataTable != null) && (dataTable.Rows.Count > 0))
                {
                    AddNewClient client = new AddNewClient();
                    // Column indexes follow the select list: 0 id, 2 state_code, 3 client_name, 4
                    // company_name, 5 client_email, 6 contactno, 7 client_gstTin, 8
                    // client_address.
                    client.label13.Text = dataTable.Rows[0][0].ToString();
                    client.textBox1.Text = dataTable.Rows[0][3].ToString();
                    client.textBox2.Text = dataTable.Rows[0][4].ToString();
                    client.textBox3.Text = dataTable.Rows[0][5].ToString();
                    client.textBox4.Text = dataTable.Rows[0][6].ToString();
                    client.textBox5.Text = dataTable.Rows[0][7].ToString();
                    client.textBox6.Text = dataTable.Rows[0][8].ToString();
                    client.label5.Text = this.label8.Text;
                    DataTable table2 = new DataTable();
                    // Fills the state drop-down with this user's states so the client's saved
                    // state can be selected by its code.
                    OleDbDataAdapter adapter2 = new OleDbDataAdapter("select state_name,state_code from addstate where user_email=?", connection);
                    adapter2.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
                    OleDbCommandBuilder builder2 = new OleDbCommandBuilder(adapter2);
                    adapter2.Fill(table2);
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        client.comboBox1.DataSource = table2;
                        client.comboBox1.ValueMember = "state_code";
                        client.comboBox1.DisplayMember = "state_name";
                        // SelectedValue matches against state_code (index 2); the shown state name
                        // is then copied into label12.
                        client.comboBox1.SelectedValue = dataTable.Rows[0][2].ToString();
                        client.label12.Text = client.comboBox1.Text;
                    }
                    client.Show();
                }
            }
        }

        /// <summary>
        /// Deletes the row whose id matches, then rebinds the grid to the user's remaining clients.
        /// </summary>
        private void DeleteClient(string ClientID)
        {
            OleDbConnection connection = new OleDbConnection(_ConnectionString);
            if (ClientID != "0")
            {
                // The delete is keyed on id alone, while the reload below filters by user_email.
                OleDbCommand cmd = new OleDbCommand("delete from addclient where id=@id", connection);
                connection.Open();
                cmd.Parameters.AddWithValue("@id", ClientID);
                cmd.ExecuteNonQuery();
                DataTable dataTable = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter("select id,state_name,state_code,client_name,company_name,client_email,contactno,client_gstTin,client_address from addclient where user_email=?  order by id desc", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@user_email", this.label8.Text);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                adapter.Fill(dataTable);
                // Unlike the other loaders, this binds even an empty result, so deleting the last
                // client empties the grid.
                if (dataTable != null)
                {
                    this.dataGridView1.DataSource = dataTable;
                    this.dataGridView1.Columns["id"].Visible = false;
                    this.dataGridView1.AutoGenerateColumns = true;
                }
                connection.Close();
                MessageBox.Show("Record Deleted Successfully!");
            }
            else
            {
                MessageBox.Show("Please Select Record to Delete");
            }
        }

        /// <summary>
        /// Rebinds the grid to every addclient column for this user and then copies the whole grid,
        /// headers first, into a new visible Excel workbook; any error is shown in a message box.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection connection = new OleDbConnection(_ConnectionString);
                connection.Open();
                string str = "select * from addclient where user_email=?";
                OleDbDataAdapter adapter = new OleDbDataAdapter(str, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@user_email", label8.Text);
                DataTable table = new DataTable();
                adapter.Fill(table);
                connection.Close();
                if (table.Rows.Count > 0)
                {
                    dataGridView1.DataSource = table;
                    dataGridView1.AutoGenerateColumns = true;
                    dataGridView1.Columns["id"].Visible = false;
                    // select * brings back user_email as well, so it is hidden here like id.
                    dataGridView1.Columns["user_email"].Visible = false;

                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    excelApp.Application.Workbooks.Add(Type.Missing);
                    // Excel cells are 1-based, so grid column 0's header goes to cell [1,1],
                    // column 1's to [1,2], and so on.
                    for (int i = 1; i < dataGridView1.Columns.Count + 1; i++)
                    {
                        excelApp.Cells[1, i] = dataGridView1.Columns[i - 1].HeaderText;
                    }
                    // Stops one row short because the last grid row is the blank new-row line;
                    // data row i goes to Excel row i + 2, so the first client lands in row 2 under
                    // the headers.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            // Hidden columns are written too, since the loop walks every grid
                            // column.
                            excelApp.Cells[i + 2, j + 1] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                    excelApp.Columns.AutoFit();
                    excelApp.Visible = true;
                    MessageBox.Show("export to excel successfully created");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form's base resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a title bar with a close button, a panel holding the three search
        /// boxes and the grid, hidden labels, and an export button that starts out invisible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManageClient));
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.label1 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.dataGridView1 = new DataGridView();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.label6 = new Label();
            this.panel2 = new Panel();
            this.label8 = new Label();
            this.button4 = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = SystemColors.Highlight;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1140, 46);
            this.panel1.TabIndex = 1;
            this.button3.Anchor = AnchorStyles.Right;
            this.button3.BackColor = Color.FromArgb(192, 0, 0);
            this.button3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button3.ForeColor = SystemColors.Window;
            this.button3.Location = new Point(1100, -2);
            this.button3.Name = "button3";
            this.button3.Size = new Size(39, 27);
            this.button3.TabIndex = 5;
            this.button3.Text = "X";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = SystemColors.Window;
            this.label1.Location = new Point(475, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "Manage Clients";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(528, 628);
            this.label7.Name = "label7";
            this.label7.Size = new Size(35, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "label6";
            this.label7.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(39, 628);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "label5";
            this.label5.Visible = false;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = SystemColors.Desktop;
            this.dataGridView1.Location = new Point(6, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dataGridView1.Size = new Size(1123, 377);
            this.dataGridView1.TabIndex = 26;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(106, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "Company Name";
            this.textBox1.Location = new Point(222, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(134, 20);
            this.textBox1.TabIndex = 28;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox2.Location = new Point(456, 12);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(134, 20);
            this.textBox2.TabIndex = 30;
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(402, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "GSTIN";
            this.textBox3.Location = new Point(686, 11);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(134, 20);
            this.textBox3.TabIndex = 32;
            this.textBox3.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(596, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 18);
            this.label4.TabIndex = 31;
            this.label4.Text = "Contact No";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 13);
            this.label6.Name = "label6";
            this.label6.Size = new Size(86, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Search Wise --->";
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Controls.Add(this.textBox3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Location = new Point(5, 55);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1140, 439);
            this.panel2.TabIndex = 34;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(21, 456);
            this.label8.Name = "label8";
            this.label8.Size = new Size(35, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "label8";
            this.label8.Visible = false;
            this.button4.BackColor = SystemColors.Highlight;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button4.ForeColor = SystemColors.Window;
            this.button4.Location = new Point(12, 456);
            this.button4.Name = "button4";
            this.button4.Size = new Size(119, 31);
            this.button4.TabIndex = 56;
            this.button4.Text = "Export Excel";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Visible = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(1147, 506);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "ManageClient";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ManageClient";
            base.Load += new EventHandler(this.ManageClient_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
