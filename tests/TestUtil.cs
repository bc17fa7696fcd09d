/*
 * Lets tests drive Windows Forms code without a user: reflection calls protected On* overrides,
 * private handlers and fields, and OnPaint renders a control into a bitmap. WithDialogs handles
 * dialogs that open shows modally. A Windows Forms timer, polled from the message loop that
 * ShowDialog runs while open is blocked, finds each new dialog and hands it to act. Answer builds
 * on this to press a button on every ShowMessage and collect the message bodies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Raises a control's protected On* handlers as the window system would.</summary>
    internal static class TestUtil
    {
        public static void Raise(Control control, string handler, EventArgs e)
        {
            // Matching on e's runtime type chooses among overloads, so a PaintEventArgs finds
            // OnPaint(PaintEventArgs).
            MethodInfo m = control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { e.GetType() }, null);
            m.Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            // One left-button click with a zero wheel delta, the button that MyRectangle's drag
            // checks react to.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static Bitmap Solid(Color color, int width = 4, int height = 4)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
            return b;
        }

        /// <summary>Paints the control through its own OnPaint into a bitmap.</summary>
        public static Bitmap Paint(Control control)
        {
            Bitmap b = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                // The white background means any pixel OnPaint leaves untouched reads as white.
                g.Clear(Color.White);
                Raise(control, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, control.Width, control.Height)));
            }
            return b;
        }
    
        /// <summary>Calls a form's private event handler (or one-argument method), as its control would.</summary>
        public static void Handler(object form, string name, object e = null)
        {
            MethodInfo m = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                int count = m.GetParameters().Length;
                // The parameter count decides the arguments: none, e alone, or (null, e) for a
                // sender-and-args handler. For example, Handler(form, "ok_Click") invokes
                // ok_Click(null, EventArgs.Empty).
                m.Invoke(form, count == 0 ? null : count == 1 ? new[] { e } : new[] { null, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Tests see the handler's own exception type rather than
                // TargetInvocationException.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        /// <summary>Runs the UI's messages until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is tested once more on return, so one that becomes true just as time
            // runs out still counts.
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Runs open, which shows dialogs of type T modally; each one that shows is handed to act,
        /// which closes it. Returns the dialogs handled.
        /// </summary>
        public static List<T> WithDialogs<T>(Action open, Action<T> act) where T : Form
        {
            List<T> handled = new List<T>();
            Exception error = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because act closes forms and so changes OpenForms. The
                // handled list stops a dialog that is still visible while closing from being acted
                // on twice.
                foreach (T dialog in Application.OpenForms.OfType<T>().Where(f => f.Visible && !handled.Contains(f)).ToList())
                {
                    handled.Add(dialog);
                    try
                    {
                        act(dialog);
                    }
                    catch (Exception ex)
                    {
                        // Only the first error is kept. Closing the dialog lets its ShowDialog
                        // return, so open can finish and the error is rethrown afterwards.
                        error = error ?? ex;
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                // Stopping in finally keeps the timer from ticking into later tests, even when
                // open throws.
                timer.Stop();
            }
            if (error != null)
                throw error;
            return handled;
        }

        /// <summary>Answers the program's messages by pressing the named button; returns their texts.</summary>
        public static List<string> Answer(Action open, string button = "OK")
        {
            return WithDialogs<daltavik.client.ShowMessage>(open, m =>
            {
                // If the named button is missing, the first one added is pressed instead: Cancel
                // for OKAndCancel, otherwise the only button.
                List<Button> buttons = m.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToList();
                (buttons.FirstOrDefault(x => x.Text == button) ?? buttons.First()).PerformClick();
            }).Select(m => m.MessageBody).ToList();
        }
    }
}
