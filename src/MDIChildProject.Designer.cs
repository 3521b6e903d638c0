namespace SqlMetalBuilder
{
    partial class MDIChildProject
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIChildProject));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTimeOutDefault = new System.Windows.Forms.CheckBox();
            this.chkDefaultServer = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboAuthentication = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.numTimeOut = new System.Windows.Forms.NumericUpDown();
            this.btnBrowserInputFile = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInputFile = new System.Windows.Forms.TextBox();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.rdoConnectionString = new System.Windows.Forms.RadioButton();
            this.rdoInputFile = new System.Windows.Forms.RadioButton();
            this.rdoDatabase = new System.Windows.Forms.RadioButton();
            this.txtNamespace = new System.Windows.Forms.TextBox();
            this.txtBaseClass = new System.Windows.Forms.TextBox();
            this.txtContextClass = new System.Windows.Forms.TextBox();
            this.cboCodeLanguage = new System.Windows.Forms.ComboBox();
            this.cboSerialization = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkPluralize = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.chkDatabaseViews = new System.Windows.Forms.CheckBox();
            this.chkDatabaseFunctions = new System.Windows.Forms.CheckBox();
            this.chkDatabaseStoredProcedures = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.objFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.objSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtDBML = new System.Windows.Forms.TextBox();
            this.txtMap = new System.Windows.Forms.TextBox();
            this.btnBrowserDBML = new System.Windows.Forms.Button();
            this.btnBrowserCode = new System.Windows.Forms.Button();
            this.btnBrowserMap = new System.Windows.Forms.Button();
            this.chkMap = new System.Windows.Forms.CheckBox();
            this.rdoDBML = new System.Windows.Forms.RadioButton();
            this.rdoCode = new System.Windows.Forms.RadioButton();
            this.chkDBMLPreview = new System.Windows.Forms.CheckBox();
            this.chkCodePreview = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBuild = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTimeOutDefault);
            this.groupBox1.Controls.Add(this.chkDefaultServer);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cboAuthentication);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.btnTestConnection);
            this.groupBox1.Controls.Add(this.numTimeOut);
            this.groupBox1.Controls.Add(this.btnBrowserInputFile);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtInputFile);
            this.groupBox1.Controls.Add(this.cboDatabase);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.txtServerName);
            this.groupBox1.Controls.Add(this.txtConnectionString);
            this.groupBox1.Controls.Add(this.rdoConnectionString);
            this.groupBox1.Controls.Add(this.rdoInputFile);
            this.groupBox1.Controls.Add(this.rdoDatabase);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(574, 321);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection options";
            // 
            // chkTimeOutDefault
            // 
            this.chkTimeOutDefault.AutoSize = true;
            this.chkTimeOutDefault.Location = new System.Drawing.Point(245, 292);
            this.chkTimeOutDefault.Name = "chkTimeOutDefault";
            this.chkTimeOutDefault.Size = new System.Drawing.Size(82, 17);
            this.chkTimeOutDefault.TabIndex = 15;
            this.chkTimeOutDefault.Text = "Use Default";
            this.chkTimeOutDefault.UseVisualStyleBackColor = true;
            this.chkTimeOutDefault.CheckedChanged += new System.EventHandler(this.chkTimeOutDefault_CheckedChanged);
            // 
            // chkDefaultServer
            // 
            this.chkDefaultServer.AutoSize = true;
            this.chkDefaultServer.Location = new System.Drawing.Point(353, 44);
            this.chkDefaultServer.Name = "chkDefaultServer";
            this.chkDefaultServer.Size = new System.Drawing.Size(82, 17);
            this.chkDefaultServer.TabIndex = 3;
            this.chkDefaultServer.Text = "Use Default";
            this.chkDefaultServer.UseVisualStyleBackColor = true;
            this.chkDefaultServer.CheckedChanged += new System.EventHandler(this.chkDefaultServer_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(42, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "Authentication:";
            // 
            // cboAuthentication
            // 
            this.cboAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuthentication.FormattingEnabled = true;
            this.cboAuthentication.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.cboAuthentication.Location = new System.Drawing.Point(132, 68);
            this.cboAuthentication.Name = "cboAuthentication";
            this.cboAuthentication.Size = new System.Drawing.Size(202, 21);
            this.cboAuthentication.TabIndex = 4;
            this.cboAuthentication.SelectedIndexChanged += new System.EventHandler(this.cboAuthentication_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(174, 294);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 39;
            this.label13.Text = "Second(s)";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(344, 119);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(99, 23);
            this.btnTestConnection.TabIndex = 7;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // numTimeOut
            // 
            this.numTimeOut.Location = new System.Drawing.Point(127, 290);
            this.numTimeOut.Name = "numTimeOut";
            this.numTimeOut.Size = new System.Drawing.Size(48, 20);
            this.numTimeOut.TabIndex = 14;
            // 
            // btnBrowserInputFile
            // 
            this.btnBrowserInputFile.Enabled = false;
            this.btnBrowserInputFile.Location = new System.Drawing.Point(482, 256);
            this.btnBrowserInputFile.Name = "btnBrowserInputFile";
            this.btnBrowserInputFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserInputFile.TabIndex = 13;
            this.btnBrowserInputFile.Text = "Browser...";
            this.btnBrowserInputFile.UseVisualStyleBackColor = true;
            this.btnBrowserInputFile.Click += new System.EventHandler(this.btnBrowserInputFile_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(42, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Password:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(42, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "User Name:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 150);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Database:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(42, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "Server Name:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(41, 294);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Time-out value:";
            // 
            // txtInputFile
            // 
            this.txtInputFile.Enabled = false;
            this.txtInputFile.Location = new System.Drawing.Point(44, 258);
            this.txtInputFile.Name = "txtInputFile";
            this.txtInputFile.Size = new System.Drawing.Size(432, 20);
            this.txtInputFile.TabIndex = 12;
            // 
            // cboDatabase
            // 
            this.cboDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabase.FormattingEnabled = true;
            this.cboDatabase.Location = new System.Drawing.Point(132, 146);
            this.cboDatabase.Name = "cboDatabase";
            this.cboDatabase.Size = new System.Drawing.Size(203, 21);
            this.cboDatabase.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(132, 120);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(202, 20);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUserName
            // 
            this.txtUserName.AcceptsReturn = true;
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(132, 94);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(202, 20);
            this.txtUserName.TabIndex = 5;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(132, 42);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(202, 20);
            this.txtServerName.TabIndex = 2;
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Enabled = false;
            this.txtConnectionString.Location = new System.Drawing.Point(44, 202);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(432, 20);
            this.txtConnectionString.TabIndex = 10;
            // 
            // rdoConnectionString
            // 
            this.rdoConnectionString.AutoSize = true;
            this.rdoConnectionString.Location = new System.Drawing.Point(25, 179);
            this.rdoConnectionString.Name = "rdoConnectionString";
            this.rdoConnectionString.Size = new System.Drawing.Size(109, 17);
            this.rdoConnectionString.TabIndex = 9;
            this.rdoConnectionString.Text = "Connection String";
            this.rdoConnectionString.UseVisualStyleBackColor = true;
            this.rdoConnectionString.CheckedChanged += new System.EventHandler(this.rdoConnectionString_CheckedChanged);
            // 
            // rdoInputFile
            // 
            this.rdoInputFile.AutoSize = true;
            this.rdoInputFile.Location = new System.Drawing.Point(25, 235);
            this.rdoInputFile.Name = "rdoInputFile";
            this.rdoInputFile.Size = new System.Drawing.Size(68, 17);
            this.rdoInputFile.TabIndex = 11;
            this.rdoInputFile.Text = "Input File";
            this.rdoInputFile.UseVisualStyleBackColor = true;
            this.rdoInputFile.CheckedChanged += new System.EventHandler(this.rdoInputFile_CheckedChanged);
            // 
            // rdoDatabase
            // 
            this.rdoDatabase.AutoSize = true;
            this.rdoDatabase.Checked = true;
            this.rdoDatabase.Location = new System.Drawing.Point(25, 19);
            this.rdoDatabase.Name = "rdoDatabase";
            this.rdoDatabase.Size = new System.Drawing.Size(71, 17);
            this.rdoDatabase.TabIndex = 1;
            this.rdoDatabase.TabStop = true;
            this.rdoDatabase.Text = "Database";
            this.rdoDatabase.UseVisualStyleBackColor = true;
            this.rdoDatabase.CheckedChanged += new System.EventHandler(this.rdoDatabase_CheckedChanged);
            // 
            // txtNamespace
            // 
            this.txtNamespace.Location = new System.Drawing.Point(19, 49);
            this.txtNamespace.Name = "txtNamespace";
            this.txtNamespace.Size = new System.Drawing.Size(167, 20);
            this.txtNamespace.TabIndex = 16;
            // 
            // txtBaseClass
            // 
            this.txtBaseClass.Location = new System.Drawing.Point(19, 183);
            this.txtBaseClass.Name = "txtBaseClass";
            this.txtBaseClass.Size = new System.Drawing.Size(167, 20);
            this.txtBaseClass.TabIndex = 20;
            // 
            // txtContextClass
            // 
            this.txtContextClass.Location = new System.Drawing.Point(19, 116);
            this.txtContextClass.Name = "txtContextClass";
            this.txtContextClass.Size = new System.Drawing.Size(167, 20);
            this.txtContextClass.TabIndex = 18;
            // 
            // cboCodeLanguage
            // 
            this.cboCodeLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodeLanguage.FormattingEnabled = true;
            this.cboCodeLanguage.Items.AddRange(new object[] {
            "Default",
            "Visual C#",
            "VB.NET"});
            this.cboCodeLanguage.Location = new System.Drawing.Point(210, 49);
            this.cboCodeLanguage.Name = "cboCodeLanguage";
            this.cboCodeLanguage.Size = new System.Drawing.Size(154, 21);
            this.cboCodeLanguage.TabIndex = 17;
            // 
            // cboSerialization
            // 
            this.cboSerialization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSerialization.FormattingEnabled = true;
            this.cboSerialization.Items.AddRange(new object[] {
            "Default",
            "None",
            "Unidirectional"});
            this.cboSerialization.Location = new System.Drawing.Point(210, 116);
            this.cboSerialization.Name = "cboSerialization";
            this.cboSerialization.Size = new System.Drawing.Size(154, 21);
            this.cboSerialization.TabIndex = 19;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkPluralize);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtBaseClass);
            this.groupBox3.Controls.Add(this.cboSerialization);
            this.groupBox3.Controls.Add(this.txtNamespace);
            this.groupBox3.Controls.Add(this.txtContextClass);
            this.groupBox3.Controls.Add(this.cboCodeLanguage);
            this.groupBox3.Location = new System.Drawing.Point(592, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 225);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Miscellaneous ";
            // 
            // chkPluralize
            // 
            this.chkPluralize.AutoSize = true;
            this.chkPluralize.Location = new System.Drawing.Point(214, 186);
            this.chkPluralize.Name = "chkPluralize";
            this.chkPluralize.Size = new System.Drawing.Size(155, 17);
            this.chkPluralize.TabIndex = 21;
            this.chkPluralize.Text = "pluralize or singularize class";
            this.chkPluralize.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Pluralization:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Serialization:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Base class of the entity classes:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Name of data context class:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Namespace of the generated code:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(210, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Source code language:";
            // 
            // txtOutput
            // 
            this.txtOutput.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOutput.Location = new System.Drawing.Point(12, 490);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(950, 121);
            this.txtOutput.TabIndex = 39;
            // 
            // chkDatabaseViews
            // 
            this.chkDatabaseViews.AutoSize = true;
            this.chkDatabaseViews.Location = new System.Drawing.Point(18, 30);
            this.chkDatabaseViews.Name = "chkDatabaseViews";
            this.chkDatabaseViews.Size = new System.Drawing.Size(103, 17);
            this.chkDatabaseViews.TabIndex = 22;
            this.chkDatabaseViews.Text = "Database Views";
            this.chkDatabaseViews.UseVisualStyleBackColor = true;
            // 
            // chkDatabaseFunctions
            // 
            this.chkDatabaseFunctions.AutoSize = true;
            this.chkDatabaseFunctions.Location = new System.Drawing.Point(182, 30);
            this.chkDatabaseFunctions.Name = "chkDatabaseFunctions";
            this.chkDatabaseFunctions.Size = new System.Drawing.Size(121, 17);
            this.chkDatabaseFunctions.TabIndex = 23;
            this.chkDatabaseFunctions.Text = "Database Functions";
            this.chkDatabaseFunctions.UseVisualStyleBackColor = true;
            // 
            // chkDatabaseStoredProcedures
            // 
            this.chkDatabaseStoredProcedures.AutoSize = true;
            this.chkDatabaseStoredProcedures.Location = new System.Drawing.Point(18, 59);
            this.chkDatabaseStoredProcedures.Name = "chkDatabaseStoredProcedures";
            this.chkDatabaseStoredProcedures.Size = new System.Drawing.Size(158, 17);
            this.chkDatabaseStoredProcedures.TabIndex = 24;
            this.chkDatabaseStoredProcedures.Text = "Database Stored Procedure";
            this.chkDatabaseStoredProcedures.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkDatabaseViews);
            this.groupBox4.Controls.Add(this.chkDatabaseStoredProcedures);
            this.groupBox4.Controls.Add(this.chkDatabaseFunctions);
            this.groupBox4.Location = new System.Drawing.Point(592, 243);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(370, 90);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Extraction options";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 469);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Output";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(55, 471);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(907, 4);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.Location = new System.Drawing.Point(113, 58);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(390, 20);
            this.txtCode.TabIndex = 30;
            // 
            // txtDBML
            // 
            this.txtDBML.Location = new System.Drawing.Point(113, 26);
            this.txtDBML.Name = "txtDBML";
            this.txtDBML.Size = new System.Drawing.Size(390, 20);
            this.txtDBML.TabIndex = 26;
            // 
            // txtMap
            // 
            this.txtMap.Enabled = false;
            this.txtMap.Location = new System.Drawing.Point(113, 90);
            this.txtMap.Name = "txtMap";
            this.txtMap.Size = new System.Drawing.Size(388, 20);
            this.txtMap.TabIndex = 34;
            // 
            // btnBrowserDBML
            // 
            this.btnBrowserDBML.Location = new System.Drawing.Point(519, 25);
            this.btnBrowserDBML.Name = "btnBrowserDBML";
            this.btnBrowserDBML.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserDBML.TabIndex = 27;
            this.btnBrowserDBML.Text = "Browser...";
            this.btnBrowserDBML.UseVisualStyleBackColor = true;
            this.btnBrowserDBML.Click += new System.EventHandler(this.btnBrowserDBML_Click);
            // 
            // btnBrowserCode
            // 
            this.btnBrowserCode.Enabled = false;
            this.btnBrowserCode.Location = new System.Drawing.Point(519, 57);
            this.btnBrowserCode.Name = "btnBrowserCode";
            this.btnBrowserCode.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserCode.TabIndex = 31;
            this.btnBrowserCode.Text = "Browser...";
            this.btnBrowserCode.UseVisualStyleBackColor = true;
            this.btnBrowserCode.Click += new System.EventHandler(this.btnBrowserCode_Click);
            // 
            // btnBrowserMap
            // 
            this.btnBrowserMap.Enabled = false;
            this.btnBrowserMap.Location = new System.Drawing.Point(519, 89);
            this.btnBrowserMap.Name = "btnBrowserMap";
            this.btnBrowserMap.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserMap.TabIndex = 35;
            this.btnBrowserMap.Text = "Browser...";
            this.btnBrowserMap.UseVisualStyleBackColor = true;
            this.btnBrowserMap.Click += new System.EventHandler(this.btnBrowserMap_Click);
            // 
            // chkMap
            // 
            this.chkMap.AutoSize = true;
            this.chkMap.Enabled = false;
            this.chkMap.Location = new System.Drawing.Point(45, 91);
            this.chkMap.Name = "chkMap";
            this.chkMap.Size = new System.Drawing.Size(47, 17);
            this.chkMap.TabIndex = 33;
            this.chkMap.Text = "Map";
            this.chkMap.UseVisualStyleBackColor = true;
            this.chkMap.CheckedChanged += new System.EventHandler(this.chkMap_CheckedChanged);
            // 
            // rdoDBML
            // 
            this.rdoDBML.AutoSize = true;
            this.rdoDBML.Checked = true;
            this.rdoDBML.Location = new System.Drawing.Point(23, 28);
            this.rdoDBML.Name = "rdoDBML";
            this.rdoDBML.Size = new System.Drawing.Size(55, 17);
            this.rdoDBML.TabIndex = 25;
            this.rdoDBML.TabStop = true;
            this.rdoDBML.Text = "DBML";
            this.rdoDBML.UseVisualStyleBackColor = true;
            this.rdoDBML.CheckedChanged += new System.EventHandler(this.rdoDBML_CheckedChanged);
            // 
            // rdoCode
            // 
            this.rdoCode.AutoSize = true;
            this.rdoCode.Location = new System.Drawing.Point(24, 61);
            this.rdoCode.Name = "rdoCode";
            this.rdoCode.Size = new System.Drawing.Size(50, 17);
            this.rdoCode.TabIndex = 29;
            this.rdoCode.Text = "Code";
            this.rdoCode.UseVisualStyleBackColor = true;
            this.rdoCode.CheckedChanged += new System.EventHandler(this.rdoCode_CheckedChanged);
            // 
            // chkDBMLPreview
            // 
            this.chkDBMLPreview.AutoSize = true;
            this.chkDBMLPreview.Location = new System.Drawing.Point(621, 28);
            this.chkDBMLPreview.Name = "chkDBMLPreview";
            this.chkDBMLPreview.Size = new System.Drawing.Size(88, 17);
            this.chkDBMLPreview.TabIndex = 28;
            this.chkDBMLPreview.Text = "Preview Only";
            this.chkDBMLPreview.UseVisualStyleBackColor = true;
            this.chkDBMLPreview.CheckedChanged += new System.EventHandler(this.chkDBMLPreview_CheckedChanged);
            // 
            // chkCodePreview
            // 
            this.chkCodePreview.AutoSize = true;
            this.chkCodePreview.Enabled = false;
            this.chkCodePreview.Location = new System.Drawing.Point(621, 60);
            this.chkCodePreview.Name = "chkCodePreview";
            this.chkCodePreview.Size = new System.Drawing.Size(88, 17);
            this.chkCodePreview.TabIndex = 32;
            this.chkCodePreview.Text = "Preview Only";
            this.chkCodePreview.UseVisualStyleBackColor = true;
            this.chkCodePreview.CheckedChanged += new System.EventHandler(this.chkCodePreview_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkCodePreview);
            this.groupBox2.Controls.Add(this.chkDBMLPreview);
            this.groupBox2.Controls.Add(this.rdoCode);
            this.groupBox2.Controls.Add(this.rdoDBML);
            this.groupBox2.Controls.Add(this.chkMap);
            this.groupBox2.Controls.Add(this.btnBrowserMap);
            this.groupBox2.Controls.Add(this.btnBrowserCode);
            this.groupBox2.Controls.Add(this.btnBrowserDBML);
            this.groupBox2.Controls.Add(this.txtMap);
            this.groupBox2.Controls.Add(this.txtDBML);
            this.groupBox2.Controls.Add(this.txtCode);
            this.groupBox2.Location = new System.Drawing.Point(12, 339);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(950, 125);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output options";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.buildToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(975, 24);
            this.menuStrip1.TabIndex = 40;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveProjectAsToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.closeProjectToolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveToolStripMenuItem.Text = "&Save Project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Save Project &As";
            this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batchFileToolStripMenuItem});
            this.exportToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exportToolStripMenuItem.Text = "&Export";
            // 
            // batchFileToolStripMenuItem
            // 
            this.batchFileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.batchFileToolStripMenuItem.Name = "batchFileToolStripMenuItem";
            this.batchFileToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.batchFileToolStripMenuItem.Text = "Batch File";
            this.batchFileToolStripMenuItem.Click += new System.EventHandler(this.batchFileToolStripMenuItem_Click);
            // 
            // closeProjectToolStripMenuItem
            // 
            this.closeProjectToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.closeProjectToolStripMenuItem.Name = "closeProjectToolStripMenuItem";
            this.closeProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.closeProjectToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.closeProjectToolStripMenuItem.Text = "Close Project";
            this.closeProjectToolStripMenuItem.Click += new System.EventHandler(this.closeProjectToolStripMenuItem_Click);
            // 
            // buildToolStripMenuItem
            // 
            this.buildToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buildProjectToolStripMenuItem});
            this.buildToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.buildToolStripMenuItem.MergeIndex = 2;
            this.buildToolStripMenuItem.Name = "buildToolStripMenuItem";
            this.buildToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.buildToolStripMenuItem.Text = "Build";
            // 
            // buildProjectToolStripMenuItem
            // 
            this.buildProjectToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.buildProjectToolStripMenuItem.Name = "buildProjectToolStripMenuItem";
            this.buildProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.B;
            this.buildProjectToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.buildProjectToolStripMenuItem.Text = "Build Project";
            this.buildProjectToolStripMenuItem.Click += new System.EventHandler(this.buildProjectToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.toolStripButtonBuild});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(975, 25);
            this.toolStrip1.TabIndex = 41;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripButtonBuild
            // 
            this.toolStripButtonBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBuild.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBuild.Image")));
            this.toolStripButtonBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBuild.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripButtonBuild.Name = "toolStripButtonBuild";
            this.toolStripButtonBuild.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBuild.Text = "Build";
            this.toolStripButtonBuild.ToolTipText = "Build";
            this.toolStripButtonBuild.Click += new System.EventHandler(this.buildProjectToolStripMenuItem_Click);
            // 
            // MDIChildProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 625);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(983, 659);
            this.Name = "MDIChildProject";
            this.ShowIcon = false;
            this.Text = "Untitled";
            this.Load += new System.EventHandler(this.MDIChildProject_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtInputFile;
        private System.Windows.Forms.ComboBox cboDatabase;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.RadioButton rdoConnectionString;
        private System.Windows.Forms.RadioButton rdoInputFile;
        private System.Windows.Forms.RadioButton rdoDatabase;
        private System.Windows.Forms.TextBox txtNamespace;
        private System.Windows.Forms.TextBox txtBaseClass;
        private System.Windows.Forms.TextBox txtContextClass;
        private System.Windows.Forms.ComboBox cboCodeLanguage;
        private System.Windows.Forms.ComboBox cboSerialization;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.CheckBox chkDatabaseViews;
        private System.Windows.Forms.CheckBox chkDatabaseFunctions;
        private System.Windows.Forms.CheckBox chkDatabaseStoredProcedures;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnBrowserInputFile;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.NumericUpDown numTimeOut;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.OpenFileDialog objFileDialog;
        private System.Windows.Forms.SaveFileDialog objSaveFileDialog;
        private System.Windows.Forms.ComboBox cboAuthentication;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkDefaultServer;
        private System.Windows.Forms.CheckBox chkTimeOutDefault;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtDBML;
        private System.Windows.Forms.TextBox txtMap;
        private System.Windows.Forms.Button btnBrowserDBML;
        private System.Windows.Forms.Button btnBrowserCode;
        private System.Windows.Forms.Button btnBrowserMap;
        private System.Windows.Forms.CheckBox chkMap;
        private System.Windows.Forms.RadioButton rdoDBML;
        private System.Windows.Forms.RadioButton rdoCode;
        private System.Windows.Forms.CheckBox chkDBMLPreview;
        private System.Windows.Forms.CheckBox chkCodePreview;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkPluralize;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonBuild;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
    }
}
