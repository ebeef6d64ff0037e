/*
 * Lists offers as check boxes, all initially checked, and keeps SelectedAppId in step with the
 * user's clicks so it holds the product IDs still ticked. The close button only raises
 * CloseBtnClick, leaving the response to the parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Setup.UI_2.Control
{
    public partial class AppListPopCtrl : UserControl
    {
        public event EventHandler CloseBtnClick;

        List<int> selectedAppId = new List<int>();
        public List<int> SelectedAppId
        {
            get { return selectedAppId; }
        }
        public AppListPopCtrl()
        {
            InitializeComponent();
        }
        public void SetOfferAppList(List<OfferData> listOfferData)
        {
            foreach (OfferData offer in listOfferData)
            {
                CheckBox appCh = new CheckBox();
                // The ID is stored as text in Tag and parsed back in appCh_Click.
                appCh.Tag = offer.ProductId.ToString();
                // Each box starts checked, so every offer starts out selected.
                selectedAppId.Add(offer.ProductId);
                appCh.Checked = true;
                appCh.Text = offer.ProductName;
                appCh.Click += new EventHandler(appCh_Click);
                flpAppList.Controls.Add(appCh);
            }
        }

        void appCh_Click(object sender,EventArgs e)
        {
            CheckBox appCh = (CheckBox)sender;
            int id = Convert.ToInt32(appCh.Tag);
            if (appCh.Checked)
            {
                selectedAppId.Add(id);
            }
            else
            {
                // List.Remove drops only the first matching ID.
                selectedAppId.Remove(id);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseBtnClick != null)
            {
                CloseBtnClick(this, new EventArgs());
            }
        }
    }
}
