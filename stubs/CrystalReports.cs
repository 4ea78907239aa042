// SAP Crystal Reports (CrystalDecisions.*) の代わりです。Crystal Reports は Windows 専用の帳票エンジンのため、
// 帳票クラスと印刷画面が呼ぶ部品だけを持ち、.rpt は読みません。
// CrystalReportViewer は帳票名と、渡されたデータセットの各表を行ごとに (空でない値だけ) 文字で表示します。
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    /// <summary>出力設定です (帳票クラスの属性が参照します)。</summary>
    public class ExportOptions
    {
    }

    /// <summary>帳票の要求の文脈です (キャッシュのキーを作る引数です)。</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    /// <summary>キャッシュされる帳票です。</summary>
    public interface ICachedReport
    {
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(20);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>帳票のセクションです。高さの単位はトゥイップです。</summary>
    public class Section
    {
        public int Height { get; set; }
    }

    /// <summary>帳票の定義です。標準の5セクション (レポートヘッダー、ページヘッダー、詳細、レポートフッター、ページフッター) を持ちます。</summary>
    public class ReportDefinition
    {
        public Section[] Sections { get; } = new[] { new Section(), new Section(), new Section(), new Section(), new Section() };
    }

    /// <summary>帳票です。</summary>
    public class ReportDocument : Component
    {
        internal DataSet DataSet;

        public virtual string ResourceName { get; set; }

        public virtual string FullResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public void SetDataSource(DataSet dataSet)
        {
            DataSet = dataSet;
        }
    }

    /// <summary>生成された帳票クラスの基底です。</summary>
    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>帳票の表示画面です。帳票の内容を文字で表示します。</summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox txtPage = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            txtPage.Multiline = true;
            txtPage.ReadOnly = true;
            txtPage.WordWrap = false;
            txtPage.ScrollBars = ScrollBars.Both;
            txtPage.Dock = DockStyle.Fill;
            Controls.Add(txtPage);
        }

        /// <summary>
        /// ActiveViewIndex, DisplayGroupTree and ShowGroupTreeButton only store their values in
        /// this stub, unlike the Crystal Reports viewer, where the last two show or hide the group
        /// tree and its toolbar button.
        /// </summary>
        public int ActiveViewIndex { get; set; }

        public bool DisplayGroupTree { get; set; }

        public bool ShowGroupTreeButton { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                // A ReportSource that is not a ReportDocument, such as an .rpt file path, leaves
                // the page blank here, whereas the real viewer loads a report from such a path.
                var report = value as ReportDocument;
                var sb = new StringBuilder();
                if (report != null)
                {
                    sb.Append(report.ResourceName).Append("\r\n");
                }
                if (report != null && report.DataSet != null)
                {
                    foreach (DataTable table in report.DataSet.Tables)
                    {
                        sb.AppendFormat("[{0}] {1}行\r\n", table.TableName, table.Rows.Count);
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            var values = table.Rows[i].ItemArray.Select(v => v.ToString()).Where(v => v != "");
                            sb.AppendFormat("{0,2}: {1}\r\n", i + 1, string.Join(" | ", values));
                        }
                    }
                }
                txtPage.Text = sb.ToString();

                // 表示したときに全体が選択されないようにする
                txtPage.Select(0, 0);
            }
        }
    }
}
