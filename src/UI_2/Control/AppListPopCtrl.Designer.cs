namespace Setup.UI_2.Control
{
    partial class AppListPopCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.flpAppList = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select which of free offeryou would like to install";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Setup.Properties.Resources.closeBtn;
            this.btnClose.Location = new System.Drawing.Point(413, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(22, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flpAppList
            // 
            this.flpAppList.AutoScroll = true;
            this.flpAppList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAppList.Location = new System.Drawing.Point(22, 49);
            this.flpAppList.Name = "flpAppList";
            this.flpAppList.Size = new System.Drawing.Size(400, 233);
            this.flpAppList.TabIndex = 2;
            // 
            // AppListPopCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flpAppList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Name = "AppListPopCtrl";
            this.Size = new System.Drawing.Size(441, 292);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flpAppList;
    }
}
