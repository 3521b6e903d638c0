/*
 * Edits one SqlMetal command-line project inside an MDI parent window. The controls hold every
 * option; FillSqlMetalParameters copies them into a SqlMetal object and validates them. That
 * object then either supplies the argument string for Build and ExportToBatchFile, or is
 * XML-serialized by SaveProject. LoadProject reverses the save by pushing each stored value back
 * into its control, whose change handlers then work out which inputs are enabled. Three radio
 * buttons pick the source (database, connection string or input file), and DataSourceChanged keeps
 * only that source's inputs active. The database list keeps an empty entry at index 0, which
 * validation treats as no choice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;


namespace SqlMetalBuilder
{
    public partial class MDIChildProject : Form
    {         
        /// <summary>
        /// Set together with ProjectFilePath by SaveProject and LoadProject. While it is null the
        /// project has never been saved or loaded, and the Save command then asks for a path.
        /// </summary>
        private string ProjectFileName;
        /// <summary>
        /// Full path given to the last save or load; a plain Save writes back to it.
        /// </summary>
        private string ProjectFilePath;

        #region Constructor

        public MDIChildProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the first entry of each fixed list, so no combo box starts blank, before the
        /// user can act.
        /// </summary>
        private void MDIChildProject_Load(object sender, EventArgs e)
        {
            cboCodeLanguage.SelectedIndex = 0;
            cboSerialization.SelectedIndex = 0;
            cboAuthentication.SelectedIndex = 0;
            // Index 0 of the database list is this empty placeholder, which FillSqlMetalParameters
            // rejects as no database chosen until a connection test or a load adds real names.
            cboDatabase.Items.Add(string.Empty);
            cboDatabase.SelectedIndex = 0;
            txtServerName.Focus(); 
        }

        #endregion

        #region Connection inherit events handling

        /// <summary>
        /// Each of the three source handlers acts only when its button becomes checked. The button
        /// being unchecked fires too, and the guard keeps DataSourceChanged to one run per switch.
        /// </summary>
        private void rdoConnectionString_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoConnectionString.Checked == true)
                DataSourceChanged();
        }

        private void rdoInputFile_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoInputFile.Checked == true)
                DataSourceChanged();
        }

        private void rdoDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDatabase.Checked == true)
                DataSourceChanged();
        }

        /// <summary>
        /// Enables the inputs of whichever source radio is checked and disables the other two
        /// groups. For the database source, the server name and credential boxes are worked out
        /// from chkDefaultServer and cboAuthentication instead of being switched on, so switching
        /// back restores the state those controls imply. If no radio is checked, nothing changes.
        /// </summary>
        private void DataSourceChanged()
        {
            if (rdoDatabase.Checked == true)
            {
                chkDefaultServer.Enabled = true;
                cboAuthentication.Enabled = true;

                txtServerName.Enabled = !chkDefaultServer.Checked;
                // Index 1 is SQL Server Authentication, the only mode that takes a user name and
                // password.
                txtUserName.Enabled = cboAuthentication.SelectedIndex == 1;
                txtPassword.Enabled = cboAuthentication.SelectedIndex == 1;

                cboDatabase.Enabled = true;
                btnTestConnection.Enabled = true;
                txtConnectionString.Enabled = false;
                txtInputFile.Enabled = false;
                btnBrowserInputFile.Enabled = false;
            }
            else if (rdoConnectionString.Checked == true)
            {
                txtServerName.Enabled = false;
                chkDefaultServer.Enabled = false;

                cboAuthentication.Enabled = false;
                txtUserName.Enabled = false;
                txtPassword.Enabled = false;

                cboDatabase.Enabled = false;
                btnTestConnection.Enabled = false;
                txtConnectionString.Enabled = true;
                txtInputFile.Enabled = false;
                btnBrowserInputFile.Enabled = false;

            }
            else if (rdoInputFile.Checked == true)
            {
                txtServerName.Enabled = false;
                txtUserName.Enabled = false;
                chkDefaultServer.Enabled = false;
                cboAuthentication.Enabled = false;
                txtPassword.Enabled = false;

                cboDatabase.Enabled = false;
                btnTestConnection.Enabled = false;
                txtConnectionString.Enabled = false;
                txtInputFile.Enabled = true;
                btnBrowserInputFile.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the database-source inputs and builds a connection string from them. On
        /// success it refills cboDatabase with the server's database names behind the empty
        /// placeholder. Only SqlException is caught and reported; any other exception leaves the
        /// method after the finally block restores the cursor and the button.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder objSqlBuilder;
            SqlConnection objConn;
            DataTable objTable;
            
            objSqlBuilder = new SqlConnectionStringBuilder();

             //Field validation
            if (chkDefaultServer.Checked == false  && txtServerName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter server name");
                txtServerName.Focus();
            }
            else
            {
                if (cboAuthentication.SelectedIndex == 1)
                {
                    if (txtUserName.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please enter user name");
                        txtUserName.Focus();
                        return;
                    }

                    if (txtPassword.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please enter password");
                        txtPassword.Focus();
                        return;
                    }
                }

                //All validations done
                if (chkDefaultServer.Checked)
                    objSqlBuilder.DataSource ="localhost\\sqlexpress";
                else
                    objSqlBuilder.DataSource = txtServerName.Text.Trim();

                // Index 0 is Windows Authentication, which uses the current Windows account
                // instead of a user ID and password.
                if (cboAuthentication.SelectedIndex == 0)
                {
                    objSqlBuilder.IntegratedSecurity = true;
                }
                else
                {
                    objSqlBuilder.UserID = txtUserName.Text;
                    objSqlBuilder.Password = txtPassword.Text;
                }

                //Remove old items
                cboDatabase.Items.Clear();
                // The list is cleared before connecting, so a failed test leaves only the
                // placeholder and the earlier selection is gone.
                cboDatabase.Items.Add(string.Empty);

                try
                {
                    objConn = new SqlConnection(objSqlBuilder.ConnectionString);

                    // The button stays disabled while Open blocks the UI thread; the finally block
                    // re-enables it on every path.
                    this.Cursor = Cursors.WaitCursor;
                    btnTestConnection.Enabled = false;

                    objConn.Open();
                    // The databases schema collection returns one row per database, and column 0,
                    // the name, becomes a list item.
                    objTable = objConn.GetSchema("databases");                    

                    foreach (DataRow objRow in objTable.Rows)
                    {
                        cboDatabase.Items.Add(objRow[0]);
                    }

                    objConn.Close();
                    this.Cursor = Cursors.Default;

                    MessageBox.Show("Connection Successful");
                }
                catch (SqlException)
                {
                    MessageBox.Show("Connection can not be established");
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    btnTestConnection.Enabled = true;
                }
            }
        }

        #endregion

        #region Output inherit events handling

        /// <summary>
        /// Only fills the path text. GetConnectionBasedArguments later passes it quoted as the
        /// generator's positional input argument.
        /// </summary>
        private void btnBrowserInputFile_Click(object sender, EventArgs e)
        {
            objFileDialog.Filter = "SQL Server Express .mdf file(*.mdf)|*.mdf|" +
                     "SQL Server Compact 3.5 .sdf file(*.sdf)|*.sdf|" +
                     "Dbml intermediate file(*.dbml)|*.dbml";

            if (objFileDialog.ShowDialog(this) == DialogResult.OK)
                txtInputFile.Text = objFileDialog.FileName;
        }

        /// <summary>
        /// The three output browsers share one SaveFileDialog, so each resets DefaultExt and Filter
        /// before showing it. A cancelled dialog leaves the text box unchanged.
        /// </summary>
        private void btnBrowserDBML_Click(object sender, EventArgs e)
        {
            objSaveFileDialog.DefaultExt = "dbml";
            objSaveFileDialog.Filter = "Dbml intermediate file (*.dbml)|*.dbml";

            if (objSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                txtDBML.Text = objSaveFileDialog.FileName;
        }

        /// <summary>
        /// Only the path is stored here; the language switch comes from cboCodeLanguage, not from
        /// the extension picked.
        /// </summary>
        private void btnBrowserCode_Click(object sender, EventArgs e)
        {
            objSaveFileDialog.DefaultExt = "cs";
            objSaveFileDialog.Filter = "Visual C# (*.cs)|*.cs|" +
                "VB.NET (*.vb)|*.vb";

            if (objSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                txtCode.Text = objSaveFileDialog.FileName;
        }

        private void btnBrowserMap_Click(object sender, EventArgs e)
        {
            objSaveFileDialog.DefaultExt = "map";
            objSaveFileDialog.Filter = "XML mapping file (*.map)|*.map";

            if (objSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                txtMap.Text = objSaveFileDialog.FileName;
        }

        #endregion

        #region Menu events

        /// <summary>
        /// Validates the form into a fresh SqlMetal, then runs the configured executable hidden
        /// with the generated arguments. Everything the process wrote to standard output is shown
        /// in txtOutput. The call blocks the UI thread until the process exits. Exceptions from
        /// starting the process are not caught here; only the cursor reset in finally always runs.
        /// </summary>
        public void Build()
        {
            String strMessage = string.Empty;
            SqlMetal objSqlMetalParams;
            String strExePath;
            Control objControl = null;

            try
            {
                objSqlMetalParams = new SqlMetal();

                //retrieve skl metal parameters from form
                if (FillSqlMetalParameters(objSqlMetalParams, ref strMessage, ref objControl) != 0)
                {
                    MessageBox.Show(strMessage);
                    // Every non-zero return from FillSqlMetalParameters also sets errorControl, so
                    // there is always a control to focus.
                    objControl.Focus();
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                txtOutput.Text = "";
                // Lets the cleared output box and the wait cursor paint before the blocking run
                // below.
                Application.DoEvents();

                //Generate arguments
                strExePath = SqlMetal.GetExeLocation();
                Process objProcess = new Process();

                objProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                objProcess.StartInfo.CreateNoWindow = true;
                // Redirecting output requires UseShellExecute to be false; the window settings
                // keep a console from appearing.
                objProcess.StartInfo.RedirectStandardOutput = true;
                objProcess.StartInfo.RedirectStandardInput = false;
                objProcess.StartInfo.UseShellExecute = false;
                objProcess.StartInfo.FileName = strExePath;
                objProcess.StartInfo.Arguments = objSqlMetalParams.GetArguments();
                objProcess.Start();

                // Output is read to the end before WaitForExit. Waiting first could stall if the
                // child filled the pipe buffer while nothing was reading it.
                txtOutput.Text = objProcess.StandardOutput.ReadToEnd();
                objProcess.WaitForExit();
                objProcess.Close();
                txtOutput.ScrollToCaret();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates the form the same way as Build, then asks for a .bat path. It writes a single
        /// command line: the executable path in quotes, followed directly by the argument string.
        /// Every fragment from GetArguments starts with a space, so no separator is needed after
        /// the closing quote. Cancelling the dialog writes nothing.
        /// </summary>
        public void ExportToBatchFile()
        {
            String strMessage = string.Empty;
            SqlMetal objSqlMetalParams;
            String strExePath;
            String strArguments;
            Control objControl = null;

            objSqlMetalParams = new SqlMetal();

            //retrieve skl metal parameters from form
            if (FillSqlMetalParameters(objSqlMetalParams, ref strMessage, ref objControl) != 0)
            {
                MessageBox.Show(strMessage);
                objControl.Focus();
                return;
            }

            strExePath = SqlMetal.GetExeLocation();
            strArguments = objSqlMetalParams.GetArguments();

            objSaveFileDialog.DefaultExt = "BAT";
            objSaveFileDialog.Filter = "Batch File(*.bat)|*.bat";

            if (objSaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                
                File.WriteAllText(objSaveFileDialog.FileName, "\"" + strExePath + "\"" + strArguments); 
            }
        }

        /// <summary>
        /// Copies every option from the controls into objSqlMetal first, for all three sources
        /// whichever is active, and only then validates. Returns 0 when valid. Otherwise it returns
        /// -1, with errorMesage and errorControl set for the first failing check, in this order:
        /// credentials (SQL authentication only), database choice, connection string, input file,
        /// then spaces in the namespace, context class and base class names. SaveProject serializes
        /// the filled object without checking the return value.
        /// </summary>
        private int FillSqlMetalParameters(SqlMetal objSqlMetal, ref String errorMesage, ref Control errorControl)
        {
            //Fill data

            objSqlMetal.ServerName = txtServerName.Text.Trim();
            objSqlMetal.IsServerNameDefault = chkDefaultServer.Checked;
            objSqlMetal.UserName = txtUserName.Text.Trim();
            objSqlMetal.Password = txtPassword.Text.Trim();
            // The placeholder entry gives an empty string, and no selection gives null.
            objSqlMetal.Database = (string)cboDatabase.SelectedItem;
            objSqlMetal.ConnectionString = txtConnectionString.Text.Trim();
            objSqlMetal.InputFile = txtInputFile.Text.Trim();

            // Converts the NumericUpDown's decimal to int. The designer sets no range, so the
            // control's default range of 0 to 100 applies.
            objSqlMetal.TimeOut = (int)numTimeOut.Value;
            objSqlMetal.IsDefaultTimeOut = chkTimeOutDefault.Checked;

            // ConnectionOption, and AuthenticationType for the database source, are set only from
            // the checked radio. If none were checked, they keep their default values.
            if (rdoDatabase.Checked == true)
            {
                objSqlMetal.ConnectionOption = SqlMetalConnectionOptions.Database;

                if (cboAuthentication.SelectedIndex == 0)
                {
                    objSqlMetal.AuthenticationType = AuthenticationType.Windows;
                }
                else
                {
                    objSqlMetal.AuthenticationType = AuthenticationType.SQLServer;
                }
            }
            else if (rdoConnectionString.Checked == true)
            {
                objSqlMetal.ConnectionOption = SqlMetalConnectionOptions.ConnectionString;
            }
            else if (rdoInputFile.Checked == true)
            {
                objSqlMetal.ConnectionOption = SqlMetalConnectionOptions.InputFile;
            }

            objSqlMetal.IsDbmlOutputFile = rdoDBML.Checked;
            objSqlMetal.IsDbmlPreview = chkDBMLPreview.Checked;
            objSqlMetal.DbmlOutputFile = txtDBML.Text.Trim();

            objSqlMetal.IsCodeOutputFile = rdoCode.Checked;
            objSqlMetal.IsCodePreview = chkCodePreview.Checked;

            objSqlMetal.CodeOutputFile = txtCode.Text.Trim();

            objSqlMetal.IsMapOutputFile = chkMap.Checked;
            objSqlMetal.MapOutputFile = txtMap.Text.Trim();

            objSqlMetal.NameSpace = txtNamespace.Text.Trim();
            objSqlMetal.DataContext = txtContextClass.Text.Trim();
            objSqlMetal.BaseClass = txtBaseClass.Text.Trim();
            // The combo index maps to the enum by explicit branches, so the designer's item order
            // must match them: 0 Default, 1 CSharp, 2 VBDotNet.
            if (cboCodeLanguage.SelectedIndex == 0)
                objSqlMetal.enmLanguage = Language.Default;
            else if (cboCodeLanguage.SelectedIndex == 1)
                objSqlMetal.enmLanguage = Language.CSharp;
            else if (cboCodeLanguage.SelectedIndex == 2)
                objSqlMetal.enmLanguage = Language.VBDotNet;

            // Same index-to-enum pairing for serialization: 0 Default, 1 None, 2 Unidirectional.
            if (cboSerialization.SelectedIndex == 0)
                objSqlMetal.enmSerialzation = Serialzation.Default;
            else if (cboSerialization.SelectedIndex == 1)
                objSqlMetal.enmSerialzation = Serialzation.None;
            else if (cboSerialization.SelectedIndex == 2)
                objSqlMetal.enmSerialzation = Serialzation.Unidirectional;

            objSqlMetal.IsPuralize = chkPluralize.Checked;

            objSqlMetal.IncludeDatabaseFunctions = chkDatabaseFunctions.Checked;
            objSqlMetal.IncludeDatabaseStoredProcedure = chkDatabaseStoredProcedures.Checked;
            objSqlMetal.IncludeDatabaseViews = chkDatabaseViews.Checked;

            //Validation
            if (rdoDatabase.Checked == true)
            {
                if (cboAuthentication.SelectedIndex != 0)
                {
                    if (txtUserName.Text.Trim().Length == 0)
                    {
                        errorMesage = "User name can not be left blank.";
                        errorControl = txtUserName;
                        return -1;
                    }

                    if (txtPassword.Text.Trim().Length == 0)
                    {
                        errorMesage = "Password can not be left blank.";
                        errorControl = txtPassword;
                        return -1;
                    }
                }

                // Index 0 is the empty placeholder and -1 means no selection, so both fail this
                // check.
                if (cboDatabase.SelectedIndex <= 0)
                {

                    errorMesage = "Please select database.";
                    errorControl = cboDatabase;
                    return -1;
                }
            }
            else if (rdoConnectionString.Checked == true)
            {
                if (txtConnectionString.Text.Trim().Length == 0)
                {
                    errorMesage = "Connection string can not be left blank.";
                    errorControl = txtConnectionString;
                    return -1;
                }
            }
            else if (rdoInputFile.Checked == true)
            {
                if (txtInputFile.Text.Trim().Length == 0)
                {
                    errorMesage = "Input file can not be left blank.";
                    errorControl = txtInputFile;
                    return -1;
                }
            }

            // Trim runs first, so only inner spaces fail. An empty value passes and is emitted as
            // a switch with nothing after the colon.
            if (txtNamespace.Text.Trim().Contains(" ") == true)
            {
                errorMesage = "Namespace name can not contain spaces.";
                errorControl = txtNamespace;
                return -1;
            }
            else if (txtContextClass.Text.Trim().Contains(" ") == true)
            {
                errorMesage = "Data context class name can not contain spaces.";
                errorControl = txtContextClass;
                return -1;
            }
            else if (txtBaseClass.Text.Trim().Contains(" ") == true)
            {
                errorMesage = "Base class name can not contain spaces.";
                errorControl = txtBaseClass;
                return -1;
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Switches the map path inputs with the box. The code-output handlers below set the same
        /// two controls from all three conditions.
        /// </summary>
        private void chkMap_CheckedChanged(object sender, EventArgs e)
        {
            txtMap.Enabled = chkMap.Checked;
            btnBrowserMap.Enabled = chkMap.Checked;
        }

        /// <summary>
        /// Index 0 (Windows) disables both credential boxes and clears the password text, keeping
        /// the user name. Index 1 enables both boxes.
        /// </summary>
        private void cboAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAuthentication.SelectedIndex == 0)
            {
                txtPassword.Enabled = txtUserName.Enabled = false;
                txtPassword.Text = "";
            }
            else
            {
                txtPassword.Enabled = txtUserName.Enabled = true;
            }
        }

        private void chkDefaultServer_CheckedChanged(object sender, EventArgs e)
        {
            txtServerName.Enabled = !chkDefaultServer.Checked;
        }

        /// <summary>
        /// Fires whenever rdoDBML changes in either direction, so the DBML inputs are updated
        /// whichever output radio the user picks.
        /// </summary>
        private void rdoDBML_CheckedChanged(object sender, EventArgs e)
        {
            chkDBMLPreview.Enabled = rdoDBML.Checked;

            // The path is editable only when DBML output is chosen and not preview-only, because
            // preview emits /dbml without a file name.
            txtDBML.Enabled = btnBrowserDBML.Enabled = 
                rdoDBML.Checked && !chkDBMLPreview.Checked;
        }

        private void rdoCode_CheckedChanged(object sender, EventArgs e)
        {
            chkCodePreview.Enabled = rdoCode.Checked;
            // Map output goes with code generation, so chkMap follows the same rule as the code
            // path; the map path also needs chkMap checked.
            chkMap.Enabled = txtCode.Enabled = btnBrowserCode.Enabled = 
                rdoCode.Checked && !chkCodePreview.Checked;

            txtMap.Enabled = btnBrowserMap.Enabled = rdoCode.Checked && chkMap.Checked &&
                !chkCodePreview.Checked;
        }

        /// <summary>
        /// Uses the preview box alone; rdoDBML_CheckedChanged adds the radio condition.
        /// </summary>
        private void chkDBMLPreview_CheckedChanged(object sender, EventArgs e)
        {
            txtDBML.Enabled = btnBrowserDBML.Enabled= !chkDBMLPreview.Checked;
        }

        /// <summary>
        /// Repeats the rules of rdoCode_CheckedChanged, so the code and map inputs update whichever
        /// of the two controls changes.
        /// </summary>
        private void chkCodePreview_CheckedChanged(object sender, EventArgs e)
        {
            chkMap.Enabled = txtCode.Enabled = btnBrowserCode.Enabled =
                rdoCode.Checked && !chkCodePreview.Checked;

            txtMap.Enabled = btnBrowserMap.Enabled = rdoCode.Checked && chkMap.Checked &&
                !chkCodePreview.Checked;
        }

        /// <summary>
        /// With the default checked, GetMetaDataOptionArguments emits no /timeout switch; the
        /// number is kept and saved but not used in the arguments.
        /// </summary>
        private void chkTimeOutDefault_CheckedChanged(object sender, EventArgs e)
        {
            numTimeOut.Enabled = !chkTimeOutDefault.Checked;
        }

        /// <summary>
        /// Fills a SqlMetal from the controls and XML-serializes it to filePath, creating or
        /// overwriting the file. It then records the path and shows the file name without its
        /// extension as the window title. The validation result is discarded, so a project with
        /// blank required fields is still written.
        /// </summary>
        public void SaveProject(string filePath)
        {
            SqlMetal objSqlMetal;
            String strMessage = string.Empty;
            Control objControl = null;

            objSqlMetal = new SqlMetal();
            FillSqlMetalParameters(objSqlMetal, ref strMessage, ref objControl);

            Stream objStream = File.Open(filePath, FileMode.Create);  

            XmlSerializer objSerializer = new XmlSerializer(typeof(SqlMetal));  

            objSerializer.Serialize(objStream, objSqlMetal);

            objStream.Close();

            ProjectFilePath = filePath;
            ProjectFileName = Path.GetFileNameWithoutExtension(filePath);
            this.Text = ProjectFileName;
        }

        /// <summary>
        /// Reads a SqlMetal back from an XML project file and pushes each value into its control,
        /// then records the path and title as SaveProject does. Each assignment raises the
        /// control's usual change handler, so the enabled state of the inputs is recomputed as
        /// values arrive.
        /// </summary>
        public void LoadProject(string filePath)
        {

            SqlMetal objSqlMetal;

            // The stream is closed in the finally whether or not deserialization succeeds, and the
            // controls are touched only after a successful read.
            Stream objStream = File.Open(filePath, FileMode.Open);

            try
            {
                XmlSerializer objSerializer = new XmlSerializer(typeof(SqlMetal));

                objSqlMetal = (SqlMetal)objSerializer.Deserialize(XmlReader.Create(objStream));
            }
            finally
            {
                objStream.Close();
            }

            txtServerName.Text = objSqlMetal.ServerName;
            chkDefaultServer.Checked = objSqlMetal.IsServerNameDefault;
            txtUserName.Text = objSqlMetal.UserName;
            txtPassword.Text = objSqlMetal.Password;

            // Replaces the list with the empty placeholder plus the saved name, so the saved
            // database is at index 1 and can be chosen without reconnecting.
            cboDatabase.Items.Clear();
            cboDatabase.Items.Add(string.Empty);
            cboDatabase.Items.Add(objSqlMetal.Database);
            cboDatabase.SelectedIndex = 1;

            txtConnectionString.Text = objSqlMetal.ConnectionString;
            txtInputFile.Text = objSqlMetal.InputFile;

            // NumericUpDown throws on a value outside its range (0 to 100 here), and the fields
            // after this line then stay unloaded.
            numTimeOut.Value = objSqlMetal.TimeOut;
            chkTimeOutDefault.Checked = objSqlMetal.IsDefaultTimeOut;

            if (objSqlMetal.ConnectionOption == SqlMetalConnectionOptions.Database)
            {
                rdoDatabase.Checked = true;
                // Setting index 0 raises cboAuthentication_SelectedIndexChanged only if the index
                // actually changes, and that handler clears the password loaded above.
                if (objSqlMetal.AuthenticationType == AuthenticationType.Windows)
                {
                    cboAuthentication.SelectedIndex = 0;
                }
                else
                {
                    cboAuthentication.SelectedIndex = 1;
                }
            }
            else if (objSqlMetal.ConnectionOption == SqlMetalConnectionOptions.ConnectionString)
            {
                rdoConnectionString.Checked = true;
            }
            else if (objSqlMetal.ConnectionOption == SqlMetalConnectionOptions.InputFile)
            {
                rdoInputFile.Checked = true;
            }

            // rdoDBML and rdoCode share a group box, so checking one unchecks the other. The
            // preview boxes are set after the radios, so their handlers run on the final radio
            // state.
            rdoDBML.Checked = objSqlMetal.IsDbmlOutputFile;
            chkDBMLPreview.Checked = objSqlMetal.IsDbmlPreview;
            txtDBML.Text = objSqlMetal.DbmlOutputFile;

            rdoCode.Checked = objSqlMetal.IsCodeOutputFile;
            chkCodePreview.Checked = objSqlMetal.IsCodePreview;

            txtCode.Text = objSqlMetal.CodeOutputFile;

            chkMap.Checked = objSqlMetal.IsMapOutputFile;
            txtMap.Text = objSqlMetal.MapOutputFile;

            txtNamespace.Text = objSqlMetal.NameSpace;
            txtContextClass.Text = objSqlMetal.DataContext;
            txtBaseClass.Text = objSqlMetal.BaseClass;

            if (objSqlMetal.enmLanguage == Language.Default)
                cboCodeLanguage.SelectedIndex = 0;
            else if (objSqlMetal.enmLanguage == Language.CSharp)
                cboCodeLanguage.SelectedIndex = 1;
            else if (objSqlMetal.enmLanguage == Language.VBDotNet)
                cboCodeLanguage.SelectedIndex = 2;

            if (objSqlMetal.enmSerialzation == Serialzation.Default)
                cboSerialization.SelectedIndex = 0;
            else if (objSqlMetal.enmSerialzation == Serialzation.None)
                cboSerialization.SelectedIndex = 1;
            else if (objSqlMetal.enmSerialzation == Serialzation.Unidirectional)
                cboSerialization.SelectedIndex = 2;

            chkPluralize.Checked = objSqlMetal.IsPuralize;

            chkDatabaseFunctions.Checked = objSqlMetal.IncludeDatabaseFunctions;
            chkDatabaseStoredProcedures.Checked = objSqlMetal.IncludeDatabaseStoredProcedure;
            chkDatabaseViews.Checked = objSqlMetal.IncludeDatabaseViews;

            ProjectFilePath = filePath;
            ProjectFileName = Path.GetFileNameWithoutExtension(filePath);
            this.Text = ProjectFileName;
        }

        /// <summary>
        /// Checks that the configured executable exists before building, and brackets Build with
        /// status text on the MDI parent. The cast throws if MdiParent is not an MDIParent.
        /// </summary>
        private void buildProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String strExePath = SqlMetal.GetExeLocation();

            if (File.Exists(strExePath) == false)
            {
                MessageBox.Show("SqlMetal.exe not found. Please go to Options menu and change SqlMetal.exe location.");
            }
            else
            {
                MDIParent objParent = (MDIParent)MdiParent;
                objParent.StatusText = "Building...";
                // Lets the status text paint before Build blocks the UI thread.
                Application.DoEvents();
                Build();

                // Also shown when Build stopped at a validation message, since Build returns
                // normally in that case.
                objParent.StatusText = "Build complete";
            }
        }

        /// <summary>
        /// Uses the same status bracketing as the build command but skips the executable check.
        /// "Export complete" also shows after a cancelled dialog or failed validation.
        /// </summary>
        private void batchFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIParent objParent = (MDIParent)MdiParent;
            objParent.StatusText = "Exporting...";
            Application.DoEvents();
            ExportToBatchFile();
            objParent.StatusText = "Export complete";
        }

        /// <summary>
        /// Once the project has a recorded path, saves straight to it. Otherwise it behaves like
        /// Save As, with the .smb filter and the user's documents folder as the start. The toolbar
        /// Save button is wired to this handler too.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProjectFileName == null)
            {
                SaveFileDialog objSaveDialog = new SaveFileDialog();

                objSaveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                objSaveDialog.Filter = "SqlMetal Builder Project (*.smb)|*.smb";

                if (objSaveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveProject(objSaveDialog.FileName);
                }
            }
            else
            {
                SaveProject(ProjectFilePath);
            }
        }

        /// <summary>
        /// Always asks for a path; SaveProject then makes the new path the one later plain saves
        /// use.
        /// </summary>
        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSaveDialog = new SaveFileDialog();

            objSaveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            objSaveDialog.Filter = "SqlMetal Builder Project (*.smb)|*.smb";

            if (objSaveDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveProject(objSaveDialog.FileName);
            }
        }

        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Exposes the tool strip, which the form keeps hidden, to callers outside the form.
        /// </summary>
        public ToolStrip ToolStrip
        {
            get
            {
                return toolStrip1;
            }
        }
    }
}
