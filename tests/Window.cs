extern alias window;
using System;
using System.Reflection;
using System.Windows.Forms;
using window::DDNS_Update;

namespace DDNSUpdate.Tests
{
    // The main window as Program.Main opens it; its controls and handlers are private and are reached by name.
    sealed class Window : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly frmDDNS Form = new frmDDNS();

        public Window()
        {
            Form.Show();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmDDNS).GetField(field, Private).GetValue(Form);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public void Click(string handler, EventArgs args = null)
        {
            typeof(frmDDNS).GetMethod(handler, Private).Invoke(Form, new object[] { null, args ?? EventArgs.Empty });
        }

        // Answers the next message box with the given button while the handler waits on it.
        public void Answer(DialogResult result)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        timer.Stop();
                        open.DialogResult = result;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
