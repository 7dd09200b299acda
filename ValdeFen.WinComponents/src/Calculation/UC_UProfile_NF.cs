/*
 * Edits the U-profile geometry: channel width, channel height, decline and absolute roughness. The
 * geometry starts from its default XML configuration and is handed to the calculation object. Each
 * unit field receives its unit object from ControlConfig, keyed by the fixed GUID and the
 * control's name. When the user edits a field, its base value is written into the geometry and the
 * host is told. RefreshParameters copies the geometry back into the fields. In FlumeSize mode the
 * roughness and decline entries are locked, and in HC mode width and height are.
 */
using System;
using System.Drawing;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using CalcControlNames = ValdeFen.Common.Config.CalcControlNames;
using UnitCategories = ValdeFen.Common.Config.UnitCategories;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Geometry control of the U-profile (channel width, channel height, decline, roughness)
	/// </summary>
	public class UC_UProfile_NF : NF_ClientUC, IClientControl, IHostControl
	{
		#region Variables
		/// <summary>
		/// Constant key passed to ControlConfig for every unit field, so all instances of this
		/// control use the same key.
		/// </summary>
		private System.Guid m_nID = new System.Guid("0E6B1C44-93A7-4C5D-8F2B-7D4A6E1F3C92");
		private Q_UProfile_NF m_QMethod;
		private G_UProfile_NF m_objGeometry;
		private NUnit m_objChannelWidth;
		private NUnit m_objChannelHeight;
		private NUnit m_objDecline;

		private DevExpress.XtraEditors.LabelControl la_ChannelWidth;
		private DevExpress.XtraEditors.LabelControl la_ChannelHeight;
		private DevExpress.XtraEditors.LabelControl la_Decline;
		private DevExpress.XtraEditors.LabelControl la_Roughness;
		private System.Windows.Forms.PictureBox pictureBox1;
		private UC_ConstValue uC_Roughness;
		private UC_NUnit UC_ChannelWidth;
		private UC_NUnit UC_ChannelHeight;
		private UC_NUnit UC_Decline;
		#endregion

		public UC_UProfile_NF(object objHost, bool bIsHC)
		{
			m_objHost = objHost;
			InitializeComponent();

			m_QMethod = new Q_UProfile_NF();
			m_objGeometry = new G_UProfile_NF();
			// The geometry gets its defaults before the calculation is initialised with it, so
			// RefreshParameters shows the default values.
			m_objGeometry.Initialize(G_UProfile_NF.DefaultXMLConfig());
			((IStdCalculations)m_QMethod).Initialize(m_objGeometry);
			m_IStdCalculations = m_QMethod;

			// Unit objects are set up and bound to the fields before RefreshParameters writes
			// geometry values into them.
			UnitInitialization();
			RefreshParameters();
			uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness;
			uC_Roughness.LoadDropDown();
			// The roughness handler is attached only after RefreshParameters set ConfigValue, so
			// that initial assignment cannot reach edtRoughness_EditValueChanged.
			uC_Roughness.Event_ConfigValueChanged += new Delegate_ConfigValueChanged(edtRoughness_EditValueChanged);

			this.pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;
			la_ChannelWidth.Text = ResPropLabels.baChannelWidth;
			la_Decline.Text = ResPropLabels.baDecline;
			la_Roughness.Text = ResPropLabels.baAbsRoughness;
			la_ChannelHeight.Text = ResPropLabels.baChannelHeight;

			// Only width and height are locked in HC mode; decline and roughness stay editable.
			UC_ChannelHeight.Enabled = UC_ChannelWidth.Enabled = !bIsHC;
		}

		#region EditValueChanged-Events
		private void OnChanged()
		{
			// The host is optional; without one, edits still reach the geometry.
			if (m_objHost != null)
				((IHostControl)m_objHost).OnParameterChanged();
		}

		private void edtChannelWidth_EditValueChanged(object sender, EventArgs e)
		{
			// BaseValue is the entered value in the base unit, so the geometry never sees the
			// display unit.
			m_objGeometry.ChannelWidth = m_objChannelWidth.BaseValue;
			OnChanged();
		}

		private void edtChannelHeight_EditValueChanged(object sender, EventArgs e)
		{
			m_objGeometry.ChannelHeight = m_objChannelHeight.BaseValue;
			OnChanged();
		}

		private void edtDecline_EditValueChanged(object sender, EventArgs e)
		{
			m_objGeometry.Decline = m_objDecline.BaseValue;
			OnChanged();
		}

		private void edtRoughness_EditValueChanged(object sender, EventArgs e)
		{
			m_objGeometry.AbsRoughness = uC_Roughness.Unit.BaseValue;
			OnChanged();
		}
		#endregion

		#region RefreshParameters()
		void RefreshParameters()
		{
			UC_ChannelWidth.BaseValue = m_objGeometry.ChannelWidth;
			UC_ChannelHeight.BaseValue = m_objGeometry.ChannelHeight;
			UC_Decline.BaseValue = m_objGeometry.Decline;
			uC_Roughness.ConfigValue = m_objGeometry.AbsRoughness;
		}

		void UnitInitialization()
		{
			// The changed flag from ControlConfig is not used.
			bool bChanged;

			m_objChannelWidth = ControlConfig(m_nID, m_objChannelWidth, CalcControlNames.ChannelWidth.ToString(), UnitCategories.Length, out bChanged);
			UC_ChannelWidth.Initialize(m_objChannelWidth);
			UC_ChannelWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelWidth_EditValueChanged);

			m_objChannelHeight = ControlConfig(m_nID, m_objChannelHeight, CalcControlNames.ChannelHeight.ToString(), UnitCategories.Length, out bChanged);
			UC_ChannelHeight.Initialize(m_objChannelHeight);
			UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged(edtChannelHeight_EditValueChanged);

			m_objDecline = ControlConfig(m_nID, m_objDecline, CalcControlNames.Decline.ToString(), UnitCategories.Percent, out bChanged);
			UC_Decline.Initialize(m_objDecline);
			UC_Decline.EventEditValueChanged += new Delegate_EditValueChanged(edtDecline_EditValueChanged);

			// Roughness gets its unit here but no edit handler; its changes arrive through
			// Event_ConfigValueChanged, attached in the constructor.
			uC_Roughness.Unit = ControlConfig(m_nID, uC_Roughness.Unit, CalcControlNames.AbsRoughness.ToString(), UnitCategories.Length, out bChanged);
		}
		#endregion

		#region IClientControl-Members
		IStdProfiles IClientControl.Geometry
		{
			get { return m_objGeometry; }
		}

		IStdCalculations IClientControl.Calculation
		{
			get { return m_IStdCalculations; }
		}

		void IClientControl.UpdateVisibilityStatus(Config.CalculationMode nCalcMode)
		{
			// One condition drives both controls: outside FlumeSize mode both are editable, in
			// FlumeSize mode neither. Decline keeps its control enabled and only locks the edit
			// field.
			uC_Roughness.Enabled = UC_Decline.IsEnableEditField = nCalcMode != Config.CalculationMode.FlumeSize;
		}

		void IClientControl.RefreshParameters()
		{
			RefreshParameters();
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.la_ChannelWidth = new DevExpress.XtraEditors.LabelControl();
			this.la_ChannelHeight = new DevExpress.XtraEditors.LabelControl();
			this.la_Decline = new DevExpress.XtraEditors.LabelControl();
			this.la_Roughness = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uC_Roughness = new UC_ConstValue();
			this.UC_ChannelWidth = new UC_NUnit();
			this.UC_ChannelHeight = new UC_NUnit();
			this.UC_Decline = new UC_NUnit();
			this.SuspendLayout();
			this.la_ChannelWidth.Location = new Point(3, 9);
			this.la_ChannelHeight.Location = new Point(3, 37);
			this.la_Decline.Location = new Point(3, 65);
			this.la_Roughness.Location = new Point(3, 93);
			this.la_Roughness.Size = new Size(155, 14);
			this.UC_ChannelWidth.Location = new Point(160, 3);
			this.UC_ChannelWidth.Size = new Size(180, 24);
			this.UC_ChannelHeight.Location = new Point(160, 31);
			this.UC_ChannelHeight.Size = new Size(180, 24);
			this.UC_Decline.Location = new Point(160, 59);
			this.UC_Decline.Size = new Size(180, 24);
			this.uC_Roughness.Location = new Point(3, 110);
			this.uC_Roughness.Size = new Size(352, 28);
			this.pictureBox1.Location = new Point(3, 142);
			this.pictureBox1.Size = new Size(337, 150);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.Controls.Add(this.UC_ChannelWidth);
			this.Controls.Add(this.UC_ChannelHeight);
			this.Controls.Add(this.UC_Decline);
			this.Controls.Add(this.uC_Roughness);
			this.Controls.Add(this.la_ChannelWidth);
			this.Controls.Add(this.la_ChannelHeight);
			this.Controls.Add(this.la_Decline);
			this.Controls.Add(this.la_Roughness);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UC_UProfile_NF";
			this.Size = new Size(360, 296);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
