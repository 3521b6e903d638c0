using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a job opens, from a timer on the test's own thread: message
    /// boxes are read and closed, file dialogs get the next queued file name and OK, or are
    /// cancelled and counted when none is queued; any other modal form goes to AnswerOtherForm.
    /// Each answer runs after the timer's tick, so that the timer can answer a dialog that the
    /// answer opens in turn.
    /// </summary>
    sealed class DialogAnswerer : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        private Timer m_objTimer = new Timer();
        private Queue<string> m_queFileNames;
        private HashSet<Form> m_setAnswered = new HashSet<Form>();

        public List<string> Messages = new List<string>();
        public int CancelledFileDialogs;
        public Action<Form> AnswerOtherForm;

        /// <summary>
        /// Mono's file dialogs start in the Desktop folder and take no file while it is missing.
        /// </summary>
        static DialogAnswerer()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public DialogAnswerer(params string[] arrFileNames)
        {
            m_queFileNames = new Queue<string>(arrFileNames);
            m_objTimer.Interval = 100;
            m_objTimer.Tick += new EventHandler(Tick);
            m_objTimer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !m_setAnswered.Contains(f)).ToArray())
            {
                m_setAnswered.Add(objForm);
                objForm.VisibleChanged += new EventHandler(Forget);
                objForm.BeginInvoke(new MethodInvoker(() => Answer(objForm)));
            }
        }

        /// <summary>
        /// A dialog object shows the same form each time it opens: once hidden, it is answered
        /// anew.
        /// </summary>
        private void Forget(object sender, EventArgs e)
        {
            Form objForm = (Form)sender;

            if (!objForm.Visible)
            {
                m_setAnswered.Remove(objForm);
                objForm.VisibleChanged -= new EventHandler(Forget);
            }
        }

        private void Answer(Form objForm)
        {
            FieldInfo objText = objForm.GetType().GetField("msgbox_text", PRIVATE);
            FieldInfo objOwner = objForm.GetType().GetField("owner", PRIVATE);

            if (objText != null)
            {
                Messages.Add((string)objText.GetValue(objForm));
                objForm.Close();
            }
            else if (objOwner != null && objOwner.GetValue(objForm) is FileDialog)
            {
                if (m_queFileNames.Count == 0)
                {
                    CancelledFileDialogs++;
                    objForm.Close();
                    return;
                }

                FormDriver.Get<ComboBox>(objOwner.GetValue(objForm), "fileNameComboBox", typeof(FileDialog)).Text = m_queFileNames.Dequeue();
                FormDriver.Get<Button>(objOwner.GetValue(objForm), "openSaveButton", typeof(FileDialog)).PerformClick();
            }
            else if (AnswerOtherForm != null)
            {
                AnswerOtherForm(objForm);
            }
        }

        public void Dispose()
        {
            m_objTimer.Stop();
            m_objTimer.Dispose();
        }
    }

    /// <summary>
    /// Each test starts with the main window shown and a folder of its own, both gone after it.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected string m_strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected MDIParent m_objParent = FormDriver.StartMainWindow();

        protected MainWindowTest()
        {
            Directory.CreateDirectory(m_strFolder);
        }

        public virtual void Dispose()
        {
            m_objParent.Close();
            Directory.Delete(m_strFolder, true);
        }
    }

    /// <summary>
    /// Starts the main window and reaches the controls and menu items that a user clicks.
    /// </summary>
    static class FormDriver
    {
        public static T Get<T>(object objOwner, string strField, Type objType = null)
        {
            return (T)(objType ?? objOwner.GetType()).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
        }

        public static MDIParent StartMainWindow()
        {
            MDIParent objParent = new MDIParent();

            objParent.Show();
            Application.DoEvents();
            return objParent;
        }

        /// <summary>
        /// A menu item of the main window's menu, found by the texts along its path, each menu
        /// opened on the way as a user opens it.
        /// </summary>
        public static ToolStripMenuItem MenuItem(Form objForm, params string[] arrPath)
        {
            ToolStripItemCollection objItems = objForm.MainMenuStrip.Items;
            ToolStripMenuItem objItem = null;

            foreach (string strText in arrPath)
            {
                objItem = objItems.OfType<ToolStripMenuItem>().Single(i => i.Text == strText);
                objItem.ShowDropDown();
                Application.DoEvents();
                objItem.HideDropDown();
                objItems = objItem.DropDownItems;
            }

            return objItem;
        }

        public static void Click(Form objForm, params string[] arrPath)
        {
            MenuItem(objForm, arrPath).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The arguments that Build and Export would pass for the form as it stands.
        /// </summary>
        public static string Arguments(MDIChildProject objChild)
        {
            SqlMetal objSqlMetal = new SqlMetal();
            object[] arrParameters = new object[] { objSqlMetal, null, null };

            typeof(MDIChildProject).GetMethod("FillSqlMetalParameters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objChild, arrParameters);
            return objSqlMetal.GetArguments();
        }

        public static MDIChildProject NewProject(MDIParent objParent)
        {
            Click(objParent, "&File", "&New Project");
            return (MDIChildProject)objParent.ActiveMdiChild;
        }
    }
}
