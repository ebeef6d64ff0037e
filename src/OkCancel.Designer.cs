namespace Setup
{
    partial class OkCancel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OkCancel));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.panelOpt2 = new System.Windows.Forms.Panel();
            this.lblFooter = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.panelOpt2.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.Color.FromArgb(212, 231, 255);
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 174, 213);
            this.okBtn.Location = new System.Drawing.Point(22, 150);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(122, 39);
            this.okBtn.TabIndex = 8;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.FromArgb(212, 231, 255);
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 174, 213);
            this.cancelBtn.Location = new System.Drawing.Point(350, 150);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(122, 39);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(44, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(402, 108);
            this.lblText.TabIndex = 10;
            this.lblText.Text = "Are you Sure?";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelOpt2
            // 
            this.panelOpt2.Controls.Add(this.lblFooter);
            this.panelOpt2.Controls.Add(this.lblHeader);
            this.panelOpt2.Location = new System.Drawing.Point(22, 12);
            this.panelOpt2.Name = "panelOpt2";
            this.panelOpt2.Size = new System.Drawing.Size(434, 132);
            this.panelOpt2.TabIndex = 11;
            // 
            // lblFooter
            // 
            this.lblFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFooter.Location = new System.Drawing.Point(3, 64);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(428, 60);
            this.lblFooter.TabIndex = 1;
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(3, 1);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(428, 60);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OkCancel
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ClientSize = new System.Drawing.Size(487, 200);
            this.ControlBox = false;
            this.Controls.Add(this.panelOpt2);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OkCancel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OkCancel";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OkCancel_Paint);
            this.panelOpt2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel panelOpt2;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.Label lblHeader;
    }
}
