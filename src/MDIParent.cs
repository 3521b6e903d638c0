using System;
using System.Windows.Forms;

namespace SqlMetalBuilder
{
    /// <summary>
    /// The main window: hosts the project windows as MDI children and takes in the active
    /// child's menu items and toolbar buttons while it is active.
    /// </summary>
    public partial class MDIParent : Form
    {
        /// <summary>
        /// The child toolbar merged into toolStrip, or null; RevertMerge needs it back.
        /// </summary>
        private ToolStrip m_objMergedToolStrip;

        #region Constructor

        public MDIParent()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text of the status bar.
        /// </summary>
        public string StatusText
        {
            get { return toolStripStatusLabel.Text; }
            set { toolStripStatusLabel.Text = value; }
        }

        #endregion

        #region Menu events

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIChildProject objChild = new MDIChildProject();

            objChild.MdiParent = this;
            objChild.Show();
        }

        /// <summary>
        /// Shows the new project window before loading the file, because its Load handler resets
        /// the combo boxes that LoadProject fills.
        /// </summary>
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog objOpenDialog = new OpenFileDialog();

            objOpenDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            objOpenDialog.Filter = "SqlMetal Builder Project (*.smb)|*.smb";

            if (objOpenDialog.ShowDialog(this) == DialogResult.OK)
            {
                MDIChildProject objChild = new MDIChildProject();

                objChild.MdiParent = this;
                objChild.Show();
                objChild.LoadProject(objOpenDialog.FileName);
            }
        }

        private void sqlMetalLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Options objOptions = new Options())
            {
                objOptions.ShowDialog(this);
            }
        }

        #endregion

        /// <summary>
        /// The menus merge by themselves; the toolbar is merged here from the active project
        /// window and reverted when another window becomes active or the last one closes.
        /// </summary>
        private void MDIParent_MdiChildActivate(object sender, EventArgs e)
        {
            MDIChildProject objChild;

            if (m_objMergedToolStrip != null)
            {
                ToolStripManager.RevertMerge(toolStrip, m_objMergedToolStrip);
                m_objMergedToolStrip = null;
            }

            objChild = this.ActiveMdiChild as MDIChildProject;

            if (objChild != null)
            {
                ToolStripManager.Merge(objChild.ToolStrip, toolStrip);
                m_objMergedToolStrip = objChild.ToolStrip;
            }
        }
    }
}
