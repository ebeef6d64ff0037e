/*
 * A setup page that lists the license terms of the main product and each bundled offer and lets
 * the user choose express or custom installation. SetSetupData fills a numbered read-only terms
 * text, a comma-separated product list, the logo and one row of name, Terms and Privacy Policy
 * links per product. The radio buttons keep the expressInstall flag and announce changes through
 * evExpressInstallChanged, which the ExpressInstall setter does not raise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Setup.Controls;

namespace Setup.UI_2.Control
{
    public partial class Ui2MainCtrl : UserControl
    {
        public Ui2MainCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts true to match rdExpressInstal being checked in the designer.
        /// </summary>
        private bool expressInstall = true;

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((LinkLabel)sender).LinkVisited = true;

            try
            {
                // A null or unstartable LinkData makes Process.Start throw; the empty catch drops
                // the error, so the click does nothing.
                Process.Start(e.Link.LinkData as string);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each call appends three controls after the designer's "By clicking Agree" label, so rows
        /// follow the order products are added.
        /// </summary>
        private void AddTermAndPrivacyPolicy( string productName , string termsOfUseUrl, string policyUrl)
        {
            Label productNameLbl = new Label() { AutoSize = true, Text = productName, Margin = new Padding(1) };
            LinkLabel termsLinkLbl = new LinkLabel() { AutoSize = true, Margin = new Padding(1), Text = "Terms" };
            termsLinkLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkClicked);
            termsLinkLbl.LinkColor = Color.Gray;
            var link = new LinkLabel.Link();
            link.LinkData = termsOfUseUrl;
            termsLinkLbl.Links.Add(link);
            LinkLabel policyLinkLbl = new LinkLabel() { AutoSize = true, Margin = new Padding(1), Text = "Privacy Policy" };
            policyLinkLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkClicked);
            policyLinkLbl.LinkColor = Color.Gray;
            var link2 = new LinkLabel.Link();
            link2.LinkData = policyUrl;
            policyLinkLbl.Links.Add(link2);

            flplTerms.Controls.Add(productNameLbl);
            flplTerms.Controls.Add(termsLinkLbl);
            flplTerms.Controls.Add(policyLinkLbl);
        } 

        /// <summary>
        /// setup application and all offers terms of use
        /// </summary>
        /// <param name="setupData"></param>
        /// <param name="listOfferData"></param>
        public void SetSetupData(SetupData setupData, List<OfferData> listOfferData)
        {
            // The terms text is reset here, but lblOffersInfo and flplTerms are only appended to,
            // so a second call repeats names and link rows.
            tbOfferList.Text = "Thank you for installing " + setupData.ProductName + ". we recommend you to read the License Agreement below carefully.\r\n";
            var i = 1;
            lblOffersInfo.Text += setupData.ProductName;
            // i++ yields the current number then advances: the setup product is 1, and with offers
            // A and B the list reads 1, 2, 3.
            tbOfferList.Text = tbOfferList.Text + "\r\n"+ (i++) + " " + setupData.ProductName + " Terms.";
            pbSetupLogo.ImageLocation = setupData.SetupLogoUrl;

            AddTermAndPrivacyPolicy(setupData.ProductName, setupData.TermsOfUseUrl, setupData.PolicyUrl);

            foreach (var offerData in listOfferData)
            {
                lblOffersInfo.Text += ", " + offerData.ProductName;
                tbOfferList.Text = tbOfferList.Text + "\r\n" + (i++) + " " + offerData.ProductName + " Terms.";
                AddTermAndPrivacyPolicy(offerData.ProductName, offerData.TermsUrl, offerData.PolicyUrl);
            }

            // Ends the sentence, for example "Click Agree to download and install X, A, B."
            lblOffersInfo.Text += ".";
        }

        public  bool ExpressInstall
        {
            get
            {
                return expressInstall;
            }
            set
            {
                expressInstall = value;
            }
        }

        public event Action<bool> evExpressInstallChanged;

        private void rdExpressInstal_Click(object sender, EventArgs e)
        {
            // State changes and the event fires only when the clicked button ends up checked.
            if(rdExpressInstal.Checked)
            { 
                expressInstall = true;
                if (evExpressInstallChanged != null)
                    evExpressInstallChanged(true);
            }
        }

        private void rdCustomInstal_Click(object sender, EventArgs e)
        {
            if (rdCustomInstal.Checked)
            {
                expressInstall = false;
                if (evExpressInstallChanged != null)
                    evExpressInstallChanged(false);
            }
        }
    }
}
