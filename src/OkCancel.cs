/*
 * A borderless modal confirmation dialog that shows its message either in one large centered label
 * or as a header and footer pair inside a panel, chosen by each constructor through
 * SwitchModeToSingleLine. Constructors taking captions relabel OK and Cancel; the one- and
 * two-message constructors hide Cancel and center OK. The buttons report the choice through
 * DialogResult, and the Paint handler draws the frame the borderless form lacks.
 */
using System;
using System.Windows.Forms;

namespace Setup
{
    public partial class OkCancel : Form
    {

        public OkCancel()
        {
            InitializeComponent();
            SwitchModeToSingleLine(true);
        }

        public OkCancel(string strOptionText, string strBtnOk, string strBtnCancel)
        {
            InitializeComponent();

            // A Minimized Utils.FormState is reset to Normal before the dialog is built; other
            // states are left as they are.
            if (Utils.FormState == FormWindowState.Minimized)
            {
                Utils.FormState = FormWindowState.Normal;
            }

            SwitchModeToSingleLine(true);
            this.lblText.Text = strOptionText;
            this.okBtn.Text = strBtnOk;
            this.cancelBtn.Text = strBtnCancel;
        }

        public OkCancel(string strOptionText, string strOptionText2, string strBtnOk, string strBtnCancel)
        {
            InitializeComponent();

            if (Utils.FormState == FormWindowState.Minimized)
            {
                Utils.FormState = FormWindowState.Normal;
            }

            SwitchModeToSingleLine(false);
            this.lblHeader.Text = strOptionText;
            this.lblFooter.Text = strOptionText2;
            this.okBtn.Text = strBtnOk;
            this.cancelBtn.Text = strBtnCancel;
        }

        public OkCancel(string strOptionText, string strOptionText2)
        {
            InitializeComponent();

            if (Utils.FormState == FormWindowState.Minimized)
            {
                Utils.FormState = FormWindowState.Normal;
            }

            SwitchModeToSingleLine(false);
            this.lblHeader.Text = strOptionText;
            this.lblFooter.Text = strOptionText2;
            // Centers OK with integer division: client width 487 and button width 122 give X = 243
            // - 61 = 182, keeping the designer Y.
            this.okBtn.Location = new System.Drawing.Point(this.ClientSize.Width / 2 - this.okBtn.Width / 2, this.okBtn.Location.Y);
            this.cancelBtn.Visible = false;
        }

        public OkCancel(string strOptionText)
        {
            InitializeComponent();

            if (Utils.FormState == FormWindowState.Minimized)
            {
                Utils.FormState = FormWindowState.Normal;
            }

            SwitchModeToSingleLine(true);
            this.lblText.Text = strOptionText;
            this.okBtn.Location = new System.Drawing.Point(this.ClientSize.Width / 2 - this.okBtn.Width / 2, this.okBtn.Location.Y);
            this.cancelBtn.Visible = false;
        }

        /// <summary>
        /// True shows only lblText, false only panelOpt2, so exactly one layout is visible after
        /// each call.
        /// </summary>
        private void SwitchModeToSingleLine(bool bSwitch)
        {
            this.panelOpt2.Visible = !bSwitch;
            this.lblText.Visible = bSwitch;
        }

        /// <summary>
        /// Draws a solid 1-pixel black line on all four sides of the client rectangle on every
        /// paint.
        /// </summary>
        private void OkCancel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color color = System.Drawing.Color.Black;
            ControlPaint.DrawBorder(
            e.Graphics, this.ClientRectangle,
            color, 1, ButtonBorderStyle.Solid,
            color, 1, ButtonBorderStyle.Solid,
            color, 1, ButtonBorderStyle.Solid,
            color, 1, ButtonBorderStyle.Solid);
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
