namespace Setup.UI_2.Control
{
    partial class Ui2MainCtrl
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
            this.rdExpressInstal = new System.Windows.Forms.RadioButton();
            this.rdCustomInstal = new System.Windows.Forms.RadioButton();
            this.lblOffersInfo = new System.Windows.Forms.Label();
            this.flplTerms = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.borderPannel1 = new Setup.Controls.BorderPannel();
            this.tbOfferList = new Setup.Controls.AutoScrollTb();
            this.lblTermsTitle = new System.Windows.Forms.Label();
            this.pbSetupLogo = new System.Windows.Forms.PictureBox();
            this.flplTerms.SuspendLayout();
            this.borderPannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetupLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // rdExpressInstal
            // 
            this.rdExpressInstal.AutoSize = true;
            this.rdExpressInstal.Checked = true;
            this.rdExpressInstal.Location = new System.Drawing.Point(21, 215);
            this.rdExpressInstal.Name = "rdExpressInstal";
            this.rdExpressInstal.Size = new System.Drawing.Size(196, 17);
            this.rdExpressInstal.TabIndex = 8;
            this.rdExpressInstal.TabStop = true;
            this.rdExpressInstal.Text = "Express Installation (Recommended)";
            this.rdExpressInstal.UseVisualStyleBackColor = true;
            this.rdExpressInstal.Click += new System.EventHandler(this.rdExpressInstal_Click);
            // 
            // rdCustomInstal
            // 
            this.rdCustomInstal.AutoSize = true;
            this.rdCustomInstal.Location = new System.Drawing.Point(21, 278);
            this.rdCustomInstal.Name = "rdCustomInstal";
            this.rdCustomInstal.Size = new System.Drawing.Size(171, 17);
            this.rdCustomInstal.TabIndex = 9;
            this.rdCustomInstal.Text = "Custom Installation (Advanced)";
            this.rdCustomInstal.UseVisualStyleBackColor = true;
            this.rdCustomInstal.Click += new System.EventHandler(this.rdCustomInstal_Click);
            // 
            // lblOffersInfo
            // 
            this.lblOffersInfo.AutoEllipsis = true;
            this.lblOffersInfo.Location = new System.Drawing.Point(42, 239);
            this.lblOffersInfo.Name = "lblOffersInfo";
            this.lblOffersInfo.Size = new System.Drawing.Size(451, 30);
            this.lblOffersInfo.TabIndex = 10;
            this.lblOffersInfo.Text = "Click Agree to download and install ";
            // 
            // flplTerms
            // 
            this.flplTerms.AutoScroll = true;
            this.flplTerms.Controls.Add(this.label1);
            this.flplTerms.Location = new System.Drawing.Point(20, 308);
            this.flplTerms.Margin = new System.Windows.Forms.Padding(0);
            this.flplTerms.Name = "flplTerms";
            this.flplTerms.Padding = new System.Windows.Forms.Padding(1);
            this.flplTerms.Size = new System.Drawing.Size(559, 54);
            this.flplTerms.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "By clicking Agree I agree to the ";
            // 
            // borderPannel1
            // 
            this.borderPannel1.B = 138;
            this.borderPannel1.BackColor = System.Drawing.SystemColors.Window;
            this.borderPannel1.BoarderWidth = 1;
            this.borderPannel1.Controls.Add(this.tbOfferList);
            this.borderPannel1.Controls.Add(this.lblTermsTitle);
            this.borderPannel1.G = 93;
            this.borderPannel1.Location = new System.Drawing.Point(19, 19);
            this.borderPannel1.Margin = new System.Windows.Forms.Padding(0);
            this.borderPannel1.Name = "borderPannel1";
            this.borderPannel1.R = 56;
            this.borderPannel1.Size = new System.Drawing.Size(560, 185);
            this.borderPannel1.TabIndex = 12;
            // 
            // tbOfferList
            // 
            this.tbOfferList.BackColor = System.Drawing.SystemColors.Window;
            this.tbOfferList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOfferList.Location = new System.Drawing.Point(14, 26);
            this.tbOfferList.Multiline = true;
            this.tbOfferList.Name = "tbOfferList";
            this.tbOfferList.ReadOnly = true;
            this.tbOfferList.Size = new System.Drawing.Size(542, 155);
            this.tbOfferList.TabIndex = 6;
            // 
            // lblTermsTitle
            // 
            this.lblTermsTitle.AutoEllipsis = true;
            this.lblTermsTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblTermsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTermsTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblTermsTitle.Location = new System.Drawing.Point(13, 5);
            this.lblTermsTitle.Name = "lblTermsTitle";
            this.lblTermsTitle.Size = new System.Drawing.Size(542, 23);
            this.lblTermsTitle.TabIndex = 7;
            this.lblTermsTitle.Text = "License Terms";
            this.lblTermsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbSetupLogo
            // 
            this.pbSetupLogo.Location = new System.Drawing.Point(499, 215);
            this.pbSetupLogo.Name = "pbSetupLogo";
            this.pbSetupLogo.Size = new System.Drawing.Size(80, 84);
            this.pbSetupLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSetupLogo.TabIndex = 30;
            this.pbSetupLogo.TabStop = false;
            // 
            // Ui2MainCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pbSetupLogo);
            this.Controls.Add(this.borderPannel1);
            this.Controls.Add(this.flplTerms);
            this.Controls.Add(this.lblOffersInfo);
            this.Controls.Add(this.rdCustomInstal);
            this.Controls.Add(this.rdExpressInstal);
            this.Name = "Ui2MainCtrl";
            this.Size = new System.Drawing.Size(592, 370);
            this.flplTerms.ResumeLayout(false);
            this.flplTerms.PerformLayout();
            this.borderPannel1.ResumeLayout(false);
            this.borderPannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetupLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTermsTitle;
        private Setup.Controls.AutoScrollTb tbOfferList;
        private System.Windows.Forms.RadioButton rdExpressInstal;
        private System.Windows.Forms.RadioButton rdCustomInstal;
        private System.Windows.Forms.Label lblOffersInfo;
        private System.Windows.Forms.FlowLayoutPanel flplTerms;
        private System.Windows.Forms.Label label1;
        private Setup.Controls.BorderPannel borderPannel1;
        private System.Windows.Forms.PictureBox pbSetupLogo;
    }
}
