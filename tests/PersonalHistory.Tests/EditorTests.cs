/*
 * Drives the resume editor end to end through the main list screen and checks what is written to
 * the database. Each test seeds data with AddResume. It then registers a Dialogs handler that
 * fills or reads frmPersonalHistory and clicks its register button, and only then opens frmMain
 * and clicks the button that brings up the editor, so the handler runs while that editor is open.
 * After the screens are disposed, the tests query the tables directly to confirm the saved header,
 * personal info, history lines and wish text.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PersonalHistory.Tests.FormDriver;

namespace PersonalHistory.Tests
{
    /// <summary>
    /// 履歴書入力画面: 新規作成、保存済みの履歴書の変更です。
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a deleted database
        /// file.
        /// </summary>
        public EditorTests()
        {
            ResetDatabase();
        }

        /// <summary>
        /// Formats every row for one resume as "Year/Month Name". The ID column is named after the
        /// table, and the value columns after the prefix: for example, SchoolEducation with prefix
        /// Education reads EducationYear, EducationMonth and EducationName. Rows come back in query
        /// order.
        /// </summary>
        private static string[] Lines(string table, string prefix, string id)
        {
            return Query("SELECT * FROM " + table + " WHERE " + table + "ID = " + id).Rows.Cast<DataRow>()
                .Select(r => r[prefix + "Year"] + "/" + r[prefix + "Month"] + " " + r[prefix + "Name"]).ToArray();
        }

        [Fact]
        public void NewResumeIsSavedUnderANewIdAndListed()
        {
            // An existing resume with ID 3 and no history lines, so the new resume has an ID to
            // follow and a row to be listed after.
            AddResume(3, "1990/01/01", 0, 0, 0);

            using (var dialogs = new Dialogs().On<frmPersonalHistory>(f =>
            {
                // The comment contains a single quote. The check below that finds it with LIKE
                // also shows that the quote survives saving.
                Field<TextBox>(f, "txtComment").Text = "O'Reilly 社 応募用";
                Field<TextBox>(f, "txtName").Text = "山田 太郎";
                Field<TextBox>(f, "txtNameKana").Text = "やまだ たろう";
                Field<TextBox>(f, "txtBirth").Text = "1995/04/02";
                Field<ComboBox>(f, "cmbSex").Text = "男";
                Field<TextBox>(f, "txtAddress").Text = "東京都千代田区1-1";
                Field<TextBox>(f, "txtTel").Text = "03-0000-0000";
                Field<DataGridView>(f, "dgvSchool").Rows.Add("2011", "4", "A高校 入学");
                // A blank row between two filled ones. The expected school lines below contain
                // only the two filled rows, so blank rows must not be saved.
                Field<DataGridView>(f, "dgvSchool").Rows.Add("", "", "");
                Field<DataGridView>(f, "dgvSchool").Rows.Add("2014", "3", "A高校 卒業");
                Field<DataGridView>(f, "dgvWork").Rows.Add("2018", "4", "B社 入社");
                Field<DataGridView>(f, "dgvWork").Rows.Add("2020", "3", "B社 退社");
                Field<DataGridView>(f, "dgvLicense").Rows.Add("2015", "8", "普通自動車免許");
                Field<DataGridView>(f, "dgvLicense").Rows.Add("2016", "6", "英検2級");
                Field<TextBox>(f, "txtWishContents").Text = "志望動機";
                Field<TextBox>(f, "txtWishHope").Text = "本人希望";
                // Clicking register is expected to save and close the editor, handing control back
                // to the main form's click.
                Click(f, "btnRegist");
            }))
            using (var main = new frmMain())
            {
                // The main form is shown before clicking, because PerformClick only raises Click
                // on a button that can be selected.
                main.Show();
                Click(main, "btnNewPersonalHistory");

                var dgv = Field<DataGridView>(main, "dgvPersonalHistoy");
                // Two rows: the seeded resume 3 and the new one, with the new one second.
                Assert.Equal(2, dgv.Rows.Count);
                Assert.Equal(DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), dgv.Rows[1].Cells["colMakeDate"].Value);
                Assert.Equal("O'Reilly 社 応募用", dgv.Rows[1].Cells["colComment"].Value);
            }

            // With only ID 3 stored before, the new resume is expected under ID 4, and the same ID
            // is used for every table below.
            Assert.Equal("4", Query("SELECT PersonalHistoryListID FROM PersonalHistoryList WHERE Comment LIKE 'O%'").Rows[0][0].ToString());
            Assert.Equal("山田 太郎|やまだ たろう|1995/04/02|男|東京都千代田区1-1|03-0000-0000",
                string.Join("|", Query("SELECT Name, NameKana, Birth, Sex, Address, Tel FROM Info WHERE InfoID = 4").Rows[0].ItemArray));
            Assert.Equal(new[] { "2011/4 A高校 入学", "2014/3 A高校 卒業" }, Lines("SchoolEducation", "Education", "4"));
            Assert.Equal(new[] { "2018/4 B社 入社", "2020/3 B社 退社" }, Lines("WorkHistory", "Work", "4"));
            Assert.Equal(new[] { "2015/8 普通自動車免許", "2016/6 英検2級" }, Lines("License", "License", "4"));
            Assert.Equal("志望動機|本人希望", string.Join("|", Query("SELECT WishContents, WishHope FROM WishContents WHERE WishContentsID = 4").Rows[0].ItemArray));
        }

        [Fact]
        public void SavedResumeIsShownAndItsLinesReplaced()
        {
            // Resume 7 with three school lines (学校1 to 学校3, months 1 to 3), two work lines and one
            // license line. Its wish text is the one that AddResume writes.
            AddResume(7, "1990/01/01", 3, 2, 1);
            string shown = "";

            using (var dialogs = new Dialogs().On<frmPersonalHistory>(f =>
            {
                var school = Field<DataGridView>(f, "dgvSchool");
                // Records what the editor loaded before anything is changed: row index 2 of the
                // school grid is 学校3, and row index 1 of the work grid is 会社2.
                shown = Field<TextBox>(f, "txtComment").Text + "|" + Field<TextBox>(f, "txtName").Text + "|" + Field<TextBox>(f, "txtBirth").Text
                    + "|" + school.Rows[2].Cells[2].Value + "|" + Field<DataGridView>(f, "dgvWork").Rows[1].Cells[2].Value + "|" + Field<TextBox>(f, "txtWishHope").Text;

                Field<TextBox>(f, "txtComment").Text = "変更後";
                // Renames the first school line and removes the second, so the save must replace
                // the stored lines instead of appending to them.
                school.Rows[0].Cells[2].Value = "学校1 卒業";
                school.Rows.RemoveAt(1);
                Click(f, "btnRegist");
            }))
            using (var main = new frmMain())
            {
                main.Show();
                // Raises a content click on the update button column in the row whose bound ID is
                // 7.
                ClickCell(main, "7", "btnPersonalHistoryUpdate");

                // Only resume 7 exists, so its updated comment is in the first row.
                Assert.Equal("変更後", Field<DataGridView>(main, "dgvPersonalHistoy").Rows[0].Cells["colComment"].Value);
            }

            Assert.Equal("コメント7|氏名7|1990/01/01|学校3|会社2|勤務地は東京を希望します", shown);
            // The stored lines equal the edited grid: 学校2 is gone, row 1 is renamed and row 3 is
            // unchanged. The work lines were not touched and stay as seeded.
            Assert.Equal(new[] { "2000/1 学校1 卒業", "2000/3 学校3" }, Lines("SchoolEducation", "Education", "7"));
            Assert.Equal(new[] { "2010/1 会社1", "2010/2 会社2" }, Lines("WorkHistory", "Work", "7"));
            // Saving an existing resume must leave a single Info row for its ID, not add a second.
            Assert.Single(Query("SELECT * FROM Info WHERE InfoID = 7").Rows);
        }
    }
}
