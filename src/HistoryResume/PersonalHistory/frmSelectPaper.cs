/*
 * Lets the user pick one of four resume layouts, checks that the record's entries fit it, then
 * opens the print form for the front and back pages. The list index becomes the paper type passed
 * to frmPersonalHistoryPrint. The print mode given to the constructor picks page modes 0 and 1, or
 * 2 and 3. CheckSelectPaper runs the print form's join queries and compares their row counts with
 * the layout's limits. When they do not fit, it shows an error and keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonUtil;

namespace PersonalHistory
{
    /// <summary>
    /// 履歴書様式指定画面です。
    /// </summary>
    public partial class frmSelectPaper : Form
    {

        /// <summary>
        /// 0 opens page modes 0 then 1, and 1 opens 2 then 3. Any other value only closes the
        /// dialog.
        /// </summary>
        int PrintMode;
        int PrintPageMode;
        /// <summary>
        /// Record ID passed on to the print forms and put into the check queries.
        /// </summary>
        private string KeyInfoId = "";

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public frmSelectPaper(string keyInfoId, int printMode)
        {
            InitializeComponent();

            KeyInfoId = keyInfoId;
            PrintMode = printMode;
        }


        /// <summary>
        /// 画面ロードです。
        /// </summary>
        private void frmSelectPaper_Load(object sender, EventArgs e)
        {
          // Selects the first layout, so SelectedIndex is 0 rather than -1 when the dialog opens.
          lstPaper.SelectedIndex = 0;
        }

        /// <summary>
        /// OKボタンクリックです。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

			// 履歴書項目合計数チェック
			if (!CheckSelectPaper())
			{
				// A failed check has already shown its message. Returning keeps the dialog open so
				// another layout can be chosen.
				return;
			}

			if (PrintMode == 1)
            {
				// 履歴書表面
				frmPersonalHistoryPrint frm2 = new frmPersonalHistoryPrint(KeyInfoId, 2, lstPaper.SelectedIndex);
                // ShowDialog is modal, so the back page opens only after the front-page window is
                // closed.
                frm2.ShowDialog(this);

                // 履歴書裏面
				frmPersonalHistoryPrint frm3 = new frmPersonalHistoryPrint(KeyInfoId, 3, lstPaper.SelectedIndex);
                frm3.ShowDialog(this);

                
            }
            else if (PrintMode == 0)
            {
				// 履歴書表面
				frmPersonalHistoryPrint frm0 = new frmPersonalHistoryPrint(KeyInfoId, 0, lstPaper.SelectedIndex);
                frm0.ShowDialog(this);

                // 履歴書裏面
				frmPersonalHistoryPrint frm1 = new frmPersonalHistoryPrint(KeyInfoId, 1, lstPaper.SelectedIndex);
                frm1.ShowDialog(this);
            }

            // Closes after the print windows, or at once when PrintMode is neither 0 nor 1.
            this.Close();
        }

        // ========================================================
        // 機　能：履歴書に記載予定の内容が収まるかをチェックする
        private bool CheckSelectPaper()
        {
            // 整合性チェック
            // 学歴
            int iGakuCount = 0;

            // 免許
            int iMenCount = 0;

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            sbSql.Length = 0;
            // Same education query as the print form. Because of the LEFT JOIN, an existing record
            // yields the number of education rows, or 1 when it has none.
            sbSql.Append("SELECT ");
            sbSql.Append("\t*\t");
            sbSql.Append("FROM ");
            sbSql.Append("   ((PersonalHistoryList ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tInfo ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=Info.InfoID) ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tSchoolEducation");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=SchoolEducation.SchoolEducationID) ");

            sbSql.Append(" WHERE   ");
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyInfoId));

            DataSet dsCheck = new System.Data.DataSet();
            CommonUtil.DBManagerIF oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            dsCheck = oDB.GetDataSet(sbSql.ToString());

            iGakuCount = dsCheck.Tables[0].Rows.Count;

            sbSql.Length = 0;

            sbSql.Append("SELECT ");
            sbSql.Append("\t*\t");
            sbSql.Append("FROM ");
            sbSql.Append("   ((PersonalHistoryList ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tInfo ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=Info.InfoID) ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tWorkHistory ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=WorkHistory.WorkHistoryID) ");

            sbSql.Append(" WHERE   ");
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyInfoId));

            dsCheck = oDB.GetDataSet(sbSql.ToString());
            // Adds the work-history row count. As with education, a record with no entries still
            // counts as one row.
            iGakuCount += dsCheck.Tables[0].Rows.Count;

            // Limits 15/19/21/23 are three below each layout's 18/22/24/26 rows. That leaves room
            // for the two headings and the closing row the print form adds. Example: 10 education
            // rows and 6 work rows make 16, which fails layout 0 but passes layout 1.
            if (this.lstPaper.SelectedIndex == 0)
            {
                if (iGakuCount > 15)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、経歴と職歴の合計が15段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 1)
            {
                if (iGakuCount > 19)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、経歴と職歴の合計が19段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 2)
            {
                if (iGakuCount > 21)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、経歴と職歴の合計が21段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 3)
            {
                if (iGakuCount > 23)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、経歴と職歴の合計が23段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }


            // 免許
            sbSql.Length = 0;
            // Same license query as the back page, joined with WishContents.
            sbSql.Append("SELECT ");
            sbSql.Append("\t*\t");
            sbSql.Append("FROM ");
            sbSql.Append("   ((PersonalHistoryList ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tInfo ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=Info.InfoID) ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tLicense ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=License.LicenseID) ");
            sbSql.Append("\t\t\tLEFT JOIN ");
            sbSql.Append("\t\t\t\tWishContents ");
            sbSql.Append("\t\t\tON ");
            sbSql.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=WishContents.WishContentsID");

            sbSql.Append(" WHERE   ");
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyInfoId));

            dsCheck = new System.Data.DataSet();
            oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            dsCheck = oDB.GetDataSet(sbSql.ToString());

            // Counts the rows of the joined result, at least 1 for an existing record. The count
            // is checked against the 12/7/5/3 license rows the back page pads to.
            iMenCount = dsCheck.Tables[0].Rows.Count;

            if (this.lstPaper.SelectedIndex == 0)
            {
                if (iMenCount > 12)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、免許・資格が12段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 1)
            {
                if (iMenCount > 7)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、免許・資格が7段以下なけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 2)
            {
                if (iMenCount > 5)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、免許・資格がが5段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (this.lstPaper.SelectedIndex == 3)
            {
                if (iMenCount > 3)
                {
                    System.Windows.Forms.MessageBox.Show(
                            "選択されたフォームは、免許・資格がが3段以下でなけらばいけません。",
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }

            // Reached when both counts fit, or when SelectedIndex matches none of the four
            // layouts.
            return true;
        }

        /// <summary>
        /// SQLに埋め込むIDを数値として整形します。
        /// </summary>
        private static string ToSqlId(string id)
        {
            long value;
            // Same conversion as in frmPersonalHistoryPrint: a parseable integer is written in
            // invariant culture, and anything else becomes NULL. A NULL key makes the queries
            // return no rows, so the counts are zero.
            return long.TryParse(id, out value) ? value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
        }


        /// <summary>
        /// Cancelクリックです。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without opening any print window.
            this.Close();
        }
    }
}
