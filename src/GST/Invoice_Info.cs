/*
 * Holds one invoice's values as plain auto-properties, with no logic, validation or shared state,
 * so the code that fills or reads an instance decides what each value means and which ones must be
 * set.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Mail;
namespace GST
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly, and it has only the
    /// implicit parameterless constructor, so every String property starts as null and every Double
    /// as 0 until assigned.
    /// </summary>
    class Invoice_Info
    {
        #region-----Model Property--------
        /// <summary>
        /// Text values are stored exactly as given; nothing here trims, checks format or requires
        /// them, so readers must expect null or empty strings.
        /// </summary>
        public String customer_name { get; set; }
        public String Customer_Number { get; set; }
        public String retail_PlaceofSupply { get; set; }
        public String buyer_statecode { get; set; }
        public String buyer_state { get; set; }
        public String buyer_gstin { get; set; }
        public String buyer_companyname { get; set; }
        public String country { get; set; }
        public String Code { get; set; }
        /// <summary>
        /// Amount, Total and grandTotal are Double, so sums follow binary floating point; for
        /// example 0.1 + 0.2 evaluates to 0.30000000000000004 unless rounded when shown.
        /// </summary>
        public Double Amount { get; set; }

        public Double Total { get; set; }
        /// <summary>
        /// gst_price and gst_tax_percentage are strings, unlike the Double totals, so any
        /// arithmetic on them needs a parse first, which throws on empty or non-numeric text with
        /// double.Parse.
        /// </summary>
        public String gst_price { get; set; }
        public String gst_tax_percentage { get; set; }
        public String billno { get; set; }
        public String product_code { get; set; }
        public String Description { get; set; }
        public String product_name { get; set; }
        /// <summary>
        /// Qty and product_totalprice are also strings, so a line total is not computed from them
        /// here and must be kept in step by the caller.
        /// </summary>
        public String Qty { get; set; }
        public String product_totalprice { get; set; }

        public String buyer_name { get; set; }
        public String buyer_phoneno { get; set; }
        public String _date { get; set; }
        public String amount_to_pay { get; set; }
        public String balance_amount { get; set; }
        public string email { get; set; }

        public String Price { get; set; }
        public Double grandTotal { get; set; }
        public String employer_name { get; set; }
        public String store_name { get; set; }
        public String state_name { get; set; }

        public String state_code { get; set; }
       public string buyer_address { get; set; }
       public String vehicle_no { get; set; }
       public String Date_of_supply { get; set; }
       public String place_of_supply { get; set; }
       public String reverse_charge { get; set; }
       public String voucher_no { get; set; }
       public String charge_no { get; set; }
       public String against_reciept_no { get; set; }
       public String documnet_no { get; set; }
       public String against_invoice_bill_of_supply_no { get; set; }
       public String dateof_invoice_bill_of_supply_no { get; set; }
       public String Date_of_Issue { get; set; }
       public String transportation_mode { get; set; }
       public String txtreversecharge { get; set; }
       public String txtplaceofsupply { get; set; }
       public String txtvoucherno1 { get; set; }
       public String txtvoucherdate1 { get; set; }
       public String txtplaceofsupply1 { get; set; }
       public String txtvoucherno2 { get; set; }
       public String txtvoucherdate2 { get; set; }
       public String voucher_date { get; set; }
       public String bill_type { get; set; }
       public String gstin { get; set; }
       public String remarks { get; set; }
       public String typegood_services { get; set; }

       /// <summary>
       /// SGST, CGST and IGST are independent Doubles; nothing here ties them to each other or to
       /// the rupee amounts below.
       /// </summary>
       public Double SGST { get; set; }
       public Double CGST { get; set; }
       public Double IGST { get; set; }
       public String UOM { get; set; }
       public String headercompany_name { get; set; }
       public String headeraddrss_name { get; set; }
       public String headergstin_name { get; set; }
       public String discount { get; set; }
       public string taxable_value { get; set; }
       public Double BeforeRupee { get; set; }
       public Double SGSTrupee { get; set; }
       public Double CGSTrupee { get; set; }
       public Double IGSTrupee { get; set; }
       /// <summary>
       /// wordinrupee is separate text; setting BeforeRupee or the rupee tax fields does not update
       /// it.
       /// </summary>
       public string wordinrupee { get; set; }
       public string BankName { get; set; }
       public string AccountNo { get; set; }
       public string IFSC_Code { get; set; }
       public string PayinFavourOff { get; set; }
       public string TermAndCond { get; set; }

      
       /// <summary>
       /// Name and address are not linked to the other name and address properties above, so each
       /// must be set on its own.
       /// </summary>
       public String Name { get; set; }
       public String address { get; set; }

        #endregion
    }
}
