/*
 * Runs a downloaded setup elevated and reports when it ends. Install marks the object Busy and
 * stores the SetupInfo in a field. It then starts either msiexec with the package or the
 * executable itself, both through the shell with the runas verb. An Exited handler clears Busy and
 * raises OnInstallation with the product index and the process exit code; if the process cannot
 * start, the same event reports -1 at once. Because the Exited handlers read the stored field, a
 * caller should wait for Busy to clear before starting the next install.
 */
using System;
using System.Diagnostics;

namespace Setup.Algo
{
    class Installer
    {
        /// <summary>
        /// Arguments are the SetupInfo's ProductIndex and the exit code, or -1 when the process
        /// never started.
        /// </summary>
        Action<int, int> AppInstalled;
        public event Action<int, int> OnInstallation
        {
            add { AppInstalled += value; }
            remove { AppInstalled -= value; }
        }

        SetupInfo setupInfo;

        bool busy = false;
        public bool Busy
        {
            get { return busy; }
            private set { busy = value; }
        }

        /// <summary>
        /// Busy is set before the launch and is cleared either by the Exited handler or by the
        /// start-failure branch.
        /// </summary>
        public void Install(SetupInfo setupInfo)
        {
            Busy = true;
            this.setupInfo = setupInfo;
            if (setupInfo.isMsi)
            {
                InstallMsi();
            }
            else
            {
                InstallExe();
            }
        }
        
        private void InstallMsi()
        {
            Process installProcess = new Process();

            installProcess.StartInfo.FileName = "msiexec.exe";
            installProcess.StartInfo.UseShellExecute = true;
            // The runas verb with UseShellExecute asks Windows to run the process elevated, which
            // can bring up a consent prompt.
            installProcess.StartInfo.Verb = "runas";
            // Quotes let paths with spaces through; /quiet installs without the msiexec user
            // interface.
            installProcess.StartInfo.Arguments = "/i \"" + setupInfo.SetupPath + "\" /quiet";
            // Without this, Exited would never be raised and Busy would stay true.
            installProcess.EnableRaisingEvents = true;
            installProcess.ErrorDataReceived += new DataReceivedEventHandler(installProcess_ErrorDataReceived);
            // Exited is raised on a worker thread, so OnInstallation subscribers run off the
            // thread that called Install.
            installProcess.Exited += (sender, e) =>
                {
                    Busy = false;
                    if (AppInstalled != null)
                    {
                        AppInstalled(setupInfo.ProductIndex, installProcess.ExitCode);
                    }
                    installProcess.Dispose();
                };
            try
            {
                installProcess.Start();
            }
            catch (Exception)
            {
                // Start throws when the file is missing or elevation is refused; that failure is
                // reported as exit code -1.
                Busy = false;
                if (AppInstalled != null)
                {
                    AppInstalled(setupInfo.ProductIndex, -1);
                }
            }
        }

     
        private void InstallExe()
        {
            Process installProcess = new Process();

            installProcess.StartInfo.FileName = setupInfo.SetupPath;
            // Without UseInstallCmd the executable runs with no arguments.
            if (setupInfo.UseInstallCmd)
            {
                installProcess.StartInfo.Arguments = setupInfo.InstallCmd;
            }
            installProcess.StartInfo.CreateNoWindow = true;
            installProcess.StartInfo.ErrorDialog = false;
            installProcess.StartInfo.UseShellExecute = true;
            installProcess.StartInfo.Verb = "runas";
            installProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            installProcess.EnableRaisingEvents = true;
            installProcess.ErrorDataReceived += new DataReceivedEventHandler(installProcess_ErrorDataReceived);
            installProcess.Exited += (sender, e) =>
                {
                    Busy = false;
                    if (AppInstalled != null)
                    {
                        AppInstalled(setupInfo.ProductIndex, installProcess.ExitCode);
                    }
                    installProcess.Dispose();
                };
            try
            {
                installProcess.Start();
            }
            catch (Exception)
            {
                Busy = false;
                if (AppInstalled != null)
                {
                    AppInstalled(setupInfo.ProductIndex, -1);
                }
            }
        }

        private void InstallSelfExtracter()
        {
            Process installProcess = new Process();
            installProcess.StartInfo.FileName = setupInfo.SetupPath;
            installProcess.StartInfo.CreateNoWindow = true;
            installProcess.StartInfo.ErrorDialog = false;
            installProcess.StartInfo.UseShellExecute = true;
            installProcess.StartInfo.RedirectStandardError = true;
            installProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            installProcess.EnableRaisingEvents = true;
            installProcess.ErrorDataReceived += new DataReceivedEventHandler(installProcess_ErrorDataReceived);
            installProcess.Exited += (sender, e) =>
                {
                    Busy = false;
                    if (AppInstalled != null)
                    {
                        AppInstalled(setupInfo.ProductIndex, installProcess.ExitCode);
                    }
                    installProcess.Dispose();
                };
            try
            {
                installProcess.Start();
            }
            catch (Exception)
            {
                Busy = false;
                if (AppInstalled != null)
                {
                    AppInstalled(setupInfo.ProductIndex, -1);
                }
            }
        }
        void installProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }
    }
}
