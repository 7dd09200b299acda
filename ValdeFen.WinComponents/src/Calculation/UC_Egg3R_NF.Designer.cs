using System.Resources;
namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_Egg3R_NF
    {
        // Variablendeklaration
        private System.ComponentModel.IContainer components = null;

        // Ressourcenbereinigung
        protected override void Dispose(bool disposing)
        {
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        // Erforderlich für die Designerunterstützung - Die Methode InitializeComponent 
        // nicht mit dem Code-Editor ändern.
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
            typeof(UC_Egg3R_NF));
          this.pictureBox1 = new System.Windows.Forms.PictureBox();
          this.la_Radius = new DevExpress.XtraEditors.LabelControl();
          this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
          this.la_Decline = new DevExpress.XtraEditors.LabelControl();
          this.uC_Roughness = new ValdeFen.WinComponents.Calculation.UC_ConstValue();
          this.UC_Radius = new ValdeFen.WinComponents.Units.UC_NUnit();
          this.UC_Decline = new ValdeFen.WinComponents.Units.UC_NUnit();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
          this.SuspendLayout();
          // 
          // pictureBox1
          // 
          this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
          resources.ApplyResources(this.pictureBox1, "pictureBox1");
          this.pictureBox1.Name = "pictureBox1";
          this.pictureBox1.TabStop = false;
          // 
          // la_Radius
          // 
          this.la_Radius.Cursor = System.Windows.Forms.Cursors.Default;
          resources.ApplyResources(this.la_Radius, "la_Radius");
          this.la_Radius.Name = "la_Radius";
          // 
          // la_Roughness
          // 
          resources.ApplyResources(this.la_Roughness, "la_Roughness");
          this.la_Roughness.Name = "la_Roughness";
          // 
          // la_Decline
          // 
          resources.ApplyResources(this.la_Decline, "la_Decline");
          this.la_Decline.Name = "la_Decline";
          // 
          // uC_Roughness
          // 
          this.uC_Roughness.ConfigValue = double.NaN;
          resources.ApplyResources(this.uC_Roughness, "uC_Roughness");
          this.uC_Roughness.Name = "uC_Roughness";
          this.uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
          this.uC_Roughness.Unit = null;
          // 
          // UC_Radius
          // 
          this.UC_Radius.BaseValue = double.NaN;
          this.UC_Radius.DisplayValue = double.NaN;
          this.UC_Radius.IsEnableEditField = true;
          this.UC_Radius.IsEnableUnitField = true;
          resources.ApplyResources(this.UC_Radius, "UC_Radius");
          this.UC_Radius.Max = double.MaxValue;
          this.UC_Radius.Min = double.MinValue;
          this.UC_Radius.Name = "UC_Radius";
          this.UC_Radius.Unit = null;
          // 
          // UC_Decline
          // 
          this.UC_Decline.BaseValue = double.NaN;
          this.UC_Decline.DisplayValue = double.NaN;
          this.UC_Decline.IsEnableEditField = true;
          this.UC_Decline.IsEnableUnitField = true;
          resources.ApplyResources(this.UC_Decline, "UC_Decline");
          this.UC_Decline.Max = double.MaxValue;
          this.UC_Decline.Min = double.MinValue;
          this.UC_Decline.Name = "UC_Decline";
          this.UC_Decline.Unit = null;

          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.UC_Decline);
          this.Controls.Add(this.UC_Radius);
          this.Controls.Add(this.uC_Roughness);
          this.Controls.Add(this.la_Roughness);
          this.Controls.Add(this.la_Decline);
          this.Controls.Add(this.la_Radius);
          this.Controls.Add(this.pictureBox1);
          this.Name = "UC_Egg3R_NF";
          this.Load += new System.EventHandler(this.UC_Egg3R_NF_Load);
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl la_Radius;
        private DevExpress.XtraEditors.LabelControl la_Roughness;
        private DevExpress.XtraEditors.LabelControl la_Decline;
        private UC_ConstValue uC_Roughness;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Radius;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Decline;

        private System.Guid m_nID = new System.Guid("9FBF32AA-DF38-4908-8894-FC585B28AD9B");
    }
}
