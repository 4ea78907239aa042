/*
 * Prints blank and filled resumes through the paper selection dialog and checks the captured
 * output. Dialogs is told to close print previews and to script frmSelectPaper by choosing a
 * layout index and pressing its buttons. Each printed report is recorded as a text page, which
 * starts with the report file name and the row count of its work table, and the report object is
 * kept alongside it. The front side has 18 rows in every test here, while the back layout and its
 * split between the work and work2 tables depend on the chosen index.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;
using static PersonalHistory.Tests.FormDriver;

namespace PersonalHistory.Tests
{
    /// <summary>
    /// 印刷: 手書き用の履歴書、入力した履歴書です。
    /// </summary>
    public class PrintTests
    {
        public PrintTests()
        {
            ResetDatabase();
        }

        /// <summary>履歴書入力画面の印刷ボタンから、様式を選んで印刷します。</summary>
        private static Dialogs PrintFromEditor(string id, int paper)
        {
            var dialogs = new Dialogs().Answer(DialogResult.OK).ClosePrints().On<frmSelectPaper>(f =>
            {
                Field<ListBox>(f, "lstPaper").SelectedIndex = paper;
                Click(f, "btnOK");
                // If OK leaves the dialog open, Cancel is pressed so that the modal dialog still
                // ends.
                if (f.Visible)
                {
                    Click(f, "btnCancel");
                }
            });
            using (dialogs)
            using (var editor = new frmPersonalHistory(id))
            {
                editor.Show();
                Click(editor, "btnPrint");
            }
            // The recorder is already disposed here; callers read only what it captured.
            return dialogs;
        }

        /// <summary>
        /// Work and work2 rows on the back add up to 12 for layout 0 and to 11 for the others; for
        /// example, layout 2 gives 5 license rows and 6 history rows.
        /// </summary>
        [Theory]
        [InlineData(0, "rptPersonalHistoryBack.rpt", 12, 0)]
        [InlineData(1, "rptPersonalHistoryBack2.rpt", 7, 4)]
        [InlineData(2, "rptPersonalHistoryBack2.rpt", 5, 6)]
        [InlineData(3, "rptPersonalHistoryBack2.rpt", 3, 8)]
        public void BlankResumePrintsBothSidesWithTheLayoutsRows(int paper, string back, int licenseRows, int historyRows)
        {
            using (var dialogs = new Dialogs().ClosePrints().On<frmSelectPaper>(f =>
            {
                Field<ListBox>(f, "lstPaper").SelectedIndex = paper;
                Click(f, "btnOK");
            }))
            using (var main = new frmMain())
            {
                main.Show();
                Click(main, "btnWriteTypePrint");

                Assert.Equal(2, dialogs.Pages.Count);
                Assert.StartsWith("rptPersonalHistoryFront.rpt\r\n[work] 18行\r\n", dialogs.Pages[0]);
                Assert.StartsWith(back + "\r\n[work] " + licenseRows + "行\r\n", dialogs.Pages[1]);
                Assert.Contains("[work2] " + historyRows + "行\r\n", dialogs.Pages[1]);
            }
        }

        [Fact]
        public void CancelClosesWithoutPrinting()
        {
            using (var dialogs = new Dialogs().ClosePrints().On<frmSelectPaper>(f => Click(f, "btnCancel")))
            using (var main = new frmMain())
            {
                main.Show();
                Click(main, "btnWriteTypePrint");

                Assert.Empty(dialogs.Pages);
                // Cancel must also close the selection dialog, so no instance is left among the
                // open forms.
                Assert.Empty(Application.OpenForms.OfType<frmSelectPaper>());
            }
        }

        [Fact]
        public void FilledResumePrintsHeadingsAgeAndWrappedWishes()
        {
            // The birth date is exactly 30 years before today. It is formatted with the invariant
            // culture so that the separators are slashes whatever the machine locale.
            AddResume(1, DateTime.Today.AddYears(-30).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), 2, 0, 4);

            var dialogs = PrintFromEditor("1", 2);

            Assert.Empty(dialogs.Messages);
            string front = dialogs.Pages[0];
            Assert.StartsWith("rptPersonalHistoryFront.rpt\r\n[work] 18行\r\n", front);
            Assert.Contains(" 1: 1 | 2026/01/01 | コメント1 | 1 | 氏名1 | ", front);
            // Row 1 carries the age 30 and the education heading, padded with 34 spaces.
            Assert.Contains(" | 30 | 1 | " + new string(' ', 34) + "学　　歴\r\n", front);
            Assert.Contains(" 2: 1 | 2026/01/01 | コメント1 | 1 | 氏名1 | ", front);
            Assert.Contains(" | 1 | 2000 | 1 | 学校1\r\n 3: ", front);
            // The work history prints its heading followed by なし, and the closing 以上 is padded
            // with 68 spaces before an empty row.
            Assert.Contains(" | 学校2\r\n 4: " + new string(' ', 34) + "職　　歴\r\n 5: なし\r\n 6: " + new string(' ', 68) + "以　　上\r\n 7: \r\n", front);

            string back = dialogs.Pages[1];
            Assert.StartsWith("rptPersonalHistoryBack2.rpt\r\n[work] 5行\r\n", back);
            Assert.Contains(" | 免許4 | ", back);
            // The wish text comes out as full-width characters, wrapped after 24 of them.
            Assert.Contains("Ｉ　ａｍ　ａ　ｈａｒｄ　ｗｏｒｋｅｒ　ｗｈｏ　ｌ\r\nｏｖｅｓ　ｐｒｏｇｒａｍｍｉｎｇ．", back);
            Assert.Contains("勤務地は東京を希望します", back);
            Assert.Equal(790, ((rptPersonalHistoryBack2)dialogs.Reports[1]).Section1.Height);
        }

        [Fact]
        public void AgeCountsFullYearsUpToToday()
        {
            Assert.Equal("30", CommonUtil.Calculation.GetAge(DateTime.Today.AddYears(-30).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
            // One day later the 30th birthday has not yet been reached, so only 29 full years
            // count. Text that is not in date form gives an empty result.
            Assert.Equal("29", CommonUtil.Calculation.GetAge(DateTime.Today.AddYears(-30).AddDays(1).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
            Assert.Equal("", CommonUtil.Calculation.GetAge("平成7年"));
        }

        [Fact]
        public void TooManyLinesForTheLayoutIsRefused()
        {
            AddResume(1, "1990/01/01", 16, 0, 0);

            var dialogs = PrintFromEditor("1", 0);

            // With layout 0 this resume gets one error message and nothing is printed.
            Assert.Equal(new[] { "エラー" }, dialogs.Messages);
            Assert.Empty(dialogs.Pages);
        }

        [Fact]
        public void LinesBeyondTheFrontGoToTheBack()
        {
            AddResume(1, "1990/01/01", 18, 0, 0);

            var dialogs = PrintFromEditor("1", 1);

            // The heading and schools 1 to 17 fill the 18 front rows, so school 18 opens the 4-row
            // work2 table on the back of layout 1, followed by the work history heading and なし.
            Assert.StartsWith("rptPersonalHistoryFront.rpt\r\n[work] 18行\r\n", dialogs.Pages[0]);
            Assert.Contains("学校17\r\n", dialogs.Pages[0]);
            Assert.DoesNotContain("学校18", dialogs.Pages[0]);
            Assert.Contains("[work2] 4行\r\n 1: 2000 | 18 | 学校18\r\n 2: " + new string(' ', 34) + "職　　歴\r\n 3: なし\r\n 4: ", dialogs.Pages[1]);
        }
    }
}
