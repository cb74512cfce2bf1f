/*
 * Updates an existing addclient row of the Access database from a small Windows form. The caller
 * fills the public boxes and hidden labels first. Choosing a state in the picker copies its name
 * into label12. The Save button sends every field as positional OleDb parameters in one UPDATE,
 * limited to the row's id and the owning user's email, then reports success in a message box.
 */
namespace dradenex
{
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits one client of the signed-in user. ManageClient fills the boxes, label13 (the client's
    /// id), label5 (the user's email) and the state picker before it shows the form.
    /// </summary>
    public class AddNewClient : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private Label label7;
        private Label label8;
        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox textBox3;
        public TextBox textBox4;
        public TextBox textBox5;
        public TextBox textBox6;
        public ComboBox comboBox1;
        public Label label5;
        public Label label12;
        public Label label13;
        private Button button1;

        public AddNewClient()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps label12 in step with the picker's shown text, the state name, because the save
        /// reads the name from label12 and the code from SelectedValue; choosing Gujarat with value
        /// 24 stores Gujarat and 24.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.label12.Text = this.comboBox1.Text;
        }

        /// <summary>
        /// Writes the fields and the chosen state to the client whose id is in label13, among the
        /// clients of the user in label5.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;data source=D://gstdata_01.accdb");
            connection.Open();
            // OleDb binds ? placeholders by position and ignores the parameter names, so the
            // AddWithValue calls below must stay in the same order as the columns and the two
            // where values.
            OleDbCommand cmd = new OleDbCommand("update addclient set state_name=?,state_code=?,client_name=?,company_name=?,client_email=?,contactno=?,client_gstTin=?,client_address=? where id=? and user_email=?", connection);
            cmd.Parameters.AddWithValue("@state_name", this.label12.Text);
            cmd.Parameters.AddWithValue("@state_code", Convert.ToString(this.comboBox1.SelectedValue));
            cmd.Parameters.AddWithValue("@client_name", this.textBox1.Text);
            cmd.Parameters.AddWithValue("@company_name", this.textBox2.Text);
            cmd.Parameters.AddWithValue("@client_email", this.textBox3.Text);
            cmd.Parameters.AddWithValue("@contactno", this.textBox4.Text);
            cmd.Parameters.AddWithValue("@client_gstTin", this.textBox5.Text);
            cmd.Parameters.AddWithValue("@client_address", this.textBox6.Text);
            // Both keys come from hidden labels, so an edit touches only the row with that id that
            // also belongs to the signed-in user.
            cmd.Parameters.AddWithValue("@id", this.label13.Text);
            cmd.Parameters.AddWithValue("@user_email", this.label5.Text);
            cmd.ExecuteNonQuery();
            connection.Close();
            MessageBox.Show("Record Updated Successfully!");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.label6 = new Label();
            this.textBox5 = new TextBox();
            this.label7 = new Label();
            this.textBox6 = new TextBox();
            this.label8 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.label5 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Client Name";
            this.textBox1.Location = new Point(130, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(220, 20);
            this.textBox1.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Company Name";
            this.textBox2.Location = new Point(130, 55);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(220, 20);
            this.textBox2.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Email";
            this.textBox3.Location = new Point(130, 90);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(220, 20);
            this.textBox3.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Text = "Contact No";
            this.textBox4.Location = new Point(130, 125);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(220, 20);
            this.textBox4.TabIndex = 3;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 163);
            this.label6.Name = "label6";
            this.label6.Text = "GSTIN";
            this.textBox5.Location = new Point(130, 160);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(220, 20);
            this.textBox5.TabIndex = 4;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 198);
            this.label7.Name = "label7";
            this.label7.Text = "Address";
            this.textBox6.Location = new Point(130, 195);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(220, 20);
            this.textBox6.TabIndex = 5;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 233);
            this.label8.Name = "label8";
            this.label8.Text = "State";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(130, 230);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(220, 21);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.button1.BackColor = SystemColors.Highlight;
            this.button1.ForeColor = SystemColors.Window;
            this.button1.Location = new Point(130, 270);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 310);
            this.label5.Name = "label5";
            this.label5.Text = "label5";
            this.label5.Visible = false;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(130, 310);
            this.label12.Name = "label12";
            this.label12.Text = "label12";
            this.label12.Visible = false;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(240, 310);
            this.label13.Name = "label13";
            this.label13.Text = "label13";
            this.label13.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(380, 330);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBox3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.textBox4);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.textBox5);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.textBox6);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label13);
            base.Name = "AddNewClient";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AddNewClient";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
