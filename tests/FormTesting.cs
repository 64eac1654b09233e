using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// Reaches the windows' controls and handlers as a user does, on the display that xvfb-run gives.
    /// </summary>
    internal static class FormTesting
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises an event of the control through its protected On... method.
        /// </summary>
        internal static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Holds the Ctrl key down in Mono's keyboard state, as Control.ModifierKeys reads it.
        /// </summary>
        internal static void HoldControlKey(bool down)
        {
            Type driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = driver.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] keyStates = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            keyStates[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }
    }

    /// <summary>
    /// Answers every message box that opens while it lives and keeps its text.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        internal readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        internal MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            timer.Tick += delegate
            {
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texts.Add(FormTesting.Field<string>(box, "msgbox_text"));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
