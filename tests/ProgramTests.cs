/*
 * Runs the program's entry point with the clients key and a user email, and steers it from a
 * Windows Forms timer that ticks on the same thread inside the message loop Main starts.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dradenex;
using Xunit;

namespace GST.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartsTheClientsScreenOfTheUserAndEndsWhenItsXHidesIt()
        {
            var db = new Database();
            db.Insert("addclient", new { company_name = "Alpha Traders", user_email = "me@x.in" });
            int ticks = 0;
            int rows = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var shown = Application.OpenForms.OfType<ManageClient>().Single();
                    if (++ticks == 1)
                    {
                        rows = Screens.Find<DataGridView>(shown, "dataGridView1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                        // button3 hides the screen; if that ends Main, no second tick ever comes.
                        Screens.Find<Button>(shown, "button3").PerformClick();
                    }
                    else
                    {
                        // Reached only if hiding did not end the program, so the test still
                        // finishes and ticks reports 2.
                        shown.Close();
                    }
                };
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "clients", "me@x.in" } });
            }
            Assert.Equal(1, rows);
            Assert.Equal(1, ticks);
        }
    }
}
