/*
 * Gives the tests a throwaway database and a way to work the WinForms screens without a user.
 * FormDriver resets the database file, runs SQL through DBManagerIF, seeds resumes, reads private
 * controls by reflection and fakes button and grid-cell clicks. Dialogs polls the open forms on a
 * UI timer and runs a matching handler once for each visible form, so a test can script a modal
 * window before the click that opens it. Parallel test runs are turned off for the assembly,
 * because all tests share one database file and the process's open forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommonUtil;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PersonalHistory.Tests
{
    /// <summary>
    /// 試験用のデータベースと画面操作です。データベースは試験のフォルダーに作られます。
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// Path of the database file, kept beside the test binaries.
        /// </summary>
        public static readonly string DbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PersonalHistory.db");

        /// <summary>データベースを消します。次の接続で空のデータベースが作られます。</summary>
        public static void ResetDatabase()
        {
            // Releases pooled SQLite connections that could still hold the file open, so the
            // delete below can succeed.
            SqliteConnection.ClearAllPools();
            // File.Delete does not throw when the file is already missing, so a first run is fine.
            File.Delete(DbFile);
        }

        public static void Exec(string sql)
        {
            // Each call opens and closes its own connection, so no connection stays open between
            // calls.
            var db = new DBManagerIF();
            db.Open();
            db.ExecuteNonQuery(sql);
            db.Close();
        }

        public static DataTable Query(string sql)
        {
            var db = new DBManagerIF();
            db.Open();
            // The result is read from the data set's table named "work". The table object is
            // returned after the connection is closed.
            var table = db.GetDataSet(sql).Tables["work"];
            db.Close();
            return table;
        }

        /// <summary>履歴書を1件、学歴・職歴・免許の行数を指定して登録します。</summary>
        public static void AddResume(int id, string birth, int schools, int works, int licenses)
        {
            var sb = new StringBuilder();
            // All statements are joined into one batch and run by a single Exec call. For example,
            // id 7 gives the comment コメント7 and the name 氏名7.
            sb.AppendFormat("INSERT INTO PersonalHistoryList VALUES ({0}, '2026/01/01', 'コメント{0}');", id);
            sb.AppendFormat("INSERT INTO Info (InfoID, Name, Birth) VALUES ({0}, '氏名{0}', '{1}');", id, birth);
            for (int i = 1; i <= schools; i++)
            {
                // Row i gets month i and the name 学校i, all under year 2000, so schools = 3 yields
                // 2000/1 学校1 to 2000/3 学校3.
                sb.AppendFormat("INSERT INTO SchoolEducation VALUES ({0}, '2000', '{1}', '学校{1}');", id, i);
            }
            for (int i = 1; i <= works; i++)
            {
                sb.AppendFormat("INSERT INTO WorkHistory VALUES ({0}, '2010', '{1}', '会社{1}');", id, i);
            }
            for (int i = 1; i <= licenses; i++)
            {
                sb.AppendFormat("INSERT INTO License VALUES ({0}, '2005', '{1}', '免許{1}');", id, i);
            }
            sb.AppendFormat("INSERT INTO WishContents VALUES ({0}, 'I am a hard worker who loves programming.', '勤務地は東京を希望します');", id);
            Exec(sb.ToString());
        }

        /// <summary>画面の非公開の部品を返します。</summary>
        public static T Field<T>(object form, string name)
        {
            // Looks up a non-public instance field on the object's runtime type. A wrong name
            // makes GetField return null, which fails here with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(object form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>一覧で、指定のIDの行のボタン列をクリックします。</summary>
        public static void ClickCell(frmMain main, string id, string column)
        {
            var dgv = Field<DataGridView>(main, "dgvPersonalHistoy");
            // Matches the row by the first column of its bound DataRowView. First throws if no row
            // has that ID.
            var row = dgv.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)[0].ToString() == id);
            // Makes the target row current, in case the click handler reads the current row and
            // not the event's row index.
            dgv.CurrentCell = row.Cells["colMakeDate"];
            // OnCellContentClick is protected, so it is invoked by reflection. It raises
            // CellContentClick for the named column's index in the found row.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[column].Index, row.Index) });
        }
    }

    /// <summary>
    /// 開かれた画面 (モーダルの画面やメッセージボックス) を、表示されるたびに一度ずつ操作します。
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, including while a modal dialog runs its own
        /// message loop, so it can reach forms that ShowDialog is blocking on.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Pairs of form predicate and action, checked in the order they were registered. The first
        /// match wins.
        /// </summary>
        private readonly List<Tuple<Func<Form, bool>, Action<Form>>> handlers = new List<Tuple<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Forms already handled, so each shown form is acted on only once even though the timer
        /// keeps ticking.
        /// </summary>
        private readonly HashSet<Form> handled = new HashSet<Form>();

        /// <summary>答えたメッセージボックスの題名です。</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>閉じた印刷画面に表示されていた帳票です。</summary>
        public readonly List<string> Pages = new List<string>();

        /// <summary>閉じた印刷画面の帳票です。</summary>
        public readonly List<object> Reports = new List<object>();

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // A snapshot of the visible open forms, because handlers can open or close forms
                // and change Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    var handler = handlers.FirstOrDefault(h => h.Item1(form));
                    // handled.Add returns false for a form that was seen before, which skips it.
                    if (handler != null && handled.Add(form))
                    {
                        // Posts the action instead of running it in the tick, so a handler that
                        // opens another modal window does not block inside the timer callback.
                        form.BeginInvoke((Action)(() => handler.Item2(form)));
                    }
                }
            };
            timer.Start();
        }

        public Dialogs On<T>(Action<T> action) where T : Form
        {
            // The predicate uses "is", so a form of a subclass of T also matches.
            handlers.Add(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
            return this;
        }

        /// <summary>メッセージボックスに答えます。</summary>
        public Dialogs Answer(DialogResult answer)
        {
            // Matches message boxes by their runtime type name. It records the caption, then sets
            // DialogResult, which closes a modally shown form with that answer.
            handlers.Add(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Messages.Add(f.Text);
                f.DialogResult = answer;
            }));
            return this;
        }

        /// <summary>印刷画面の帳票の表示を控えて閉じます。</summary>
        public Dialogs ClosePrints()
        {
            return On<frmPersonalHistoryPrint>(f =>
            {
                // Reads the private report viewer of the print screen.
                var viewer = FormDriver.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "rptViewer");
                // Records the Text of the viewer's first child control, and the report source,
                // before the screen is closed.
                Pages.Add(viewer.Controls[0].Text);
                Reports.Add(viewer.ReportSource);
                f.Close();
            });
        }

        public void Dispose()
        {
            // Disposing the timer stops polling, so no handler runs after the test's using block
            // ends.
            timer.Dispose();
        }
    }
}
