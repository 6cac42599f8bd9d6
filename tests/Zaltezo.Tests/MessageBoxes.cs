using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Zaltezo.Tests
{
    /// <summary>
    /// Answers each message box the code shows while it lives, and keeps its text, so a handler runs to its end in a
    /// test. Questions get Answer; other boxes are closed with OK.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        readonly Timer timer = new Timer { Interval = 20 };

        public MessageBoxes()
        {
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Texts.Add((string)Field(box, "msgbox_text"));
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(box, "msgbox_buttons");
                    box.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
                    box.Close();
                }
            };
            timer.Start();
        }

        static object Field(Form box, string name)
        {
            return box.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public string Last { get { return Texts.LastOrDefault(); } }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
