using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSR3.Tests
{
    /// <summary>
    /// The program as it starts: Form1 on a UI thread of its own, running its message loop. Tests
    /// act on it through UI() and the toolbar buttons, answer its dialogs, and wait while its timers
    /// run.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public Form1 Form;
        private Thread ui;

        public ProgramFixture()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // A first start asks for the capture folder, as the default profile says.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!shown.WaitOne(100) && DateTime.Now < end)
                Answer(DialogResult.OK, 0);
        }

        /// <summary>
        /// Runs the action on the UI thread; a dialog left open makes it time out, not hang.
        /// </summary>
        public void UI(Action action, int ms = 60000)
        {
            UI<object>(() => { action(); return null; }, ms);
        }

        public T UI<T>(Func<T> func, int ms = 60000)
        {
            IAsyncResult result = Form.BeginInvoke(func);
            if (!result.AsyncWaitHandle.WaitOne(ms))
                throw new TimeoutException("The UI thread is busy or waits on a dialog.");
            return (T)Form.EndInvoke(result);
        }

        /// <summary>
        /// Clicks a toolbar button of one of the program's windows, by its name, without waiting.
        /// </summary>
        public void Click(Form window, string button)
        {
            Form.BeginInvoke((Action)(() => window.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == button).PerformClick()));
        }

        /// <summary>
        /// Waits for a modal dialog and closes it with the result; false when none comes.
        /// </summary>
        public bool Answer(DialogResult result, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Form dialog = null;
                try
                {
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                }
                catch (InvalidOperationException)
                {
                }
                if (dialog != null)
                {
                    dialog.BeginInvoke((Action)(() => dialog.DialogResult = result));
                    return true;
                }
                Thread.Sleep(50);
            }
            while (DateTime.Now < end);
            return false;
        }

        /// <summary>
        /// Opens the stand-in camera, as its Camera menu item does, once.
        /// </summary>
        public void OpenCamera()
        {
            UI(() =>
            {
                if (Form.m_dev == null)
                    Form.openCamera(DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice)[0]);
            });
        }

        /// <summary>
        /// Connects the stand-in mount through the scope window's Choose button, once.
        /// </summary>
        public void ConnectMount()
        {
            if (UI(() => Form.scopeForm.scope != null))
                return;
            Click(Form.scopeForm, "toolStripButtonChoose");
            Assert.True(Answer(DialogResult.OK));
            Assert.True(WaitFor(() => Form.scopeForm.scope != null && Form.scopeForm.scope.Connected));
        }

        /// <summary>
        /// Waits until the condition, checked on the UI thread, holds or the time runs out.
        /// </summary>
        public bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!UI(condition))
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public void Dispose()
        {
            UI(() => Form.Close());
            ui.Join(10000);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
