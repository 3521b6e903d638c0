/*
 * Checks the main window's behaviour apart from building. This covers starting the program, how a
 * project window's menus and toolbar merge into the main window and leave again, and which
 * controls each source and output choice enables. Helpers read the top menu texts and test the
 * Enabled state of controls found by their field names. Every test works on the fixture's main
 * window except the first, which starts a second one through the program's entry point.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// Start, New Project, the source and output switches, Browse and Close Project.
    /// </summary>
    public class MainWindowTests : MainWindowTest
    {
        /// <summary>
        /// Texts of the top-level menu items as shown, including their &amp; access-key marks.
        /// </summary>
        private static string[] TopMenus(Form objForm)
        {
            return objForm.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// True only when every named control is enabled.
        /// </summary>
        private static bool Enabled(MDIChildProject objChild, params string[] arrFields)
        {
            return arrFields.All(s => FormDriver.Get<Control>(objChild, s).Enabled);
        }

        /// <summary>
        /// True only when every named control is disabled, so a single enabled control fails the
        /// whole check.
        /// </summary>
        private static bool Disabled(MDIChildProject objChild, params string[] arrFields)
        {
            return arrFields.All(s => !FormDriver.Get<Control>(objChild, s).Enabled);
        }

        [Fact]
        public void StartOpensTheMainWindowWithMenusToolbarAndStatusBar()
        {
            // Main runs its own message loop and does not return while its window is open. The
            // checks therefore run from a timer on this thread and then close that window so Main
            // can end.
            Timer objTimer = new Timer();
            string[] arrMenus = null;
            string strStatus = null;
            bool blnToolbar = false;

            objTimer.Interval = 100;
            objTimer.Tick += delegate
            {
                // The fixture's window is also open, so the window to inspect is any MDIParent
                // other than that one.
                MDIParent objParent = Application.OpenForms.OfType<MDIParent>().FirstOrDefault(f => f != m_objParent);

                if (objParent != null)
                {
                    // Stopped first so that no later tick inspects or closes anything again.
                    objTimer.Stop();
                    arrMenus = TopMenus(objParent);
                    // MenuStrip and StatusStrip both derive from ToolStrip, so they are excluded
                    // to find the toolbar itself.
                    blnToolbar = objParent.Controls.OfType<ToolStrip>().Any(t => !(t is MenuStrip) && !(t is StatusStrip) && t.Visible);
                    strStatus = objParent.Controls.OfType<StatusStrip>().Single().Items[0].Text;
                    objParent.Close();
                }
            };
            objTimer.Start();

            // Invoking with null arguments fits an entry point that takes no parameters.
            typeof(MDIParent).Assembly.EntryPoint.Invoke(null, null);

            // Without a project only File and Options exist, and the status bar reads Ready.
            Assert.Equal(new[] { "&File", "&Options" }, arrMenus);
            Assert.True(blnToolbar);
            Assert.Equal("Ready", strStatus);
        }

        [Fact]
        public void NewProjectMergesItsMenusAndToolbarAndCloseProjectTakesThemAway()
        {
            ToolStrip objToolbar = FormDriver.Get<ToolStrip>(m_objParent, "toolStrip");
            MDIChildProject objChild = FormDriver.NewProject(m_objParent);

            Assert.Equal("Untitled", objChild.Text);
            // A new project window adds a Build menu and extends File with project items, and its
            // Save and Build toolbar buttons are enabled.
            Assert.Equal(new[] { "&File", "&Options", "Build" }, TopMenus(m_objParent));
            Assert.Equal(new[] { "&New Project", "&Open Project", "&Save Project", "Save Project &As", "&Export", "Close Project" },
                FormDriver.MenuItem(m_objParent, "&File").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(FormDriver.MenuItem(m_objParent, "&File", "&Save Project").Enabled);
            Assert.True(FormDriver.MenuItem(m_objParent, "&File", "&Export", "Batch File").Enabled);
            Assert.True(FormDriver.MenuItem(m_objParent, "Build", "Build Project").Enabled);
            Assert.True(objToolbar.Items.Cast<ToolStripItem>().Where(i => i.Text == "Save" || i.Text == "Build").All(i => i.Enabled));

            // Defaults: database source, Windows Authentication, default language and
            // serialization, DBML output.
            Assert.True(FormDriver.Get<RadioButton>(objChild, "rdoDatabase").Checked);
            Assert.Equal(0, FormDriver.Get<ComboBox>(objChild, "cboAuthentication").SelectedIndex);
            Assert.Equal(0, FormDriver.Get<ComboBox>(objChild, "cboCodeLanguage").SelectedIndex);
            Assert.Equal(0, FormDriver.Get<ComboBox>(objChild, "cboSerialization").SelectedIndex);
            Assert.True(FormDriver.Get<RadioButton>(objChild, "rdoDBML").Checked);

            // Closing the project disposes its window and restores the two top menus. The toolbar
            // keeps its four buttons, but Save and Build, the third and fourth, become disabled.
            FormDriver.Click(m_objParent, "&File", "Close Project");

            Assert.True(objChild.IsDisposed);
            Assert.Equal(new[] { "&File", "&Options" }, TopMenus(m_objParent));
            Assert.False(FormDriver.MenuItem(m_objParent, "&File", "&Save Project").Enabled);
            Assert.Equal(new[] { "New", "Open", "Save", "Build" }, objToolbar.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.False(objToolbar.Items[2].Enabled || objToolbar.Items[3].Enabled);
        }

        [Fact]
        public void TheMenuAndToolbarFollowTheActiveProjectWindow()
        {
            ToolStrip objToolbar = FormDriver.Get<ToolStrip>(m_objParent, "toolStrip");
            MDIChildProject objFirst = FormDriver.NewProject(m_objParent);
            MDIChildProject objSecond = FormDriver.NewProject(m_objParent);

            // With two projects open the toolbar shows the active window's Build button and still
            // has four items, so the second merge replaces the buttons rather than adding to them.
            Assert.Contains(FormDriver.Get<ToolStripButton>(objSecond, "toolStripButtonBuild"), objToolbar.Items.Cast<ToolStripItem>());
            Assert.Equal(4, objToolbar.Items.Count);
            // File > Save Project is the active child's own menu item object.
            Assert.Same(FormDriver.Get<ToolStripMenuItem>(objSecond, "saveToolStripMenuItem"), FormDriver.MenuItem(m_objParent, "&File", "&Save Project"));

            objSecond.Close();
            // DoEvents lets the close and the reactivation of the first window run before the
            // checks.
            Application.DoEvents();

            Assert.Same(objFirst, m_objParent.ActiveMdiChild);
            Assert.Contains(FormDriver.Get<ToolStripButton>(objFirst, "toolStripButtonBuild"), objToolbar.Items.Cast<ToolStripItem>());
            Assert.Equal(4, objToolbar.Items.Count);
            Assert.Same(FormDriver.Get<ToolStripMenuItem>(objFirst, "saveToolStripMenuItem"), FormDriver.MenuItem(m_objParent, "&File", "&Save Project"));
            // The File menu still has its six items, so merging again after the close added no
            // duplicates.
            Assert.Equal(6, FormDriver.MenuItem(m_objParent, "&File").DropDownItems.Count);
        }

        [Fact]
        public void TheSourceSwitchesTurnTheConnectionBoxesOnAndOff()
        {
            MDIChildProject objChild = FormDriver.NewProject(m_objParent);

            // A new project uses a database source with Windows authentication, so the login boxes
            // and the other sources' boxes start disabled.
            Assert.True(Enabled(objChild, "txtServerName", "cboAuthentication", "cboDatabase", "btnTestConnection"));
            Assert.True(Disabled(objChild, "txtUserName", "txtPassword", "txtConnectionString", "txtInputFile", "btnBrowserInputFile"));

            // Index 1 selects SQL Server authentication, which enables user name and password.
            FormDriver.Get<ComboBox>(objChild, "cboAuthentication").SelectedIndex = 1;
            Assert.True(Enabled(objChild, "txtUserName", "txtPassword"));

            // Use Default disables the server box.
            FormDriver.Get<CheckBox>(objChild, "chkDefaultServer").Checked = true;
            Assert.True(Disabled(objChild, "txtServerName"));

            // A connection string source disables every database control, Use Default included.
            FormDriver.Get<RadioButton>(objChild, "rdoConnectionString").Checked = true;
            Assert.True(Enabled(objChild, "txtConnectionString"));
            Assert.True(Disabled(objChild, "txtServerName", "chkDefaultServer", "cboAuthentication", "txtUserName", "txtPassword",
                "cboDatabase", "btnTestConnection", "txtInputFile", "btnBrowserInputFile"));

            // The input file source enables only the path box and its browse button among these
            // controls.
            FormDriver.Get<RadioButton>(objChild, "rdoInputFile").Checked = true;
            Assert.True(Enabled(objChild, "txtInputFile", "btnBrowserInputFile"));
            Assert.True(Disabled(objChild, "txtConnectionString", "cboDatabase", "txtUserName"));

            // Back to the database: the server box follows Use Default, the login boxes the
            // SQL Server Authentication choice.
            FormDriver.Get<RadioButton>(objChild, "rdoDatabase").Checked = true;
            // Back on the database source, the login boxes are enabled again and the server box
            // stays disabled, since SQL Server authentication and Use Default were both kept.
            Assert.True(Enabled(objChild, "txtUserName", "txtPassword", "cboDatabase"));
            Assert.True(Disabled(objChild, "txtServerName", "txtInputFile"));

            FormDriver.Get<TextBox>(objChild, "txtPassword").Text = "secret";
            // Switching back to Windows authentication disables the login boxes and clears the
            // password typed into them.
            FormDriver.Get<ComboBox>(objChild, "cboAuthentication").SelectedIndex = 0;
            Assert.True(Disabled(objChild, "txtUserName", "txtPassword"));
            Assert.Equal("", FormDriver.Get<TextBox>(objChild, "txtPassword").Text);

            // Checking the default timeout disables the number field.
            FormDriver.Get<CheckBox>(objChild, "chkTimeOutDefault").Checked = true;
            Assert.True(Disabled(objChild, "numTimeOut"));
        }

        [Fact]
        public void TheOutputSwitchesTurnTheFileBoxesOnAndOff()
        {
            MDIChildProject objChild = FormDriver.NewProject(m_objParent);

            // DBML output is the default: its box, browse button and preview are on, and all code
            // and map controls are off.
            Assert.True(Enabled(objChild, "txtDBML", "btnBrowserDBML", "chkDBMLPreview"));
            Assert.True(Disabled(objChild, "txtCode", "btnBrowserCode", "chkCodePreview", "chkMap", "txtMap", "btnBrowserMap"));

            // DBML preview needs no file, so the box and its browse button are disabled.
            FormDriver.Get<CheckBox>(objChild, "chkDBMLPreview").Checked = true;
            Assert.True(Disabled(objChild, "txtDBML", "btnBrowserDBML"));

            // Code output enables its own controls and the map checkbox and disables the DBML
            // ones. The map box stays off until its checkbox is set.
            FormDriver.Get<RadioButton>(objChild, "rdoCode").Checked = true;
            Assert.True(Enabled(objChild, "txtCode", "btnBrowserCode", "chkCodePreview", "chkMap"));
            Assert.True(Disabled(objChild, "txtDBML", "chkDBMLPreview", "txtMap", "btnBrowserMap"));

            FormDriver.Get<CheckBox>(objChild, "chkMap").Checked = true;
            Assert.True(Enabled(objChild, "txtMap", "btnBrowserMap"));

            // Code preview disables the code path and the whole map group, checkbox included.
            FormDriver.Get<CheckBox>(objChild, "chkCodePreview").Checked = true;
            Assert.True(Disabled(objChild, "txtCode", "btnBrowserCode", "chkMap", "txtMap", "btnBrowserMap"));

            FormDriver.Get<CheckBox>(objChild, "chkCodePreview").Checked = false;
            // Clearing preview and returning to DBML leaves the code side, and the map with it,
            // disabled.
            FormDriver.Get<RadioButton>(objChild, "rdoDBML").Checked = true;
            Assert.True(Disabled(objChild, "txtCode", "chkCodePreview", "chkMap", "txtMap"));
        }

        [Fact]
        public void EachBrowseButtonFillsItsBoxFromAFileDialog()
        {
            // The input file is created first because the Open dialog is answered with an existing
            // file. The output paths are chosen without existing.
            string strInput = Path.Combine(m_strFolder, "Northwind.mdf");

            File.WriteAllText(strInput, "");

            MDIChildProject objChild = FormDriver.NewProject(m_objParent);

            // The four names are handed out in queue order, one per file dialog, so they must
            // match the order of the browse clicks below.
            using (new DialogAnswerer(strInput, Path.Combine(m_strFolder, "north.dbml"), Path.Combine(m_strFolder, "north.cs"), Path.Combine(m_strFolder, "north.map")))
            {
                // Each browse button is clicked only after its source or output choice is made,
                // the choice that the tests above show enabling that button.
                FormDriver.Get<RadioButton>(objChild, "rdoInputFile").Checked = true;
                FormDriver.Get<Button>(objChild, "btnBrowserInputFile").PerformClick();
                FormDriver.Get<Button>(objChild, "btnBrowserDBML").PerformClick();
                FormDriver.Get<RadioButton>(objChild, "rdoCode").Checked = true;
                FormDriver.Get<Button>(objChild, "btnBrowserCode").PerformClick();
                FormDriver.Get<CheckBox>(objChild, "chkMap").Checked = true;
                FormDriver.Get<Button>(objChild, "btnBrowserMap").PerformClick();
            }

            // Each dialog's chosen path lands unchanged in its own box.
            Assert.Equal(strInput, FormDriver.Get<TextBox>(objChild, "txtInputFile").Text);
            Assert.Equal(Path.Combine(m_strFolder, "north.dbml"), FormDriver.Get<TextBox>(objChild, "txtDBML").Text);
            Assert.Equal(Path.Combine(m_strFolder, "north.cs"), FormDriver.Get<TextBox>(objChild, "txtCode").Text);
            Assert.Equal(Path.Combine(m_strFolder, "north.map"), FormDriver.Get<TextBox>(objChild, "txtMap").Text);
        }
    }
}
