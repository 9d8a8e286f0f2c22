/*
 * Runs every test body on a single background STA thread fed from a queue, so forms and Excel
 * objects are made and used on one thread, as the add-in's code is on Excel's. Run blocks its
 * caller until the body and its cleanup end, then rethrows any exception the body threw. While a
 * body waits, PumpUntil and Pump drive that thread's message loop. Answering relies on that loop:
 * a WinForms timer reads each message box by reflection and clicks one of its buttons. Test
 * parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NortaBex.Tests
{
    /// <summary>Runs test bodies on one UI thread, as the add-in's code runs on Excel's, and answers message boxes.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Only Run adds to this queue and one thread consumes it, so test bodies run strictly one
        /// after another in the order they were queued.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            // WinForms controls and the COM objects made on this thread need a single-threaded
            // apartment, and the state has to be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        // Disposes every form the body left open, so the next test starts with
                        // none; the copy to a list is needed because disposing a form removes it
                        // from OpenForms while it is being read.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            // Rethrows on the caller's thread through ExceptionDispatchInfo, so the failure keeps
            // the body's original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Must run on the UI thread, because DoEvents only lets that thread's timers and events
        /// fire while it waits. A condition that is already true returns at once, without pumping.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("The UI did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms = 100)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            PumpUntil(() => DateTime.Now > end);
        }

        /// <summary>Runs act; every message box it shows is read, then answered with its button number `button` (0: OK / Yes). Returns their texts.</summary>
        public static List<string> Answering(Action act, int button = 0)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>();
            // A WinForms timer ticks on this thread only while messages are pumped, that is while
            // act shows a modal box or calls PumpUntil; handled keeps a box that is still open on
            // the next tick from being read twice.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only non-null buttons are counted, so for a Yes/No box 0 clicks Yes and 1
                    // clicks No; ElementAt throws if the box has fewer buttons.
                    if (!f.GetType().FullName.EndsWith("MessageBoxForm") || !f.Visible || !handled.Add(f)) continue;
                    texts.Add((string)Field(f, "msgbox_text"));
                    ((Button[])Field(f, "buttons")).Where(b => b != null).ElementAt(button).PerformClick();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return texts;
        }

        private static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Returns the last matching form in OpenForms and throws when none is open.
        /// </summary>
        public static T Find<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        /// <summary>
        /// Searches every descendant control; Single throws when the name is missing or is used
        /// twice.
        /// </summary>
        public static T Get<T>(this Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();
    }
}
