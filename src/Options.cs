using System;
using System.Configuration;
using System.Windows.Forms;

namespace SqlMetalBuilder {

    public class Options : Form {
        TextBox _txtSqlMetalLocation;
        Label _label1;
        Button _btnSqlMetalLocationBrowser;
        Button _btnCancel;
        Button _btnSave;
        OpenFileDialog _objFileDialog;
        System.ComponentModel.IContainer components = null;

        public Options() {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel closes without writing, discarding any edit.
        /// </summary>
        void btnCancel_Click(Object sender, EventArgs e) {
            Close();
        }

        void btnSave_Click(Object sender, EventArgs e) {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Add when the key is absent, otherwise overwrite, so the file never gets a duplicate
            // SqlMetalFileLocation entry.
            if (config.AppSettings.Settings["SqlMetalFileLocation"] == null) config.AppSettings.Settings.Add("SqlMetalFileLocation", _txtSqlMetalLocation.Text);
            else config.AppSettings.Settings["SqlMetalFileLocation"].Value = _txtSqlMetalLocation.Text;
            config.Save(ConfigurationSaveMode.Modified);
            // Reloads appSettings so later reads of ConfigurationManager.AppSettings see the saved
            // path instead of the cached copy.
            ConfigurationManager.RefreshSection("appSettings");

            Close();
        }

        void btnSqlMetalLocationBrowser_Click(Object sender, EventArgs e) {
            // Preselects the expected executable name each time the browser opens; the path
            // changes only when the user confirms with OK.
            this._objFileDialog.FileName = "SqlMetal.exe";
            this._objFileDialog.Filter = "Executable files (*.exe)|*.exe";

            if (this._objFileDialog.ShowDialog(this) == DialogResult.OK) this._txtSqlMetalLocation.Text = this._objFileDialog.FileName;
        }

        void Options_Load(Object sender, EventArgs e) {
            // Read from the file, since Mono's ConfigurationManager.AppSettings keeps its first
            // copy whatever RefreshSection asks. An absent key yields null, which leaves the box
            // empty.
            KeyValueConfigurationElement objSetting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SqlMetalFileLocation"];
            this._txtSqlMetalLocation.Text = objSetting == null ? null : objSetting.Value;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        void InitializeComponent() {
            _txtSqlMetalLocation = new TextBox();
            _label1 = new Label();
            _btnSqlMetalLocationBrowser = new Button();
            _btnCancel = new Button();
            _btnSave = new Button();
            _objFileDialog = new OpenFileDialog();
            SuspendLayout();
            // 
            // txtSqlMetalLocation
            // 
            _txtSqlMetalLocation.Location = new System.Drawing.Point(112, 42);
            _txtSqlMetalLocation.Name = "txtSqlMetalLocation";
            _txtSqlMetalLocation.Size = new System.Drawing.Size(290, 20);
            _txtSqlMetalLocation.TabIndex = 0;
            // 
            // label1
            // 
            _label1.AutoSize = true;
            _label1.Location = new System.Drawing.Point(13, 46);
            _label1.Name = "label1";
            _label1.Size = new System.Drawing.Size(95, 13);
            _label1.TabIndex = 1;
            _label1.Text = "SqlMetal Location:";
            // 
            // btnSqlMetalLocationBrowser
            // 
            _btnSqlMetalLocationBrowser.Location = new System.Drawing.Point(417, 41);
            _btnSqlMetalLocationBrowser.Name = "btnSqlMetalLocationBrowser";
            _btnSqlMetalLocationBrowser.Size = new System.Drawing.Size(75, 23);
            _btnSqlMetalLocationBrowser.TabIndex = 2;
            _btnSqlMetalLocationBrowser.Text = "Browser...";
            _btnSqlMetalLocationBrowser.UseVisualStyleBackColor = true;
            _btnSqlMetalLocationBrowser.Click += new EventHandler(btnSqlMetalLocationBrowser_Click);
            // 
            // btnCancel
            // 
            _btnCancel.Location = new System.Drawing.Point(285, 148);
            _btnCancel.Name = "btnCancel";
            _btnCancel.Size = new System.Drawing.Size(75, 23);
            _btnCancel.TabIndex = 3;
            _btnCancel.Text = "Cancel";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            _btnSave.Location = new System.Drawing.Point(151, 148);
            _btnSave.Name = "btnSave";
            _btnSave.Size = new System.Drawing.Size(75, 23);
            _btnSave.TabIndex = 4;
            _btnSave.Text = "Save";
            _btnSave.UseVisualStyleBackColor = true;
            _btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // objFileDialog
            // 
            _objFileDialog.FileName = "objFileDialog";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 208);
            this.Controls.Add(_btnSave);
            this.Controls.Add(_btnCancel);
            this.Controls.Add(_btnSqlMetalLocationBrowser);
            this.Controls.Add(_label1);
            this.Controls.Add(_txtSqlMetalLocation);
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
