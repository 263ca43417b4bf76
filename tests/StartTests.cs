/*
 * Runs the program's entry point and, from a timer tick inside the message loop it starts, records
 * the first open window and its login button text. The tick then closes that window so the entry
 * point returns, and the test checks that it was the window Form1Instance refers to.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace HalfLife.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void StartOpensTheMainWindow()
        {
            Form shown = null;
            string login = null;
            // A Windows Forms timer ticks on the UI thread, so this one fires only once the entry
            // point's message loop is running.
            Timer timer = new Timer();
            timer.Tick += delegate {
                timer.Stop();
                shown = Application.OpenForms[0];
                login = Ui.Find<Button>(shown, "buttonLogin").Text;
                shown.Close();
            };
            timer.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null); // returns when the window closes

            Assert.AreSame(Form1.Form1Instance, shown);
            Assert.AreEqual("ログインしてカードを読み込む", login);
        }
    }
}
