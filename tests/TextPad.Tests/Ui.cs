using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TextPad.Tests
{
    // Drives TextPad as a user would: starts its window, and answers the dialogs that a click opens.
    static class Ui
    {
        public static TXTPADForm Start(string text)
        {
            var pad = new TXTPADForm();
            pad.Show();
            pad.Editor.Text = text;
            Application.DoEvents();
            return pad;
        }

        // Does act; each dialog it opens gets the next answer (one with none left is closed). Gives what each dialog said.
        public static List<string> Do(Action act, params Action<Form>[] answers)
        {
            var said = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog is null)
                {
                    return;
                }

                answered.Add(dialog);
                said.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text);
                if (said.Count <= answers.Length)
                {
                    answers[said.Count - 1](dialog);
                }
                else
                {
                    dialog.Close();
                }
            };
            timer.Start();
            act();
            timer.Dispose();
            return said;
        }

        public static Action<Form> Press(string button) =>
            f => All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();

        // Types text into the box beside (or, with none, the first box under) the label, then presses the button.
        public static Action<Form> Type(string label, string text, string button) => f =>
        {
            var caption = All(f).FirstOrDefault(c => c is Label && c.Text == label);
            All(f).Where(c => c is TextBox || c.GetType() == typeof(ComboBox))
                .OrderBy(c => caption is null ? 0 : Math.Abs(c.Top - caption.Top) * 10 + Math.Abs(c.Left - caption.Right)).First().Text = text;
            Press(button)(f);
        };

        public static Action<Form> Pick(string item, string button) => f =>
        {
            All(f).OfType<ListBox>().First(l => l.Items.Contains(item)).SelectedItem = item;
            Press(button)(f);
        };

        // Clicks a colour dialog's nth colour swatch, then OK.
        public static Action<Form> Swatch(int n) => f =>
        {
            var swatch = All(f).Where(c => c.GetType().Name == "SmallColorControl").ElementAt(n);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(swatch, new object[] { EventArgs.Empty });
            Press("OK")(f);
        };

        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
