using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Colorimeter;
using Colorimeter.Components;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Colorimeter.Tests
{
    /// <summary>
    /// Reaches the program's forms the way a user does: starts the main window as Program.Main
    /// does, calls the handlers its menus and buttons call, and answers the dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Answering timers, stopped when the next test starts the program.</summary>
        static readonly List<Timer> Answering = new List<Timer>();

        static Timer Answer(EventHandler tick)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += tick;
            Answering.Add(timer);
            timer.Start();
            return timer;
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Members).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, Members).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A click on a menu item or button: the handler with no sender and empty arguments.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Lets this thread's forms handle their events until done holds, or 10 s pass.</summary>
        public static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>Starts the program in English with the given command line.</summary>
        public static MainForm Start(params string[] args)
        {
            Answering.ForEach(t => t.Dispose());
            Answering.Clear();
            RegistryManager.SetCulture("en-GB");
            MainForm form = new MainForm(args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs answer on the next form whose type is named typeName once it is open, from a timer
        /// on this thread, so a modal dialog opened afterwards can be answered.
        /// </summary>
        public static void WhenShown(string typeName, Action<Form> answer)
        {
            Timer timer = null;
            timer = Answer(delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Answers the message boxes opened afterwards, in turn, with the given buttons, and
        /// returns the list that their texts are added to.
        /// </summary>
        public static List<string> AnswerMessages(params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            Timer timer = null;
            timer = Answer(delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        texts.Add(Get<string>(f, "msgbox_text"));
                        if (seen.Count == answers.Length)
                            timer.Dispose();
                        f.DialogResult = answers[seen.Count - 1];
                        return;
                    }
                }
            });
            return texts;
        }
    }
}
