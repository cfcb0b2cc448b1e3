// Test helpers: the stand-in sensor on a link of its own, and Form1 started as the program
// starts it, on one UI thread, driven step by step from a timer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SensorManager.Tests
{
    class Sensor : IDisposable
    {
        /// <summary>
        /// Numbers the folders so each Sensor in one test process gets its own, e.g.
        /// sm-test-&lt;pid&gt;-1, then -2.
        /// </summary>
        static int count;
        readonly Process process;
        readonly List<string> received = new List<string>();
        public readonly string Link, Config;

        // A null option list starts no stand-in: the link names nothing.
        public Sensor(params string[] options)
        {
            string dir = Path.Combine(Path.GetTempPath(), "sm-test-" + Process.GetCurrentProcess().Id + "-" + ++count);
            Link = Path.Combine(dir, "sensor");
            Config = Path.Combine(dir, "config");
            Directory.CreateDirectory(Config);
            File.WriteAllText(Path.Combine(Config, "CSM.xml"), "<configuration><Culture>en</Culture><COM>" + Link
                + "</COM><Interface /><Hash>" + Form1.MD5Hash("secret") + "</Hash></configuration>");
            if (options == null)
            {
                return;
            }
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder toward the root until a folder holding
            // stubs/sensor.py is found.
            while (!File.Exists(Path.Combine(root, "stubs", "sensor.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            // The options are joined unquoted after the quoted script and link, so each option
            // must hold no spaces.
            var info = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "sensor.py") + "\" \"" + Link + "\" "
                + string.Join(" ", options)) { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(info);
            // Output lines arrive on another thread, hence the lock that Received also takes.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (received) received.Add(e.Data); };
            process.BeginOutputReadLine();
            // Gives the stub up to 100 × 50 ms = 5 s to create the link; the constructor returns
            // after that even if it never appears.
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A copy taken under the lock, so callers can iterate while output still arrives.
        /// </summary>
        public string[] Received { get { lock (received) return received.ToArray(); } }

        public string Log { get { return File.ReadAllText(Path.Combine(Config, "Ajustaments.txt")); } }

        /// <summary>
        /// A sensor built with null options has no process to stop; otherwise the stub is killed
        /// and awaited so it is gone before the next test.
        /// </summary>
        public void Dispose()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    /// <summary>
    /// One step of a run; each factory below sets one field, and Run handles Box first, then Post,
    /// Act and Until in that order.
    /// </summary>
    class Step
    {
        public Func<Form1, bool> Until;
        public Action<Form1> Act, Post;
        public string Box;
    }

    static class Ui
    {
        // Mono's Windows Forms wants one UI thread for every form.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// Starts the single STA background thread that runs every queued Run body in turn; as a
        /// background thread it does not keep the test process alive.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Holds the run at this step until the condition is true; it is checked on each 100 ms
        /// tick.
        /// </summary>
        public static Step Until(Func<Form1, bool> condition) { return new Step { Until = condition }; }

        // An action runs while the form is not in the middle of reading a frame, as a user's
        // click does. One that blocks, in a loop of the form's or in a dialog, is posted to a
        // timer of its own.
        public static Step Act(Action<Form1> action) { return new Step { Act = action }; }

        /// <summary>
        /// Later steps wait only until the posted action has started, then go on while it still
        /// runs.
        /// </summary>
        public static Step Post(Action<Form1> action) { return new Step { Post = action }; }

        // Waits for the message box that shows the text of this Strings.resx key, and closes it.
        public static Step Box(string key) { return new Step { Box = key }; }

        /// <summary>
        /// The end is fixed on the first check, not when the step is built: Wait(2500) first
        /// checked at time t holds the run until after t + 2500 ms.
        /// </summary>
        public static Step Wait(int ms)
        {
            DateTime? end = null;
            return Until(f => DateTime.Now > (end = end ?? DateTime.Now.AddMilliseconds(ms)));
        }

        // Gives the password through the Password menu and FormPass, as a user does.
        public static Step[] Unlock()
        {
            // Returned as an array; Run flattens it into the surrounding steps.
            return new[]
            {
                Post(f => Click(f, "ToolStripMenuItemPassword")),
                Until(f => Dialog<FormPass>() != null),
                Act(f => Get<TextBox>(Dialog<FormPass>(), "textBoxPassword").Text = "secret"),
                Post(f => Click(Dialog<FormPass>(), "buttonOK")),
                Until(f => Dialog<FormPass>() == null),
            };
        }

        public static void SelectTab(Form1 form, string name)
        {
            Get<TabControl>(form, "tabControlTA120").SelectedTab = Get<TabPage>(form, name);
        }

        public static T Get<T>(object form, string name)
        {
            // Reads an instance field by name from the object's runtime type, public or not; a
            // name with no such field leaves GetField with null, and GetValue then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static string Text(Form1 form, string name) { return Get<Control>(form, name).Text; }

        public static void Click(object form, string name)
        {
            object control = Get<object>(form, name);
            // Invoked through reflection so that any control with a PerformClick method, a Button
            // or a ToolStripMenuItem alike, can be clicked.
            control.GetType().GetMethod("PerformClick").Invoke(control, null);
        }

        /// <summary>
        /// The first open form of type T, or null when none is open.
        /// </summary>
        public static Form Dialog<T>() { return Application.OpenForms.OfType<T>().Cast<Form>().FirstOrDefault(); }

        /// <summary>
        /// An open message box is recognised by the type name MessageBoxForm; Run reads its text
        /// from the field msgbox_text.
        /// </summary>
        static Form MessageBoxOpen() { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"); }

        static bool Reading()
        {
            // Frames run from the innermost outward, so this finds the Form1 method nearest the
            // current call; it is true only when that is ReadPaquet, i.e. this tick is being
            // pumped from inside a frame read.
            var frame = new StackTrace().GetFrames().FirstOrDefault(f => f.GetMethod().DeclaringType == typeof(Form1));
            return frame != null && frame.GetMethod().Name == "ReadPaquet";
        }

        // Starts Form1 with the stand-in's CSM.xml and takes the steps in turn; then closes the
        // window, as a user does, and waits until the program has ended.
        public static void Run(Sensor sensor, params object[] steps)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sensor.Config);
                    var form = new Form1();
                    // Flattens single steps and arrays such as Unlock()'s, then adds a closing
                    // step; e.g. Unlock() plus two steps gives 5 + 2 + 1 = 8.
                    var all = steps.SelectMany(x => x as Step[] ?? new[] { (Step)x }).Concat(new[] { Act(f => f.Close()) }).ToArray();
                    int step = 0;
                    // True while a posted action waits for its timer; no further step is taken
                    // meanwhile.
                    bool pending = false;
                    // One deadline for the whole run, not one per step.
                    DateTime deadline = DateTime.Now.AddSeconds(60);
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Keeps only the first error; later ones are dropped.
                    Action<Exception> fail = ex => error = error ?? ex;
                    timer.Tick += (s, e) =>
                    {
                        try
                        {
                            if (error != null)
                            {
                                // After a failure: the dialogs first, then the window, a tick each.
                                Form open = Application.OpenForms.Cast<Form>().LastOrDefault();
                                // A form is not closed while a frame is being read; the next tick
                                // tries again.
                                if (open != null && !Reading())
                                {
                                    open.Close();
                                }
                                return;
                            }
                            // A message box is handled before the deadline and the steps: it must
                            // be the localized text of the current Box step's key, and is then
                            // closed.
                            Form box = MessageBoxOpen();
                            string boxText = box == null ? null : Get<string>(box, "msgbox_text");
                            if (step < all.Length && all[step].Box != null && box != null)
                            {
                                Assert.Equal(form.rm.GetString(all[step].Box), boxText);
                                box.Close();
                                step++;
                            }
                            else if (box != null)
                            {
                                // Any box that no Box step waits for fails the run; the failure
                                // branch then closes it on a later tick.
                                throw new Exception("unexpected message: " + boxText);
                            }
                            if (DateTime.Now > deadline)
                            {
                                throw new TimeoutException("step " + step + " did not happen");
                            }
                            // Takes as many steps as can finish in this tick, stopping at a Box
                            // step, a pending post, a false condition or an Act during a frame
                            // read.
                            while (!pending && step < all.Length && all[step].Box == null)
                            {
                                if (all[step].Post != null)
                                {
                                    // A timer of its own, so that this one goes on in the action's loop.
                                    var action = all[step++].Post;
                                    var once = new System.Windows.Forms.Timer { Interval = 10 };
                                    pending = true;
                                    once.Tick += (s1, e1) =>
                                    {
                                        // Like Act, a posted action waits until no frame is being
                                        // read.
                                        if (Reading())
                                        {
                                            return;
                                        }
                                        once.Stop();
                                        // Cleared before the action runs, since the action may not
                                        // return until later steps, such as a Box step, have been
                                        // taken by the main timer.
                                        pending = false;
                                        // The action's errors are kept like any other and reported
                                        // when Run ends.
                                        try { action(form); } catch (Exception ex) { fail(ex); }
                                    };
                                    once.Start();
                                }
                                else if (all[step].Act != null)
                                {
                                    if (Reading())
                                    {
                                        // The Act is left for a later tick rather than run inside
                                        // ReadPaquet.
                                        break;
                                    }
                                    all[step++].Act(form);
                                }
                                else if (all[step].Until(form))
                                {
                                    step++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            fail(ex);
                        }
                    };
                    timer.Start();
                    // Returns once the form closes, normally through the added closing step,
                    // otherwise through the failure branch.
                    Application.Run(form);
                    timer.Dispose();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                // Signalled whether the run passed or failed, so the caller always stops waiting.
                done.Set();
            });
            // Two minutes for the whole run, beyond the 60 s step deadline, leaving time to close
            // the windows.
            if (!done.WaitOne(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("the program did not end");
            }
            if (error != null)
            {
                // Rethrown on the test thread, keeping the first error as the inner exception.
                throw new Exception(error.Message, error);
            }
        }
    }
}
