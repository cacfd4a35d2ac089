using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace makePCB.Tests
{
    /// <summary>
    /// Reaches Form1's private handlers and controls, and answers modal dialogs the way a user
    /// would: a timer started before the call finds the dialog and acts on it.
    /// </summary>
    static class Ui
    {
        const BindingFlags kAll = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 StartMain()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static MemberInfo Member(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var m = (MemberInfo)t.GetField(name, kAll | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, kAll | BindingFlags.DeclaredOnly);
                if (m != null) return m;
            }
            throw new MissingMemberException(name);
        }

        public static T Get<T>(object o, string name)
        {
            var m = Member(o.GetType(), name);
            return (T)(m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o));
        }

        public static void Set(object o, string name, object value)
        {
            var m = Member(o.GetType(), name);
            if (m is FieldInfo f) f.SetValue(o, value); else ((PropertyInfo)m).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethod(name, kAll | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Calls a handler such as "openToolStripMenuItem_Click" as a click would.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>Once a form that fits shows, runs act on it (once). Disposing the timer
        /// returned stops the watch.</summary>
        public static Timer When(Func<Form, bool> fits, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static void When<T>(Action<T> act) where T : Form
        {
            When(f => f is T, f => act((T)f));
        }

        /// <summary>Answers the next message box with OK and hands its text to seen.</summary>
        public static Timer WhenMessage(Action<string> seen)
        {
            return When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                seen(Get<string>(f, "msgbox_text"));
                f.Close();
            });
        }

        /// <summary>Picks the file type (1 first), types a path into the file dialog once it shows,
        /// and presses Open (or Save).</summary>
        public static void PickFile(FileDialog dialog, string path, int filterIndex = 1)
        {
            When(f => f == Get<Form>(dialog, "form"), f =>
            {
                Get<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            });
        }
    }
}
