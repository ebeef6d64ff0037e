using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Setup.UI_2.Control;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setup.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheSetupDescription()
        {
            using (var ui = new Ui(Ui.Json(Ui.Description())))
            {
                Assert.Equal("Player Setup", ui.Form.Text);
                Assert.EndsWith("\r\n1 Player Terms.\r\n2 Toolbar Terms.\r\n3 Cleaner Terms.", ui.Find<TextBox>("tbOfferList").Text);
                Assert.Equal("Click Agree to download and install Player, Toolbar, Cleaner.", ui.Find<Label>("lblOffersInfo").Text);
                Assert.Equal(TestServer.Url + "logo.png", ui.Find<PictureBox>("pbSetupLogo").ImageLocation);
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not a setup description")]
        public void DescriptionThatCannotBeFetchedOrReadShowsAMessageAndEnds(string setupJson)
        {
            using (var ui = new Ui(setupJson))
            {
                Assert.True(ui.Form.IsDisposed);
                Assert.Equal(new[] { "The setup information could not be loaded.|OK" }, ui.Messages);
            }
        }

        [Fact]
        public void TermsAndPrivacyLinksHandTheirUrlToTheShell()
        {
            // Debian's Mono 6.8 hands no http URL on to xdg-open, so the clicked link's target is a
            // script that the shell runs, as it opens any other URL.
            string opened = Path.Combine(Path.GetTempPath(), "SetupTestsLinkOpened");
            string script = opened + ".sh";
            File.Delete(opened);
            File.WriteAllText(script, "#!/bin/sh\ntouch " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            SetupList description = Ui.Description();
            description.listOfferData[0].PolicyUrl = script;

            using (var ui = new Ui(Ui.Json(description)))
            {
                LinkLabel[] links = ui.Find<FlowLayoutPanel>("flplTerms").Controls.OfType<LinkLabel>().ToArray();
                Assert.Equal(new[] { "Terms", "Privacy Policy", "Terms", "Privacy Policy", "Terms", "Privacy Policy" }, links.Select(l => l.Text));
                Assert.Equal(new[] { TestServer.Url + "terms/player", TestServer.Url + "policy/player", TestServer.Url + "terms/toolbar", script, TestServer.Url + "terms/cleaner", TestServer.Url + "policy/cleaner" },
                    links.Select(l => (string)l.Links[0].LinkData));

                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(links[3], new object[] { new LinkLabelLinkClickedEventArgs(links[3].Links[0]) });
                ui.PumpUntil(() => File.Exists(opened));
                Assert.True(links[3].LinkVisited);
            }
        }

        [Fact]
        public void CustomShowsTheOffersToChooseAndExpressOrCloseHidesThem()
        {
            using (var ui = new Ui(Ui.Json(Ui.Description())))
            {
                var offers = ui.Find<AppListPopCtrl>("appListPopCtrl1");
                ui.Click(ui.Find<RadioButton>("rdCustomInstal"));
                Assert.True(offers.Visible);
                CheckBox[] boxes = offers.Controls.Find("flpAppList", false).Single().Controls.OfType<CheckBox>().ToArray();
                Assert.Equal(new[] { "Toolbar", "Cleaner" }, boxes.Select(b => b.Text));
                Assert.All(boxes, b => Assert.True(b.Checked));

                ui.Click(boxes[0]);
                Assert.Equal(new[] { 12 }, offers.SelectedAppId);

                ui.Click(ui.Find<RadioButton>("rdExpressInstal"));
                Assert.False(offers.Visible);
                ui.Click(ui.Find<RadioButton>("rdCustomInstal"));
                Assert.True(offers.Visible);
                ui.Click(ui.Find<Button>("btnClose"));
                Assert.False(offers.Visible);
            }
        }

        [Fact]
        public void CancelAsksYesOrNoAndYesEnds()
        {
            using (var ui = new Ui(Ui.Json(Ui.Description())))
            {
                ui.Answer = DialogResult.Cancel;
                ui.Click(ui.Find<Button>("btnCancel"));
                Assert.Equal(new[] { "Do you want to cancel the setup?|Yes|No" }, ui.Messages);
                Assert.False(ui.Form.IsDisposed);

                ui.Answer = DialogResult.OK;
                ui.Click(ui.Find<Button>("btnCancel"));
                Assert.True(ui.Form.IsDisposed);
            }
        }

        [Fact]
        public void AgreeWithExpressDownloadsEverySetupAndInstallsThemInTurn()
        {
            string[] installs = Agree(null, "Setup has finished.|Installed: Player, Toolbar, Cleaner|OK");
            Assert.Equal(new[] { "player.exe ", "toolbar.exe /silent /norestart", "msiexec.exe /i " + Path.Combine(Path.GetTempPath(), "Setup", "cleaner.msi") + " /quiet" }, installs);
        }

        [Fact]
        public void AgreeWithCustomDownloadsOnlyTheCheckedOffers()
        {
            string[] installs = Agree(ui =>
            {
                ui.Click(ui.Find<RadioButton>("rdCustomInstal"));
                ui.Click(ui.Find<AppListPopCtrl>("appListPopCtrl1").Controls.Find("flpAppList", false).Single().Controls[0]);
            }, "Setup has finished.|Installed: Player, Cleaner|OK");
            Assert.Equal(new[] { "player.exe", "msiexec.exe" }, installs.Select(i => i.Split(' ')[0]));
        }

        [Fact]
        public void SetupThatCannotBeDownloadedOrInstalledIsReportedAndTheOthersInstall()
        {
            string[] installs = Agree(ui =>
            {
                ui.Server.Files["/player.exe"] = new byte[] { 1, 2, 3 };
                ui.Server.Files.Remove("/toolbar.exe");
            }, "Setup has finished.|Installed: Cleaner\r\nNot installed: Player, Toolbar|OK");
            Assert.Equal(new[] { "msiexec.exe" }, installs.Select(i => i.Split(' ')[0]));

            // msiexec.exe that cannot be started (not found here; on Windows, elevation declined)
            installs = Agree(ui => Environment.CurrentDirectory = Path.GetTempPath(), "Setup has finished.|Installed: Player, Toolbar\r\nNot installed: Cleaner|OK");
            Assert.Equal(new[] { "player.exe", "toolbar.exe" }, installs.Select(i => i.Split(' ')[0]));
        }

        /// <summary>
        /// Serves the setups (the stand-in setup program for the .exe files), lets prepare change them
        /// or choose the offers, clicks Agree, checks the end message and returns the command lines
        /// that the setups got.
        /// </summary>
        static string[] Agree(Action<Ui> prepare, string endMessage)
        {
            string standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiexec.exe");
            string installs = Path.Combine(Path.GetTempPath(), "SetupTestsInstalls.log");
            File.Delete(installs);
            Environment.SetEnvironmentVariable("STANDIN_LOG", installs);
            // Mono hands mono only the bare name msiexec.exe, so it is found in the working folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string setup in new[] { "player.exe", "toolbar.exe", "cleaner.msi" })
            {
                File.Delete(Utils.GetSafeDownloadPath(setup));
            }

            using (var ui = new Ui(Ui.Json(Ui.Description())))
            {
                ui.Server.Files["/player.exe"] = File.ReadAllBytes(standIn);
                ui.Server.Files["/toolbar.exe"] = File.ReadAllBytes(standIn);
                ui.Server.Files["/cleaner.msi"] = new byte[] { 1, 2, 3 };
                if (prepare != null)
                {
                    prepare(ui);
                }
                ProgressBar progress = ui.Find<ProgressBar>("progressBar1");
                int lastProgress = 0;
                ui.Click(ui.Find<Button>("btnAgree"));
                ui.PumpUntil(() => { lastProgress = ui.Form.IsDisposed ? lastProgress : progress.Value; return ui.Form.IsDisposed; });

                Assert.True(lastProgress > 0);
                Assert.Equal(new[] { endMessage }, ui.Messages);
            }
            return File.Exists(installs) ? File.ReadAllLines(installs) : new string[0];
        }
    }
}
