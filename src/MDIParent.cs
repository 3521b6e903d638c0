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
            ShowNewProject();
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
                ShowNewProject().LoadProject(objOpenDialog.FileName);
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
        /// window and reverted when another window becomes active.
        /// </summary>
        private void MDIParent_MdiChildActivate(object sender, EventArgs e)
        {
            MergeToolStrip();
        }

        /// <summary>
        /// Mono raises no MdiChildActivate when the last project window closes, so the toolbar
        /// is also reverted when a project window is gone.
        /// </summary>
        private void MDIChildProject_Disposed(object sender, EventArgs e)
        {
            MergeToolStrip();
        }

        /// <summary>
        /// When Mono reverts a merged menu, the File items that the project window's items
        /// replaced stay hidden and no later merge fills the File menu again; before it opens,
        /// such a File menu is reverted and merged anew from the active project window.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem objItem in fileToolStripMenuItem.DropDownItems)
            {
                if (objItem.Text == saveProjectToolStripMenuItem.Text)
                    return;
            }

            ToolStripManager.RevertMerge(fileToolStripMenuItem.DropDown);

            if (this.ActiveMdiChild != null && this.ActiveMdiChild.MainMenuStrip != null)
            {
                foreach (ToolStripItem objItem in this.ActiveMdiChild.MainMenuStrip.Items)
                {
                    if (objItem.Text == fileToolStripMenuItem.Text && objItem is ToolStripMenuItem)
                        ToolStripManager.Merge(((ToolStripMenuItem)objItem).DropDown, fileToolStripMenuItem.DropDown);
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Opens an "Untitled" project window in this window.
        /// </summary>
        private MDIChildProject ShowNewProject()
        {
            MDIChildProject objChild = new MDIChildProject();

            objChild.MdiParent = this;
            objChild.Disposed += new EventHandler(MDIChildProject_Disposed);
            objChild.Show();
            return objChild;
        }

        /// <summary>
        /// Takes the merged project window's buttons out of the toolbar and merges those of the
        /// active project window, if any.
        /// </summary>
        private void MergeToolStrip()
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

        #endregion
    }
}
