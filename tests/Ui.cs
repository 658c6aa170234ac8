using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPRS_Utility.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: fields by their designer names, clicks, and
    /// message boxes answered by a timer while they are open.
    /// </summary>
    static class Ui
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("UNIT_PORT") ?? "/tmp/gprs-unit";
        public const string Password = "1234";

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Hands a window message to the control's own handler, as the windowing system does.
        /// </summary>
        static void Send(Control c, int msg, int wParam, int lParam)
        {
            Call(c, "WndProc", Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam));
        }

        /// <summary>
        /// Clicks the control with the left button at x, halfway down.
        /// </summary>
        public static void ClickAt(Control c, int x)
        {
            int point = (c.Height / 2) << 16 | x;
            Send(c, 0x201, 1, point);
            Send(c, 0x202, 0, point);
        }

        /// <summary>
        /// Types the keys into the control: key down, character, key up; '\b' is Backspace.
        /// </summary>
        public static void Type(Control c, string keys)
        {
            foreach (char k in keys)
            {
                Send(c, 0x100, k, 0);
                Send(c, 0x102, k, 0);
                Send(c, 0x101, k, 0);
            }
        }

        /// <summary>
        /// Answers every message box shown while it is in use with the button of that text, and
        /// keeps what each one said.
        /// </summary>
        public sealed class Dialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            readonly Timer timer = new Timer { Interval = 100 };
            public string Answer;

            public Dialogs(string answer = "OK")
            {
                Answer = answer;
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        Texts.Add(MessageText(box));
                        Button b = AllControls(box).OfType<Button>().FirstOrDefault(x => x.Text == Answer);
                        if (b != null) b.PerformClick(); else box.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.FieldType == typeof(string) && x.Name.Contains("text"));
            return f == null ? box.Text : (string)f.GetValue(box);
        }

        static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in AllControls(child)) yield return grand;
            }
        }

        /// <summary>
        /// Opens the main window, types the port, connects (once: the port is shared), types the
        /// password and logs in.
        /// </summary>
        public static frmMain Start(string password = Password)
        {
            var main = new frmMain();
            main.Show();
            Application.DoEvents();
            Get<ComboBox>(main, "cboPort").Text = Port;
            if (!frmMain.serialPort1.IsOpen) Click(main, "btnConnect");
            Get<TextBox>(main, "txtPassword").Text = password;
            Click(main, "btnLogin");
            return main;
        }

        /// <summary>
        /// Puts the unit back to its initial state, then logs in again.
        /// </summary>
        public static frmMain StartFresh()
        {
            frmMain main = Start();
            string report;
            Assert.True(new CLSSetting().setDefaultSettings(out report), report);
            return main;
        }

        public static string Status(frmMain main)
        {
            return main.tsplblCmdStatus.Text;
        }
    }
}
