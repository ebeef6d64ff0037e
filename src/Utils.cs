using System.IO;
using System.Windows.Forms;

namespace Setup
{
    public static class Utils
    {
        /// <summary>
        /// The path of fileName in the folder where the setup files and the log go: a folder of
        /// its own under the user's temp folder, made when missing.
        /// </summary>
        public static string GetSafeDownloadPath(string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), "Setup");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// The main window's WindowState, so a message can restore a minimised main window.
        /// </summary>
        public static FormWindowState FormState
        {
            get { return Application.OpenForms.Count > 0 ? Application.OpenForms[0].WindowState : FormWindowState.Normal; }
            set
            {
                if (Application.OpenForms.Count > 0)
                {
                    Application.OpenForms[0].WindowState = value;
                }
            }
        }
    }
}
