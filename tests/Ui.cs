using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// Drives the main window as a user would: pumps its messages, clicks its controls and answers
    /// each OkCancel message that it opens.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly TestServer Server = new TestServer();
        public readonly MainForm Form;
        /// <summary>The visible texts of each message, labels then buttons, joined by "|".</summary>
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>Serves the description and opens the main window as Program does.</summary>
        public Ui(string setupJson)
        {
            if (setupJson != null)
            {
                Server.Files["/setup.json"] = System.Text.Encoding.UTF8.GetBytes(setupJson);
            }
            answerer.Tick += AnswerMessages;
            answerer.Start();
            Form = new MainForm();
            Form.Show();
            PumpUntil(() => Form.IsDisposed || Find<Button>("btnAgree").Enabled);
        }

        /// <summary>A product with an .exe offer that has an InstallCmd and an .msi offer.</summary>
        public static SetupList Description()
        {
            string url = TestServer.Url;
            return new SetupList
            {
                setupData = new SetupData { SetupTitle = "Player Setup", SetupLogoUrl = url + "logo.png", ProductId = 1, ProductName = "Player", FileName = "player.exe", FileDownloadUrl = url + "player.exe", TermsOfUseUrl = url + "terms/player", PolicyUrl = url + "policy/player" },
                listOfferData = new List<OfferData>
                {
                    new OfferData { ProductId = 11, ProductName = "Toolbar", FileName = "toolbar.exe", FileDownloadUrl = url + "toolbar.exe", TermsUrl = url + "terms/toolbar", PolicyUrl = url + "policy/toolbar", UseInstallCmd = 1, InstallCmd = "/silent /norestart" },
                    new OfferData { ProductId = 12, ProductName = "Cleaner", FileName = "cleaner.msi", FileDownloadUrl = url + "cleaner.msi", TermsUrl = url + "terms/cleaner", PolicyUrl = url + "policy/cleaner" }
                }
            };
        }

        public static string Json(SetupList description)
        {
            return new JavaScriptSerializer().Serialize(description);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the control as the mouse does, through its OnClick.</summary>
        public void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        void AnswerMessages(object sender, EventArgs e)
        {
            foreach (OkCancel message in Application.OpenForms.OfType<OkCancel>().Where(m => m.Visible && m.DialogResult == DialogResult.None).ToList())
            {
                IEnumerable<Control> controls = message.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c }));
                Messages.Add(string.Join("|", controls.Where(c => c.Visible && c.Text != "").OrderBy(c => c is Button).ThenBy(c => c.Top).ThenBy(c => c.Left).Select(c => c.Text)));
                message.DialogResult = Answer;
            }
        }

        public void Dispose()
        {
            answerer.Dispose();
            if (!Form.IsDisposed)
            {
                Form.Dispose();
            }
            Server.Dispose();
        }
    }
}
