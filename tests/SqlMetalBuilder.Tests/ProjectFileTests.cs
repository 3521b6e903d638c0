/*
 * Checks that a project form survives the File menu: its fields are filled in, saved to a .smb
 * file in the test folder through a file dialog that DialogAnswerer answers, then reopened into a
 * new MDI child whose field values and arguments must match. The second test checks that a plain
 * Save after a first save writes to the same file without a file dialog, while Save As asks for a
 * path and retitles the form. Fields walks the control tree and Values turns it into name=value
 * lines, so two forms can be compared as plain string arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// Save Project, Save Project As and Open Project.
    /// </summary>
    public class ProjectFileTests : MainWindowTest
    {
        /// <summary>
        /// Depth-first, with each parent before its children, so two forms built the same way give
        /// their controls in the same order, which the array comparison of Values relies on.
        /// </summary>
        private static IEnumerable<Control> Fields(Control objParent)
        {
            foreach (Control objControl in objParent.Controls)
            {
                yield return objControl;
                foreach (Control objChild in Fields(objControl))
                    yield return objChild;
            }
        }

        /// <summary>
        /// The value of every field of the form, one line each.
        /// </summary>
        private static string[] Values(MDIChildProject objChild)
        {
            // txtOutput is skipped, and controls of any other type map to null and are dropped. A
            // combo box gives both index and item, for example cboDatabase=1:Northwind, so a wrong
            // index with the right text still fails.
            return Fields(objChild).Where(c => c.Name != "txtOutput").Select(c =>
                c is ComboBox ? c.Name + "=" + ((ComboBox)c).SelectedIndex + ":" + ((ComboBox)c).SelectedItem :
                c is CheckBox ? c.Name + "=" + ((CheckBox)c).Checked :
                c is RadioButton ? c.Name + "=" + ((RadioButton)c).Checked :
                c is NumericUpDown ? c.Name + "=" + ((NumericUpDown)c).Value :
                c is TextBox ? c.Name + "=" + c.Text : null).Where(s => s != null).ToArray();
        }

        /// <summary>
        /// arrMenu is the menu path to click, such as "&amp;File" then "&amp;Save Project"; strPath
        /// is the file the dialog is answered with.
        /// </summary>
        private void Save(string strPath, params string[] arrMenu)
        {
            // The answerer is created before the click because the dialog opens during the click.
            using (new DialogAnswerer(strPath))
            {
                FormDriver.Click(m_objParent, arrMenu);
            }
        }

        [Fact]
        public void OpenGivesBackEveryFieldThatSaveWroteAndTheSameArguments()
        {
            MDIChildProject objChild = FormDriver.NewProject(m_objParent);
            string strPath = Path.Combine(m_strFolder, "north.smb");

            FormDriver.Get<TextBox>(objChild, "txtServerName").Text = "127.0.0.1,1433";
            FormDriver.Get<ComboBox>(objChild, "cboAuthentication").SelectedIndex = 1;
            FormDriver.Get<TextBox>(objChild, "txtUserName").Text = "sa";
            FormDriver.Get<TextBox>(objChild, "txtPassword").Text = "secret";
            // Northwind is added to the list first so that index 1 exists; the reopened form must
            // show it as cboDatabase=1:Northwind.
            FormDriver.Get<ComboBox>(objChild, "cboDatabase").Items.Add("Northwind");
            FormDriver.Get<ComboBox>(objChild, "cboDatabase").SelectedIndex = 1;
            FormDriver.Get<NumericUpDown>(objChild, "numTimeOut").Value = 45;
            FormDriver.Get<RadioButton>(objChild, "rdoCode").Checked = true;
            FormDriver.Get<TextBox>(objChild, "txtCode").Text = "north.cs";
            FormDriver.Get<CheckBox>(objChild, "chkMap").Checked = true;
            FormDriver.Get<TextBox>(objChild, "txtMap").Text = "north.map";
            FormDriver.Get<TextBox>(objChild, "txtNamespace").Text = "Data";
            FormDriver.Get<TextBox>(objChild, "txtContextClass").Text = "NorthContext";
            FormDriver.Get<TextBox>(objChild, "txtBaseClass").Text = "EntityBase";
            FormDriver.Get<ComboBox>(objChild, "cboCodeLanguage").SelectedIndex = 2;
            FormDriver.Get<ComboBox>(objChild, "cboSerialization").SelectedIndex = 2;
            FormDriver.Get<CheckBox>(objChild, "chkPluralize").Checked = true;
            FormDriver.Get<CheckBox>(objChild, "chkDatabaseViews").Checked = true;
            FormDriver.Get<CheckBox>(objChild, "chkDatabaseFunctions").Checked = true;
            FormDriver.Get<CheckBox>(objChild, "chkDatabaseStoredProcedures").Checked = true;

            Save(strPath, "&File", "&Save Project");
            // After saving, the form title is the file name without its extension.
            Assert.Equal("north", objChild.Text);

            using (new DialogAnswerer(strPath))
            {
                FormDriver.Click(m_objParent, "&File", "&Open Project");
            }
            // Opening creates another MDI child, which becomes the active one.
            MDIChildProject objOpened = (MDIChildProject)m_objParent.ActiveMdiChild;

            Assert.NotSame(objChild, objOpened);
            Assert.Equal("north", objOpened.Text);
            Assert.Equal(Values(objChild), Values(objOpened));
            Assert.Contains("cboDatabase=1:Northwind", Values(objOpened));
            // Beyond the field values, the arguments built from both forms must be the same.
            Assert.Equal(FormDriver.Arguments(objChild), FormDriver.Arguments(objOpened));
        }

        [Fact]
        public void SaveAfterAFirstSaveWritesToTheSameFileWithoutAskingWhileSaveAsAsks()
        {
            MDIChildProject objChild = FormDriver.NewProject(m_objParent);
            string strFirst = Path.Combine(m_strFolder, "first.smb");
            string strSecond = Path.Combine(m_strFolder, "second.smb");

            Save(strFirst, "&File", "&Save Project");
            FormDriver.Get<TextBox>(objChild, "txtNamespace").Text = "Changed";

            // This answerer is given no path; the test takes CancelledFileDialogs staying 0 to
            // mean the second save showed no file dialog.
            using (DialogAnswerer objAnswerer = new DialogAnswerer())
            {
                FormDriver.Get<ToolStrip>(m_objParent, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Save").PerformClick();

                Assert.Equal(0, objAnswerer.CancelledFileDialogs);
            }
            // The saved file holds the namespace in a NameSpace element, so a text search shows
            // the change reached the first file.
            Assert.Contains("<NameSpace>Changed</NameSpace>", File.ReadAllText(strFirst));

            // Save As asks for a path even though the project already has one, and the title
            // follows the new file.
            Save(strSecond, "&File", "Save Project &As");
            Assert.Equal("second", objChild.Text);
            Assert.Contains("<NameSpace>Changed</NameSpace>", File.ReadAllText(strSecond));
        }
    }
}
