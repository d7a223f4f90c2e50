using System;
using System.Linq;
using System.Windows.Forms;

namespace PreVid.Tests
{
    /// <summary>
    /// Closes every open window but the one under test, as a person answering its message boxes
    /// would, and counts them.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };

        public int Closed { get; private set; }

        public DialogCloser(Form underTest)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != underTest).ToList())
                {
                    open.Close();
                    Closed++;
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
