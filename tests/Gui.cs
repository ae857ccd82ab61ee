using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;

namespace DALVILIN.Tests
{
    /// <summary>
    /// Drives the program's forms in a test: answers the modal boxes they open (recording their
    /// texts) and starts the main window as DALVILINApp.Main does, without its modal start-up.
    /// </summary>
    public static class Gui
    {
        /// <summary>The texts of the modal boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        private static Timer timer;

        /// <summary>Starts answering modal boxes on this thread.</summary>
        public static void AnswerModals(DialogResult answer)
        {
            Answer = answer;
            Messages.Clear();
            if (timer != null) return;
            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (!form.Modal) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.DialogResult = Answer;
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        /// <summary>Lets the forms handle what is pending.</summary>
        public static void Pump(int milliseconds = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>A shown main window with its client manager, tips off.</summary>
        public static MainForm StartMainForm()
        {
            AnswerModals(DialogResult.OK);
            DALVILINApp.getAppSettingDB().saveSetting("ShowTips", "NO");
            DALVILINApp.getAppSettingDB().writeToDB();
            MainForm main = new MainForm();
            TestDatabase.SetStatic("mainform", main);
            main.Show();
            Pump();
            // Parks the pointer off the window: a grid that moves under it makes the row there active.
            System.Drawing.Rectangle screen = Screen.FromControl(main).Bounds;
            System.Drawing.Point corner = new System.Drawing.Point(screen.Left, screen.Bottom - 1);
            Cursor.Position = main.Bounds.Contains(corner) ? new System.Drawing.Point(screen.Right - 1, screen.Bottom - 1) : corner;
            Pump(50);
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Clicks a button's handler as a click on it would.</summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
            Pump(100);
        }
    }
}
