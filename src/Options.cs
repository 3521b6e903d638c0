/*
 * Lets the user choose the path to SqlMetal.exe and stores it in the executable's appSettings
 * under SqlMetalFileLocation. On load the text box is filled from the config file, the browse
 * button can replace it from a file dialog, and Save writes the box's text back and closes the
 * form; Cancel closes without writing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace SqlMetalBuilder {

    public class Options : Form {
        TextBox txtSqlMetalLocation;
        Label label1;
        Button btnSqlMetalLocationBrowser;
        Button btnCancel;
        Button btnSave;
        OpenFileDialog objFileDialog;
        System.ComponentModel.IContainer components = null;

        public Options() {
            InitializeComponent();
        }

        void btnCancel_Click(Object sender, EventArgs e) {
            Close();
        }

        void btnSave_Click(Object sender, EventArgs e) {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The Settings indexer returns null for an absent key, so the first save must Add the
            // entry rather than set its Value.
            if (config.AppSettings.Settings["SqlMetalFileLocation"] == null) config.AppSettings.Settings.Add("SqlMetalFileLocation", txtSqlMetalLocation.Text);
            else config.AppSettings.Settings["SqlMetalFileLocation"].Value = txtSqlMetalLocation.Text;
            config.Save(ConfigurationSaveMode.Modified);
            // Reloads appSettings so later reads of ConfigurationManager.AppSettings see the saved
            // path instead of the cached copy.
            ConfigurationManager.RefreshSection("appSettings");

            Close();
        }

        void btnSqlMetalLocationBrowser_Click(Object sender, EventArgs e) {
            // Resetting these on each click makes the dialog suggest SqlMetal.exe and list only
            // .exe files.
            this.objFileDialog.FileName = "SqlMetal.exe";
            this.objFileDialog.Filter = "Executable files (*.exe)|*.exe";

            // A cancelled dialog leaves the current path in the box untouched.
            if (this.objFileDialog.ShowDialog(this) == DialogResult.OK) this.txtSqlMetalLocation.Text = this.objFileDialog.FileName;
        }

        void Options_Load(Object sender, EventArgs e) {
            // Read from the file, since Mono's ConfigurationManager.AppSettings keeps its first
            // copy whatever RefreshSection asks. An absent key yields null, which leaves the box
            // empty.
            KeyValueConfigurationElement objSetting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SqlMetalFileLocation"];
            this.txtSqlMetalLocation.Text = objSetting == null ? null : objSetting.Value;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        void InitializeComponent() {
            txtSqlMetalLocation = new TextBox();
            label1 = new Label();
            btnSqlMetalLocationBrowser = new Button();
            btnCancel = new Button();
            btnSave = new Button();
            objFileDialog = new OpenFileDialog();
            SuspendLayout();
            // 
            // txtSqlMetalLocation
            // 
            txtSqlMetalLocation.Location = new System.Drawing.Point(112, 42);
            txtSqlMetalLocation.Name = "txtSqlMetalLocation";
            txtSqlMetalLocation.Size = new System.Drawing.Size(290, 20);
            txtSqlMetalLocation.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 46);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(95, 13);
            label1.TabIndex = 1;
            label1.Text = "SqlMetal Location:";
            // 
            // btnSqlMetalLocationBrowser
            // 
            btnSqlMetalLocationBrowser.Location = new System.Drawing.Point(417, 41);
            btnSqlMetalLocationBrowser.Name = "btnSqlMetalLocationBrowser";
            btnSqlMetalLocationBrowser.Size = new System.Drawing.Size(75, 23);
            btnSqlMetalLocationBrowser.TabIndex = 2;
            btnSqlMetalLocationBrowser.Text = "Browser...";
            btnSqlMetalLocationBrowser.UseVisualStyleBackColor = true;
            btnSqlMetalLocationBrowser.Click += new EventHandler(btnSqlMetalLocationBrowser_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(285, 148);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(151, 148);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // objFileDialog
            // 
            objFileDialog.FileName = "objFileDialog";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 208);
            this.Controls.Add(btnSave);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnSqlMetalLocationBrowser);
            this.Controls.Add(label1);
            this.Controls.Add(txtSqlMetalLocation);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowIcon = false;
            this.Text = "Options";
            this.Load += new EventHandler(Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
