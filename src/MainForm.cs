using System;
using System.Configuration;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Setup.Algo;

namespace Setup
{
    /// <summary>
    /// The main window: reads the setup description from the SetupUrl setting, shows it in
    /// Ui2MainCtrl and lets the user choose the offers in AppListPopCtrl.
    /// </summary>
    public partial class MainForm : Form
    {
        Downloader downloader = new Downloader();
        SetupList setupList;

        public MainForm()
        {
            InitializeComponent();
            downloader.StringDownloaded += downloader_StringDownloaded;
            ui2MainCtrl1.evExpressInstallChanged += ui2MainCtrl1_evExpressInstallChanged;
            appListPopCtrl1.CloseBtnClick += appListPopCtrl1_CloseBtnClick;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            string url = ConfigurationManager.AppSettings["SetupUrl"];
            Logger.Instance.LogMessage("Reading the setup description from " + url);
            downloader.DownloadString(url);
        }

        void downloader_StringDownloaded(bool success, string json)
        {
            try
            {
                if (!success)
                {
                    throw new Exception("The setup description could not be downloaded.");
                }
                setupList = new JavaScriptSerializer().Deserialize<SetupList>(json);
                ui2MainCtrl1.SetSetupData(setupList.setupData, setupList.listOfferData);
                appListPopCtrl1.SetOfferAppList(setupList.listOfferData);
                this.Text = setupList.setupData.SetupTitle;
                btnAgree.Enabled = true;
                Logger.Instance.LogMessage("Setup description read: " + setupList.setupData.ProductName + " with " + setupList.listOfferData.Count + " offers");
            }
            catch (Exception ex)
            {
                Logger.Instance.LogException(ex);
                new OkCancel("The setup information could not be loaded.").ShowDialog(this);
                Close();
            }
        }

        void ui2MainCtrl1_evExpressInstallChanged(bool expressInstall)
        {
            Logger.Instance.LogMessage(expressInstall ? "Express installation chosen" : "Custom installation chosen");
            appListPopCtrl1.Visible = !expressInstall;
        }

        void appListPopCtrl1_CloseBtnClick(object sender, EventArgs e)
        {
            appListPopCtrl1.Visible = false;
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (new OkCancel("Do you want to cancel the setup?", "Yes", "No").ShowDialog(this) == DialogResult.OK)
            {
                Logger.Instance.LogMessage("Setup cancelled");
                Close();
            }
        }
    }
}
