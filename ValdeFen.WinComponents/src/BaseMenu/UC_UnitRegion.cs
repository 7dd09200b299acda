using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.BaseMenu
{
	/// <summary>
	/// Lets the user decide the unit region (European or American units); the choice closes the host form.
	/// </summary>
	public class UC_UnitRegion : XtraUserControl
	{
		/// <summary>the chosen region, None until one is chosen</summary>
		public new Config.UnitRegion Region { get; private set; } = Config.UnitRegion.None;

		public UC_UnitRegion(Form objHost)
		{
			Size = new System.Drawing.Size(260, 50);
			foreach (Config.UnitRegion nRegion in new[] { Config.UnitRegion.Europe, Config.UnitRegion.America })
			{
				// Controls.Count places the buttons at x 10 and 140.
				SimpleButton btnRegion = new SimpleButton { Text = nRegion.ToString(), Width = 110, Left = 10 + 130 * Controls.Count, Top = 12 };
				// Each loop pass has its own nRegion, so each button sets its own region before
				// closing the host.
				btnRegion.Click += (s, e) => { Region = nRegion; objHost.Close(); };
				Controls.Add(btnRegion);
			}
		}
	}
}
