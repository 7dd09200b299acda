namespace ValdeFen.WinComponents.Calculation
{
    partial class UC_Manning_H_V
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Manning_H_V));
            this.laHcritical = new System.Windows.Forms.Label();
            this.cbAuto = new DevExpress.XtraEditors.CheckEdit();
            this.laHoffset = new System.Windows.Forms.Label();
            this.edtNEvalValues = new DevExpress.XtraEditors.SpinEdit();
            this.laNrEvalValues = new System.Windows.Forms.Label();
            this.laRefLevel = new System.Windows.Forms.Label();
            this.laRefVel = new System.Windows.Forms.Label();
            this.UC_RefLevel = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_RefVel = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_CriticalLevel = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_HOffset = new ValdeFen.WinComponents.Units.UC_NUnit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNEvalValues.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laHcritical
            // 
            resources.ApplyResources(this.laHcritical, "laHcritical");
            this.laHcritical.Name = "laHcritical";
            // 
            // cbAuto
            // 
            resources.ApplyResources(this.cbAuto, "cbAuto");
            this.cbAuto.Name = "cbAuto";
            this.cbAuto.Properties.Caption = resources.GetString("cbAuto.Properties.Caption");
            this.cbAuto.CheckedChanged += new System.EventHandler(this.cbAuto_CheckedChanged);
            this.cbAuto.Leave += new System.EventHandler(this.cbAuto_Leave);
            // 
            // laHoffset
            // 
            resources.ApplyResources(this.laHoffset, "laHoffset");
            this.laHoffset.Name = "laHoffset";
            // 
            // edtNEvalValues
            // 
            resources.ApplyResources(this.edtNEvalValues, "edtNEvalValues");
            this.edtNEvalValues.Name = "edtNEvalValues";
            this.edtNEvalValues.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtNEvalValues.Properties.Mask.EditMask = resources.GetString("edtNEvalValues.Properties.Mask.EditMask");
            this.edtNEvalValues.Leave += new System.EventHandler(this.edtNEvalValues_Leave);
            this.edtNEvalValues.Enter += new System.EventHandler(this.edtNEvalValues_Enter);
            // 
            // laNrEvalValues
            // 
            resources.ApplyResources(this.laNrEvalValues, "laNrEvalValues");
            this.laNrEvalValues.Name = "laNrEvalValues";
            // 
            // laRefLevel
            // 
            resources.ApplyResources(this.laRefLevel, "laRefLevel");
            this.laRefLevel.Name = "laRefLevel";
            // 
            // laRefVel
            // 
            resources.ApplyResources(this.laRefVel, "laRefVel");
            this.laRefVel.Name = "laRefVel";
            // 
            // UC_RefLevel
            // 
            this.UC_RefLevel.BaseValue = double.NaN;
            this.UC_RefLevel.DisplayValue = double.NaN;
            this.UC_RefLevel.IsEnableEditField = true;
            this.UC_RefLevel.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_RefLevel, "UC_RefLevel");
            this.UC_RefLevel.Name = "UC_RefLevel";
            this.UC_RefLevel.Unit = null;
            // 
            // UC_RefVel
            // 
            this.UC_RefVel.BaseValue = double.NaN;
            this.UC_RefVel.DisplayValue = double.NaN;
            this.UC_RefVel.IsEnableEditField = true;
            this.UC_RefVel.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_RefVel, "UC_RefVel");
            this.UC_RefVel.Name = "UC_RefVel";
            this.UC_RefVel.Unit = null;
            // 
            // UC_CriticalLevel
            // 
            this.UC_CriticalLevel.BaseValue = double.NaN;
            this.UC_CriticalLevel.DisplayValue = double.NaN;
            this.UC_CriticalLevel.IsEnableEditField = true;
            this.UC_CriticalLevel.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_CriticalLevel, "UC_CriticalLevel");
            this.UC_CriticalLevel.Name = "UC_CriticalLevel";
            this.UC_CriticalLevel.Unit = null;
            // 
            // UC_HOffset
            // 
            this.UC_HOffset.BaseValue = double.NaN;
            this.UC_HOffset.DisplayValue = double.NaN;
            this.UC_HOffset.IsEnableEditField = true;
            this.UC_HOffset.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_HOffset, "UC_HOffset");
            this.UC_HOffset.Name = "UC_HOffset";
            this.UC_HOffset.Unit = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_HOffset);
            this.Controls.Add(this.UC_CriticalLevel);
            this.Controls.Add(this.UC_RefVel);
            this.Controls.Add(this.UC_RefLevel);
            this.Controls.Add(this.laRefVel);
            this.Controls.Add(this.edtNEvalValues);
            this.Controls.Add(this.laRefLevel);
            this.Controls.Add(this.laNrEvalValues);
            this.Controls.Add(this.cbAuto);
            this.Controls.Add(this.laHoffset);
            this.Controls.Add(this.laHcritical);
            this.Name = "UC_Manning_H_V";
            this.Leave += new System.EventHandler(this.UC_Manning_H_V_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.cbAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNEvalValues.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label laHcritical;
        private DevExpress.XtraEditors.CheckEdit cbAuto;
        private System.Windows.Forms.Label laHoffset;
        private System.Windows.Forms.Label laNrEvalValues;
        private DevExpress.XtraEditors.SpinEdit edtNEvalValues;
        private System.Windows.Forms.Label laRefLevel;
        private System.Windows.Forms.Label laRefVel;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_RefLevel;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_RefVel;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_CriticalLevel;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_HOffset;
    }
}
