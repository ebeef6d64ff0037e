namespace Setup
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.appListPopCtrl1 = new Setup.UI_2.Control.AppListPopCtrl();
            this.ui2MainCtrl1 = new Setup.UI_2.Control.Ui2MainCtrl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // appListPopCtrl1
            // 
            this.appListPopCtrl1.Location = new System.Drawing.Point(75, 40);
            this.appListPopCtrl1.Name = "appListPopCtrl1";
            this.appListPopCtrl1.Size = new System.Drawing.Size(441, 292);
            this.appListPopCtrl1.TabIndex = 1;
            this.appListPopCtrl1.Visible = false;
            // 
            // ui2MainCtrl1
            // 
            this.ui2MainCtrl1.Location = new System.Drawing.Point(0, 0);
            this.ui2MainCtrl1.Name = "ui2MainCtrl1";
            this.ui2MainCtrl1.Size = new System.Drawing.Size(592, 370);
            this.ui2MainCtrl1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 378);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(335, 30);
            this.progressBar1.TabIndex = 2;
            // 
            // btnAgree
            // 
            this.btnAgree.Enabled = false;
            this.btnAgree.Location = new System.Drawing.Point(365, 378);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(102, 30);
            this.btnAgree.TabIndex = 3;
            this.btnAgree.Text = "Agree";
            this.btnAgree.UseVisualStyleBackColor = true;
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(477, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(592, 420);
            this.Controls.Add(this.appListPopCtrl1);
            this.Controls.Add(this.ui2MainCtrl1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
        }

        private Setup.UI_2.Control.AppListPopCtrl appListPopCtrl1;
        private Setup.UI_2.Control.Ui2MainCtrl ui2MainCtrl1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnCancel;
    }
}
