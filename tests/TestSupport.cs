using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Backup.State;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backup.Tests
{
    /// <summary>
    /// Reaches the program's private parts the way its own handlers do.
    /// </summary>
    internal static class Parts
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>
        /// Raises an event of the control as a user's add or remove does.
        /// </summary>
        public static void Raise(object owner, string eventName)
        {
            var handler = (EventHandler)owner.GetType().GetField(eventName, Any).GetValue(owner);
            handler(owner, EventArgs.Empty);
        }

        /// <summary>
        /// Empties the program's data folder, so each test starts as a first run.
        /// </summary>
        public static void FreshData()
        {
            foreach (string file in Directory.GetFiles(BackHandler.ApplicationPath))
            {
                File.Delete(file);
            }
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "backup-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string NewFile(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }
    }

    /// <summary>
    /// Answers the program's modal dialogs in order, from a timer that runs inside their message
    /// loop, and keeps the text each one showed.
    /// </summary>
    internal sealed class Answers : IDisposable
    {
        private readonly List<Func<Form, bool>> _steps;
        private readonly Timer _timer = new Timer { Interval = 100 };

        public Answers(params object[] steps)
        {
            _steps = steps.Select(Step).ToList();
            _timer.Tick += (sender, e) => Tick();
            _timer.Start();
        }

        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// A string presses the enabled button with that text; an Action&lt;Form&gt; runs on the
        /// dialog, and closes it itself.
        /// </summary>
        private static Func<Form, bool> Step(object step)
        {
            var action = step as Action<Form>;
            if (action != null)
            {
                return form => { action(form); return true; };
            }

            return form =>
            {
                Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Enabled && b.Text.Replace("&", "") == (string)step);
                if (button == null)
                {
                    return false;
                }

                Answers.Click(button);
                return true;
            };
        }

        /// <summary>
        /// Clicks once the timer's tick is over: Mono fires no tick while one runs, and the click
        /// may open the next dialog.
        /// </summary>
        public static void Click(Button button)
        {
            button.BeginInvoke((Action)button.PerformClick);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                {
                    yield return inner;
                }
            }
        }

        private void Tick()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (dialog == null || _steps.Count == 0)
            {
                return;
            }

            Func<Form, bool> step = _steps[0];
            _steps.RemoveAt(0);
            int index = Shown.Count;
            // Mono's message box draws its text itself and keeps it in a field of its own.
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Shown.Add(string.Join("\n", All(dialog).Select(c => c.Text).Concat(new[] { dialog.Text, (string)message?.GetValue(dialog) })));
            if (!step(dialog))
            {
                _steps.Insert(0, step);
                Shown.RemoveAt(index);
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
            Assert.Empty(_steps);
        }
    }
}
