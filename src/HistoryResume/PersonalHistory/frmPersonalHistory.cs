/*
 * Edits one resume. When the form has a saved ID, the load handler reads the PersonalHistoryList
 * row, joined with Info and WishContents, into the text boxes and fills the three history grids;
 * with an empty ID the form starts blank. Saving writes the PersonalHistoryList row, deletes every
 * child row for that ID, and then re-inserts the child rows from the form in one multi-statement
 * batch. PersonalHistoryListID is state shared across these steps: SaveData sets it after the
 * first insert, so later saves update instead of inserting again, and printing passes it to
 * frmSelectPaper.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace PersonalHistory
{
    /// <summary>
    /// 履歴書入力画面です。
    /// </summary>
    public partial class frmPersonalHistory : Form
    {
        /// <summary>
        /// An empty value means the resume is not saved yet. Otherwise it holds the numeric key,
        /// which is spliced directly into SQL text.
        /// </summary>
        private string PersonalHistoryListID = "";

        /// <summary>
        /// コンストラクタです。新規作成のときは空文字のIDを渡します。
        /// </summary>
        public frmPersonalHistory(string personalHistoryListID)
        {
            InitializeComponent();

            PersonalHistoryListID = personalHistoryListID;
        }

        /// <summary>
        /// 画面ロードです。保存された履歴書を表示します。
        /// </summary>
        private void frmPersonalHistory_Load(object sender, EventArgs e)
        {
            // A new resume has nothing to load, so the controls keep their designer defaults and
            // the grids stay empty.
            if (PersonalHistoryListID == "")
            {
                return;
            }

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("\t*\t");
            sbSql.Append("FROM ");
            sbSql.Append("   ((PersonalHistoryList ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tInfo ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=Info.InfoID) ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tWishContents ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=WishContents.WishContentsID) ");
            sbSql.Append(" WHERE   ");
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", PersonalHistoryListID);

            CommonUtil.DBManagerIF oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            // The left joins keep the list row even when Info or WishContents has no matching row;
            // columns from those tables then hold DBNull, which ToString turns into an empty
            // string. Rows[0] throws if no list row has this ID.
            DataRow row = oDB.GetDataSet(sbSql.ToString()).Tables["work"].Rows[0];
            txtComment.Text = row["Comment"].ToString();
            txtName.Text = row["Name"].ToString();
            txtNameKana.Text = row["NameKana"].ToString();
            txtBirth.Text = row["Birth"].ToString();
            cmbSex.Text = row["Sex"].ToString();
            txtAddress.Text = row["Address"].ToString();
            txtTel.Text = row["Tel"].ToString();
            txtWishContents.Text = row["WishContents"].ToString();
            txtWishHope.Text = row["WishHope"].ToString();

            // 学歴・職歴・免許・資格
            SetLines(oDB, dgvSchool, "SchoolEducation", "Education");
            SetLines(oDB, dgvWork, "WorkHistory", "Work");
            SetLines(oDB, dgvLicense, "License", "License");

            // One connection serves the main query and all three SetLines calls, and it is closed
            // only after all of them finish.
            oDB.Close();
        }

        /// <summary>
        /// 登録ボタンクリックです。保存して閉じます。
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            SaveData();
            // Close runs only after SaveData returns, so if saving throws, the form stays open
            // with its input.
            this.Close();
        }

        /// <summary>
        /// 印刷ボタンクリックです。保存して様式指定画面を開きます。
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            SaveData();

            // The ID is read after SaveData, so a new resume passes the key it has just received.
            frmSelectPaper frm = new frmSelectPaper(PersonalHistoryListID, 0);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 表の行 (年・月・名称) を一覧に表示します。
        /// </summary>
        private void SetLines(CommonUtil.DBManagerIF oDB, DataGridView dgv, string tableName, string prefix)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // For prefix Work and table WorkHistory with ID 5, this builds "SELECT WorkYear,
            // WorkMonth, WorkName FROM WorkHistory WHERE WorkHistoryID=5;".
            sbSql.AppendFormat("SELECT {0}Year, {0}Month, {0}Name FROM {1}", prefix, tableName);
            sbSql.AppendFormat(" WHERE {0}ID={1};", tableName, PersonalHistoryListID);

            foreach (DataRow row in oDB.GetDataSet(sbSql.ToString()).Tables["work"].Rows)
            {
                // The ItemArray becomes the cell values in order, so the grid's first three
                // columns must be year, month and name, matching the Cells[0..2] that AppendLines
                // reads.
                dgv.Rows.Add(row.ItemArray);
            }
        }

        /// <summary>
        /// 入力内容を保存します。新規作成なら履歴書を追加し、保存済みなら内容を入れ替えます。
        /// </summary>
        private void SaveData()
        {
            CommonUtil.DBManagerIF oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // A new resume is inserted with today's date in yyyy/MM/dd format. An existing resume
            // only has its comment updated, so its MakeDate is kept.
            if (PersonalHistoryListID == "")
            {
                sbSql.Append("INSERT INTO PersonalHistoryList (MakeDate, Comment) VALUES (");
                sbSql.AppendFormat("'{0}', {1});", DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), ToSqlText(txtComment.Text));
                oDB.ExecuteNonQuery(sbSql.ToString());

                // The new key is taken as the largest ID in the table, read on the same connection
                // right after the insert. It is then used for every later statement and every
                // later save.
                PersonalHistoryListID = oDB.GetDataSet("SELECT MAX(PersonalHistoryListID) FROM PersonalHistoryList;").Tables["work"].Rows[0][0].ToString();
            }
            else
            {
                sbSql.AppendFormat("UPDATE PersonalHistoryList SET Comment={0}", ToSqlText(txtComment.Text));
                sbSql.AppendFormat(" WHERE PersonalHistoryListID={0};", PersonalHistoryListID);
                oDB.ExecuteNonQuery(sbSql.ToString());
            }

            // 保存済みの内容を削除して入れ直す
            foreach (string tableName in new string[] { "Info", "SchoolEducation", "WorkHistory", "License", "WishContents" })
            {
                // Each child table keys its rows by a column named after the table plus "ID", for
                // example SchoolEducationID = 5. All five tables are cleared for this resume
                // before re-inserting, and each delete opens its own connection through
                // ControlsUtil.
                CommonUtil.ControlsUtil.DeleteDBbyControls(tableName, " where " + tableName + "ID = " + PersonalHistoryListID);
            }

            // Setting Length to 0 reuses the builder, whose list statement has already been
            // executed.
            sbSql.Length = 0;
            sbSql.Append("INSERT INTO Info (InfoID, Name, NameKana, Birth, Sex, Address, Tel) VALUES (");
            sbSql.AppendFormat("{0}, {1}, {2}, {3}, ", PersonalHistoryListID, ToSqlText(txtName.Text), ToSqlText(txtNameKana.Text), ToSqlText(txtBirth.Text));
            sbSql.AppendFormat("{0}, {1}, {2});", ToSqlText(cmbSex.Text), ToSqlText(txtAddress.Text), ToSqlText(txtTel.Text));

            sbSql.Append("INSERT INTO WishContents (WishContentsID, WishContents, WishHope) VALUES (");
            sbSql.AppendFormat("{0}, {1}, {2});", PersonalHistoryListID, ToSqlText(txtWishContents.Text), ToSqlText(txtWishHope.Text));

            AppendLines(sbSql, dgvSchool, "SchoolEducation", "Education");
            AppendLines(sbSql, dgvWork, "WorkHistory", "Work");
            AppendLines(sbSql, dgvLicense, "License", "License");

            // All the inserts form one string of semicolon-separated statements, sent by a single
            // ExecuteNonQuery call after the deletes above.
            oDB.ExecuteNonQuery(sbSql.ToString());
            oDB.Close();
        }

        /// <summary>
        /// 一覧の行 (空の行を除く) を表示順に追加するSQLを加えます。
        /// </summary>
        private void AppendLines(System.Text.StringBuilder sbSql, DataGridView dgv, string tableName, string prefix)
        {
            // EndEdit commits a cell that is still being edited, so its typed value is in
            // Cells[].Value before the cells are read.
            dgv.EndEdit();

            foreach (DataGridViewRow row in dgv.Rows)
            {
                string year = Convert.ToString(row.Cells[0].Value);
                string month = Convert.ToString(row.Cells[1].Value);
                string name = Convert.ToString(row.Cells[2].Value);
                // Skips the grid's blank new-entry row and any row whose three cells are all empty
                // or null; Convert.ToString gives an empty string for null. A row with only a
                // month filled in is still saved.
                if (row.IsNewRow || year + month + name == "")
                {
                    continue;
                }

                sbSql.AppendFormat("INSERT INTO {0} ({0}ID, {1}Year, {1}Month, {1}Name) VALUES (", tableName, prefix);
                // Values are written as text literals, so year 1998 and month 4 become '1998' and
                // '4'.
                sbSql.AppendFormat("{0}, {1}, {2}, {3});", PersonalHistoryListID, ToSqlText(year), ToSqlText(month), ToSqlText(name));
            }
        }

        /// <summary>
        /// SQLに埋め込む文字列を引用符で囲みます。
        /// </summary>
        private static string ToSqlText(string text)
        {
            // Doubles each single quote and wraps the text in quotes, so it's becomes 'it''s'. A
            // null text throws a NullReferenceException.
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
