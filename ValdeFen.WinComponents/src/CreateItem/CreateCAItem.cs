/*
 * Creates a campaign under a project chosen from a dropdown of the open projects, with the current
 * project preselected. On create, the name and project are checked. A Campaign is built from the
 * name, description and current time and passed to the repository call with the project at the
 * selected index. The tree and project structure are then notified and the host form is closed.
 */
using System;
using System.Windows.Forms;

using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.CreateItem
{
    using Project = ValdeFen.ApplStructure.Project;

    /// <summary>
    /// Creates a campaign in a project.
    /// </summary>
    public class CreateCAItem : CreateItem
    {
        #region Private fields
        private DevExpress.XtraEditors.ComboBoxEdit ddRootElem;
        private DevExpress.XtraEditors.LabelControl laProject;
        #endregion

        #region Construction
        /// <summary>
        /// Lists the open projects, the selected one chosen.
        /// </summary>
        public CreateCAItem(object host)
            : base(host)
        {
            InitializeComponent();
            // Names are added in ProjectList order, so the combo's SelectedIndex is also the
            // project's index in that list.
            foreach (Project objProject in ValdeFenAPI.GlobalAPI.ProjectList)
            {
                ddRootElem.Properties.Items.Add(objProject.ProjectName);
            }
            if (ValdeFenAPI.GlobalAPI.selectedProject != null)
            {
                ddRootElem.EditValue = ValdeFenAPI.GlobalAPI.selectedProject.ProjectName;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The base dialog's controls are shifted down 26 pixels before the project row is added,
        /// so the new row sits on top and is not itself shifted.
        /// </summary>
        private void InitializeComponent()
        {
            this.ddRootElem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laProject = new DevExpress.XtraEditors.LabelControl();
            this.laProject.Location = new System.Drawing.Point(12, 15);
            this.laProject.Text = ResWinComponents.dpProjekt;
            this.ddRootElem.Location = new System.Drawing.Point(110, 12);
            this.ddRootElem.Size = new System.Drawing.Size(220, 20);
            this.ddRootElem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (Control objControl in this.Controls)
            {
                objControl.Top += 26;
            }
            this.Controls.Add(this.laProject);
            this.Controls.Add(this.ddRootElem);
            this.Height += 26;
            this.Name = "CreateCAItem";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
        }
        #endregion

        #region Event handlers
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // A negative index means no project is selected.
            if (ddRootElem.SelectedIndex < 0)
            {
                MessageBox.Show(ResMessages.faSelectedProject, ResWinComponents.dpCA, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (edtName.Text == string.Empty)
            {
                MessageBox.Show(ResMessages.faCAname, ResWinComponents.dpCA, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only ErrorException is caught and reported through Notify_Message; any other
            // exception leaves the handler.
            try
            {
                Campaign objCA = new Campaign();
                objCA.Name = edtName.Text;
                objCA.Description = edtDescription.Text;
                objCA.CreationDate = DateTime.Now;
                // Relies on ProjectList still matching the combo's order at the time of the click.
                ValdeFenAPI.GlobalAPI.vCreateCARepository(ValdeFenAPI.GlobalAPI.ProjectList[ddRootElem.SelectedIndex], objCA);
                MessageBox.Show(objCA.Name + " " + ResMessages.inCreatSucess, ResWinComponents.dpCA, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The tree is told about the new campaign before the structure-changed notice.
                ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objCA, "NewCA");
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
                ((Form)this.Parent).Close();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }
        #endregion
    }
}
