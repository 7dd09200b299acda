using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;

namespace ValdeFen.WinComponents.BaseMenu
{
	/// <summary>
	/// Asks, for each series an add-on wants (DesiredMSNames), which series of the open workspaces it is; OK hands the choice over as
	/// a Hashtable (wanted name → series) in SelectedMS, with the workspace of the first choice in SelectedMSDataSet.
	/// </summary>
	public class MSSelection : XtraUserControl
	{
		public MSSelection(Form objHost, StartMSSelection_EventArgs e, List<MSDataSet> cobjDataSets)
		{
			List<ComboBoxEdit> cobjBoxes = new List<ComboBoxEdit>();
			foreach (string szName in e.DesiredMSNames)
			{
				// Rows are 30 px apart. The label sits 4 px lower than its box so the texts line
				// up.
				Controls.Add(new LabelControl { Text = szName, Left = 10, Top = 14 + 30 * cobjBoxes.Count, Width = 140 });
				ComboBoxEdit cbMS = new ComboBoxEdit { Left = 160, Top = 10 + 30 * cobjBoxes.Count, Width = 260 };
				// Every box lists all series of all given workspaces. The item key holds the pair
				// {workspace, series}.
				foreach (MSDataSet objDS in cobjDataSets)
					foreach (MeasurementSeries objMS in objDS.GetListOfMsSeries())
						cbMS.Properties.Items.Add(new WinComponentsDropDownItem(new object[] { objDS, objMS }, objDS.WorkSpace.Name + ": " + objMS.Name));
				cobjBoxes.Add(cbMS);
				Controls.Add(cbMS);
			}
			SimpleButton btnOK = new SimpleButton { Text = ResWinComponents.btnOK, Left = 340, Top = 10 + 30 * cobjBoxes.Count, Width = 80 };
			btnOK.Click += (s, a) =>
			{
				Hashtable chtSelected = new Hashtable();
				for (int i = 0; i < cobjBoxes.Count; i++)
				{
					WinComponentsDropDownItem objItem = cobjBoxes[i].EditValue as WinComponentsDropDownItem;
					object[] aobjChoice = objItem != null ? objItem.Key as object[] : null;
					// Boxes left empty are skipped, so SelectedMS may hold fewer names than
					// wanted, or none.
					if (aobjChoice == null) continue;
					// The first filled box sets the workspace. A value already present in e is
					// kept.
					e.SelectedMSDataSet = e.SelectedMSDataSet ?? aobjChoice[0];
					chtSelected[e.DesiredMSNames[i]] = aobjChoice[1];
				}
				e.SelectedMS = chtSelected;
				objHost.Close();
			};
			Controls.Add(btnOK);
			// The height follows the button, which sits below the last row.
			Size = new System.Drawing.Size(430, btnOK.Bottom + 10);
		}
	}
}
