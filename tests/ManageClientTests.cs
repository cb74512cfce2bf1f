/*
 * Drives the client list screen against a seeded database: two states and two clients belong to
 * the signed-in user and one of each to another user, so every check also shows that the other
 * user's data stays hidden. Row clicks are simulated by raising the grid's protected OnCellClick,
 * message boxes are answered by Screens.Answering, and Dispose closes every form a test opened,
 * including edit windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dradenex;
using Xunit;

namespace GST.Tests
{
    public class ManageClientTests : IDisposable
    {
        private const string Me = "me@x.in";
        private readonly Database db = new Database();
        private readonly ManageClient form;
        private readonly DataGridView grid;

        public ManageClientTests()
        {
            db.Insert("addstate", new { state_name = "Maharashtra", state_code = "27", user_email = Me });
            db.Insert("addstate", new { state_name = "Gujarat", state_code = "24", user_email = Me });
            db.Insert("addstate", new { state_name = "Goa", state_code = "30", user_email = "other@x.in" });
            Client("Maharashtra", "27", "Asha", "Alpha Traders", "9800000001", "27AAAAA0000A1Z5", Me);
            Client("Gujarat", "24", "Ravi", "Beta Tech", "9800000002", "24BBBBB0000B1Z5", Me);
            Client("Goa", "30", "Zed", "Gamma Tech", "9800000003", "30CCCCC0000C1Z5", "other@x.in");
            form = (ManageClient)Program.CreateForm("clients", Me);
            form.Show();
            grid = Screens.Find<DataGridView>(form, "dataGridView1");
        }

        public void Dispose()
        {
            // Copied to a list first because disposing a form removes it from
            // Application.OpenForms while it is being walked.
            foreach (var open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
        }

        private void Client(string state, string code, string name, string company, string contact, string gstin, string user)
        {
            db.Insert("addclient", new { state_name = state, state_code = code, client_name = name, company_name = company, client_email = name + "@c.in", contactno = contact, client_gstTin = gstin, client_address = name + " Road", user_email = user });
        }

        private string[] Companies()
        {
            // Skips the blank new row, whose company cell would be null.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["company_name"].Value.ToString()).ToArray();
        }

        private void Click(string column, string company)
        {
            // Rows are indexed in the grid's shown order, so Beta Tech is row 0 at the start; a
            // company that is not listed gives -1.
            int row = Array.IndexOf(Companies(), company);
            Screens.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        [Fact]
        public void OpensWithTheUsersClientsNewestFirstAndTheirButtons()
        {
            // Beta Tech was inserted after Alpha Traders, so it comes first; the Goa client of the
            // other user is absent.
            Assert.Equal(new[] { "Beta Tech", "Alpha Traders" }, Companies());
            Assert.Equal(new[] { 9, 10 }, new[] { grid.Columns["Delete"].Index, grid.Columns["Edit"].Index });
            Assert.False(grid.Columns["id"].Visible);
        }

        [Fact]
        public void SearchesByPartOfTheCompanyNameAndByWholeGstinAndContactNumber()
        {
            Screens.Find<TextBox>(form, "textBox1").Text = "lpha";
            Assert.Equal(new[] { "Alpha Traders" }, Companies());
            // Each box replaces the list on its own, but the GSTIN and contact boxes need the
            // whole value, as the next test shows for a partial GSTIN.
            Screens.Find<TextBox>(form, "textBox2").Text = "24BBBBB0000B1Z5";
            Assert.Equal(new[] { "Beta Tech" }, Companies());
            Screens.Find<TextBox>(form, "textBox3").Text = "9800000001";
            Assert.Equal(new[] { "Alpha Traders" }, Companies());
        }

        [Fact]
        public void ASearchWithNoMatchOrOnlyAnotherUsersClientLeavesTheList()
        {
            // Gamma matches only the other user's client, so the user's full list stays.
            Screens.Find<TextBox>(form, "textBox1").Text = "Gamma";
            Assert.Equal(new[] { "Beta Tech", "Alpha Traders" }, Companies());
            Screens.Find<TextBox>(form, "textBox1").Text = "Tech";
            Assert.Equal(new[] { "Beta Tech" }, Companies());
            // A partial GSTIN matches nothing, which leaves the previous search result rather than
            // the full list.
            Screens.Find<TextBox>(form, "textBox2").Text = "24BBBBB";
            Assert.Equal(new[] { "Beta Tech" }, Companies());
        }

        [Fact]
        public void DeleteRemovesTheClientAndReloadsTheList()
        {
            // Answering collects the confirmation while the click runs, so the test does not stop
            // at the modal box.
            var messages = Screens.Answering(() => Click("Delete", "Beta Tech"));
            Assert.Equal(new[] { "Record Deleted Successfully!" }, messages);
            Assert.Equal(new[] { "Alpha Traders" }, Companies());
            Assert.Empty(db.Select("select * from addclient where company_name = 'Beta Tech'"));

            // Deleting the last client must leave an empty grid rather than keep the old rows.
            Screens.Answering(() => Click("Delete", "Alpha Traders"));
            Assert.Empty(Companies());
        }

        [Fact]
        public void DeleteAndEditOnTheEmptyNewRowDoNothing()
        {
            // The blank new row is the last one here.
            int newRow = grid.Rows.Count - 1;
            var messages = Screens.Answering(() =>
            {
                Screens.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, newRow));
                Screens.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["Edit"].Index, newRow));
            });
            Assert.Empty(messages);
            Assert.Empty(Application.OpenForms.OfType<AddNewClient>());
            Assert.Equal(2, db.Select("select * from addclient where user_email = ?", Me).Count);
        }

        [Fact]
        public void EditOpensTheClientWithItsStateChosenAndSaveWritesTheChanges()
        {
            Click("Edit", "Beta Tech");
            var edit = Application.OpenForms.OfType<AddNewClient>().Single();
            Assert.Equal(new[] { "Ravi", "Beta Tech", "Ravi@c.in", "9800000002", "24BBBBB0000B1Z5", "Ravi Road", Me },
                new[] { edit.textBox1.Text, edit.textBox2.Text, edit.textBox3.Text, edit.textBox4.Text, edit.textBox5.Text, edit.textBox6.Text, edit.label5.Text });
            // Only the user's two states are offered, not the other user's Goa.
            Assert.Equal(2, edit.comboBox1.Items.Count);
            Assert.Equal("24", edit.comboBox1.SelectedValue);
            Assert.Equal("Gujarat", edit.label12.Text);

            // Index 0 is Maharashtra, so saving must store Maharashtra and 27 along with the new
            // name.
            edit.comboBox1.SelectedIndex = 0;
            edit.textBox1.Text = "Ravi K";
            var messages = Screens.Answering(() => Screens.Find<Button>(edit, "button1").PerformClick());

            Assert.Equal(new[] { "Record Updated Successfully!" }, messages);
            // label13 holds the edited row's id, the same key the save used.
            var row = db.Select("select state_name, state_code, client_name, company_name from addclient where id = ?", edit.label13.Text).Single();
            Assert.Equal(new object[] { "Maharashtra", "27", "Ravi K", "Beta Tech" }, row);
        }

        [Fact]
        public void ExportExcelWritesHeadersThenALinePerClient()
        {
            // The export is read from Book1.txt in the current directory, so this points it at the
            // test folder.
            Environment.CurrentDirectory = db.Folder;
            var messages = Screens.Answering(() => Screens.Raise(Screens.Find<Button>(form, "button4"), "OnClick", EventArgs.Empty));
            Assert.Equal(new[] { "export to excel successfully created" }, messages);
            var lines = File.ReadAllLines(Path.Combine(db.Folder, "Book1.txt"));
            Assert.Equal(3, lines.Length);
            // Only the end of the header is checked, since another tab-separated field comes
            // before id.
            Assert.EndsWith("\tid\tstate_name\tstate_code\tclient_name\tcompany_name\tclient_email\tcontactno\tclient_gstTin\tclient_address\tuser_email", lines[0]);
            // Data lines follow in id order, Alpha Traders before Beta Tech, unlike the grid's
            // newest-first order.
            Assert.Contains("\tAlpha Traders\t", lines[1]);
            Assert.Contains("\tBeta Tech\t", lines[2]);
        }
    }
}
