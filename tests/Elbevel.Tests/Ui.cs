using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Elbevel.Tests
{
    /// <summary>
    /// Drives a screen as a user would: its handlers by name, its private fields, and the message
    /// boxes it shows, each answered with the given button while its text is kept.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>The titles of the screens opened modally, each closed once seen.</summary>
        public readonly List<string> Screens = new List<string>();
        /// <summary>What to do with a screen opened modally; without it the screen is closed.</summary>
        public Action<Form> OnScreen;
        public DialogResult Answer = DialogResult.OK;
        private readonly Timer timer = new Timer { Interval = 30 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public Ui()
        {
            timer.Tick += delegate
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                bool asked = false;
                foreach (Form f in open.Where(x => x.GetType().Name == "MessageBoxForm"))
                {
                    Messages.Add(string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                    f.DialogResult = Answer;
                    asked = true;
                }
                if (asked) return;
                foreach (Form f in open.Where(x => x.Modal && x.GetType().Name.StartsWith("ELBEVEL_")))
                {
                    bool first = seen.Add(f);
                    if (first) Screens.Add(f.Text);
                    // run outside this tick (Mono fires no tick inside another), so that the screen's
                    // own message boxes are answered; closing is tried again while the screen stays open
                    Form screen = f;
                    if (OnScreen == null) screen.BeginInvoke((Action)screen.Close);
                    else if (first) screen.BeginInvoke((Action)(() => OnScreen(screen)));
                }
            };
            timer.Start();
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static object Call(object form, string method, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(form, args);
            }
            throw new MissingMethodException(form.GetType().Name, method);
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs a screen's Excel output and reads back the workbook the Excel stand-in writes.</summary>
        public static HSSFWorkbook Output(Form f)
        {
            TextWriter old = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try { Click(f, "tsSave_Click"); }
            finally { Console.SetOut(old); }
            string path = captured.ToString().Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.EndsWith(".xls"));
            Assert.True(path != null, "no workbook written");
            using (FileStream fs = File.OpenRead(path)) return new HSSFWorkbook(fs);
        }

        /// <summary>The sheets left visible: the output's pages.</summary>
        public static List<ISheet> Pages(HSSFWorkbook wb)
        {
            return Enumerable.Range(0, wb.NumberOfSheets).Where(i => !wb.IsSheetHidden(i)).Select(i => wb.GetSheetAt(i)).ToList();
        }

        public bool Saw(string text)
        {
            return Messages.Any(m => m.Contains(text));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
