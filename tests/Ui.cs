/*
 * Drives the program's forms from the test thread. Ui finds controls and open forms, and it waits
 * by pumping messages. Dialogs answers modal windows from a 50 ms Windows Forms timer, whose ticks
 * also arrive through a modal window's own message loop. CampTest starts CampServer, Dialogs and a
 * Form1 before each test and disposes all of them afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Camp;
using NUnit.Framework;

namespace HalfLife.Tests
{
    // Drives the program's forms as a user does: pumps the message loop, finds controls by name.
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; a missing name throws IndexOutOfRangeException and a wrong
            // type throws InvalidCastException, and either one fails the test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T OpenForm<T>() where T : Form
        {
            // Returns the first open form of type T in opening order.
            foreach (Form form in Application.OpenForms) {
                if (form is T)
                    return (T)form;
            }
            return null;
        }

        public static void WaitFor(Func<bool> done)
        {
            // The wait gives up after 30 seconds, and each pass runs pending messages so that
            // background results and timers reach the forms.
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!done()) {
                if (DateTime.Now > limit)
                    Assert.Fail("timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    // Answers the modal windows that the forms open: message boxes with Answer (their text kept
    // in Messages), file dialogs with FileName, and any other dialog is handed to OnDialog and
    // closed.
    class Dialogs : IDisposable
    {
        /// <summary>
        /// Holds the texts of the answered message boxes, in the order they appeared.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public string FileName;
        public Action<Form> OnDialog;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += delegate {
                // OpenForms is copied because answering or closing a form changes the collection
                // during the loop.
                foreach (Form form in new ArrayList(Application.OpenForms)) {
                    // A form with a private msgbox_text field counts as the program's message box,
                    // and setting DialogResult closes it when it is modal.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) {
                        Messages.Add((string)text.GetValue(form));
                        form.DialogResult = Answer;
                    } else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm") {
                        foreach (Control c in form.Controls) {
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                                c.Text = FileName;
                        }
                        ((Button)form.AcceptButton).PerformClick();
                    } else if (form.Modal && OnDialog != null) {
                        OnDialog(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    // Each test starts with the camp stand-in fresh from its data file, on the port of the
    // http_proxy setting, and with the program's main window open.
    public abstract class CampTest
    {
        /// <summary>
        /// These are the ID and password typed into the login boxes before each test.
        /// </summary>
        protected const string CAMP_ID = "camp001";
        protected const string PASSWORD = "pass1234";

        protected Form1 form1;
        internal Dialogs dialogs;
        CampServer camp;

        [SetUp]
        public void StartCamp()
        {
            // By default CampServer reads its data from the test output folder.
            StartCamp(AppDomain.CurrentDomain.BaseDirectory);
            dialogs = new Dialogs();
            form1 = new Form1();
            form1.Show();
            Ui.Find<TextBox>(form1, "textLoginId").Text = CAMP_ID;
            Ui.Find<TextBox>(form1, "textLoginPass").Text = PASSWORD;
        }

        void StartCamp(string folder)
        {
            camp = new CampServer(folder);
            // The http_proxy variable must hold a URI, or the Uri constructor throws.
            camp.Start(new Uri(Environment.GetEnvironmentVariable("http_proxy")).Port);
        }

        // Starts the camp stand-in again with another password for its account.
        protected void ChangePassword(string password)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "camp-test");
            // Copies the transceiver master, and a camp.xml with the account password replaced,
            // into a temp folder. CampServer is then stopped before it restarts there, which frees
            // its port.
            Directory.CreateDirectory(Path.Combine(folder, "mst"));
            File.Copy(Path.Combine(home, "mst/tranceiver.csv"), Path.Combine(folder, "mst/tranceiver.csv"), true);
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(home, "camp.xml"));
            ((XmlElement)data.SelectSingleNode("/camp/account")).SetAttribute("password", password);
            data.Save(Path.Combine(folder, "camp.xml"));
            camp.Stop();
            StartCamp(folder);
        }

        [TearDown]
        public void StopCamp()
        {
            // OpenForms is copied because disposing a form removes it from the collection.
            foreach (Form form in new ArrayList(Application.OpenForms))
                form.Dispose();
            dialogs.Dispose();
            camp.Stop();
        }

        protected void Login(string password)
        {
            Ui.Find<TextBox>(form1, "textLoginPass").Text = password;
            Button login = Ui.Find<Button>(form1, "buttonLogin");
            login.PerformClick();
            // The login button is disabled while a login runs, so waiting for it to be enabled
            // means the cards have been read or the failure has been reported.
            Ui.WaitFor(() => login.Enabled);
        }
    }
}
