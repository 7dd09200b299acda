/*
 * Lets the user pick two curves of the active container as the X and Y axes of a scatter plot and
 * hands their measurement series IDs to the hosting form. The constructor builds a name-to-ID
 * table and fills both drop-downs from the same curve list, so each entry's text is a key of that
 * table. On create, the chosen names are looked up and passed to the host, either a BaseComp that
 * creates a synchronised scatter or a ScatterPlot that changes its axes. The docking panel in
 * m_objHost is then closed, so the caller must set that field first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ValdeFen.ApplStructure;

using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;

using ResValdeFen=ValdeFen.WinComponents.BaseMenu.BaseComp;

namespace ValdeFen.WinComponents.Graphic
{
	/// <summary>
	/// Lets the user choose the curves for the X and Y axes of a scatter plot.
	/// </summary>
	public class ScatterSelection : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Docking panel that hosts this control; both buttons close it, so it must be assigned
		/// before either is clicked.
		/// </summary>
		public DockPanel m_objHost;

		private MSDataSet m_objMSDataSet;
		/// <summary>
		/// Either a BaseComp or a ScatterPlot; btnCreateScatter tests it for both types.
		/// </summary>
		private object m_objHostForm;

		/// <summary>
		/// Maps curve name to the ID of the measurement series linked to that curve.
		/// </summary>
		private Hashtable m_objMapping;
		#region UI Controllers

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl laXAxis;
		private DevExpress.XtraEditors.ComboBoxEdit ddXAxis;
		private DevExpress.XtraEditors.ComboBoxEdit ddYAxis;
		private DevExpress.XtraEditors.LabelControl laYAxis;
		private DevExpress.XtraEditors.SimpleButton btnCreateScatter;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		#endregion


		public ScatterSelection(object objHostForm, MSDataSet objDataSet)
		{
			m_objMSDataSet = objDataSet;
			this.m_objHostForm = objHostForm;


			this.InitializeComponent();

		    CreateMappingTable();
		    // Preselects the first curve for X and the second for Y, so a fresh dialog offers two
		    // different curves when at least two exist.
		    this.AddMS2DropDown(ddXAxis, 0);
		    this.AddMS2DropDown(ddYAxis, 1);
		}


		#region Public events

		public void m_objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
		{
		}

		#endregion

		

		#region private methods

		private void CreateMappingTable()
		{
			try
			{
                // Hashtable.Add throws on a duplicate curve name; the empty catch then ends the
                // loop, so curves after the duplicate get no ID mapping.
                if (m_objMapping == null)
                    m_objMapping = new Hashtable();
                else
                    m_objMapping.Clear();
                foreach (CurveSettings cs in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
			    {
			        m_objMapping.Add(cs.Name, cs.LinkedMS.ID);    
			    }
			}
			catch
			{
			}
		}

        private void AddMS2DropDown(ComboBoxEdit obj_DD, int nIndex)
		{
			try
			{
				// Items are cleared before filling, so the list holds only the active container's
				// current curves.
				obj_DD.Properties.Items.Clear();
                foreach (CurveSettings cs in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
                {
                    obj_DD.Properties.Items.Add(cs.Name);
                }
				obj_DD.SelectedIndex = nIndex;
			}
			catch
			{
			}			
		}

		#region Buttons

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_objHost.Close();
		}

		private void btnCreateScatter_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is created while either axis is empty; a warning is sent and the panel
				// stays open.
				if(ddXAxis.EditValue == null || ddYAxis.EditValue == null)
				{
					SysMessage objSMessage = new SysMessage
						(MsgLevel.Level_WAR
						,MsgCategory.WC_Sync_Scatter
						,MsgAccess.GLB_Not_Secured
						,ResMessages.faSyncScatter);

					GlobalAPI.Notify_Message(this, objSMessage);
					return;
				}
				BaseComp bComp = m_objHostForm as BaseComp;
                if (bComp != null)
                {
                    // The (short) casts unbox, so they succeed only when the stored ID is a boxed
                    // short; an unknown name returns null from the Hashtable and also throws. Such
                    // exceptions are swallowed and the panel still closes.
                    bComp.CreateSyncScatterFromMenu((short)m_objMapping[ddXAxis.EditValue.ToString()], (short)m_objMapping[ddYAxis.EditValue.ToString()]);
                }
				ScatterPlot oScatter = m_objHostForm as ScatterPlot;
                if (oScatter != null)
                {
                    oScatter.UpdateAxisConstellation((short)m_objMapping[ddXAxis.EditValue.ToString()], (short)m_objMapping[ddYAxis.EditValue.ToString()]);
                }
			}
			catch
			{
			}
			// Reached after success or a swallowed error alike.
			m_objHost.Close();
		}
		#endregion

		private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
		{
			// Labels are reloaded from the BaseComp resource set for the new culture, not from
			// this control's own resources.
			ResourceManager rm = new ResourceManager("ValdeFen.WinComponents.BaseMenu.BaseComp", typeof(ScatterSelection).Assembly);
			CultureInfo ci = cultureInfo as CultureInfo;

			this.btnCancel.Text = rm.GetString("btnCancel.Text", ci);
			this.btnCreateScatter.Text = rm.GetString("btnCreateScatter.Text",ci);
			this.laXAxis.Text = rm.GetString("laXAxis.Text", ci);
			this.laYAxis.Text = rm.GetString("laYAxis.Text", ci);

			rm.ReleaseAllResources();
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer method - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScatterSelection));
			this.laXAxis = new DevExpress.XtraEditors.LabelControl();
			this.ddXAxis = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ddYAxis = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laYAxis = new DevExpress.XtraEditors.LabelControl();
			this.btnCreateScatter = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.ddXAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddYAxis.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// laXAxis
			// 
			resources.ApplyResources(this.laXAxis, "laXAxis");
			this.laXAxis.Name = "laXAxis";
			// 
			// ddXAxis
			// 
			resources.ApplyResources(this.ddXAxis, "ddXAxis");
			this.ddXAxis.Name = "ddXAxis";
			this.ddXAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddXAxis.Properties.Buttons"))))});
			// 
			// ddYAxis
			// 
			resources.ApplyResources(this.ddYAxis, "ddYAxis");
			this.ddYAxis.Name = "ddYAxis";
			this.ddYAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddYAxis.Properties.Buttons"))))});
			// 
			// laYAxis
			// 
			resources.ApplyResources(this.laYAxis, "laYAxis");
			this.laYAxis.Name = "laYAxis";
			// 
			// btnCreateScatter
			// 
			resources.ApplyResources(this.btnCreateScatter, "btnCreateScatter");
			this.btnCreateScatter.Name = "btnCreateScatter";
			this.btnCreateScatter.Click += new System.EventHandler(this.btnCreateScatter_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ScatterSelection
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCreateScatter);
			this.Controls.Add(this.ddYAxis);
			this.Controls.Add(this.laYAxis);
			this.Controls.Add(this.ddXAxis);
			this.Controls.Add(this.laXAxis);
			this.Name = "ScatterSelection";
			((System.ComponentModel.ISupportInitialize)(this.ddXAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddYAxis.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
