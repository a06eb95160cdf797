using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KIemTraHoSoV6;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace KiemTraHoSoV6.Tests
{
    /// <summary>
    /// Form1 as the program builds it, shown, with its message boxes recorded and answered
    /// (OK, or No for a Yes/No question, unless a test sets Answer).
    /// </summary>
    sealed class FormHarness : IDisposable
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly FieldInfo MessageText = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", Members);

        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public Func<string, MessageBoxButtons, DialogResult> Answer =
            (text, buttons) => buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK;
        /// <summary>What the user types into an InputBox (a plain modal Form with a TextBox), then OK.</summary>
        public string InputAnswer = "";
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public FormHarness()
        {
            timer.Tick += (s, e) => AnswerMessageBoxes();
            timer.Start();
            Form = new Form1();
            Form.Show();
            Pump(1000);
        }

        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, Members).GetValue(Form);

        public object Call(string method, params object[] args) => typeof(Form1).GetMethod(method, Members).Invoke(Form, args);

        /// <summary>Types text into a box and presses Enter, as the user does.</summary>
        public void TypeAndEnter(string textBox, string text)
        {
            TextBox box = Get<TextBox>(textBox);
            box.Text = text;
            Call(textBox + "_KeyPress", box, new KeyPressEventArgs((char)Keys.Enter));
        }

        public void Pump(int ms) => PumpUntil(() => false, ms);

        public bool PumpUntil(Func<bool> done, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(10);
            }
            return done();
        }

        void AnswerMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == MessageText.DeclaringType).ToList())
            {
                if (box.DialogResult != DialogResult.None) continue;
                string text = (string)MessageText.GetValue(box);
                Messages.Add(box.Text + ": " + text);
                var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", Members).GetValue(box);
                box.DialogResult = Answer(text, buttons);
            }
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form) && f.Modal).ToList())
            {
                TextBox input = box.Controls.OfType<TextBox>().FirstOrDefault();
                if (input == null || box.DialogResult != DialogResult.None) continue;
                Messages.Add(box.Text + ": [InputBox] " + InputAnswer);
                input.Text = InputAnswer;
                box.DialogResult = DialogResult.OK;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
