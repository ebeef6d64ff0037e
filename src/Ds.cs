/*
 * Plain data holders for a setup and its extra offers, plus the per-product state that the
 * downloader and installer share. SetupData describes the main product and its page text.
 * OfferData describes each additional offer with two options, each carrying its own install
 * command and registry check, and SetupList groups one SetupData with its offers. SetupInfo is the
 * working record for one product, holding the download location, install command and registry
 * check fields as bools. Its two status properties are linked so that a failed download also marks
 * installation as failed, and CanInstalled decides whether an item may be installed.
 */
using System;
using System.Collections.Generic;

namespace Setup
{
    public class SetupData
    {
        public string SetupLogoUrl { get; set; }
        public string SetupTitle { get; set; }

        public string WelcomeMsg { get; set; }
        public string UsrInstruction { get; set; }
        public string DownloadSrcName { get; set; }
        public string DownloaddSrcMsg { get; set; }

        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string FileName { get; set; }
        public string Filesize { get; set; }
        public string Version { get; set; }
        public string ReleaseDate { get; set; }
        public string FileDownloadUrl { get; set; }
        public int OfferCount { get; set; }
        public string FaqUrl { get; set; }
        public string TermsOfUseUrl { get; set; }
        public string PolicyUrl { get; set; }

        /// <summary>
        /// Integer flag, unlike the bool of the same name on SetupInfo.
        /// </summary>
        public int UseInstallCmd { get; set; }
        public string InstallCmd { get; set; }
        public string SubId { get; set; }

        public string Root { get; set; }

        public string RegKey { get; set; }

        public string RegValueName { get; set; }

        /// <summary>
        /// Integer flag paired with the Root, RegKey, RegValueName and RegKey64 fields; SetupInfo
        /// keeps the same check as a bool.
        /// </summary>
        public int CheckRegKey { get; set; }

        public string RegKey64 { get; set; }
    }

    public class OfferData
    {
        public string ContinueTitle { get; set; }
        public string OfferFeature { get; set; }
        public string TermsTitle { get; set; }
        public string Terms { get; set; }

        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string FileName { get; set; }
        public string LearnMoreUrl { get; set; }
        public string TermsUrl { get; set; }
        public string PolicyUrl { get; set; }
        public string FileDownloadUrl { get; set; }
        public int OfferType { get; set; }
        public string Option1 { get; set; }
        public string Option1Cmd { get; set; }
        public string Option2 { get; set; }
        public string Option2Cmd { get; set; }

        public int UseInstallCmd { get; set; }
        public string InstallCmd { get; set; }

        public string Root { get; set; }
        public string RegKey { get; set; }
        public string RegValueName { get; set; }
        public int CheckRegKey { get; set; }
        public string RegKey64 { get; set; }

        /// <summary>
        /// The same registry check fields repeated for Option1; the _Op2 group below serves
        /// Option2.
        /// </summary>
        public string Root_Op1 { get; set; }
        public string RegKey_Op1 { get; set; }
        public string RegValueName_Op1 { get; set; }
        public int CheckRegKey_Op1 { get; set; }
        public string RegKey64_Op1 { get; set; }

        public string Root_Op2 { get; set; }
        public string RegKey_Op2 { get; set; }
        public string RegValueName_Op2 { get; set; }
        public int CheckRegKey_Op2 { get; set; }
        public string RegKey64_Op2 { get; set; }
    }

    public class SetupList
    {
        /// <summary>
        /// The main product; listOfferData holds any extra offers.
        /// </summary>
        public SetupData setupData { get; set; }
        public List<OfferData> listOfferData { get; set; }
    }

    public class SetupInfo
    {
        private DownloadStatus dnldStatus = DownloadStatus.None;
        private InstallationStatus installed = InstallationStatus.None;

        /// <summary>
        /// Downloader indexes its list with this value, so it must equal the item's position in the
        /// list passed to DownloadFile.
        /// </summary>
        public int ProductIndex { get; set; }
        public int ProductId { get; set; }
        public string SetupName { get; set; }
        /// <summary>
        /// Makes Installer.Install run msiexec on SetupPath instead of running SetupPath directly.
        /// </summary>
        public bool isMsi { get; set; }
        public string SetupDownloadUrl { get; set; }
        /// <summary>
        /// Local file that the download writes to and the installer runs.
        /// </summary>
        public string SetupPath { get; set; }

        public bool UseInstallCmd { get; set; }
        public string InstallCmd { get; set; }

        public string Root { get; set; }
        public string RegKey { get; set; }
        public string RegValueName { get; set; }
        public bool CheckRegKey { get; set; }
        public string RegKey64 { get; set; }

        public string Root_Op1 { get; set; }
        public string RegKey_Op1 { get; set; }
        public string RegValueName_Op1 { get; set; }
        public bool CheckRegKey_Op1 { get; set; }
        public string RegKey64_Op1 { get; set; }

        public string Root_Op2 { get; set; }
        public string RegKey_Op2 { get; set; }
        public string RegValueName_Op2 { get; set; }
        public bool CheckRegKey_Op2 { get; set; }
        public string RegKey64_Op2 { get; set; }

        public DownloadStatus Downloaded
        {
            get
            {
                return dnldStatus;
            }
            set
            {
                // Setting Failed also overwrites the installation status with DownloadFailed, even
                // one already set; other values leave the installation status alone.
                dnldStatus = value;
                if (dnldStatus == DownloadStatus.Failed)
                {
                    installed = InstallationStatus.DownloadFailed;
                }
            }
        }

        /// <summary>
        /// True only for a downloaded item whose installation status is Waiting. The default None,
        /// for example, yields false even after a successful download, so Installed must be set to
        /// Waiting first.
        /// </summary>
        public bool CanInstalled
        {
            get
            {
                if (dnldStatus.Equals(DownloadStatus.Downloaded) && installed.Equals(InstallationStatus.Waiting))
                {
                    return true;
                }
                return false;
            }
        }

        public InstallationStatus Installed
        {
            get { return installed; }
            set { installed = value; }
        }
    }

    public enum DownloadStatus
    {
        /// <summary>
        /// None means no outcome has been recorded yet.
        /// </summary>
        None,
        Downloaded,
        Failed
    }

    public enum InstallationStatus
    {
        None,
        Waiting,
        DownloadFailed,
        Installed,
        Failed
    }

    class Ds
    {
    }
}
