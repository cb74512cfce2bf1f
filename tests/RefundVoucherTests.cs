/*
 * Checks both refund voucher screens through the text their report viewer shows. A seller signup
 * row and one addclient row are seeded, Line adds lines of bill 1092, and Open builds a screen for
 * a bill number and parses the viewer with Screens.Report into the parameters followed by one
 * entry per line. The expected figures trace tax and running totals across lines, the fallbacks
 * for blank buyer and seller data, and the spelling of amounts in words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GST.Tests
{
    public class RefundVoucherTests : IDisposable
    {
        private const string Seller = "me@x.in";
        private readonly Database db = new Database();
        private Form form;

        public RefundVoucherTests()
        {
            db.Insert("signup1", new { emailaddress = Seller, bank_name = "State Bank", accountno = "12345", IFSC_Code = "SBIN0001", Company_Name = "My Co", Name = "Me", TandC = "Pay in 30 days", state_code = "27", state_name = "Maharashtra", img = "logo.png", dsture = "sign.png" });
            db.Insert("addclient", new { company_name = "Alpha Traders", client_address = "Pune", user_email = Seller });
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        // A line of bill 1092 with the buyer's own fields set; each named value replaces the default.
        private void Line(object values)
        {
            // Defaults: 2 units at 100 make 200 with 9% SGST and 9% CGST, bought by Alpha Traders
            // from the seller.
            var line = new Dictionary<string, object>
            {
                ["billno"] = "1092", ["product_name"] = "Widget", ["hsn_code"] = "8471", ["UOM"] = "NOS", ["product_qty"] = 2, ["unit_price"] = 100, ["discount"] = 0,
                ["product_totalprice"] = 200, ["sgst_rate"] = 9, ["cgst_rate"] = 9, ["igst_rate"] = 0, ["email"] = Seller, ["buyer_name"] = "Alpha Traders",
                ["buyer_companyname"] = "Alpha Traders Pvt", ["buyer_address"] = "MG Road", ["buyer_gstin"] = "27XYZ", ["buyer_state"] = "Goa", ["buyer_statecode"] = "30",
                ["gstin"] = "27AAA", ["state_name"] = "Maharashtra", ["state_code"] = "27", ["date_of_supply"] = "2026-12-01", ["voucher_no"] = "V1",
            };
            // Each property replaces or adds a column; new { } keeps every default.
            foreach (var property in values.GetType().GetProperties())
            {
                line[property.Name] = property.GetValue(values);
            }
            db.Insert("invoiceproduct", line);
        }

        private List<Dictionary<string, string>> Open(string screen, string billno)
        {
            form = Program.CreateForm(screen, billno);
            form.Show();
            return Screens.Report(form);
        }

        [Fact]
        public void GoodsVoucherShowsEachLineWithRunningSumsTheSellersBankAndTheCustomer()
        {
            Line(new { });
            Line(new { product_name = "Gadget", product_qty = 1, unit_price = 50, product_totalprice = 50, sgst_rate = 0, cgst_rate = 0, igst_rate = 18, date_of_supply = "2026-12-02" });

            var report = Open("refund-goods", "1092");

            // _date is the later line's date of supply, and State and StateCode are the seller's.
            Assert.Equal(new Dictionary<string, string> { ["State"] = "Maharashtra", ["_date"] = "2026-12-02", ["StateCode"] = "27", ["logo"] = "logo.png", ["Sign_logo"] = "sign.png" }, report[0]);
            Assert.Equal(3, report.Count);
            var first = report[1];
            // Total adds both taxes: 200 + 18 + 18 = 236.
            Assert.Equal(new[] { "Widget", "8471", "NOS", "2", "100", "9", "9", "0", "200", "236" },
                new[] { "Description", "Code", "UOM", "Qty", "Price", "SGST", "CGST", "IGST", "Amount", "Total" }.Select(k => first[k]));
            var last = report[2];
            // The last item carries the running sums: 250 = 200 + 50 before tax, SGST and CGST 18
            // each, IGST 9 = 18% of 50, and 295 = 236 + 59 to pay, also spelled out.
            Assert.Equal(new[] { "Gadget", "59", "250", "18", "18", "9", "295", "295", "TWO HUNDRED AND NINETY FIVE" },
                new[] { "Description", "Total", "BeforeRupee", "SGSTrupee", "CGSTrupee", "IGSTrupee", "grandTotal", "amount_to_pay", "wordinrupee" }.Select(k => last[k]));
            Assert.Equal(new[] { "State Bank", "12345", "SBIN0001", "My Co", "Me", "Pay in 30 days" },
                new[] { "BankName", "AccountNo", "IFSC_Code", "PayinFavourOff", "Name", "TermAndCond" }.Select(k => last[k]));
            // customer_name carries Pune, the client_address of the addclient row whose company is
            // the buyer_name Alpha Traders.
            Assert.Equal(new[] { "Alpha Traders Pvt", "27XYZ", "Goa", "30", "Pune" },
                new[] { "buyer_companyname", "buyer_gstin", "buyer_state", "buyer_statecode", "customer_name" }.Select(k => last[k]));
        }

        [Fact]
        public void GoodsVoucherFallsBackOnEachBlankBuyerField()
        {
            Line(new { buyer_companyname = "", buyer_gstin = "", buyer_state = (string)null, buyer_statecode = "", buyer_name = "Beta Tech" });

            var line = Open("refund-goods", "1092")[1];

            // Blank or null buyer fields fall back: the company to buyer_name, and the GSTIN,
            // state and code to the seller's own values on the line.
            Assert.Equal(new[] { "Beta Tech", "27AAA", "Maharashtra", "27" },
                new[] { "buyer_companyname", "buyer_gstin", "buyer_state", "buyer_statecode" }.Select(k => line[k]));
            // Beta Tech has no addclient row, so no customer_name is given.
            Assert.False(line.ContainsKey("customer_name"));
        }

        [Fact]
        public void ServicesVoucherShowsEachLineWithRunningSumsAndTheBuyer()
        {
            Line(new { });
            Line(new { product_name = "Support", product_qty = 1, unit_price = 50, product_totalprice = 50, sgst_rate = 0, cgst_rate = 0, igst_rate = 18 });

            var report = Open("refund-services", "1092");

            // The services voucher puts the buyer's name and address and the line's GSTIN in the
            // parameters; both lines share the default date.
            Assert.Equal(new Dictionary<string, string> { ["State"] = "Maharashtra", ["CompanyName"] = "Alpha Traders", ["Address"] = "MG Road", ["GSTIN"] = "27AAA", ["_date"] = "2026-12-01", ["StateCode"] = "27", ["logo"] = "logo.png", ["Sign_logo"] = "sign.png" }, report[0]);
            // grandTotal is already running on the first item: 236.
            Assert.Equal(new[] { "Widget", "8471", "2", "100", "236", "236" },
                new[] { "Description", "Code", "Qty", "Price", "Total", "grandTotal" }.Select(k => report[1][k]));
            Assert.Equal(new[] { "Support", "59", "250", "18", "18", "9", "295", "TWO HUNDRED AND NINETY FIVE", "State Bank" },
                new[] { "Description", "Total", "BeforeRupee", "SGSTrupee", "CGSTrupee", "IGSTrupee", "amount_to_pay", "wordinrupee", "BankName" }.Select(k => report[2][k]));
        }

        [Theory]
        [InlineData("refund-goods")]
        [InlineData("refund-services")]
        public void ABillWithNoSignupRowLeavesTheSellerBlank(string screen)
        {
            Line(new { email = "nobody@x.in" });

            var report = Open(screen, "1092");

            // With no signup1 row for the line's email, State is an empty string and the bank and
            // terms keys are left out.
            Assert.Equal("", report[0]["State"]);
            Assert.DoesNotContain(report[1].Keys, k => new[] { "BankName", "AccountNo", "IFSC_Code", "PayinFavourOff", "Name", "TermAndCond" }.Contains(k));
        }

        [Theory]
        [InlineData("refund-goods")]
        [InlineData("refund-services")]
        public void ADiscountedLineIsTaxedOnItsTotalPrice(string screen)
        {
            Line(new { discount = 50, product_totalprice = 150 });

            var line = Open(screen, "1092")[1];

            // Amount stays quantity times price, 200, while tax uses the discounted 150: 9% is
            // 13.5 each, so Total is 150 + 27 = 177.
            Assert.Equal(new[] { "200", "150", "177", "13.5", "13.5", "0" },
                new[] { "Amount", "taxable_value", "Total", "SGSTrupee", "CGSTrupee", "IGSTrupee" }.Select(k => line[k]));
        }

        [Theory]
        [InlineData("refund-goods")]
        [InlineData("refund-services")]
        public void ABillWithNoLineShowsAnEmptyVoucher(string screen)
        {
            Line(new { });

            var report = Open(screen, "404");

            // No line for bill 404 gives no parameters and no items, only one empty section.
            Assert.Equal(new[] { new Dictionary<string, string>() }, report);
        }

        [Theory]
        [InlineData(0, "ZERO")]
        [InlineData(19, "NINETEEN")]
        [InlineData(40, "FORTY")]
        [InlineData(42, "FORTY TWO")]
        [InlineData(105, "ONE HUNDRED AND FIVE")]
        [InlineData(1234, "ONE THOUSAND TWO HUNDRED AND THIRTY FOUR")]
        [InlineData(25000000, "TWO Crore FIFTY LAKH ")]
        [InlineData(-5, "minus FIVE")]
        public void NumbersAreSpelledInWords(int number, string words)
        {
            // Both classes spell numbers the same way, in the Indian system: 25000000 is 2 crore
            // and 50 lakh, with the trailing space and mixed case asserted as they are.
            Assert.Equal(words, RefundVoucher_Goods.ConvertNumbertoWords(number));
            Assert.Equal(words, RefundVoucherServices.ConvertNumbertoWords(number));
        }
    }
}
