using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Shared steps of the tests: a fresh copy of the output folder's data files as the current folder, private members
    /// reached by reflection, and message boxes answered from a timer (a modal box would block the test).
    /// </summary>
    static class TestHelper
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

        static readonly string[] DataFiles = { "tomotas.ini", "userdata.txt", "group.txt", "eLt_info.xml", "eLt_option.xml", "Almenix_letter.tom" };

        /// <summary>Makes a new folder holding the shipped data files and makes it the current folder.</summary>
        public static string NewDataDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tomotest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "files"));
            foreach (string f in DataFiles)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
            }
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        public static void WriteSjis(string path, params string[] lines)
        {
            File.WriteAllLines(path, lines, Sjis);
        }

        public static string[] ReadSjis(string path)
        {
            return File.ReadAllLines(path, Sjis);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a form's handler, as the button does: handler(sender, EventArgs.Empty).</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)f.GetValue(target);
        }

        /// <summary>
        /// Runs action while a timer closes every message box that opens, and returns the text of each box it closed.
        /// </summary>
        public static List<string> AnswerMessages(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (f.GetType().FullName.Contains("MessageBox"))
                    {
                        seen.Add(MessageText(f));
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms)
            {
                yield return f;
            }
        }

        static string MessageText(Form box)
        {
            foreach (FieldInfo f in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (f.FieldType == typeof(string) && f.GetValue(box) != null && f.Name.Contains("text"))
                {
                    return (string)f.GetValue(box);
                }
            }
            return box.Text;
        }
    }
}
