/*
 * Drives the main form against a freshly reset database: saved resumes must appear in the grid, a
 * file that is not a database must raise a confirmation and close the form, and a delete must
 * remove a resume from every table only after a Yes. FormDriver helpers seed rows, read private
 * controls by name and script the answers to message boxes through Dialogs.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PersonalHistory.Tests.FormDriver;

namespace PersonalHistory.Tests
{
    /// <summary>
    /// メイン画面: 一覧、削除です。
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Every table keys its rows with a column named after the table plus ID, which the delete
        /// test builds into its queries.
        /// </summary>
        private static readonly string[] Tables = { "PersonalHistoryList", "Info", "SchoolEducation", "WorkHistory", "License", "WishContents" };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reset database.
        /// </summary>
        public MainFormTests()
        {
            ResetDatabase();
        }

        [Fact]
        public void ListsSavedResumes()
        {
            AddResume(1, "1990/01/01", 1, 1, 1);
            AddResume(2, "1991/01/01", 1, 1, 1);

            using (var main = new frmMain())
            {
                main.Show();
                var dgv = Field<DataGridView>(main, "dgvPersonalHistoy");

                Assert.Equal(new[] { "コメント1", "コメント2" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colComment"].Value.ToString()));
                Assert.Equal("2026/01/01", dgv.Rows[0].Cells["colMakeDate"].Value);
                Assert.Equal(6, dgv.Columns.Count);
            }
        }

        [Fact]
        public void UnreadableDatabaseShowsErrorAndCloses()
        {
            // Overwrites the database file with plain text so that opening it fails.
            File.WriteAllText(DbFile, "this is not a database, only some text that is long enough to be a header");

            using (var dialogs = new Dialogs().Answer(DialogResult.No))
            using (var main = new frmMain())
            {
                main.Show();
                // Lets queued window messages run, so that a close started during loading can take
                // effect before the checks.
                Application.DoEvents();

                Assert.Equal(new[] { "確認" }, dialogs.Messages);
                Assert.True(main.IsDisposed || !main.Visible);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, false)]
        [InlineData(DialogResult.No, true)]
        public void DeleteRemovesTheResumeFromAllTablesOnlyWhenConfirmed(DialogResult answer, bool kept)
        {
            AddResume(1, "1990/01/01", 2, 2, 2);
            AddResume(2, "1991/01/01", 2, 2, 2);

            using (var dialogs = new Dialogs().Answer(answer))
            using (var main = new frmMain())
            {
                main.Show();
                ClickCell(main, "1", "btnPersonalHistoryDel");

                Assert.Equal(new[] { "" }, dialogs.Messages);
                Assert.Equal(kept ? 2 : 1, Field<DataGridView>(main, "dgvPersonalHistoy").Rows.Count);
            }
            // Checked after the form is disposed: resume 1 exists in each table only when kept,
            // while resume 2 stays in all of them.
            foreach (string table in Tables)
            {
                Assert.Equal(kept, Query("SELECT * FROM " + table + " WHERE " + table + "ID = 1").Rows.Count > 0);
                Assert.NotEmpty(Query("SELECT * FROM " + table + " WHERE " + table + "ID = 2").Rows);
            }
        }
    }
}
