using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;

namespace ValdeFen
{
	/// <summary>
	/// The start of ValdeFen: sets up the API and its settings, the main form with the ribbon of BaseComp, then runs it.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			RibbonForm objForm = CreateHost();
			Application.Run(objForm);
			ValdeFenAPI.GlobalAPI.Dispose();
		}

		/// <summary>
		/// Everything the start does before Application.Run: the API, the settings (asking for the data folder when none is set),
		/// the culture, the host form with its dock manager, BaseComp's ribbon and status bar on it, and the user's add-ons.
		/// </summary>
		public static RibbonForm CreateHost()
		{
			ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			if (!ValdeFenAPI.GlobalAPI.ReadAppSettings())
				BaseComp.SetAppDataPath();
			ValdeFenAPI.GlobalAPI.ReadUserSettings();
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage);
			Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;	// as Options sets both
			DevExpress.Skins.SkinManager.EnableFormSkins();

			RibbonForm objForm = new RibbonForm();
			objForm.IsMdiContainer = true;
			objForm.Text = "ValdeFen";
			objForm.Bounds = Screen.PrimaryScreen.WorkingArea;
			BaseComp objBaseComp = new BaseComp(objForm, new DockManager());
			objForm.Ribbon = objBaseComp.RibbonControl;
			objForm.StatusBar = objBaseComp.RibbonStatusBar;
			BaseComp.Menu = objBaseComp;
			objForm.Load += objBaseComp.BaseComp_Load;
			objBaseComp.LoadUserAddOns();
			return objForm;
		}
	}
}
