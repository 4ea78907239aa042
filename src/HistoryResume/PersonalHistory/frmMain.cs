/*
 * Lists saved personal history records in a grid and lets the user create, open or delete them
 * from a fixed-size dialog window. On load, and after each change, the grid is refilled by calling
 * CommonUtil.ControlsUtil.SetDataGridViewbyDB with "PersonalHistoryList" and an empty second
 * argument. Grid button clicks are routed by column Name. The record ID is then read from the
 * first field of the binding's current DataRowView. Creating and opening a record both go through
 * a modal frmPersonalHistory, and deleting removes rows from six tables keyed by that one ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PersonalHistory
{
    public class frmMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CommonUtil.btnBmpButton btnNewPersonalHistory;
        private System.Windows.Forms.DataGridView dgvPersonalHistoy;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private CommonUtil.btnBmpButton btnHelp;
        private CommonUtil.btnBmpButton btnNews;
        private CommonUtil.btnBmpButton btnFavorite;
        private CommonUtil.btnBmpButton btnWriteTypePrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonalHistoryListID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMakeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private System.Windows.Forms.DataGridViewButtonColumn btnPersonalHistoryUpdate;
        private System.Windows.Forms.DataGridViewButtonColumn btnWorkUpdate;
        private System.Windows.Forms.DataGridViewButtonColumn btnPersonalHistoryDel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and users cannot add or delete rows in it, so rows change only
        /// through the handlers below. The ID column and the "ID"-bound update column are hidden.
        /// The help, news and favorite buttons are also hidden, so their handlers run only if those
        /// buttons are made visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle makeDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle commentCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle delCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPersonalHistoy = new System.Windows.Forms.DataGridView();
            this.colPersonalHistoryListID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMakeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPersonalHistoryUpdate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnWorkUpdate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnPersonalHistoryDel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnWriteTypePrint = new CommonUtil.btnBmpButton();
            this.btnFavorite = new CommonUtil.btnBmpButton();
            this.btnNews = new CommonUtil.btnBmpButton();
            this.btnHelp = new CommonUtil.btnBmpButton();
            this.btnNewPersonalHistory = new CommonUtil.btnBmpButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonalHistoy)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPersonalHistoy
            // 
            this.dgvPersonalHistoy.AllowUserToAddRows = false;
            this.dgvPersonalHistoy.AllowUserToDeleteRows = false;
            this.dgvPersonalHistoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPersonalHistoy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPersonalHistoryListID,
            this.colMakeDate,
            this.colComment,
            this.btnPersonalHistoryUpdate,
            this.btnWorkUpdate,
            this.btnPersonalHistoryDel});
            this.dgvPersonalHistoy.Location = new System.Drawing.Point(12, 57);
            this.dgvPersonalHistoy.Name = "dgvPersonalHistoy";
            this.dgvPersonalHistoy.ReadOnly = true;
            this.dgvPersonalHistoy.RowTemplate.Height = 28;
            this.dgvPersonalHistoy.Size = new System.Drawing.Size(635, 272);
            this.dgvPersonalHistoy.TabIndex = 1;
            this.dgvPersonalHistoy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPersonalHistoy_CellContentClick);
            // 
            // colPersonalHistoryListID
            // 
            this.colPersonalHistoryListID.DataPropertyName = "PersonalHistoryListID";
            this.colPersonalHistoryListID.HeaderText = "colPersonalHistoryListID";
            this.colPersonalHistoryListID.Name = "colPersonalHistoryListID";
            this.colPersonalHistoryListID.ReadOnly = true;
            this.colPersonalHistoryListID.Visible = false;
            // 
            // colMakeDate
            // 
            this.colMakeDate.DataPropertyName = "MakeDate";
            makeDateCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colMakeDate.DefaultCellStyle = makeDateCellStyle;
            this.colMakeDate.HeaderText = "作成日";
            this.colMakeDate.Name = "colMakeDate";
            this.colMakeDate.ReadOnly = true;
            this.colMakeDate.Width = 180;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "Comment";
            commentCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colComment.DefaultCellStyle = commentCellStyle;
            this.colComment.HeaderText = "コメント";
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            this.colComment.Width = 290;
            // 
            // btnPersonalHistoryUpdate
            // 
            this.btnPersonalHistoryUpdate.HeaderText = "履歴書";
            this.btnPersonalHistoryUpdate.Name = "btnPersonalHistoryUpdate";
            this.btnPersonalHistoryUpdate.ReadOnly = true;
            this.btnPersonalHistoryUpdate.Text = "選択";
            this.btnPersonalHistoryUpdate.UseColumnTextForButtonValue = true;
            this.btnPersonalHistoryUpdate.Width = 50;
            // 
            // btnWorkUpdate
            // 
            this.btnWorkUpdate.DataPropertyName = "ID";
            this.btnWorkUpdate.HeaderText = "経歴書";
            this.btnWorkUpdate.Name = "btnWorkUpdate";
            this.btnWorkUpdate.ReadOnly = true;
            this.btnWorkUpdate.Text = "更新";
            this.btnWorkUpdate.UseColumnTextForButtonValue = true;
            this.btnWorkUpdate.Visible = false;
            this.btnWorkUpdate.Width = 50;
            // 
            // btnPersonalHistoryDel
            // 
            delCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            delCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPersonalHistoryDel.DefaultCellStyle = delCellStyle;
            this.btnPersonalHistoryDel.HeaderText = "削除";
            this.btnPersonalHistoryDel.Name = "btnPersonalHistoryDel";
            this.btnPersonalHistoryDel.ReadOnly = true;
            this.btnPersonalHistoryDel.Text = "削除";
            this.btnPersonalHistoryDel.UseColumnTextForButtonValue = true;
            this.btnPersonalHistoryDel.Width = 50;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(12, 344);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 114);
            this.panel1.TabIndex = 19;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(633, 112);
            this.webBrowser1.TabIndex = 15;
            this.webBrowser1.Url = new System.Uri("http://vendor-site.example/PersonalHistory/ListPersonalHistory.php", System.UriKind.Absolute);
            // 
            // btnWriteTypePrint
            // 
            this.btnWriteTypePrint.BackgroundImage = Properties.Resources.手書き用の履歴書印刷A;
            this.btnWriteTypePrint.FlatAppearance.BorderSize = 0;
            this.btnWriteTypePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteTypePrint.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnWriteTypePrint.ImageKey = "(なし)";
            this.btnWriteTypePrint.Location = new System.Drawing.Point(162, 12);
            this.btnWriteTypePrint.Name = "btnWriteTypePrint";
            this.btnWriteTypePrint.Size = new System.Drawing.Size(176, 39);
            this.btnWriteTypePrint.TabIndex = 5;
            this.btnWriteTypePrint.UseVisualStyleBackColor = true;
            this.btnWriteTypePrint.Click += new System.EventHandler(this.btnWriteTypePrint_Click);
            // 
            // btnFavorite
            // 
            this.btnFavorite.BackgroundImage = Properties.Resources.お勧めサイトAボタン;
            this.btnFavorite.FlatAppearance.BorderSize = 0;
            this.btnFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFavorite.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnFavorite.ImageKey = "(なし)";
            this.btnFavorite.Location = new System.Drawing.Point(381, 335);
            this.btnFavorite.Name = "btnFavorite";
            this.btnFavorite.Size = new System.Drawing.Size(189, 39);
            this.btnFavorite.TabIndex = 4;
            this.btnFavorite.UseVisualStyleBackColor = true;
            this.btnFavorite.Visible = false;
            this.btnFavorite.Click += new System.EventHandler(this.btnFavorite_Click);
            // 
            // btnNews
            // 
            this.btnNews.BackgroundImage = Properties.Resources.最新情報Aボタン;
            this.btnNews.FlatAppearance.BorderSize = 0;
            this.btnNews.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNews.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNews.ImageKey = "(なし)";
            this.btnNews.Location = new System.Drawing.Point(192, 335);
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new System.Drawing.Size(189, 39);
            this.btnNews.TabIndex = 3;
            this.btnNews.UseVisualStyleBackColor = true;
            this.btnNews.Visible = false;
            this.btnNews.Click += new System.EventHandler(this.btnNews_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = Properties.Resources.ヘルプAボタン;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnHelp.ImageKey = "(なし)";
            this.btnHelp.Location = new System.Drawing.Point(3, 335);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(189, 39);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNewPersonalHistory
            // 
            this.btnNewPersonalHistory.BackgroundImage = Properties.Resources.履歴書の新規作成A;
            this.btnNewPersonalHistory.FlatAppearance.BorderSize = 0;
            this.btnNewPersonalHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewPersonalHistory.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNewPersonalHistory.ImageKey = "(なし)";
            this.btnNewPersonalHistory.Location = new System.Drawing.Point(12, 12);
            this.btnNewPersonalHistory.Name = "btnNewPersonalHistory";
            this.btnNewPersonalHistory.Size = new System.Drawing.Size(144, 39);
            this.btnNewPersonalHistory.TabIndex = 0;
            this.btnNewPersonalHistory.UseVisualStyleBackColor = true;
            this.btnNewPersonalHistory.Click += new System.EventHandler(this.btnNewPersonalHistory_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(251, 225, 183);
            this.ClientSize = new System.Drawing.Size(660, 471);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnWriteTypePrint);
            this.Controls.Add(this.btnFavorite);
            this.Controls.Add(this.btnNews);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dgvPersonalHistoy);
            this.Controls.Add(this.btnNewPersonalHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "履歴書作成 Ver1.08";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonalHistoy)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // If loading throws, the user is offered a help page and the form then closes
                // instead of staying open with an unfilled grid.
                CommonUtil.ControlsUtil.SetDataGridViewbyDB(dgvPersonalHistoy, "PersonalHistoryList", "");
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("エラーが発生しました。解決策が記載されているホームページを表示しますか？" + ex.Message , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);

                if (dr == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://support-site.example/mail/QAndAPersonalHistory.php");
                }
                this.Close();
            }
            
        }

        private void btnNewPersonalHistory_Click(object sender, EventArgs e)
        {
            this.btnNewPersonalHistory.ActionClick(Properties.Resources.履歴書の新規作成A, Properties.Resources.履歴書の新規作成B);

            // An empty string is passed where opening an existing row passes that row's ID.
            var f = new frmPersonalHistory("");
            f.ShowDialog(this);

            // ShowDialog blocks until the editor closes, so this reload sees whatever was saved
            // there.
            CommonUtil.ControlsUtil.SetDataGridViewbyDB(dgvPersonalHistoy, "PersonalHistoryList", "");
        }


        private void btnWriteTypePrint_Click(object sender, EventArgs e)
        {
            this.btnWriteTypePrint.ActionClick(Properties.Resources.手書き用の履歴書印刷A, Properties.Resources.手書き用の履歴書印刷B);
            // Unlike the other dialogs, this one is not followed by a grid reload.
            var f = new frmSelectPaper("-1", 1);
            f.ShowDialog(this);
        }

        /// <summary>
        /// Negative indexes come from header clicks and are ignored. The ID is taken from the
        /// binding's current position rather than from e.RowIndex. row[0] is treated as the record
        /// ID, so the bound table's first field is expected to be PersonalHistoryListID.
        /// </summary>
        private void dgvPersonalHistoy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = (DataGridView)sender;

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Matching is on column Name, so renaming a column in InitializeComponent stops its
            // button from doing anything.
            if (dgv.Columns[e.ColumnIndex].Name == "btnPersonalHistoryUpdate")
            {
                var view = (DataRowView)dgv.BindingContext[dgv.DataSource, dgv.DataMember].Current;
                var row = view.Row;
                var personalHistoryListID = row[0].ToString();

                var f = new frmPersonalHistory(personalHistoryListID );
                f.ShowDialog(this);

                CommonUtil.ControlsUtil.SetDataGridViewbyDB(dgvPersonalHistoy, "PersonalHistoryList", "");
                
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "btnPersonalHistoryDel")
            {
                // Answering No returns before any table is touched.
                DialogResult dr = MessageBox.Show("選択された行のデータを削除しますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes != dr)
                {
                    return;
                }

                var view = (DataRowView)dgv.BindingContext[dgv.DataSource, dgv.DataMember].Current;
                var row = view.Row;
                var personalHistoryListID = row[0].ToString();

                long id;
                // A non-numeric ID exits without deleting anything. After this check, the only
                // value placed into each where clause is the parsed long.
                if (!long.TryParse(personalHistoryListID, out id))
                {
                    return;
                }

                var build = new StringBuilder();

                #region 関連テーブルの削除
                //履歴書削除
                build.Length = 0;
                // The same ID serves as the key in every table. For example, ID 7 gives " where
                // PersonalHistoryListID = 7" here and " where InfoID = 7" for Info. The builder is
                // cleared before each clause so the clauses never pile up.
                build.AppendFormat(" where PersonalHistoryListID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("PersonalHistoryList", build.ToString());
                
                //Info削除
                build.Length = 0;
                build.AppendFormat(" where InfoID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("Info", build.ToString());
                
                //SchoolEducation削除
                build.Length = 0;
                build.AppendFormat(" where SchoolEducationID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("SchoolEducation", build.ToString());
                
                //WorkHistory削除
                build.Length = 0;
                build.AppendFormat(" where WorkHistoryID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("WorkHistory", build.ToString());
                
                //License削除
                build.Length = 0;
                build.AppendFormat(" where LicenseID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("License", build.ToString());
                
                //WishContents削除
                build.Length = 0;
                build.AppendFormat(" where WishContentsID = {0}", id);
                CommonUtil.ControlsUtil.DeleteDBbyControls("WishContents", build.ToString());
                #endregion

                CommonUtil.ControlsUtil.SetDataGridViewbyDB(dgvPersonalHistoy, "PersonalHistoryList", "");
            }
        }

        /// <summary>
        /// Help, news and favorite each pass their A and B images to ActionClick, then open a fixed
        /// web page through Process.Start.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.btnHelp.ActionClick(Properties.Resources.ヘルプAボタン, Properties.Resources.ヘルプBボタン);
            System.Diagnostics.Process.Start("http://support-site.example/mail/support.php");
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            this.btnNews.ActionClick(Properties.Resources.最新情報Aボタン, Properties.Resources.最新情報Bボタン);

            System.Diagnostics.Process.Start("http://support-site.example/mail/UserRegister.php");
        }

        private void btnFavorite_Click(object sender, EventArgs e)
        {
            this.btnFavorite.ActionClick(Properties.Resources.お勧めサイトAボタン, Properties.Resources.お勧めサイトBボタン);

            System.Diagnostics.Process.Start("http://support-site.example/TopPersonalHistory.php");
        }

    }


}
