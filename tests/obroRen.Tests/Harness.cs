using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obroRen.Tests
{
    /// <summary>
    /// Serves stubs/ with python3 -m http.server on 127.0.0.1:8731 unless something already
    /// listens there, and stops it afterwards.
    /// </summary>
    public class StandInServer : IDisposable
    {
        public const string Url = "http://127.0.0.1:8731/";
        public static readonly string StubsDir = FindStubs();
        private Process _server;

        public StandInServer()
        {
            // When something already answers on the port it is reused, _server stays null, and
            // Dispose then stops nothing.
            if (Listening()) return;
            _server = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 8731 --directory \"" + StubsDir + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Both streams are redirected, so both must be read asynchronously to keep the child's
            // pipe buffers from filling.
            _server.BeginErrorReadLine();   // drains the request log, so the server never blocks on it
            _server.BeginOutputReadLine();
            // Throws TimeoutException if the server does not accept connections within 20 seconds.
            Harness.WaitFor(Listening);
        }
        public void Dispose()
        {
            if (_server != null && !_server.HasExited) _server.Kill();
        }
        private static bool Listening()
        {
            try { using (new TcpClient("127.0.0.1", 8731)) return true; }
            catch (SocketException) { return false; }
        }
        private static string FindStubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "data_version.json"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "stubs");
        }
    }

    /// <summary>
    /// Runs frmMain as Program does, in a fresh program folder, and closes its message boxes,
    /// keeping their captions.
    /// </summary>
    public static class Harness
    {
        public static readonly List<string> MessageCaptions = new List<string>();
        /// <summary>
        /// Any open form not of these types counts as a message box and is closed.
        /// </summary>
        private static readonly Type[] _ownForms = { typeof(frmMain), typeof(frmBookDownload), typeof(frmSettings), typeof(frmAbouts) };

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obroRen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
        public static void WriteConfig(string dir, string tbVersion, string versionUrl)
        {
            string config = File.ReadAllText(Path.Combine(StandInServer.StubsDir, "config.ini"))
                .Replace("tbVersion=0", "tbVersion=" + tbVersion)
                .Replace(StandInServer.Url + "data_version.json", versionUrl);
            File.WriteAllText(Path.Combine(dir, "config.ini"), config);
        }
        public static frmMain Start(string dir, string versionUrl = null)
        {
            MessageCaptions.Clear();
            // The start path is static, so it must be set before the constructor runs.
            frmMain._appStartPath = dir;
            frmMain form = new frmMain();
            if (versionUrl != null)
            {
                // The private field is found by name; if it is renamed, GetField returns null and
                // SetValue throws.
                typeof(frmMain).GetField("_dataTextBookVersionAndJsonUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, versionUrl);
            }
            // This timer ticks on the UI thread, so boxes close only while messages are pumped, as
            // in WaitFor or a modal loop.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // ToList copies the forms first, because closing one changes OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !_ownForms.Contains(f.GetType())).ToList())
                {
                    MessageCaptions.Add(box.Text);
                    box.Close();
                }
            };
            form.FormClosed += (s, e) => closer.Dispose();
            closer.Start();
            form.Show();
            return form;
        }
        /// <summary>
        /// Starts in a fresh folder holding the stand-in's config.ini, and waits for the grid.
        /// </summary>
        public static frmMain StartLoaded(out string dir)
        {
            dir = NewFolder();
            WriteConfig(dir, "0", StandInServer.Url + "data_version.json");
            frmMain form = Start(dir);
            WaitLoaded(form);
            return form;
        }
        /// <summary>
        /// Waits for the status "加载完成", set on the UI thread in the same call that enables the
        /// filters.
        /// </summary>
        public static void WaitLoaded(frmMain form)
        {
            WaitFor(() => Status(form, "tsslLblStateValue") == "加载完成");
        }
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 20000) throw new TimeoutException();
                // DoEvents runs pending timer ticks and invoked UI updates; the 20 ms sleep keeps
                // the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// Runs open(), which shows a modal T, and calls act on it until act says it is done.
        /// </summary>
        public static void WithDialog<T>(Action open, Func<T, bool> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                // When act returns false, it is tried again on the next tick, 50 ms later.
                if (dialog != null && act(dialog)) timer.Stop();
            };
            timer.Start();
            // open() blocks inside the dialog's modal loop, where the timer keeps ticking; the
            // timer is disposed after the dialog returns.
            open();
            timer.Dispose();
        }
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; indexing [0] throws when no control has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }
        public static string Status(Form form, string name)
        {
            return Find<StatusStrip>(form, "ssMain").Items[name].Text;
        }
    }
}
