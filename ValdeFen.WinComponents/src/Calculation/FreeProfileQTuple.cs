/*
 * Dialog body that edits one level and flow rate pair of a free profile and hands it to its host.
 * The constructor lays out the labels, two unit editors and two buttons in code. It binds the
 * editors to the meter and liter per second units of the length and flow rate categories and
 * preloads the given values. OK passes both base values to the host's AddDataTuple and closes the
 * form it sits in, while Cancel only closes it. The host must be a UC_FreeProfileQ_NF and the
 * parent a Form, else the casts in the handlers throw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Input control for a single data tuple (level, flow rate) of a free profile given by its Q-table
	/// </summary>
	public class FreeProfileQTuple : XtraUserControl
	{
		private object m_objHost;
		private LabelControl laHeight;
		private LabelControl laFlowrate;
		private UC_NUnit UC_Height;
		private UC_NUnit UC_Flowrate;
		private SimpleButton btnOK;
		private SimpleButton btnClose;

		public FreeProfileQTuple(object objHost, Config.Geometries nHostType, double fHeight, double fQ)
		{
			m_objHost = objHost;
			laHeight = new LabelControl { Location = new Point(3, 9), Text = ResWinComponents.cnHeightNU };
			laFlowrate = new LabelControl { Location = new Point(3, 37), Text = ResWinComponents.cnQ };
			UC_Height = new UC_NUnit { Location = new Point(120, 3), Size = new Size(180, 24) };
			UC_Flowrate = new UC_NUnit { Location = new Point(120, 31), Size = new Size(180, 24) };
			btnOK = new SimpleButton { Location = new Point(120, 62), Size = new Size(85, 23), Text = ResWinComponents.btnOK };
			btnClose = new SimpleButton { Location = new Point(215, 62), Size = new Size(85, 23), Text = ResWinComponents.btnCancel };
			btnOK.Click += btnOK_Click;
			btnClose.Click += btnClose_Click;
			Controls.AddRange(new Control[] { laHeight, laFlowrate, UC_Height, UC_Flowrate, btnOK, btnClose });
			Size = new Size(305, 90);

			// Each editor gets its own NUnit, built from the current configuration of the named
			// unit, with its category set before Initialize.
			NUnit objHeight = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
			objHeight.Category = Config.UnitCategories.Length.ToString();
			UC_Height.Initialize(objHeight);
			NUnit objFlowrate = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s").CurrentConfigurationAsXML());
			objFlowrate.Category = Config.UnitCategories.FlowRate.ToString();
			UC_Flowrate.Initialize(objFlowrate);
			// NaN means no value yet and shows as 0.
			UC_Height.BaseValue = double.IsNaN(fHeight) ? 0 : fHeight;
			UC_Flowrate.BaseValue = double.IsNaN(fQ) ? 0 : fQ;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			((UC_FreeProfileQ_NF)m_objHost).AddDataTuple(UC_Height.BaseValue, UC_Flowrate.BaseValue);
			((Form)this.Parent).Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			((Form)this.Parent).Close();
		}
	}
}
