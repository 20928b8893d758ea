namespace VsEPEAlchemex
{
    partial class FMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.button_Admin = new System.Windows.Forms.Button();
            this.button_RptMgr = new System.Windows.Forms.Button();
            this.button_RptView = new System.Windows.Forms.Button();
            this.button_TestRpt = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_Backup = new System.Windows.Forms.Button();
            this.button_Restore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Admin
            // 
            this.button_Admin.Location = new System.Drawing.Point(79, 42);
            this.button_Admin.Name = "button_Admin";
            this.button_Admin.Size = new System.Drawing.Size(115, 23);
            this.button_Admin.TabIndex = 0;
            this.button_Admin.Text = "Administration";
            this.button_Admin.UseVisualStyleBackColor = true;
            this.button_Admin.Click += new System.EventHandler(this.button_Admin_Click);
            // 
            // button_RptMgr
            // 
            this.button_RptMgr.Location = new System.Drawing.Point(79, 85);
            this.button_RptMgr.Name = "button_RptMgr";
            this.button_RptMgr.Size = new System.Drawing.Size(115, 23);
            this.button_RptMgr.TabIndex = 1;
            this.button_RptMgr.Text = "Report Manager";
            this.button_RptMgr.UseVisualStyleBackColor = true;
            this.button_RptMgr.Click += new System.EventHandler(this.button_RptMgr_Click);
            // 
            // button_RptView
            // 
            this.button_RptView.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_RptView.Location = new System.Drawing.Point(79, 129);
            this.button_RptView.Name = "button_RptView";
            this.button_RptView.Size = new System.Drawing.Size(115, 23);
            this.button_RptView.TabIndex = 2;
            this.button_RptView.Text = "Report Viewer";
            this.button_RptView.UseVisualStyleBackColor = true;
            this.button_RptView.Click += new System.EventHandler(this.button_RptView_Click);
            // 
            // button_TestRpt
            // 
            this.button_TestRpt.Location = new System.Drawing.Point(79, 175);
            this.button_TestRpt.Name = "button_TestRpt";
            this.button_TestRpt.Size = new System.Drawing.Size(115, 23);
            this.button_TestRpt.TabIndex = 3;
            this.button_TestRpt.Text = "Service Year Report";
            this.button_TestRpt.UseVisualStyleBackColor = true;
            this.button_TestRpt.Click += new System.EventHandler(this.button_TestRpt_Click);
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(79, 224);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(115, 23);
            this.button_Update.TabIndex = 4;
            this.button_Update.Text = "Update Report";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_Backup
            // 
            this.button_Backup.Location = new System.Drawing.Point(25, 263);
            this.button_Backup.Name = "button_Backup";
            this.button_Backup.Size = new System.Drawing.Size(115, 23);
            this.button_Backup.TabIndex = 5;
            this.button_Backup.Text = "Backup Repository";
            this.button_Backup.UseVisualStyleBackColor = true;
            this.button_Backup.Click += new System.EventHandler(this.button_Backup_Click);
            // 
            // button_Restore
            // 
            this.button_Restore.Location = new System.Drawing.Point(146, 263);
            this.button_Restore.Name = "button_Restore";
            this.button_Restore.Size = new System.Drawing.Size(115, 23);
            this.button_Restore.TabIndex = 6;
            this.button_Restore.Text = "Restore Repository";
            this.button_Restore.UseVisualStyleBackColor = true;
            this.button_Restore.Click += new System.EventHandler(this.button_Restore_Click);
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 308);
            this.Controls.Add(this.button_Restore);
            this.Controls.Add(this.button_Backup);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_TestRpt);
            this.Controls.Add(this.button_RptView);
            this.Controls.Add(this.button_RptMgr);
            this.Controls.Add(this.button_Admin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Reporting";
            this.Load += new System.EventHandler(this.FMain_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Admin;
        private System.Windows.Forms.Button button_RptMgr;
        private System.Windows.Forms.Button button_RptView;
        private System.Windows.Forms.Button button_TestRpt;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_Backup;
        private System.Windows.Forms.Button button_Restore;
    }
}
