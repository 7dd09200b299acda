namespace ValdeFen.WinComponents.Calculation
{
	partial class UC_Pipe_NF
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Pipe_NF));
			this.la_Decline = new DevExpress.XtraEditors.LabelControl();
			this.la_Diameter = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
			this.uC_Roughness = new ValdeFen.WinComponents.Calculation.UC_ConstValue();
			this.uC_DNDiameter = new ValdeFen.WinComponents.Calculation.UC_DNDiameter();
			this.UC_Decline = new ValdeFen.WinComponents.Units.UC_NUnit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// la_Decline
			// 
			resources.ApplyResources(this.la_Decline, "la_Decline");
			this.la_Decline.Name = "la_Decline";
			// 
			// la_Diameter
			// 
			resources.ApplyResources(this.la_Diameter, "la_Diameter");
			this.la_Diameter.Name = "la_Diameter";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// la_Roughness
			// 
			resources.ApplyResources(this.la_Roughness, "la_Roughness");
			this.la_Roughness.Name = "la_Roughness";
			// 
			// uC_Roughness
			// 
			this.uC_Roughness.ConfigValue = double.NaN;
			resources.ApplyResources(this.uC_Roughness, "uC_Roughness");
			this.uC_Roughness.Name = "uC_Roughness";
			this.uC_Roughness.Type = ValdeFen.WinComponents.Calculation.UC_ConstValue.ConfigTypes.Roughness;
			this.uC_Roughness.Unit = null;
			// 
			// uC_DNDiameter
			// 
			this.uC_DNDiameter.Diameter = double.NaN;
			resources.ApplyResources(this.uC_DNDiameter, "uC_DNDiameter");
			this.uC_DNDiameter.Name = "uC_DNDiameter";
			this.uC_DNDiameter.Unit = null;
			// 
			// UC_Decline
			// 
			this.UC_Decline.BaseValue = double.NaN;
			this.UC_Decline.DisplayValue = double.NaN;
			this.UC_Decline.IsEnableEditField = true;
			this.UC_Decline.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_Decline, "UC_Decline");
			this.UC_Decline.Max = 1.7976931348623157E+308D;
			this.UC_Decline.Min = -1.7976931348623157E+308D;
			this.UC_Decline.Name = "UC_Decline";
			this.UC_Decline.Unit = null;
			// 
			// UC_Pipe_NF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UC_Decline);
			this.Controls.Add(this.uC_DNDiameter);
			this.Controls.Add(this.uC_Roughness);
			this.Controls.Add(this.la_Roughness);
			this.Controls.Add(this.la_Decline);
			this.Controls.Add(this.la_Diameter);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UC_Pipe_NF";
			this.Load += new System.EventHandler(this.UC_Pipe_NF_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl la_Decline;
		private DevExpress.XtraEditors.LabelControl la_Diameter;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.LabelControl la_Roughness;
		private UC_ConstValue uC_Roughness;
        private UC_DNDiameter uC_DNDiameter;
		private ValdeFen.WinComponents.Units.UC_NUnit UC_Decline;
	}
}
