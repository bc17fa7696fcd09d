/*
 * Checks that PlayProgressBar drags by the real pointer-button state, holding and releasing the
 * left button on the X display with xdotool around synthetic mouse events.
 */
using System.Diagnostics;
using daltavik.Controls;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    /// <summary>The jobs that rest on the Windows stand-ins in stubs/.</summary>
    public class NativeTests
    {
        private static void Xdotool(string args)
        {
            // Runs xdotool directly, not through a shell, and waits so the button state has
            // changed before the next line runs.
            Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void PlayProgressBarDragsOnlyWhileTheLeftButtonIsDown()
        {
            PlayProgressBar bar = new PlayProgressBar { Width = 100 };
            bar.MaxValue = 100;
            bar.ProgressWidth = 100;
            int releases = 0;
            bar.MouseUp += (s, e) => releases++;
            // A move with no button down is no release.
            Raise(bar, "OnMouseMove", Mouse(5, 5));
            Assert.Equal(0, releases);
            Xdotool("mousedown 1");
            try
            {
                Raise(bar, "OnMouseDown", Mouse(10, 5));
                Raise(bar, "OnMouseMove", Mouse(50, 5));
                Assert.Equal(0, bar.Value);
            }
            finally
            {
                // Releasing in finally keeps an assert failure from leaving the button held for
                // later tests.
                Xdotool("mouseup 1");
            }
            // The first move after the release ends the drag: it commits 50 from the last drag x
            // (50 of 100 pixels times MaxValue 100), not 60, and raises MouseUp once.
            Raise(bar, "OnMouseMove", Mouse(60, 5));
            Assert.Equal(50, bar.Value);
            Assert.Equal(1, releases);
        }
    }
}
