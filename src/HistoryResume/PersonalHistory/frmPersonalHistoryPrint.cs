/*
 * Builds the data for one printed resume page and shows it in a Crystal Reports viewer. The
 * constructor stores the record ID, the page mode and the paper type, and the Load handler does
 * all the work. It queries the record joined with education, work history, licenses and wish
 * contents, reshapes the rows into fixed-size tables, and binds them to a front or back report.
 * Modes 0 and 2 show the front and 1 and 3 the back. The paper type (0–3) sets how many overflow
 * and license rows the back page gets and which back report is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CommonUtil;

namespace PersonalHistory
{
    /// <summary>
    /// 履歴書作成印刷画面です。
    /// </summary>
    public partial class frmPersonalHistoryPrint : Form
    {
        /// <summary>
        /// Record ID, put into every query through ToSqlId.
        /// </summary>
        public string KeyCode;
        /// <summary>
        /// Page mode: 0 or 2 builds the front page, 1 or 3 the back. Modes 2 and 3 skip the heading
        /// and work-history rows, and only mode 1 copies the record into license padding rows.
        /// </summary>
        public int PrintModePage;
        /// <summary>
        /// Paper type, the list index chosen in frmSelectPaper (0–3). It sets the back-page
        /// overflow rows, the license rows and the back report.
        /// </summary>
        public int PaperType;
        
        /// <summary>
        /// InitializeComponent wires the Load handler, and the fields that handler reads are set
        /// here before the form is shown.
        /// </summary>
        public frmPersonalHistoryPrint(string keyCode, int printModePage, int paperType)
        {
            InitializeComponent();
            KeyCode = keyCode;
            PrintModePage = printModePage;
            PaperType = paperType;
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void frmPersonalHistoryPrint_Load(object sender, EventArgs e)
        {

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            System.Text.StringBuilder sbSql2 = new System.Text.StringBuilder();

            sbSql.Length = 0;
            // Education query. The LEFT JOIN keeps one row for the record even when it has no
            // education entries, with those columns null.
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
            // A non-numeric key becomes NULL, and "= NULL" matches no rows.
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyCode));

            System.Data.DataSet dsPerIn = new System.Data.DataSet();
            System.Data.DataSet dsGakIn = new System.Data.DataSet();
            System.Data.DataSet dsWorkIn = new System.Data.DataSet();
            CommonUtil.DBManagerIF oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            // The same query runs twice. dsPerIn keeps the untouched rows as a copy source, while
            // dsGakIn is edited into the front-page table. Both are read through a table named
            // "work".
            dsPerIn = oDB.GetDataSet(sbSql.ToString());
            dsGakIn = oDB.GetDataSet(sbSql.ToString());

            // Runs for every page mode except 2 and 3. It adds the two headings, the work history
            // and the closing row around the education rows.
            if (PrintModePage != 2 && PrintModePage != 3)
            {
            
            // 学歴・職歴にタグを差し込む
            System.Data.DataRow drGak = dsGakIn.Tables["work"].NewRow();
            // Copies every column of the first query row into the heading row, so row 0 carries
            // the personal columns as well as the heading.
            for (int i = 0; i < drGak.ItemArray.Length; i++)
            {
                drGak[i] = dsPerIn.Tables["work"].Rows[0].ItemArray.GetValue(i);
            }

            string SpaceCode = "                                  ";

            // Age comes from the Birth value just copied, so this must follow the copy loop.
            drGak["Age"] = CommonUtil.Calculation.GetAge(drGak["Birth"].ToString());
            drGak["EducationYear"] = "";
            drGak["EducationMonth"] = "";
			// The leading spaces are part of the stored text and pad the heading within the name
			// column.
			drGak["EducationName"] = SpaceCode + "学　　歴";
            // Inserting at index 0 pushes every education row down by one.
            dsGakIn.Tables["work"].Rows.InsertAt(drGak, 0);

            sbSql2.Length = 0;
            sbSql2.Append("SELECT ");
            sbSql2.Append("\t*\t");
            sbSql2.Append("FROM ");
            sbSql2.Append("   ((PersonalHistoryList ");
            sbSql2.Append("\t\t\tLEFT JOIN ");
            sbSql2.Append("\t\t\t\tInfo ");
            sbSql2.Append("\t\t\tON ");
            sbSql2.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=Info.InfoID) ");
            sbSql2.Append("\t\t\tLEFT JOIN ");
            sbSql2.Append("\t\t\t\tWorkHistory ");
            sbSql2.Append("\t\t\tON ");
            sbSql2.Append("\t\t\t\tPersonalHistoryList.PersonalHistoryListID=WorkHistory.WorkHistoryID) ");

            sbSql2.Append(" WHERE   ");
            sbSql2.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyCode));

            // Work-history query, shaped like the education query but joined to WorkHistory.
            dsWorkIn = oDB.GetDataSet(sbSql2.ToString());

            System.Data.DataRow drWork = dsGakIn.Tables["work"].NewRow();
            drWork["EducationYear"] = "";
            drWork["EducationMonth"] = "";
			drWork["EducationName"] = SpaceCode + "職　　歴";
            // The position is the education row count + 1, because the heading sits at 0 with the
            // education rows after it. Example: 3 education rows fill indexes 1–3, so the work
            // heading lands at 4.
            dsGakIn.Tables["work"].Rows.InsertAt(drWork, dsPerIn.Tables["work"].Rows.Count + 1);

            // 職歴なしチェック
            int iWorkCount = 0;
            // Only rows with a non-empty WorkName become entries. This also drops the all-null row
            // the LEFT JOIN returns when there is no work history. Entries reuse the Education
            // columns so they print in the same list.
            for (int i = 0; i < dsWorkIn.Tables["work"].Rows.Count; i++)
            {
                DataRow drETC = dsGakIn.Tables["work"].NewRow();
                if (dsWorkIn.Tables["work"].Rows[i]["WorkName"].ToString() != "")
                {
                    iWorkCount++;
                    drETC["EducationYear"] = dsWorkIn.Tables["work"].Rows[i]["WorkYear"].ToString();
                    drETC["EducationMonth"] = dsWorkIn.Tables["work"].Rows[i]["WorkMonth"].ToString();
                    drETC["EducationName"] = dsWorkIn.Tables["work"].Rows[i]["WorkName"].ToString();
                    dsGakIn.Tables["work"].Rows.Add(drETC);
                }
            }

            // 詳細に書くことが1行もなければ「なし」とする
            if (iWorkCount == 0)
            {
                // When no work entry was added, a single なし row stands in for the list.
                DataRow drEtc = dsGakIn.Tables["work"].NewRow();
                drEtc["EducationYear"] = "";
                drEtc["EducationMonth"] = "";
                drEtc["EducationName"] = "なし";
                dsGakIn.Tables["work"].Rows.Add(drEtc);
            }

            // 詳細欄に「以上」を表示する
            DataRow drEtc2 = dsGakIn.Tables["work"].NewRow();
            drEtc2["EducationYear"] = "";
            drEtc2["EducationMonth"] = "";
			// Closing row, padded with twice the spaces used by the headings.
			drEtc2["EducationName"] = SpaceCode + SpaceCode + "以　　上";
            dsGakIn.Tables["work"].Rows.Add(drEtc2);
            }            
            


            // 学歴・職歴は表面を18行とし、超えた分は裏面用の表に移す
            System.Data.DataTable dsGakIn2 = dsGakIn.Tables["work"].Clone();
            // Clone copies the schema without rows. The rename lets this table sit beside "work"
            // in one DataSet later, since a DataSet cannot hold two tables with the same name.
            dsGakIn2.TableName = "work2";

            // 18行とならない分の行を追加

            while (dsGakIn.Tables["work"].Rows.Count < 18)
            {
                // Pads the front table with empty rows up to 18, so from here on it has at least
                // 18 rows.
                DataRow drEmp = dsGakIn.Tables["work"].NewRow();
                dsGakIn.Tables["work"].Rows.Add(drEmp);
            }

            // 裏面
            for (int i = 18; i < dsGakIn.Tables["work"].Rows.Count; i++)
            {
                // Rows past index 17 are copied to work2, year, month and name only, for the back
                // page. Example: 21 rows copy indexes 18–20, three rows.
                DataRow drEmp2 = dsGakIn2.NewRow();
                drEmp2["EducationYear"] = dsGakIn.Tables["work"].Rows[i]["EducationYear"].ToString();
                drEmp2["EducationMonth"] = dsGakIn.Tables["work"].Rows[i]["EducationMonth"].ToString();
                drEmp2["EducationName"] = dsGakIn.Tables["work"].Rows[i]["EducationName"].ToString();
                dsGakIn2.Rows.Add(drEmp2);
            }

            // 裏面用の学歴・職歴を用紙ごとの行数まで補う
            // 補う行数
            int iGaku2CountMax = 0;
            // Overflow rows for the back are 0, 4, 6 or 8 for paper types 0–3. With the 18 front
            // rows this gives 18, 22, 24 or 26, the counts listed in frmSelectPaper. Any other
            // value leaves 0.
            if (PaperType == 0) {
            
                iGaku2CountMax = 0;
            }
            else if (PaperType == 1) {
            
                iGaku2CountMax = 4;
            }
            else if (PaperType == 2) {
            
                iGaku2CountMax = 6;
            }
            else if (PaperType == 3) {
            
                iGaku2CountMax = 8;
            }

            // Pads work2 with empty rows up to that count. Copied rows already count toward it,
            // and a longer table is left as is.
            while (dsGakIn2.Rows.Count < iGaku2CountMax)
            {               
                DataRow drEmp3 = dsGakIn2.NewRow();
                dsGakIn2.Rows.Add(drEmp3);
            }

            // Trims the front table back to exactly 18. It must follow the copy loop, or the
            // overflow rows would be lost.
            while (dsGakIn.Tables["work"].Rows.Count > 18)
            {
                dsGakIn.Tables["work"].Rows.RemoveAt(dsGakIn.Tables["work"].Rows.Count - 1);
            }

            if (PrintModePage == 0 || PrintModePage == 2)
            {
            // 履歴書（表面）
            rptPersonalHistoryFront repPer = new rptPersonalHistoryFront();
            // Front page: the DataSet holds only the 18-row "work" table, since work2 is not
            // attached in this branch. This replaces the report the designer assigned to the
            // viewer.
            repPer.SetDataSource(dsGakIn);
            this.rptViewer.ReportSource = repPer;

            }
            else if (PrintModePage == 1 || PrintModePage == 3)
            {

            // 履歴書（裏面）
            sbSql.Length = 0;
            // Back-page query: the record joined with License and WishContents, so each license
            // row also carries the record and wish columns.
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
            sbSql.AppendFormat(" PersonalHistoryList.PersonalHistoryListID={0};", ToSqlId(KeyCode));

            
             // Both DataSets are replaced with results of this query, while dsGakIn2 keeps the
             // overflow rows built above.
             dsPerIn = new System.Data.DataSet();
             dsGakIn = new System.Data.DataSet();
             oDB = new CommonUtil.DBManagerIF();
            oDB.Open();

            dsPerIn = oDB.GetDataSet(sbSql.ToString());
            dsGakIn = oDB.GetDataSet(sbSql.ToString());


            // 用紙ごとの免許・資格の行数
            int iMenCountMax = 0;
            // License rows per paper type are 12, 7, 5 or 3, matching the list in frmSelectPaper.
            // Any other value leaves 0 and adds no padding.
            if (PaperType == 0)
            {

                iMenCountMax = 12;
            }
            else if (PaperType == 1)
            {

                iMenCountMax = 7;
            }
            else if (PaperType == 2)
            {

                iMenCountMax = 5;
            }
            else if (PaperType == 3)
            {

                iMenCountMax = 3;
            }


            // Pads the license list with blank entries up to that count.
            while (dsGakIn.Tables["work"].Rows.Count < iMenCountMax)
                {
                // 資格タグに行追加

                // 資格タグに１行目のデータ追加
                DataRow drEmp5 = dsGakIn.Tables["work"].NewRow();
                // Only in mode 1 is the first record copied into each padding row, so those rows
                // also carry the personal and wish columns. In mode 3 the other columns stay null.
                if (PrintModePage == 1)
                {

                    for (int i = 0; i < drEmp5.ItemArray.Length; i++)
                    {
                        drEmp5[i] = dsPerIn.Tables["work"].Rows[0].ItemArray.GetValue(i);
                    }
                }
                // Clears the license fields after the copy, which would otherwise repeat the first
                // license.
                drEmp5["LicenseYear"] = "";
                drEmp5["LicenseMonth"] = "";
                drEmp5["LicenseName"] = "";
                dsGakIn.Tables["work"].Rows.Add(drEmp5);

                }
                
            // 自己PRタグの行を調整	
            DataRow drTemp;
            // Each row's wish texts are widened and wrapped: WishContents at 22, giving
            // 24-character lines, and WishHope at 30, giving 32. Empty values are skipped because
            // MakeMultilineText needs non-empty text.
            for (int i = 0; i < dsGakIn.Tables["work"].Rows.Count; i++)
            {

                drTemp = dsGakIn.Tables["work"].Rows[i];
                if (drTemp["WishContents"].ToString() != "") {

                    drTemp["WishContents"] = MakeMultilineText(drTemp["WishContents"].ToString(), 22);
                }

                if (drTemp["WishHope"].ToString() != "") {

                    drTemp["WishHope"] = MakeMultilineText(drTemp["WishHope"].ToString(), 30);
                }                        

            }

            // Attaches the overflow table, so the back report gets "work" (licenses and wishes)
            // and "work2" (education and work overflow) together.
            dsGakIn.Tables.Add(dsGakIn2);

            
            ReportClass rptBack = new ReportClass();
            // Type 0 uses rptPersonalHistoryBack, and types 1–3 share rptPersonalHistoryBack2. For
            // types 2 and 3, Section1 is set to 790 and 860.
            if (PaperType == 0)
            {
            rptBack = new rptPersonalHistoryBack();
                	}
            else if (PaperType == 1)
            {
            rptBack = new rptPersonalHistoryBack2();
            }

            else if (PaperType == 2)
            {
            // rptPersonalHistoryBack2でセクションを調整する

            rptPersonalHistoryBack2 tempp2 = new rptPersonalHistoryBack2();

            // The height is set on this instance only, before the data source is bound.
            tempp2.Section1.Height = 790;

            rptBack = tempp2;
            
            }

            else if (PaperType == 3)
            {
            // rptPersonalHistoryBack2でセクションを調整する

            rptPersonalHistoryBack2 tempp3 = new rptPersonalHistoryBack2();

            tempp3.Section1.Height = 860;

            rptBack = tempp3;
            
            }

            
            // Binds the back report and replaces the viewer's source.
            rptBack.SetDataSource(dsGakIn);
            this.rptViewer.ReportSource = rptBack;
            
            }

            // Runs for every page mode, after the report is bound.
            oDB.Close();





        }

        /// <summary>
        /// SQLに埋め込むIDを数値として整形します。
        /// </summary>
        private static string ToSqlId(string id)
        {
            // TryParse with its default style accepts surrounding whitespace and a sign, so " 42 "
            // becomes "42". Null, text, or a value beyond long's range becomes the literal NULL.
            // The invariant culture keeps the digits free of culture-specific formatting.
            long value;
            return long.TryParse(id, out value) ? value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
        }




        /// <summary>
        /// 履歴書の出力において、文字列を全角に変換し、一行の長さが基準値を越えるなら改行を挿入する。
        /// </summary>
        /// <remarks>
        ///　   文字列の表示を折り返して表示させたいときに用いること。
        /// </remarks>
        /// <param name="text">変更する文字列</param>
        /// <param name="lineNo">一行の文字列の長さ</param>
        /// <returns>変更後の文字列</returns>
        private string MakeMultilineText(string text, int lineNo)
        {
            string retText = "";
            // StrConv with VbStrConv.Wide turns half-width characters into full-width ones before
            // counting.
            text = Microsoft.VisualBasic.Strings.StrConv(text, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            int MaxLen = 0;
            // The loop stops one short of the end so text[st + 1] stays in range, and the last
            // character is added after it. MaxLen equals the characters already on the line, so a
            // break follows index lineNo + 1. For lineNo 22, each line has 24 characters.
            for (int st = 0; st < text.Length - 1; st++)
            {
                string strTest = string.Format("{0}{1}", text[st], text[st + 1]);
                if (strTest == "\r\n")
                {
                    // At an existing \r\n the counter drops to -2. After the \r and the \n are
                    // each added and counted it is back at 0, so the next line starts a fresh
                    // count.
                    MaxLen = 0 - 2;
                }
                retText += text[st];
                if (MaxLen > lineNo)
                {
                        // Setting -1 before the increment below leaves the counter at 0 for the
                        // next character.
                        MaxLen = -1;
                        retText += "\r\n";
                }
                MaxLen++;
            }
            // The text must be non-empty, since text.Length - 1 is used as an index. A
            // one-character text skips the loop and is returned widened.
            retText = retText + text[text.Length - 1];
            return retText;
        }
    }
}
