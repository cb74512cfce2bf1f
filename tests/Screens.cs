/*
 * Helpers that let the tests drive Windows Forms screens without a person: finding controls by
 * name, answering message boxes, reading a report viewer's text and raising protected event
 * methods. The assembly attribute runs tests one at a time, as they share GST_DATA, the current
 * directory and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GST.Tests
{
    internal static class Screens
    {
        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control matches.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the action and answers each message box that it shows, returning their texts.
        /// </summary>
        public static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // A modal message box runs its own loop, in which this timer still ticks, and
                    // closing the box lets the action go on. The text is read from the box's
                    // private msgbox_text field.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// What the report viewer of a shown form says: first its parameters, then one entry an item.
        /// </summary>
        public static List<Dictionary<string, string>> Report(Form form)
        {
            var sections = new List<Dictionary<string, string>> { new Dictionary<string, string>() };
            var viewer = form.Controls.OfType<CrystalReportViewer>().Single();
            foreach (var line in viewer.Controls[0].Text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != ""))
            {
                if (line.StartsWith("Item "))
                {
                    sections.Add(new Dictionary<string, string>());
                }
                else
                {
                    // Each other line must hold key: value, and the key ends at the first
                    // colon-space.
                    int colon = line.IndexOf(": ");
                    sections.Last()[line.Substring(0, colon)] = line.Substring(colon + 2);
                }
            }
            return sections;
        }

        public static void Raise(object control, string method, EventArgs e)
        {
            // Looks up a non-public instance method taking exactly the runtime type of e, such as
            // OnCellClick(DataGridViewCellEventArgs).
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
