/*
 * Creates a measurement point under a project or campaign chosen from a drop-down. The constructor
 * lists each project followed by its campaigns as "Project : Campaign" and preselects the selected
 * campaign, or else the selected project. On create, the name and the selection are checked, and
 * the selected index is mapped back to a project and optional campaign by walking the same lists
 * in the same order. The point then goes to ValdeFenAPI for storage, tree and structure notices
 * are sent, and the host form closes.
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
    /// 新建测点
    /// </summary>
    public class CreateMPItem : CreateItem
    {
        #region Private fields
        private DevExpress.XtraEditors.ComboBoxEdit ddRootElem;    
        private DevExpress.XtraEditors.LabelControl laProject;
        private Label laSerial;
        private DevExpress.XtraEditors.TextEdit edtSerialNumber;
        #endregion

        #region Construction
        /// <summary>
        /// 构造
        /// </summary>
        public CreateMPItem(object host)
            : base(host)
        {
            InitializeComponent();
            ValdeFenAPI objAPI = ValdeFenAPI.GlobalAPI;
            // Context to preselect: the selected campaign if there is one, else the selected
            // project. It stays null with no selected project, which leaves the preset text empty.
            object objCA = null;
            if (objAPI.selectedProject != null)
            {
                if (objAPI.selectedProject.SelectedCA != null)
                {
                    objCA = objAPI.selectedProject.SelectedCA;
                }
                else
                {
                    objCA = objAPI.selectedProject;
                }
            }
            ddRootElem.Properties.Items.Clear();
            string szItem = "";
            string szSelectedItem = "";
            // This order (each project, then its campaigns) is the index scheme that
            // btnCreate_Click_1 walks to recover the choice.
            foreach (Project objProject in objAPI.ProjectList)
            {
                szItem = objProject.ProjectName;
                ddRootElem.Properties.Items.Add(szItem);
                if (objProject == objCA)
                {
                    szSelectedItem = szItem;
                }
                foreach (Campaign objCampain in objProject.CA_List)
                {
                    szItem = string.Format("{0} : {1}",objProject.ProjectName, objCampain.Name);
                    ddRootElem.Properties.Items.Add(szItem);
                    if (objCampain == objCA)
                    {
                        szSelectedItem = szItem;
                    }
                }
            }
            ddRootElem.EditValue = szSelectedItem;
        }
        #endregion

        #region Private methods
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMPItem));
            this.ddRootElem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laProject = new DevExpress.XtraEditors.LabelControl();
            this.laSerial = new System.Windows.Forms.Label();
            this.edtSerialNumber = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRootElem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSerialNumber.Properties)).BeginInit();
            this.SuspendLayout();
            //  
            // edtName  
            //  
            resources.ApplyResources(this.laDescription, "laDescription");
            resources.ApplyResources(this.laName, "laName");
            resources.ApplyResources(this.edtName, "edtName");
            resources.ApplyResources(this.edtDescription, "edtDescription");
            //  
            // btnCreate  
            //  
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click_1);
            //  
            // btnCancel  
            //  
            resources.ApplyResources(this.btnCancel, "btnCancel");
            //  
            // ddRootElem  
            //  
            resources.ApplyResources(this.ddRootElem, "ddRootElem");
            this.ddRootElem.Name = "ddRootElem";
            this.ddRootElem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddRootElem.Properties.Buttons"))))});
            this.ddRootElem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //  
            // laProject  
            //  
            resources.ApplyResources(this.laProject, "laProject");
            this.laProject.Name = "laProject";
            //  
            // laSerial  
            //  
            resources.ApplyResources(this.laSerial, "laSerial");
            this.laSerial.Name = "laSerial";
            //  
            // edtSerialNumber  
            //  
            resources.ApplyResources(this.edtSerialNumber, "edtSerialNumber");
            this.edtSerialNumber.Name = "edtSerialNumber";
            //  
            // CreateMPItem  
            //  
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.laProject);
            this.Controls.Add(this.ddRootElem);
            this.Controls.Add(this.laSerial);
            this.Controls.Add(this.edtSerialNumber);
            this.Name = "CreateMPItem";
            this.Controls.SetChildIndex(this.edtSerialNumber, 0);
            this.Controls.SetChildIndex(this.laDescription, 0);
            this.Controls.SetChildIndex(this.btnCreate, 0);
            this.Controls.SetChildIndex(this.laSerial, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.ddRootElem, 0);
            this.Controls.SetChildIndex(this.laProject, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.edtName, 0);
            this.Controls.SetChildIndex(this.laName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRootElem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSerialNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Event handlers

        private void btnCreate_Click_1(object sender, EventArgs e)
        {
            MeasurementPoint objMP = null;
            Project objProject = null;
            Campaign objCampaign = null;
            try
            {
                // Each failed check shows a box and then throws, which only ends the handler in
                // the catch below; objMP is still null at that point.
                if (ddRootElem.SelectedItem == null)
                {
                    MessageBox.Show(ResMessages.faSelectedProject, ResWinComponents.dpMP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.Data, MsgAccess.Info, ResMessages.faSelectedProject));
                }
                if (edtName.Text == string.Empty)
                {
                    MessageBox.Show(ResMessages.faMPname, ResWinComponents.dpMP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw new Exception(ResMessages.faMPname);
                }
                objMP = new MeasurementPoint();
                objMP.Name = edtName.Text;
                objMP.Description = edtDescription.Text;
                objMP.CreationDate = DateTime.Now;
                objMP.SerialNumber = edtSerialNumber.Text;
                short sCursor = 0;
                // Counts entries in the constructor's order. With project A (campaigns a1, a2)
                // then B, the indices are A=0, a1=1, a2=2, B=3. Index 2 matches a2, sets campaign
                // a2 and project A, and the outer loop stops once the counter, now 3, passes 2.
                // Index 0 yields project A with no campaign.
                foreach (Project objPro in ValdeFenAPI.GlobalAPI.ProjectList)
                {
                    if (sCursor++ == ddRootElem.SelectedIndex)
                    {
                        objProject = objPro;
                    }
                    foreach (Campaign objCA in objPro.CA_List)
                    {
                        if (sCursor++ == ddRootElem.SelectedIndex)
                        {
                            objCampaign = objCA;
                            objProject = objPro;
                            break;
                        }
                    }
                    if (sCursor>ddRootElem.SelectedIndex)
                    {
                        break;
                    }
                }
                // A null campaign places the point directly under the project.
                ValdeFenAPI.GlobalAPI.vCreateMPRepository(objProject, objCampaign, objMP);
                MessageBox.Show(objMP.Name + " " + ResMessages.inCreatSucess, ResWinComponents.dpMP,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Selects the new point in the tree and signals a structure change before closing
                // the hosting form, which must be the direct Parent.
                ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objMP, "NewMP");
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, null);
                ((Form)this.Parent).Close();
            }
            catch (Exception)
            {
                // Any failure, including one from the repository call, disposes the unfinished
                // point; no further message is shown here.
                if (objMP!=null )
                {
                    objMP.Dispose();
                }
            }
        }


        #endregion

    }
}
