/*
 * Dialog that creates an empty raw measurement series under a chosen measurement point. The
 * constructor fills one combo with every measurement point of every open project, in parallel with
 * m_cobjMPs, and a second combo with the configured unit display names. On Create the choices and
 * the name are checked, and a series is built with the current time, the chosen unit and the Raw
 * type. It is stored through vCreateMSRepository and announced, and then the parent form is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.CreateItem
{
    using Project = ValdeFen.ApplStructure.Project;

    /// <summary>
    /// Creates an empty measurement series in a measurement point.
    /// </summary>
    public class CreateMSItem : CreateItem
    {
        #region Private fields
        private DevExpress.XtraEditors.ComboBoxEdit ddRootElem;
        private DevExpress.XtraEditors.LabelControl laMP;
        private DevExpress.XtraEditors.ComboBoxEdit ddUnit;
        private DevExpress.XtraEditors.LabelControl laUnit;
        /// <summary>
        /// Kept in the same order as the ddRootElem items, so combo index i is list index i.
        /// </summary>
        private List<MeasurementPoint> m_cobjMPs = new List<MeasurementPoint>();
        #endregion

        #region Construction
        /// <summary>
        /// Lists the measurement points of the open projects (the selected one chosen) and the units.
        /// </summary>
        public CreateMSItem(object host)
            : base(host)
        {
            // Runs after the base constructor has built the name, description and button controls,
            // which this method moves down.
            InitializeComponent();
            ValdeFenAPI objAPI = ValdeFenAPI.GlobalAPI;
            foreach (Project objProject in objAPI.ProjectList)
            {
                foreach (MeasurementPoint objMP in objProject.GetAllMPs())
                {
                    m_cobjMPs.Add(objMP);
                    ddRootElem.Properties.Items.Add(string.Format("{0} : {1}", objProject.ProjectName, objMP.Name));
                    // The point currently selected in the selected project is preselected by its
                    // position in m_cobjMPs. Without a selected project nothing is preselected.
                    if (objAPI.selectedProject != null && objMP == objAPI.selectedProject.SelectedMP)
                    {
                        ddRootElem.SelectedIndex = m_cobjMPs.Count - 1;
                    }
                }
            }
            // The unit combo holds only text. btnCreate_Click turns the chosen text back into a
            // unit with GetUnitByDisplayName.
            foreach (NUnit objUnit in objAPI.AppSetting.ValdeFenUnits.Units)
            {
                ddUnit.Properties.Items.Add(objUnit.DisplayUnit);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The base controls are shifted down by 52 before the new ones are added, so only they
        /// move. For example laName goes from y 15 to 67 and the buttons from 110 to 162, and the
        /// height grows from 145 to 197. DisableTextEditor limits both combos to their listed
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            this.ddRootElem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laMP = new DevExpress.XtraEditors.LabelControl();
            this.ddUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laUnit = new DevExpress.XtraEditors.LabelControl();
            this.laMP.Location = new System.Drawing.Point(12, 15);
            this.laMP.Text = ResWinComponents.laMP;
            this.ddRootElem.Location = new System.Drawing.Point(110, 12);
            this.ddRootElem.Size = new System.Drawing.Size(220, 20);
            this.ddRootElem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.laUnit.Location = new System.Drawing.Point(12, 41);
            this.laUnit.Text = ResPropLabels.baDisplayUnit;
            this.ddUnit.Location = new System.Drawing.Point(110, 38);
            this.ddUnit.Size = new System.Drawing.Size(220, 20);
            this.ddUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (Control objControl in this.Controls)
            {
                objControl.Top += 52;
            }
            this.Controls.Add(this.laMP);
            this.Controls.Add(this.ddRootElem);
            this.Controls.Add(this.laUnit);
            this.Controls.Add(this.ddUnit);
            this.Height += 52;
            this.Name = "CreateMSItem";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
        }
        #endregion

        #region Event handlers
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The point and unit selections are checked before the name, and each failure shows
            // its own message and keeps the dialog open.
            if (ddRootElem.SelectedIndex < 0 || ddUnit.SelectedIndex < 0)
            {
                MessageBox.Show(ResMessages.faSelectedProject, ResWinComponents.dpMS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only an exactly empty name is rejected.
            if (edtName.Text == string.Empty)
            {
                MessageBox.Show(ResMessages.faMSname, ResWinComponents.dpMS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Valid because m_cobjMPs and the combo items share their order.
            MeasurementPoint objMP = m_cobjMPs[ddRootElem.SelectedIndex];
            MeasurementSeries objMS = new MeasurementSeries();
            objMS.Name = edtName.Text;
            objMS.Description = edtDescription.Text;
            objMS.CreationDate = DateTime.Now;
            objMS.Type = Config.MeasurmentSeriesContainer.Raw;
            objMS.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(ddUnit.Text);
            // The series is stored under the point's own project, not the selected one.
            ValdeFenAPI.GlobalAPI.vCreateMSRepository(objMP.RootProject, objMP, objMS);
            MessageBox.Show(objMS.Name + " " + ResMessages.inCreatSucess, ResWinComponents.dpMS, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The tree is told first about the new series, then about the changed project
            // structure.
            ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objMS, "NewMS");
            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
            ((Form)this.Parent).Close();
        }
        #endregion
    }
}
