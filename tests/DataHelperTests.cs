/*
 * Checks DataHelper against a real database file. One test walks a state row through insert,
 * lookup, each read helper and delete, and the others pin the fallbacks for an empty result and
 * the number parsing.
 */
using System.Globalization;
using System.Threading;
using ObneNex;
using Xunit;

namespace GST.Tests
{
    public class DataHelperTests
    {
        /// <summary>
        /// Declared first, so its constructor has created the database and set GST_DATA before
        /// DataHelper is built.
        /// </summary>
        private readonly Database db = new Database();
        private readonly DataHelper data = new DataHelper();

        [Fact]
        public void SavesFindsReadsAndDeletesARecord()
        {
            Assert.Equal(1, data.SaveRecord("insert into addstate (state_name, state_code, user_email) values ('Goa', '30', 'me@x.in')"));

            Assert.True(data.RecordExist("select * from addstate where state_code = '30'"));
            // ReturnDataSet must name its table r, since the table is looked up by that name.
            Assert.Equal("Goa", data.ReturnDataSet("select state_name from addstate").Tables["r"].Rows[0][0]);
            Assert.Equal("me@x.in", data.ReturnDataTable("select user_email from addstate").Rows[0][0]);
            Assert.Equal("Goa", data.returnCode("select state_name from addstate where state_code = '30'"));
            // The text code 30 comes back as the float 30.
            Assert.Equal(30f, data.returnData("select state_code from addstate"));

            Assert.Equal(1, data.DeleteRecord("delete from addstate where state_code = '30'"));
            Assert.Empty(db.Select("select * from addstate"));
        }

        [Fact]
        public void NoRowFoundGivesFalseZeroTextAndZero()
        {
            Assert.False(data.RecordExist("select * from addstate"));
            Assert.Equal("0", data.returnCode("select state_name from addstate"));
            Assert.Equal(0f, data.returnData("select state_code from addstate"));
        }

        [Fact]
        public void ReadsANumberWhateverTheCultureAndANullAsZero()
        {
            db.Insert("addstate", new { state_name = (string)null, state_code = "12.5", user_email = "me@x.in" });
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes decimals with a comma, so this proves 12.5 is read with a
            // point whatever the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(12.5f, data.returnData("select state_code from addstate"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // A null column reads as 0.
            Assert.Equal(0f, data.returnData("select state_name from addstate"));
        }
    }
}
