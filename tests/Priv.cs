using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TORVELIX.Tests
{
    /// <summary>
    /// Reaches the forms' private fields and handlers, as the designer and the events do.
    /// </summary>
    static class Priv
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static Priv()
        {
            // An exception in an event handler fails the test instead of opening Mono's error dialog.
            Application.ThreadException += (s, e) => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.Exception).Throw();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>An event handler's call, as the control raises it.</summary>
        public static void Raise(object form, string handler, object sender)
        {
            Call(form, handler, sender, EventArgs.Empty);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        /// <summary>Runs the message loop until the condition holds (the board's reports come through it).</summary>
        public static void Pump(Func<bool> until, int timeout_ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(until(), "timed out");
        }

        /// <summary>Runs what may show message boxes, closing each as the user would; returns their texts.</summary>
        public static List<string> Messages(Action act)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    shown.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>The page that help hands to xdg-open, caught by a stand-in xdg-open on PATH.</summary>
        public static string Opened_Page(Action help)
        {
            string bin = Path.Combine(Path.GetTempPath(), "helpbin");
            string opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            File.Delete(opened);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                help();
                Pump(() => File.Exists(opened) && File.ReadAllText(opened).Trim() != "");
                return File.ReadAllText(opened).Trim();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>Closes a mode's window without its question, and the menu it then opens.</summary>
        public static void Close(Form mode)
        {
            Call(mode, "Delete_Program");
            mode.Close();
            Stop(mode);
            foreach (Menu menu in Application.OpenForms.OfType<Menu>().ToArray()) menu.Dispose();
        }

        /// <summary>
        /// The board's reader runs on after its window, as in the program; here the test thread
        /// that takes its reports ends, and Mono waits for the reader at exit, so it is stopped.
        /// </summary>
        public static void Stop(Form mode)
        {
            AuroraDevice device = Get<AuroraDevice>(mode, "device");
            device.ReadStop();
            device.Disconnect();
            DateTime end = DateTime.Now.AddMilliseconds(700);
            while (DateTime.Now < end) Application.DoEvents();
        }
    }
}
