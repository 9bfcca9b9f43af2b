using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin;
using Macro = Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers.Macro;
using Brametix.Welvator.MSOfficeIntegration.Shared.Forms;
using StandIn.OfficeHosts;
using StandIn.PortfolioServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OfficeAddin.Tests
{
    /// <summary>
    /// A user's desk: the stand-in server on a free loopback port and a stand-in Office host with one document open and the
    /// add-in loaded through its AddinModule. The add-in's command runs on one UI thread shared by all tests (as in Office,
    /// where the add-in's dialogs live on the host's one thread); the test thread answers the dialogs it opens.
    /// </summary>
    internal sealed class Desk : IDisposable
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly Control Ui = StartUi();
        private string _folder;

        public Desk()
        {
            Server = new Server(Path.Combine(BaseDir, "sample-data.json"), Server.FreePort(), false);
            Server.Start();
            // Office starts the add-in once per host process; each test is a new host, so the per-process macro helper starts afresh.
            typeof(Macro).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public Server Server { get; private set; }

        public PortfolioService Service { get { return Server.Service; } }

        public object Host { get; private set; }

        public AddinModule Module { get; private set; }

        /// <summary>The messages of the error dialogs the add-in showed, in order.</summary>
        public List<string> Errors { get; } = new List<string>();

        /// <summary>Copies a sample document into a new folder, links it to this server, and opens it in its host with the add-in.</summary>
        public string Open(string sample)
        {
            _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string file = Path.Combine(_folder, sample);
            Directory.CreateDirectory(_folder);
            File.Copy(Path.Combine(BaseDir, "samples", sample), file);
            if (!sample.EndsWith(".msg"))
            {
                PackageDocument document = new PackageDocument(file);
                document.Properties["ELVABEX_SYS_Server"].Value = Server.Url;
                document.Save();
            }

            return OpenFile(file);
        }

        public string OpenFile(string file)
        {
            Host = StandIn.OfficeHosts.Program.Open(file);
            Module = new AddinModule();
            Module.ConnectToHost(Host);
            return file;
        }

        /// <summary>Presses the add-in's Save button and answers each dialog it opens with answer, until the command returns.</summary>
        public void Save(Action<Form> answer)
        {
            IAsyncResult done = Ui.BeginInvoke((Action)(() => Module.RibbonButtons.Single().Click()));
            DateTime deadline = DateTime.Now.AddSeconds(90);
            while (!done.IsCompleted)
            {
                Assert.True(DateTime.Now < deadline, "The command did not return. Errors: " + string.Join(" | ", Errors));
                foreach (Form form in OpenForms().Where(f => !(f is BusyDialog)))
                {
                    try
                    {
                        form.Invoke((Action)(() =>
                        {
                            if (!form.Visible || form.IsDisposed)
                            {
                                return;
                            }

                            if (form is ErrorDialog)
                            {
                                Errors.Add(Find<Label>(form, "MessageLabel").Text);
                                form.Close();
                            }
                            else
                            {
                                answer(form);
                            }
                        }));
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }

                Thread.Sleep(250);
            }

            Ui.EndInvoke(done);
        }

        /// <summary>True once the Save Document dialog has loaded the item from the server and is ready for the user.</summary>
        public static bool Loaded(Form form)
        {
            return form.Name == "SaveDocument" && !string.IsNullOrEmpty(Find<TextBox>(form, "txtProject").Text) && Find<Button>(form, "btnCancel").Enabled;
        }

        /// <summary>Clicks a button as the user does (posted, so a modal dialog it opens does not block the test).</summary>
        public static void Click(Form form, string button)
        {
            Button target = Find<Button>(form, button);
            form.BeginInvoke((Action)(() => target.PerformClick()));
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            if (Module != null)
            {
                Module.DisconnectFromHost();
                Module.Dispose();
            }

            Server.Dispose();
            if (_folder != null)
            {
                Directory.Delete(_folder, true);
            }
        }

        private static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        private static Control StartUi()
        {
            Control ui = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                ui = new Control();
                IntPtr handle = ui.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }
    }
}
