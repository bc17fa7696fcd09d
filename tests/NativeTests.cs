using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.Utility;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    /// <summary>The jobs that rest on the Windows stand-ins in stubs/.</summary>
    public class NativeTests
    {
        [Fact]
        public void FormsGetTheirIconFromExtractIcon()
        {
            Icon icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            Assert.Equal(32, icon.Width);
            Form form = new Form { Icon = icon };
            Assert.Same(icon, form.Icon);
        }

        private static void Xdotool(string args)
        {
            Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void PlayProgressBarDragsOnlyWhileTheLeftButtonIsDown()
        {
            PlayProgressBar bar = new PlayProgressBar { Width = 100 };
            bar.MaxValue = 100;
            bar.ProgressWidth = 100;
            Xdotool("mousedown 1");
            try
            {
                Raise(bar, "OnMouseDown", Mouse(10, 5));
                Raise(bar, "OnMouseMove", Mouse(50, 5));
                Assert.Equal(0, bar.Value);
            }
            finally
            {
                Xdotool("mouseup 1");
            }
            Raise(bar, "OnMouseMove", Mouse(60, 5));
            Assert.Equal(50, bar.Value);
        }

        [Fact]
        public void URLDownloadToFileWritesTheDownloadOrFails()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18371/");
            listener.Start();
            try
            {
                listener.BeginGetContext(ar =>
                {
                    HttpListenerContext ctx = listener.EndGetContext(ar);
                    byte[] body = Encoding.ASCII.GetBytes("FWS movie");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }, null);
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Assert.Equal(0, APIWin32.URLDownloadToFile(null, "http://127.0.0.1:18371/a.swf", dir + "\\a.swf", 0, IntPtr.Zero));
                Assert.Equal("FWS movie", File.ReadAllText(Path.Combine(dir, "a.swf")));
                Assert.NotEqual(0, APIWin32.URLDownloadToFile(null, "http://127.0.0.1:18372/b.swf", dir + "\\b.swf", 0, IntPtr.Zero));
                Assert.False(File.Exists(Path.Combine(dir, "b.swf")));
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void ShellExecuteStartsAnExistingProgramOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "tool.exe");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/args\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Assert.True((long)APIWin32.ShellExecute(IntPtr.Zero, "open", dir + "\\tool.exe", "http://example.org/release", "nil", 1) > 32);
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "args")); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("http://example.org/release\n", File.ReadAllText(Path.Combine(dir, "args")));
            Assert.Equal(2L, (long)APIWin32.ShellExecute(IntPtr.Zero, "open", dir + "\\none.exe", "", "nil", 1));
        }
    }
}
