/*
 * Drives the main window through its menus against a saved project file and checks three things:
 * what Build Project runs, what Export writes, and how the Options dialog stores the SqlMetal.exe
 * location. Each test opens the same project through File > Open Project, answering the file
 * dialog with a DialogAnswerer, then clicks menu items and reads the project window's controls by
 * field name. The program at the configured location prints a header line and then each argument
 * it received on its own line into the output box. The tests therefore see the arguments after
 * process argument parsing has removed the quotes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// Build Project, Export > Batch File and the Options dialog that sets the SqlMetal.exe
    /// location both use. The tests' config points at the SqlMetal.exe stand-in.
    /// </summary>
    public class BuildTests : MainWindowTest
    {
        /// <summary>
        /// A saved project with a SQL Server login, a DBML output file and pluralization on.
        /// Context and entity base are absent from the XML, and the expected arguments show both
        /// written empty. The comma in the server name stays inside the single /server argument.
        /// </summary>
        private const string PROJECT =
            "<?xml version=\"1.0\"?><SqlMetal><ServerName>127.0.0.1,1433</ServerName><UserName>sa</UserName>" +
            "<Password>secret</Password><DbmlOutputFile>north.dbml</DbmlOutputFile><Database>Northwind</Database>" +
            "<NameSpace>Data</NameSpace><AuthenticationType>SQLServer</AuthenticationType><ConnectionOption>Database</ConnectionOption>" +
            "<enmLanguage>CSharp</enmLanguage><IsPuralize>true</IsPuralize><IsDbmlOutputFile>true</IsDbmlOutputFile>" +
            "<IsDefaultTimeOut>true</IsDefaultTimeOut></SqlMetal>";

        /// <summary>
        /// Writes the project into the test's own folder, queues its path for the Open dialog and
        /// returns the window that becomes active. The answerer is disposed right after the click,
        /// so its timer answers nothing later.
        /// </summary>
        private MDIChildProject OpenProject()
        {
            string strPath = Path.Combine(m_strFolder, "north.smb");

            File.WriteAllText(strPath, PROJECT);
            using (new DialogAnswerer(strPath))
            {
                FormDriver.Click(m_objParent, "&File", "&Open Project");
            }

            return (MDIChildProject)m_objParent.ActiveMdiChild;
        }

        /// <summary>
        /// Opens Options from the menu and lets objAnswer work its controls.
        /// </summary>
        private void WithOptions(Action<Options> objAnswer, params string[] arrFileNames)
        {
            // The file names are queued for any file dialog opened from Options, such as its
            // browse button. The callback must close the dialog with Save or Cancel, because the
            // menu click returns only once the modal dialog ends.
            using (DialogAnswerer objAnswerer = new DialogAnswerer(arrFileNames))
            {
                objAnswerer.AnswerOtherForm = f => objAnswer((Options)f);
                FormDriver.Click(m_objParent, "&Options", "SqlMetal.exe &Location...");
            }
        }

        [Fact]
        public void BuildRunsSqlMetalWithTheProjectsArgumentsAndShowsWhatItPrints()
        {
            MDIChildProject objChild = OpenProject();

            FormDriver.Click(m_objParent, "Build", "Build Project");

            // Splitting on newlines with empty entries removed drops the trailing newline. The
            // first line is the program's own header and the rest are the arguments in
            // GetArguments order, with the quotes around server, database and dbml removed by
            // argument parsing.
            Assert.Equal(new[] { "SqlMetal.exe stand-in: generates nothing, prints its arguments", "/server:127.0.0.1,1433", "/user:sa",
                "/password:secret", "/database:Northwind", "/dbml:north.dbml", "/namespace:Data", "/context:", "/entitybase:", "/language:csharp", "/pluralize" },
                FormDriver.Get<TextBox>(objChild, "txtOutput").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("Build complete", m_objParent.StatusText);
        }

        [Fact]
        public void BuildPassesEachOutputPathThatHoldsASpaceAsOneArgument()
        {
            MDIChildProject objChild = OpenProject();
            // A path with a space: each output switch and its path must reach the program as a
            // single argument, which the quoting in GetArguments provides.
            string strPath = Path.Combine(m_strFolder, "north wind");

            FormDriver.Get<TextBox>(objChild, "txtDBML").Text = strPath + ".dbml";
            FormDriver.Click(m_objParent, "Build", "Build Project");
            Assert.Contains("/dbml:" + strPath + ".dbml", FormDriver.Get<TextBox>(objChild, "txtOutput").Lines);

            // Code output with a map adds two more paths with spaces, checked the same way on a
            // second build.
            FormDriver.Get<RadioButton>(objChild, "rdoCode").Checked = true;
            FormDriver.Get<TextBox>(objChild, "txtCode").Text = strPath + ".cs";
            FormDriver.Get<CheckBox>(objChild, "chkMap").Checked = true;
            FormDriver.Get<TextBox>(objChild, "txtMap").Text = strPath + ".map";
            FormDriver.Click(m_objParent, "Build", "Build Project");
            Assert.Contains("/code:" + strPath + ".cs", FormDriver.Get<TextBox>(objChild, "txtOutput").Lines);
            Assert.Contains("/map:" + strPath + ".map", FormDriver.Get<TextBox>(objChild, "txtOutput").Lines);
        }

        [Fact]
        public void ExportWritesTheQuotedExePathAndTheSameArgumentsToABatchFile()
        {
            MDIChildProject objChild = OpenProject();
            string strBatch = Path.Combine(m_strFolder, "north.bat");

            using (new DialogAnswerer(strBatch))
            {
                FormDriver.Click(m_objParent, "&File", "&Export", "Batch File");
            }

            // The batch file holds the expanded exe path in quotes, then exactly the string
            // GetArguments builds, with its quotes kept because no process parses it here.
            Assert.Equal("\"" + Environment.CurrentDirectory + "/SqlMetal.exe\" /server:\"127.0.0.1,1433\" /user:sa /password:secret" +
                " /database:\"Northwind\" /dbml:\"north.dbml\" /namespace:Data /context: /entitybase: /language:csharp /pluralize", File.ReadAllText(strBatch));
            Assert.Equal("Export complete", m_objParent.StatusText);
        }

        /// <summary>
        /// A null source keeps the project's database source. A single space in the password counts
        /// as blank, and index 0 of the database list counts as no database chosen.
        /// </summary>
        [Theory]
        [InlineData(null, "txtUserName", "", "User name can not be left blank.")]
        [InlineData(null, "txtPassword", " ", "Password can not be left blank.")]
        [InlineData(null, "cboDatabase", "", "Please select database.")]
        [InlineData("rdoConnectionString", "txtConnectionString", "", "Connection string can not be left blank.")]
        [InlineData("rdoInputFile", "txtInputFile", "", "Input file can not be left blank.")]
        [InlineData(null, "txtNamespace", "My Data", "Namespace name can not contain spaces.")]
        [InlineData(null, "txtContextClass", "North Context", "Data context class name can not contain spaces.")]
        [InlineData(null, "txtBaseClass", "Entity Base", "Base class name can not contain spaces.")]
        public void AFormThatFailsValidationGivesItsMessageFocusesTheFieldAndRunsNothing(string strSource, string strField, string strValue, string strMessage)
        {
            MDIChildProject objChild = OpenProject();
            Control objField = FormDriver.Get<Control>(objChild, strField);

            if (strSource != null)
                FormDriver.Get<RadioButton>(objChild, strSource).Checked = true;
            // The database list is set by index, every other field by its text.
            if (objField is ComboBox)
                ((ComboBox)objField).SelectedIndex = 0;
            else
                objField.Text = strValue;

            // Exactly one message box must appear, carrying the field's own message; the answerer
            // records it and closes it.
            using (DialogAnswerer objAnswerer = new DialogAnswerer())
            {
                FormDriver.Click(m_objParent, "Build", "Build Project");

                Assert.Equal(new[] { strMessage }, objAnswerer.Messages);
            }

            // After the message the failing field has the focus and the output box stays empty, so
            // SqlMetal never ran.
            Assert.Same(objField, objChild.ActiveControl);
            Assert.Equal("", FormDriver.Get<TextBox>(objChild, "txtOutput").Text);
        }

        [Fact]
        public void OptionsShowsTheSavedLocationAndCancelDiscardsTheEdit()
        {
            string strShown = null;

            // The box shows the location as stored, with the placeholder unexpanded. After Cancel
            // the edit is dropped and GetExeLocation still expands the placeholder.
            WithOptions(f =>
            {
                strShown = FormDriver.Get<TextBox>(f, "txtSqlMetalLocation").Text;
                FormDriver.Get<TextBox>(f, "txtSqlMetalLocation").Text = "/nowhere/SqlMetal.exe";
                FormDriver.Get<Button>(f, "btnCancel").PerformClick();
            });

            Assert.Equal("<<current_path>>/SqlMetal.exe", strShown);
            Assert.Equal(Environment.CurrentDirectory + "/SqlMetal.exe", SqlMetal.GetExeLocation());
        }

        [Fact]
        public void OptionsSaveStoresABrowsedLocationThatBuildThenUses()
        {
            // An empty file at this path lets the browse dialog accept it. Deleting it right after
            // saving leaves a stored location that no longer exists.
            string strMissing = Path.Combine(m_strFolder, "SqlMetal.exe");
            string strOriginal = ConfigurationManager.AppSettings["SqlMetalFileLocation"];
            string strShown = null;

            try
            {
                File.WriteAllText(strMissing, "");
                WithOptions(f =>
                {
                    FormDriver.Get<Button>(f, "btnSqlMetalLocationBrowser").PerformClick();
                    FormDriver.Get<Button>(f, "btnSave").PerformClick();
                }, strMissing);
                File.Delete(strMissing);

                // Save writes the browsed path to the executable's configuration file, and
                // reopening Options shows that same path.
                Assert.Equal(strMissing, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SqlMetalFileLocation"].Value);
                WithOptions(f =>
                {
                    strShown = FormDriver.Get<TextBox>(f, "txtSqlMetalLocation").Text;
                    FormDriver.Get<Button>(f, "btnCancel").PerformClick();
                });
                Assert.Equal(strMissing, strShown);

                // With the stored file gone, Build shows one message pointing to the Options menu
                // and writes no output.
                MDIChildProject objChild = OpenProject();
                using (DialogAnswerer objAnswerer = new DialogAnswerer())
                {
                    FormDriver.Click(m_objParent, "Build", "Build Project");

                    Assert.Equal(new[] { "SqlMetal.exe not found. Please go to Options menu and change SqlMetal.exe location." }, objAnswerer.Messages);
                }
                Assert.Equal("", FormDriver.Get<TextBox>(objChild, "txtOutput").Text);
            }
            finally
            {
                // Restores the location read before the test, through the same dialog, so later
                // tests find the original value. This matters because the assembly attribute in
                // FormDriver makes tests run one at a time against the same configuration.
                WithOptions(f =>
                {
                    FormDriver.Get<TextBox>(f, "txtSqlMetalLocation").Text = strOriginal;
                    FormDriver.Get<Button>(f, "btnSave").PerformClick();
                });
            }
        }
    }
}
