using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Setup.Algo;

namespace Setup
{
    /// <summary>
    /// The main window: reads the setup description from the SetupUrl setting, shows it in
    /// Ui2MainCtrl, lets the user choose the offers in AppListPopCtrl, then downloads the chosen
    /// setups and installs them one after another.
    /// </summary>
    public partial class MainForm : Form
    {
        Downloader downloader = new Downloader();
        Installer installer = new Installer();
        SetupList setupList;
        List<SetupInfo> listSetupInfo = new List<SetupInfo>();

        public MainForm()
        {
            InitializeComponent();
            downloader.StringDownloaded += downloader_StringDownloaded;
            downloader.Progress += downloader_Progress;
            downloader.FileDownloaded += downloader_FileDownloaded;
            installer.OnInstallation += installer_OnInstallation;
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
            btnAgree.Enabled = false;
            ui2MainCtrl1.Enabled = false;
            appListPopCtrl1.Enabled = false;
            SetupData setupData = setupList.setupData;
            AddSetupInfo(setupData.ProductId, setupData.ProductName, setupData.FileName, setupData.FileDownloadUrl, setupData.UseInstallCmd, setupData.InstallCmd);
            foreach (OfferData offer in setupList.listOfferData)
            {
                if (ui2MainCtrl1.ExpressInstall || appListPopCtrl1.SelectedAppId.Contains(offer.ProductId))
                {
                    AddSetupInfo(offer.ProductId, offer.ProductName, offer.FileName, offer.FileDownloadUrl, offer.UseInstallCmd, offer.InstallCmd);
                }
            }
            Logger.Instance.LogMessage("Downloading " + listSetupInfo.Count + " setups");
            downloader.DownloadFile(listSetupInfo);
        }

        void AddSetupInfo(int productId, string productName, string fileName, string downloadUrl, int useInstallCmd, string installCmd)
        {
            listSetupInfo.Add(new SetupInfo
            {
                ProductIndex = listSetupInfo.Count,
                ProductId = productId,
                SetupName = productName,
                isMsi = fileName.EndsWith(".msi", StringComparison.OrdinalIgnoreCase),
                SetupDownloadUrl = downloadUrl,
                SetupPath = Utils.GetSafeDownloadPath(fileName),
                UseInstallCmd = useInstallCmd == 1,
                InstallCmd = installCmd
            });
        }

        void downloader_Progress(int progress)
        {
            progressBar1.Value = Math.Min(progress, progressBar1.Maximum);
        }

        void downloader_FileDownloaded()
        {
            foreach (SetupInfo setupInfo in listSetupInfo)
            {
                if (setupInfo.Downloaded == DownloadStatus.Downloaded)
                {
                    setupInfo.Installed = InstallationStatus.Waiting;
                    Logger.Instance.LogMessage("Downloaded " + setupInfo.SetupDownloadUrl + " to " + setupInfo.SetupPath);
                }
                else
                {
                    Logger.Instance.LogMessage("Download failed: " + setupInfo.SetupDownloadUrl);
                }
            }
            InstallNext();
        }

        /// <summary>
        /// Installs the first downloaded setup that waits, or at the end tells what was installed
        /// and ends the program.
        /// </summary>
        void InstallNext()
        {
            SetupInfo setupInfo = listSetupInfo.Find(s => s.CanInstalled);
            if (setupInfo != null)
            {
                Logger.Instance.LogMessage("Installing " + setupInfo.SetupName);
                installer.Install(setupInfo);
                return;
            }
            List<string> installed = new List<string>();
            List<string> failed = new List<string>();
            foreach (SetupInfo done in listSetupInfo)
            {
                (done.Installed == InstallationStatus.Installed ? installed : failed).Add(done.SetupName);
            }
            string summary = "Installed: " + string.Join(", ", installed) + (failed.Count > 0 ? "\r\nNot installed: " + string.Join(", ", failed) : "");
            Logger.Instance.LogMessage(summary);
            new OkCancel("Setup has finished.", summary).ShowDialog(this);
            Close();
        }

        /// <summary>
        /// Comes from the installer's thread: records the exit code (0: installed) on the window's
        /// thread and starts the next setup.
        /// </summary>
        void installer_OnInstallation(int productIndex, int exitCode)
        {
            BeginInvoke(new Action(() =>
            {
                SetupInfo setupInfo = listSetupInfo[productIndex];
                setupInfo.Installed = exitCode == 0 ? InstallationStatus.Installed : InstallationStatus.Failed;
                Logger.Instance.LogMessage(setupInfo.SetupName + " setup exited with " + exitCode);
                InstallNext();
            }));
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
