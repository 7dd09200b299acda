using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using ValdeFen.ApplStructure;

namespace ValdeFen
{
	/// <summary>
	/// The start of ValdeFen: sets up the API and its settings, then runs the main form.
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
		/// Everything the start does before Application.Run: the API, the settings, the culture and the host form.
		/// </summary>
		public static RibbonForm CreateHost()
		{
			ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			ValdeFenAPI.GlobalAPI.ReadAppSettings();
			ValdeFenAPI.GlobalAPI.ReadUserSettings();
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage);
			DevExpress.Skins.SkinManager.EnableFormSkins();

			RibbonForm objForm = new RibbonForm();
			objForm.IsMdiContainer = true;
			objForm.Text = "ValdeFen";
			return objForm;
		}
	}
}
