namespace PersonalHistory
{
    partial class frmPersonalHistory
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
            this.lblComment = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameKana = new System.Windows.Forms.Label();
            this.lblBirth = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblSchool = new System.Windows.Forms.Label();
            this.lblWork = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.lblWishContents = new System.Windows.Forms.Label();
            this.lblWishHope = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtNameKana = new System.Windows.Forms.TextBox();
            this.txtBirth = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.txtWishContents = new System.Windows.Forms.TextBox();
            this.txtWishHope = new System.Windows.Forms.TextBox();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.dgvSchool = new System.Windows.Forms.DataGridView();
            this.colSchoolYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSchoolMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSchoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWork = new System.Windows.Forms.DataGridView();
            this.colWorkYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLicense = new System.Windows.Forms.DataGridView();
            this.colLicenseYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLicenseMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLicenseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicense)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 15);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "コメント";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 43);
            this.lblName.Name = "lblName";
            this.lblName.Text = "氏名";
            // 
            // lblNameKana
            // 
            this.lblNameKana.AutoSize = true;
            this.lblNameKana.Location = new System.Drawing.Point(370, 43);
            this.lblNameKana.Name = "lblNameKana";
            this.lblNameKana.Text = "ふりがな";
            // 
            // lblBirth
            // 
            this.lblBirth.AutoSize = true;
            this.lblBirth.Location = new System.Drawing.Point(12, 71);
            this.lblBirth.Name = "lblBirth";
            this.lblBirth.Text = "生年月日";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(370, 71);
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "性別";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 99);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "現住所";
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(12, 127);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "電話番号";
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.Location = new System.Drawing.Point(12, 155);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Text = "学歴";
            // 
            // lblWork
            // 
            this.lblWork.AutoSize = true;
            this.lblWork.Location = new System.Drawing.Point(400, 155);
            this.lblWork.Name = "lblWork";
            this.lblWork.Text = "職歴";
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(12, 333);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Text = "免許・資格";
            // 
            // lblWishContents
            // 
            this.lblWishContents.AutoSize = true;
            this.lblWishContents.Location = new System.Drawing.Point(400, 333);
            this.lblWishContents.Name = "lblWishContents";
            this.lblWishContents.Text = "志望動機・自己PR";
            // 
            // lblWishHope
            // 
            this.lblWishHope.AutoSize = true;
            this.lblWishHope.Location = new System.Drawing.Point(12, 511);
            this.lblWishHope.Name = "lblWishHope";
            this.lblWishHope.Text = "本人希望記入欄";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(100, 12);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(675, 19);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 40);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 19);
            // 
            // txtNameKana
            // 
            this.txtNameKana.Location = new System.Drawing.Point(450, 40);
            this.txtNameKana.Name = "txtNameKana";
            this.txtNameKana.Size = new System.Drawing.Size(325, 19);
            // 
            // txtBirth
            // 
            this.txtBirth.Location = new System.Drawing.Point(100, 68);
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.Size = new System.Drawing.Size(100, 19);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(100, 96);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(675, 19);
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(100, 124);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(150, 19);
            // 
            // txtWishContents
            // 
            this.txtWishContents.Location = new System.Drawing.Point(400, 351);
            this.txtWishContents.Multiline = true;
            this.txtWishContents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWishContents.Name = "txtWishContents";
            this.txtWishContents.Size = new System.Drawing.Size(375, 150);
            // 
            // txtWishHope
            // 
            this.txtWishHope.Location = new System.Drawing.Point(12, 529);
            this.txtWishHope.Multiline = true;
            this.txtWishHope.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWishHope.Name = "txtWishHope";
            this.txtWishHope.Size = new System.Drawing.Size(763, 60);
            // 
            // cmbSex
            // 
            this.cmbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cmbSex.Location = new System.Drawing.Point(450, 68);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(60, 20);
            // 
            // dgvSchool
            // 
            this.dgvSchool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSchool.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSchoolYear,
            this.colSchoolMonth,
            this.colSchoolName});
            this.dgvSchool.Location = new System.Drawing.Point(12, 173);
            this.dgvSchool.Name = "dgvSchool";
            this.dgvSchool.RowTemplate.Height = 21;
            this.dgvSchool.Size = new System.Drawing.Size(375, 150);
            // 
            // colSchoolYear
            // 
            this.colSchoolYear.HeaderText = "年";
            this.colSchoolYear.Name = "colSchoolYear";
            this.colSchoolYear.Width = 50;
            // 
            // colSchoolMonth
            // 
            this.colSchoolMonth.HeaderText = "月";
            this.colSchoolMonth.Name = "colSchoolMonth";
            this.colSchoolMonth.Width = 40;
            // 
            // colSchoolName
            // 
            this.colSchoolName.HeaderText = "学歴";
            this.colSchoolName.Name = "colSchoolName";
            this.colSchoolName.Width = 240;
            // 
            // dgvWork
            // 
            this.dgvWork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWork.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWorkYear,
            this.colWorkMonth,
            this.colWorkName});
            this.dgvWork.Location = new System.Drawing.Point(400, 173);
            this.dgvWork.Name = "dgvWork";
            this.dgvWork.RowTemplate.Height = 21;
            this.dgvWork.Size = new System.Drawing.Size(375, 150);
            // 
            // colWorkYear
            // 
            this.colWorkYear.HeaderText = "年";
            this.colWorkYear.Name = "colWorkYear";
            this.colWorkYear.Width = 50;
            // 
            // colWorkMonth
            // 
            this.colWorkMonth.HeaderText = "月";
            this.colWorkMonth.Name = "colWorkMonth";
            this.colWorkMonth.Width = 40;
            // 
            // colWorkName
            // 
            this.colWorkName.HeaderText = "職歴";
            this.colWorkName.Name = "colWorkName";
            this.colWorkName.Width = 240;
            // 
            // dgvLicense
            // 
            this.dgvLicense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLicense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLicenseYear,
            this.colLicenseMonth,
            this.colLicenseName});
            this.dgvLicense.Location = new System.Drawing.Point(12, 351);
            this.dgvLicense.Name = "dgvLicense";
            this.dgvLicense.RowTemplate.Height = 21;
            this.dgvLicense.Size = new System.Drawing.Size(375, 150);
            // 
            // colLicenseYear
            // 
            this.colLicenseYear.HeaderText = "年";
            this.colLicenseYear.Name = "colLicenseYear";
            this.colLicenseYear.Width = 50;
            // 
            // colLicenseMonth
            // 
            this.colLicenseMonth.HeaderText = "月";
            this.colLicenseMonth.Name = "colLicenseMonth";
            this.colLicenseMonth.Width = 40;
            // 
            // colLicenseName
            // 
            this.colLicenseName.HeaderText = "免許・資格";
            this.colLicenseName.Name = "colLicenseName";
            this.colLicenseName.Width = 240;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(619, 598);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(75, 31);
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(700, 598);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 31);
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmPersonalHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(225)))), ((int)(((byte)(183)))));
            this.ClientSize = new System.Drawing.Size(787, 641);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtNameKana);
            this.Controls.Add(this.txtBirth);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.dgvSchool);
            this.Controls.Add(this.dgvWork);
            this.Controls.Add(this.dgvLicense);
            this.Controls.Add(this.txtWishContents);
            this.Controls.Add(this.txtWishHope);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameKana);
            this.Controls.Add(this.lblBirth);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.lblWork);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.lblWishContents);
            this.Controls.Add(this.lblWishHope);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmPersonalHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "履歴書作成";
            this.Load += new System.EventHandler(this.frmPersonalHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicense)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameKana;
        private System.Windows.Forms.Label lblBirth;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblSchool;
        private System.Windows.Forms.Label lblWork;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Label lblWishContents;
        private System.Windows.Forms.Label lblWishHope;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtNameKana;
        private System.Windows.Forms.TextBox txtBirth;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.TextBox txtWishContents;
        private System.Windows.Forms.TextBox txtWishHope;
        private System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.DataGridView dgvSchool;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSchoolYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSchoolMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSchoolName;
        private System.Windows.Forms.DataGridView dgvWork;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkName;
        private System.Windows.Forms.DataGridView dgvLicense;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLicenseYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLicenseMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLicenseName;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnPrint;
    }
}
