using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSR3.Tests
{
    /// <summary>
    /// The program as it starts: Form1 on a UI thread of its own, running its message loop. Tests
    /// act on it through UI(), and wait while its timers run.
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
            ui.Start();
            shown.WaitOne(60000);
        }

        public void UI(Action action)
        {
            Form.Invoke(action);
        }

        public T UI<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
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
