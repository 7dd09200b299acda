/*
 * A project-creation control. On load, it proposes a default name by counting up from 1 until the
 * name matches no existing folder under the app data path. On create, it rejects a name that
 * matches an existing folder, then creates the folder and the project repository, adds the project
 * file to the recent list, raises change notifications and closes its parent form. Both handlers
 * re-run the path setup when the app data folder is missing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ValdeFen.Common;
using DevExpress.XtraEditors;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using System.IO;
using DevExpress.Data;
using ValdeFen.Utils;
using ValdeFen.WinComponents;



namespace ValdeFen.WinComponents.CreateItem
{
    using Project = ValdeFen.ApplStructure.Project;

    public class CreateProjectItem : CreateItem
    {
        public CreateProjectItem(object host)
            : base(host)
        {
            InitializeComponent();

        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateProjectItem));
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtName
            // 
            this.edtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtName.Properties.Mask.BeepOnError")));
            this.edtName.Properties.Mask.EditMask = resources.GetString("edtName.Properties.Mask.EditMask");
            this.edtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtName.Properties.Mask.MaskType")));
            this.edtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtName.Properties.Mask.ShowPlaceHolders")));
            resources.ApplyResources(this.edtName, "edtName");
            // 
            // edtDescription
            // 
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
            // CreateProjectItem
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CreateProjectItem";
            this.Load += new System.EventHandler(this.CreateProjectItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void CreateProjectItem_Load(object sender, EventArgs e)
        {
            int iDefaultNr = 1;
            DirectoryInfo dirAppdata =
                new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
            if (!dirAppdata.Exists)
            {
                BaseComp.SetAppDataPath();
                dirAppdata = new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
            }
            DirectoryInfo[] dirPojects = dirAppdata.GetDirectories();
            edtName.Text = Config.DefaultProjectName + iDefaultNr.ToString();
            for (int i = 0; i < dirPojects.Length; i++)
            {
                // Exact, case-sensitive comparison against each folder name.
                if (dirPojects[i].Name == edtName.Text)
                {
                    iDefaultNr++;
                    edtName.Text = Config.DefaultProjectName + iDefaultNr.ToString();
                    // Restarting the scan catches folders listed earlier in the array. For
                    // example, with folders D2 then D1 (D being the default name): D1 is found at
                    // index 1, so the candidate becomes D2. The rescan finds D2 at index 0, and
                    // the proposal ends as D3.
                    i = -1; //alles neu prüfen
                }
            }

        }

        private void btnCreate_Click_1(object sender, EventArgs e)
        {
            DirectoryInfo dirAppdata =
                new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
            if (!dirAppdata.Exists)
            {
                BaseComp.SetAppDataPath();
                dirAppdata = new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
            }
            DirectoryInfo[] dirPojects = dirAppdata.GetDirectories();

            try
            {
                for (int i = 0; i < dirPojects.Length; i++)
                {
                    // Ignores case, so typing "abc" is rejected when a folder "ABC" exists.
                    if (string.Equals(dirPojects[i].Name, edtName.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show(ResMessages.faProjectName, ResWinComponents.dpProjekt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                dirAppdata.CreateSubdirectory(edtName.Text);
                Project p = new Project(edtName.Text, this.edtDescription.Text);
                GlobalAPI.CreateProjectRepository(p);
                MessageBox.Show(edtName.Text + " " + ResMessages.inCreatSucess, ResWinComponents.dpProjekt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                string projectpath = GlobalAPI.GetProjectPath(p.ProjectName, false);
                // The recent-projects entry is the project path plus the name with a .niv
                // extension.
                string projectFile = projectpath + "/" + p.ProjectName + ".niv";
                BaseComp.Menu.AddToMostRecentProjects(projectFile);
                // Notifications go in this order: active project, structure, then tree selection
                // of the new project.
                GlobalAPI.Notify_ActiveProjectChanged(p);
                GlobalAPI.Notify_ProjectStructureChanged(null, null);
                GlobalAPI.Notify_SelectedTreeItemChanged(p, "NewProject");
                ((Form)(Parent)).Close();
            }
            catch (System.Exception ex)
            {
                // Any failure above shows its message and leaves the form open.
                MessageBox.Show(ex.Message, ResWinComponents.dpProjekt, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
