/*
 * Edits the parameters of a partly filled pipe in DevExpress text editors and keeps them in a
 * geometry object that a discharge calculation reads. The constructor builds the geometry from its
 * default XML configuration, binds the calculation to it and fills the editors from it. Each edit
 * is parsed, written into the geometry and reported to the host through
 * IHostControl.OnParameterChanged. On focus, the field's current geometry value is saved in
 * m_fDummy so that leaving the field with unparsable text can put that value back. Roughness is
 * shown at 1000 times the value the geometry stores.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.Calculation
{
	public class UC_PartlyPipe_NF : NF_ClientUC, IClientControl, IHostControl
	{
		#region Initialize

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit edtRoughness;
		private DevExpress.XtraEditors.LabelControl la_Roughness;
		private DevExpress.XtraEditors.TextEdit edtLocalH;
		private DevExpress.XtraEditors.LabelControl la_LocalH;
		private DevExpress.XtraEditors.TextEdit edtLocalV;
		private DevExpress.XtraEditors.LabelControl la_LocalV;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.TextEdit edtRadius;
		private DevExpress.XtraEditors.LabelControl la_Radius;
		private DevExpress.XtraEditors.TextEdit edtM;
		private DevExpress.XtraEditors.LabelControl la_M;
		/// <summary>
		/// Calculation object; the constructor initializes it with m_objGeometry, so it works on
		/// the same instance the editors write to.
		/// </summary>
		private Q_PipePartlyFilled_NF m_QMethod;
		/// <summary>
		/// Geometry that holds every edited value; it is the single source for RefreshParameters
		/// and for the Enter handlers.
		/// </summary>
		private G_PipePartlyFilled_NF m_objGeometry;
		
		/// <summary>
		/// Releases only the designer container; the InvalidValue handlers are unhooked separately
		/// through IClientControl.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PartlyPipe_NF));
			this.edtRoughness = new DevExpress.XtraEditors.TextEdit();
			this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
			this.edtLocalH = new DevExpress.XtraEditors.TextEdit();
			this.la_LocalH = new DevExpress.XtraEditors.LabelControl();
			this.edtLocalV = new DevExpress.XtraEditors.TextEdit();
			this.la_LocalV = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.edtRadius = new DevExpress.XtraEditors.TextEdit();
			this.la_Radius = new DevExpress.XtraEditors.LabelControl();
			this.edtM = new DevExpress.XtraEditors.TextEdit();
			this.la_M = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.edtRoughness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLocalH.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLocalV.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRadius.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtM.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// edtRoughness
			// 
			resources.ApplyResources(this.edtRoughness, "edtRoughness");
			this.edtRoughness.Name = "edtRoughness";
			this.edtRoughness.Properties.Mask.EditMask = ((string)(resources.GetObject("edtRoughness.Properties.Mask.EditMask")));
			this.edtRoughness.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRoughness.Properties.Mask.MaskType")));
			this.edtRoughness.EditValueChanged += new System.EventHandler(this.edtRoughness_EditValueChanged);
			this.edtRoughness.Leave += new System.EventHandler(this.edtRoughness_Leave);
			this.edtRoughness.Enter += new System.EventHandler(this.edtRoughness_Enter);
			// 
			// la_Roughness
			// 
			resources.ApplyResources(this.la_Roughness, "la_Roughness");
			this.la_Roughness.Name = "la_Roughness";
			// 
			// edtLocalH
			// 
			resources.ApplyResources(this.edtLocalH, "edtLocalH");
			this.edtLocalH.Name = "edtLocalH";
			this.edtLocalH.Properties.Mask.EditMask = ((string)(resources.GetObject("edtLocalH.Properties.Mask.EditMask")));
			this.edtLocalH.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLocalH.Properties.Mask.MaskType")));
			this.edtLocalH.EditValueChanged += new System.EventHandler(this.edtLocalH_EditValueChanged);
			this.edtLocalH.Leave += new System.EventHandler(this.edtLocalH_Leave);
			this.edtLocalH.Enter += new System.EventHandler(this.edtLocalH_Enter);
			// 
			// la_LocalH
			// 
			resources.ApplyResources(this.la_LocalH, "la_LocalH");
			this.la_LocalH.Name = "la_LocalH";
			// 
			// edtLocalV
			// 
			resources.ApplyResources(this.edtLocalV, "edtLocalV");
			this.edtLocalV.Name = "edtLocalV";
			this.edtLocalV.Properties.Mask.EditMask = ((string)(resources.GetObject("edtLocalV.Properties.Mask.EditMask")));
			this.edtLocalV.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLocalV.Properties.Mask.MaskType")));
			this.edtLocalV.EditValueChanged += new System.EventHandler(this.edtLocalV_EditValueChanged);
			this.edtLocalV.Leave += new System.EventHandler(this.edtLocalV_Leave);
			this.edtLocalV.Enter += new System.EventHandler(this.edtLocalV_Enter);
			// 
			// la_LocalV
			// 
			this.la_LocalV.AllowHtmlString = true;
			resources.ApplyResources(this.la_LocalV, "la_LocalV");
			this.la_LocalV.Name = "la_LocalV";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(ResUtils.PelraTo_Pipe));
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// edtRadius
			// 
			resources.ApplyResources(this.edtRadius, "edtRadius");
			this.edtRadius.Name = "edtRadius";
			this.edtRadius.Properties.Mask.EditMask = ((string)(resources.GetObject("edtRadius.Properties.Mask.EditMask")));
			this.edtRadius.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRadius.Properties.Mask.MaskType")));
			this.edtRadius.EditValueChanged += new System.EventHandler(this.edtRadius_EditValueChanged);
			this.edtRadius.Leave += new System.EventHandler(this.edtRadius_Leave);
			this.edtRadius.Enter += new System.EventHandler(this.edtRadius_Enter);
			// 
			// la_Radius
			// 
			resources.ApplyResources(this.la_Radius, "la_Radius");
			this.la_Radius.Name = "la_Radius";
			// 
			// edtM
			// 
			resources.ApplyResources(this.edtM, "edtM");
			this.edtM.Name = "edtM";
			this.edtM.Properties.Mask.EditMask = ((string)(resources.GetObject("edtM.Properties.Mask.EditMask")));
			this.edtM.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtM.Properties.Mask.MaskType")));
			this.edtM.EditValueChanged += new System.EventHandler(this.edtM_EditValueChanged);
			this.edtM.Leave += new System.EventHandler(this.edtM_Leave);
			this.edtM.Enter += new System.EventHandler(this.edtM_Enter);
			// 
			// la_M
			// 
			resources.ApplyResources(this.la_M, "la_M");
			this.la_M.Name = "la_M";
			// 
			// UC_PartlyPipe_NF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edtM);
			this.Controls.Add(this.la_M);
			this.Controls.Add(this.edtRadius);
			this.Controls.Add(this.la_Radius);
			this.Controls.Add(this.edtRoughness);
			this.Controls.Add(this.la_Roughness);
			this.Controls.Add(this.edtLocalH);
			this.Controls.Add(this.la_LocalH);
			this.Controls.Add(this.edtLocalV);
			this.Controls.Add(this.la_LocalV);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UC_PartlyPipe_NF";
			((System.ComponentModel.ISupportInitialize)(this.edtRoughness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLocalH.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLocalV.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRadius.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtM.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

		#region Initialization

		/// <summary>
		/// The host is stored before anything else because every EditValueChanged handler checks it
		/// to report changes.
		/// </summary>
		public UC_PartlyPipe_NF(Object objHost )
		{
			m_objHost = objHost;

			InitializeComponent();
			
			// These four editors get the configured numeric mask, while edtRadius keeps the mask
			// loaded from resources.
			edtLocalH.Properties.Mask.EditMask = Config.GetNumEditMask();
			edtLocalV.Properties.Mask.EditMask = Config.GetNumEditMask();
			edtM.Properties.Mask.EditMask = Config.GetNumEditMask();
			edtRoughness.Properties.Mask.EditMask = Config.GetNumEditMask();

			// All five editors share one InvalidValue handler, and m_Dispose removes exactly these
			// subscriptions.
			edtLocalH.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtLocalV.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtM.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtRadius.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtRoughness.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);

			m_QMethod = new Q_PipePartlyFilled_NF();
			m_objGeometry = new G_PipePartlyFilled_NF();

			// The geometry must be initialized before it is handed to the calculation, and both
			// must exist before RefreshParameters reads the geometry to fill the editors.
			m_objGeometry.Initialize( G_PipePartlyFilled_NF.DefaultXMLConfig () );
			m_QMethod.Initialize( m_objGeometry );
			
			// The Calculation property hands out this reference, so callers get m_QMethod.
			m_IStdCalculations = m_QMethod;

			//Set Contol Parameter
			RefreshParameters();

			// Label captions come from ResPropLabels at run time and replace any text that
			// ApplyResources set.
			this.la_LocalH.Text  = ResPropLabels.baLocalLevel;
			this.la_LocalV.Text  = ResPropLabels.baLocalVelocity;
			this.la_M.Text = ResPropLabels.baM;
			this.la_Radius.Text = ResPropLabels.baRadius;
			this.la_Roughness.Text = ResPropLabels.baAbsRoughness;
		}

		/// <summary>
		/// Removes the InvalidValue subscriptions made in the constructor; it is called through
		/// IClientControl.Dispose.
		/// </summary>
		private void m_Dispose()
		{
			edtLocalH.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtLocalV.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtM.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtRadius.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
			edtRoughness.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
		}

		#endregion

		#region Parameter Change Events

		/// <summary>
		/// Called for each edit, including values set by RefreshParameters. If the text does not
		/// parse, the exception is swallowed, so the geometry keeps its old value and the host is
		/// not notified.
		/// </summary>
		private void edtLocalV_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double fLocalV = ( double ) double.Parse( this.edtLocalV.EditValue.ToString() );
				m_objGeometry.Velocity = fLocalV;
				
				// The host is cast to IHostControl on every call, so a host of another type makes
				// the cast throw, and the catch below absorbs it.
				if ( m_objHost != null )
					((IHostControl)m_objHost).OnParameterChanged();
			}
			catch( System.Exception exc )
			{}
		}

		private void edtLocalH_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double fLocalH = ( double ) double.Parse( this.edtLocalH.EditValue.ToString() );
				m_objGeometry.LocalHeight = fLocalH;
				
				if ( m_objHost != null )
					((IHostControl)m_objHost).OnParameterChanged();
			}
			catch( System.Exception exc )
			{}
		}

		private void edtRoughness_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double fRoughness = ( double ) double.Parse( this.edtRoughness.EditValue.ToString() );
				// The editor shows thousandths, so typing 0.5 stores 0.0005 as AbsRoughness.
				m_objGeometry.AbsRoughness = fRoughness/1000;
				
				if ( m_objHost != null )
					((IHostControl)m_objHost).OnParameterChanged();
			}
			catch( System.Exception exc )
			{}
		}

		private void edtRadius_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double fRadius = ( double ) double.Parse( this.edtRadius.EditValue.ToString() );
				m_objGeometry.Radius = fRadius;
				
				if ( m_objHost != null )
					((IHostControl)m_objHost).OnParameterChanged();
			}
			catch( System.Exception exc )
			{}
		}

		private void edtM_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double fM = ( double ) double.Parse( this.edtM.EditValue.ToString() );
				m_objGeometry.Manning = fM;
				
				if ( m_objHost != null )
					((IHostControl)m_objHost).OnParameterChanged();
			}
			catch( System.Exception exc )
			{}
		}

		#endregion

		#region Focus Enter Events

		/// <summary>
		/// Saves the geometry value before editing starts, so Leave has something to restore; if
		/// the geometry does not exist, NaN is saved instead.
		/// </summary>
		private void edtLocalV_Enter(object sender, System.EventArgs e)
		{
			if ( m_objGeometry != null )
				m_fDummy = m_objGeometry.Velocity;
			else
				m_fDummy = double.NaN;
		}

		private void edtLocalH_Enter(object sender, System.EventArgs e)
		{
			if ( m_objGeometry != null )
				m_fDummy = m_objGeometry.LocalHeight;
			else
				m_fDummy = double.NaN;
		}

		private void edtRoughness_Enter(object sender, System.EventArgs e)
		{
			if ( m_objGeometry != null )
				m_fDummy = m_objGeometry.AbsRoughness;
			else
				m_fDummy = double.NaN;
		}

		private void edtRadius_Enter(object sender, System.EventArgs e)
		{
			if ( m_objGeometry != null )
				m_fDummy = m_objGeometry.Radius;
			else
				m_fDummy = double.NaN;
		}

		private void edtM_Enter(object sender, System.EventArgs e)
		{
			if ( m_objGeometry != null )
				m_fDummy = m_objGeometry.Manning;
			else
				m_fDummy = double.NaN;
		}

		#endregion

		#region Focus Leave Events

		/// <summary>
		/// If the text still parses, the edit stands and the method returns. Otherwise the value
		/// saved on Enter is written back, which raises EditValueChanged again and pushes that
		/// value into the geometry.
		/// </summary>
		private void edtLocalV_Leave(object sender, System.EventArgs e)
		{
			try
			{
				double.Parse( this.edtLocalV.EditValue.ToString() );
				return;
			}
			catch ( System.Exception exc )
			{}

			// Wenn von einem Wert existiert wieder einsetzen
			if ( m_fDummy != double.NaN )
				this.edtLocalV.EditValue = m_fDummy;
		}

		private void edtLocalH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				double.Parse( this.edtLocalH.EditValue.ToString() );
				return;
			}
			catch ( System.Exception exc )
			{}

			// Wenn von einem Wert existiert wieder einsetzen
			if ( m_fDummy != double.NaN )
				this.edtLocalH.EditValue = m_fDummy;
		}

		/// <summary>
		/// m_fDummy holds the raw geometry value from edtRoughness_Enter, so it is multiplied by
		/// 1000 to match the display scale, for example 0.0005 becomes 0.5.
		/// </summary>
		private void edtRoughness_Leave(object sender, System.EventArgs e)
		{
			try
			{
				double.Parse( this.edtRoughness.EditValue.ToString() );
				return;
			}
			catch ( System.Exception exc )
			{}

			// Wenn von einem Wert existiert wieder einsetzen
			if ( m_fDummy != double.NaN )
				this.edtRoughness.EditValue = m_fDummy*1000;
		}

		private void edtRadius_Leave(object sender, System.EventArgs e)
		{
			try
			{
				double.Parse( this.edtRadius.EditValue.ToString() );
				return;
			}
			catch ( System.Exception exc )
			{}

			// Wenn von einem Wert existiert wieder einsetzen
			if ( m_fDummy != double.NaN )
				this.edtRadius.EditValue = m_fDummy;
		}

		private void edtM_Leave(object sender, System.EventArgs e)
		{
			try
			{
				double.Parse( this.edtM.EditValue.ToString() );
				return;
			}
			catch ( System.Exception exc )
			{}

			// Wenn von einem Wert existiert wieder einsetzen
			if ( m_fDummy != double.NaN )
				this.edtM.EditValue = m_fDummy;
		}

		#endregion

		/// <summary>
		/// Copies every geometry value into its editor. Roughness is scaled by 1000, the reverse of
		/// edtRoughness_EditValueChanged. Setting EditValue can trigger the change handlers, which
		/// write the same values back and notify the host.
		/// </summary>
		private void RefreshParameters()
		{
			this.edtLocalH.EditValue = m_objGeometry.LocalHeight;
			this.edtLocalV.EditValue = m_objGeometry.Velocity;
			this.edtM.EditValue = m_objGeometry.Manning;
			this.edtRadius.EditValue = m_objGeometry.Radius;
			this.edtRoughness.EditValue = m_objGeometry.AbsRoughness*1000;
		}

		#region IClientControl Member

		void IClientControl.Dispose()
		{
			m_Dispose();
		}

		/// <summary>
		/// Both calculation modes leave all editors as they are.
		/// </summary>
		void IClientControl.UpdateVisibilityStatus( Config.CalculationMode nCalcMode )
		{
			switch ( nCalcMode )
			{
				case Config.CalculationMode.CalcN:
					break;

				case Config.CalculationMode.CalcO:
					break;
			}
		}

		void IClientControl.RefreshParameters()
		{
			RefreshParameters();
		}

		/// <summary>
		/// Exposes the shared geometry instance through the IStdProfiles interface, without copying
		/// it.
		/// </summary>
		IStdProfiles IClientControl.Geometry
		{
			get{ return (IStdProfiles) m_objGeometry; }
		}

		IStdCalculations IClientControl.Calculation
		{
			get{ return m_IStdCalculations; }
		}

		/// <summary>
		/// Explicit interface members pass through the control's own size.
		/// </summary>
		int IClientControl.Width
		{
			get
			{
				return this.Width;
			}
		}

		int IClientControl.Height
		{
			get
			{
				return this.Height;
			}
		}

		#endregion
	}
}
