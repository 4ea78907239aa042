namespace PersonalHistory
{
    partial class frmPersonalHistoryPrint
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.rptViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.PersonalHistory1 = new PersonalHistory.rptPersonalHistoryFront();
            this.SuspendLayout();
            // 
            // rptViewer
            // 
            this.rptViewer.ActiveViewIndex = 0;
            this.rptViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rptViewer.DisplayGroupTree = false;
            this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptViewer.Location = new System.Drawing.Point(0, 0);
            this.rptViewer.Name = "rptViewer";
            this.rptViewer.ReportSource = this.PersonalHistory1;
            this.rptViewer.ShowGroupTreeButton = false;
            this.rptViewer.Size = new System.Drawing.Size(687, 500);
            this.rptViewer.TabIndex = 0;
            // 
            // frmPersonalHistoryPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 500);
            this.Controls.Add(this.rptViewer);
            this.Name = "frmPersonalHistoryPrint";
            this.Text = "履歴書作成";
            this.Load += new System.EventHandler(this.frmPersonalHistoryPrint_Load);
            this.ResumeLayout(false);

        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer rptViewer;
        private rptPersonalHistoryFront PersonalHistory1;
    }
}
