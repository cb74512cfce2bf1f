/*
 * Shows a services refund voucher in a Crystal Reports viewer. When the viewer loads,
 * crystalReportViewer1_Load reads the rows that dblayer.invoiceproduct returns for the hidden
 * label1's text. For each row it fetches bank, terms, state, logo and signature values from the
 * signup1 table by the row's email, and builds an Invoice_Info carrying running totals and the
 * total in words from ConvertNumbertoWords. A second pass gives that list and the header
 * parameters to the RefundVoucher_Services report that the viewer shows.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using dradenex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace GST
{
    public class RefundVoucherServices : Form
    {
        private IContainer components = null;

        private CrystalReportViewer crystalReportViewer1;

        private RefundVoucher_Services RefundVoucher_Services1;

        /// <summary>
        /// Public and hidden, and its Text is the only input to the invoice query. It must be set
        /// before the viewer loads, or the designer text "label1" is what gets passed.
        /// </summary>
        public Label label1;

        private db dblayer = new db();

        public RefundVoucherServices()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Spells a whole number in capitals using Indian grouping. It strips billions, crores,
        /// lakhs, thousands and hundreds from the top down and spells each group's count by a
        /// recursive call, then spells the last two digits from the units and tens tables. Example:
        /// 123456 gives ONE LAKH TWENTY THREE THOUSAND FOUR HUNDRED AND FIFTY SIX.
        /// </summary>
        public static string ConvertNumbertoWords(int number)
        {
            string words;
            if (number == 0)
            {
                words = "ZERO";
            }
            else
            {
                if (number < 0)
                {
                    // Spells the absolute value after "minus", so -15 gives "minus FIFTEEN".
                    // Math.Abs throws OverflowException for int.MinValue.
                    words = "minus " + ConvertNumbertoWords(Math.Abs(number));
                }
                else
                {
                    words = "";
                    if (number / 1000000000 > 0)
                    {
                        words += ConvertNumbertoWords(number / 1000000000) + " Billion ";
                        number %= 1000000000;
                    }
                    if (number / 10000000 > 0)
                    {
                        words += ConvertNumbertoWords(number / 10000000) + " Crore ";
                        number %= 10000000;
                    }
                    if (number / 100000 > 0)
                    {
                        words += ConvertNumbertoWords(number / 100000) + " LAKH ";
                        number %= 100000;
                    }
                    if (number / 1000 > 0)
                    {
                        words += ConvertNumbertoWords(number / 1000) + " THOUSAND ";
                        number %= 1000;
                    }
                    if (number / 100 > 0)
                    {
                        words += ConvertNumbertoWords(number / 100) + " HUNDRED ";
                        number %= 100;
                    }
                    if (number > 0)
                    {
                        // AND appears only after a larger group. Each recursive call starts with
                        // empty words, so 56 is FIFTY SIX, 156 is ONE HUNDRED AND FIFTY SIX, and
                        // the 23 in 23000 gets no AND.
                        if (words != "")
                        {
                            words += "AND ";
                        }
                        string[] units = new string[] { "ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN" };
                        string[] tens = new string[] { "ZERO", "TEN", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY" };
                        // Below 20 the units table gives the word directly. From 20 up, the tens
                        // digit picks from tens and a nonzero last digit is added from units, so
                        // 40 is FORTY and 47 is FORTY SEVEN.
                        if (number < 20)
                        {
                            words += units[number];
                        }
                        else
                        {
                            words += tens[number / 10];
                            if (number % 10 > 0)
                            {
                                words += " " + units[number % 10];
                            }
                        }
                    }
                }
            }
            return words;
        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
            List<Invoice_Info> itemList = new List<Invoice_Info>();
            // With no rows both loops do nothing and the list stays empty. The report then keeps
            // the source set in InitializeComponent, and no parameters are assigned here.
            DataSet products = this.dblayer.invoiceproduct(this.label1.Text);
            double grandTotal = 0;
            double amountTotal = 0;
            double SGSTRate = 0;
            double CGSTRate = 0;
            double IGSTRate = 0;
            double SGSTRs = 0;
            double CGSTRs = 0;
            double IGSTRs = 0;
            double SGSTTotal = 0;
            double CGSTTotal = 0;
            double IGSTTotal = 0;
            // These four outlive the loop. They end up holding the values from the last row whose
            // email found a signup1 record, or stay empty if none did.
            string statecode = "";
            string statename = "";
            string Img = "";
            string dsture = "";
            foreach (DataRow row in products.Tables[0].Rows)
            {
                // Unit price times quantity, before any discount. The line total and the three
                // share amounts below use product_totalprice.
                double amount = Convert.ToDouble(row["unit_price"].ToString()) * Convert.ToDouble(row["product_qty"]);
                double Per = Convert.ToDouble(row["sgst_rate"]) + Convert.ToDouble(row["cgst_rate"]) + Convert.ToDouble(row["igst_rate"]);
                Convert.ToDouble(row["discount"]);
                double product_totalprice = Convert.ToDouble(row["product_totalprice"]);
                // With product_totalprice 200 and rates 9, 9 and 0, Per is 18, tax is 36 and the
                // line total is 236.
                double tax = Per * product_totalprice / 100;
                // amountTotal, grandTotal and the three share totals are running sums, and each
                // item stores them as they stand at its own row. With line totals 236 then 118,
                // the first item gets grandTotal 236 and the second 354.
                amountTotal += amount;
                double lineTotal = tax + product_totalprice;
                grandTotal += lineTotal;
                string _email = row["email"].ToString();
                string bank_name = "";
                string accountno = "";
                string IFSC_Code = "";
                string Company_Name = "";
                string Name = "";
                string TandC = "";
                // The OLE DB provider binds parameters by position to each ?, so the name given to
                // AddWithValue plays no part in matching.
                string query = "select * from signup1 where emailaddress=?";
                OleDbConnection connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;data source=D:\\\\gstdata_01.accdb");
                OleDbDataAdapter sda = new OleDbDataAdapter(query, connection);
                sda.SelectCommand.Parameters.AddWithValue("@emailaddress", _email);
                DataSet dt = new DataSet();
                sda.Fill(dt);
                // Only the first matching signup1 row is read. With no match, this row's bank,
                // company, name and terms fields stay empty, because they are declared afresh on
                // each pass.
                if (dt.Tables[0].Rows.Count > 0)
                {
                    bank_name = dt.Tables[0].Rows[0]["bank_name"].ToString();
                    accountno = dt.Tables[0].Rows[0]["accountno"].ToString();
                    IFSC_Code = dt.Tables[0].Rows[0]["IFSC_Code"].ToString();
                    Company_Name = dt.Tables[0].Rows[0]["Company_Name"].ToString();
                    Name = dt.Tables[0].Rows[0]["Name"].ToString();
                    TandC = dt.Tables[0].Rows[0]["TandC"].ToString();
                    statecode = dt.Tables[0].Rows[0]["state_code"].ToString();
                    statename = dt.Tables[0].Rows[0]["state_name"].ToString();
                    Img = dt.Tables[0].Rows[0]["img"].ToString();
                    dsture = dt.Tables[0].Rows[0]["dsture"].ToString();
                }
                // Spells the running total so far, not the final one. Convert.ToInt32 rounds to
                // the nearest integer and sends halves to the even neighbour, so 236.5 gives 236
                // and 237.5 gives 238. Paise are never spelled.
                string amountInWords = ConvertNumbertoWords(Convert.ToInt32(grandTotal));
                SGSTRate = Convert.ToDouble(row["sgst_rate"]);
                CGSTRate = Convert.ToDouble(row["cgst_rate"]);
                IGSTRate = Convert.ToDouble(row["igst_rate"]);
                // With product_totalprice 200 and a rate of 9, the share is 18.
                SGSTRs = product_totalprice * SGSTRate / 100;
                CGSTRs = product_totalprice * CGSTRate / 100;
                IGSTRs = product_totalprice * IGSTRate / 100;
                SGSTTotal += SGSTRs;
                CGSTTotal += CGSTRs;
                IGSTTotal += IGSTRs;
                // Total equals lineTotal, Amount is unit price times quantity again, and
                // taxable_value is product_totalprice as text.
                Invoice_Info invoice = new Invoice_Info()
                {
                    Description = row["product_name"].ToString(),
                    Code = row["hsn_code"].ToString(),
                    Qty = row["product_qty"].ToString(),
                    Price = row["unit_price"].ToString(),
                    SGST = Convert.ToDouble(row["sgst_rate"]),
                    CGST = Convert.ToDouble(row["cgst_rate"]),
                    IGST = Convert.ToDouble(row["igst_rate"]),
                    billno = row["billno"].ToString(),
                    Amount = Convert.ToDouble(row["unit_price"].ToString()) * Convert.ToDouble(row["product_qty"]),
                    Total = tax + product_totalprice,
                    BeforeRupee = amountTotal,
                    grandTotal = grandTotal,
                    SGSTrupee = SGSTTotal,
                    CGSTrupee = CGSTTotal,
                    IGSTrupee = IGSTTotal,
                    amount_to_pay = Convert.ToString(grandTotal),
                    headercompany_name = row["headercompany_name"].ToString(),
                    headeraddrss_name = row["headeraddrss_name"].ToString(),
                    headergstin_name = row["headergstin_name"].ToString(),
                    wordinrupee = amountInWords,
                    BankName = bank_name,
                    AccountNo = accountno,
                    IFSC_Code = IFSC_Code,
                    PayinFavourOff = Company_Name,
                    Name = Name,
                    TermAndCond = TandC,
                    remarks = row["remarks"].ToString(),
                    taxable_value = product_totalprice.ToString(),
                    state_code = row["state_code"].ToString(),
                    state_name = row["state_name"].ToString(),
                    txtvoucherno1 = row["txtvoucherno1"].ToString(),
                    against_reciept_no = row["against_reciept_no"].ToString()
                };
                itemList.Add(invoice);
            }
            // Each pass sets the same list and rewrites every parameter. The report therefore ends
            // up with the last row's buyer_name, buyer_address, gstin and date_of_supply, while
            // State, StateCode, logo and Sign_logo come from the signup1 values kept above.
            foreach (DataRow row1 in products.Tables[0].Rows)
            {
                this.RefundVoucher_Services1.SetDataSource(itemList);
                this.RefundVoucher_Services1.SetParameterValue("State", statename);
                this.RefundVoucher_Services1.SetParameterValue("CompanyName", row1["buyer_name"]);
                this.RefundVoucher_Services1.SetParameterValue("Address", row1["buyer_address"]);
                this.RefundVoucher_Services1.SetParameterValue("GSTIN", row1["gstin"]);
                this.RefundVoucher_Services1.SetParameterValue("_date", row1["date_of_supply"]);
                this.RefundVoucher_Services1.SetParameterValue("StateCode", statecode);
                this.RefundVoucher_Services1.SetParameterValue("logo", Img);
                this.RefundVoucher_Services1.SetParameterValue("Sign_logo", dsture);
                this.crystalReportViewer1.ReportSource = this.RefundVoucher_Services1;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null and only the base
        /// Dispose does work.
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
        /// Docks the viewer to fill the form with the report already set as its source, adds the
        /// hidden label1, and wires crystalReportViewer1_Load to the viewer's Load event.
        /// SuspendLayout and ResumeLayout hold off layout while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.RefundVoucher_Services1 = new RefundVoucher_Services();
            this.label1 = new Label();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = this.RefundVoucher_Services1;
            this.crystalReportViewer1.Size = new System.Drawing.Size(829, 428);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.Load += new EventHandler(this.crystalReportViewer1_Load);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(829, 428);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.crystalReportViewer1);
            base.Name = "RefundVoucherServices";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RefundVoucherServices";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
