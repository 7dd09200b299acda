/*
 * Builds an import configuration for an ASCII file from the wizard's controls and the selected
 * measurement point, and previews how the file splits into columns. vRefreshPreview re-reads the
 * file and rebuilds the column list whenever a control that changes the split or the column layout
 * is edited. Choosing a profile copies its stored settings into the controls and then into the
 * rebuilt column list. Saving adds the current configuration as a named profile, and importing
 * passes the same configuration to ImportCommonData. m_bForceUpdate is cleared while several
 * controls are set in code, so that their change events do not refresh the preview on every step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;

namespace ValdeFen.WinComponents.ASCI_Import_Export
{
	/// <summary>
	/// Import assistant: imports an ASCII file into the selected measurement point by a column configuration
	/// (ImportCommonData, ColumnConfig); the configuration is saved as an import profile and read again.
	/// </summary>
	public partial class UC_ImportWizard : XtraUserControl
	{
		#region Private Member

		/// <summary>
		/// Host form, closed after a successful import or on cancel.
		/// </summary>
		private XtraForm m_objHost;
		/// <summary>
		/// Root element whose ImportConfig children are the stored profiles; it is written back
		/// whole whenever a profile is added.
		/// </summary>
		private XElement m_xProfiles;
		/// <summary>
		/// Replaced by a new list on every preview refresh and bound to gcColumns, so edits in the
		/// grid end up in this list.
		/// </summary>
		private List<ColumnConfig> m_cobjColumns = new List<ColumnConfig>();
		/// <summary>
		/// Stays false until the constructor has set its defaults, so the change events fired by
		/// that setup do not refresh the preview early.
		/// </summary>
		private bool m_bForceUpdate = false;

		/// <summary>
		/// The radio groups' SelectedIndex indexes these arrays, so their order must match the
		/// order of the radio items.
		/// </summary>
		private static readonly string[] s_aszSeparators = { "\t", ";", ",", " " };
		private static readonly string[] s_aszDecimalSeparators = { ",", "." };
		private static readonly string[] s_aszThousandsMarkers = { "", ".", ",", "'" };

		#endregion

		#region Constructor

		public UC_ImportWizard(XtraForm objHost, string szFileName)
		{
			m_objHost = objHost;
			InitializeComponent();

			// The AppendTo choices are the "new series" label first, followed by the names of the
			// series already in the selected point.
			foreach (ParseStringClass objParseString in ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings)
				ddDateParseString.Properties.Items.Add(objParseString.ParseString);
			foreach (ParseStringClass objParseString in ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings)
				ddTimeParseString.Properties.Items.Add(objParseString.ParseString);
			foreach (NUnit objUnit in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
				repUnit.Items.Add(objUnit);
			foreach (Config.MSDataType nType in Enum.GetValues(typeof(Config.MSDataType)))
				repType.Items.Add(nType);
			repAppendTo.Items.Add(ResPropLabels.laNewSeries);
			foreach (MeasurementSeries objMS in ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP.MS_List)
				repAppendTo.Items.Add(objMS.Name);

			ddDateParseString.SelectedIndex = 0;
			ddTimeParseString.SelectedIndex = 0;
			rgSeparator.SelectedIndex = 1;
			rgDecimalSeparator.SelectedIndex = 0;
			rgThousands.SelectedIndex = 0;
			spDataLine.Value = 1;
			spTimeColumn.Value = 1;
			edtReplaceValue.Text = "0.0";
			edtFile.Text = szFileName;

			m_xProfiles = ValdeFenAPI.GlobalAPI.ReadImportProfiles() ?? new XElement("ImportProfiles");
			ddProfile.Properties.Items.Add(ResWinComponents.laNewProfile);
			foreach (XElement xProfile in m_xProfiles.Elements("ImportConfig"))
				ddProfile.Properties.Items.Add(xProfile.Attribute("Name").Value);
			// This fires ddProfile_SelectedIndexChanged while m_bForceUpdate is still false, so no
			// profile is applied yet.
			ddProfile.SelectedIndex = 0;

			// The preview is built once here, after every default has been set.
			m_bForceUpdate = true;
			vRefreshPreview();
		}

		#endregion

		#region Event Handler

		private void edtFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			OpenFileDialog objDialog = new OpenFileDialog();
			objDialog.Filter = "Text files (*.txt)|*.txt|CSV Data files (*.csv)|*.csv|All files (*.*)|*.*";
			if (objDialog.ShowDialog() == DialogResult.OK)
				edtFile.Text = objDialog.FileName;
			objDialog.Dispose();
		}

		/// <summary>
		/// Wired only to the controls that change the split or the column layout; the decimal and
		/// thousands choices do not change the preview.
		/// </summary>
		private void Layout_Changed(object sender, EventArgs e)
		{
			if (m_bForceUpdate)
				vRefreshPreview();
		}

		private void ddProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Matched by display text, so an entry that names no profile, such as the "new
			// profile" entry, does nothing.
			XElement xProfile = m_xProfiles.Elements("ImportConfig").FirstOrDefault(x => x.Attribute("Name").Value == ddProfile.Text);
			if (!m_bForceUpdate || xProfile == null)
				return;

			m_bForceUpdate = false;
			// Array.IndexOf returns -1 for a symbol that is not in the table.
			rgSeparator.SelectedIndex = Array.IndexOf(s_aszSeparators, xProfile.Element("Separator").Attribute("Symbol").Value);
			rgDecimalSeparator.SelectedIndex = Array.IndexOf(s_aszDecimalSeparators, xProfile.Element("DecimalSeparator").Attribute("Symbol").Value);
			rgThousands.SelectedIndex = Array.IndexOf(s_aszThousandsMarkers, xProfile.Element("ThousandsGroupMarker").Attribute("Symbol").Value);
			edtReplaceValue.Text = xProfile.Element("ReplaceValue").Value;
			ddDateParseString.EditValue = xProfile.Element("DateParseString").Value;
			ddTimeParseString.EditValue = xProfile.Element("TimeParseString").Value;
			cbSingleDateTime.Checked = bool.Parse(xProfile.Element("UseSingleDateTimeColumn").Value);
			spDateColumn.Value = int.Parse(xProfile.Element("PositionDateColumn").Value);
			spTimeColumn.Value = int.Parse(xProfile.Element("PositionTimeColumn").Value);
			spDataLine.Value = int.Parse(xProfile.Element("PositionData").Value);
			m_bForceUpdate = true;

			// Must run before the column settings are applied, because the refresh replaces
			// m_cobjColumns; saved columns are matched by ColumnID, and IDs missing from the new
			// layout are skipped.
			vRefreshPreview();
			foreach (XElement xColumn in xProfile.Element("ColumnConfigContainer").Elements("ImportColumnConfig"))
			{
				ColumnConfig objColumn = m_cobjColumns.Find(c => c.ColumnID == int.Parse(xColumn.Element("ID").Value));
				if (objColumn != null)
					objColumn.InitializeViaXML(xColumn);
			}
			gvColumns.RefreshData();
		}

		private void btnSaveProfile_Click(object sender, EventArgs e)
		{
			XtraForm objForm = new XtraForm();
			objForm.Text = ResWinComponents.dpSaveProfile;
			UC_SaveImportProfile objSaveProfile = new UC_SaveImportProfile(objForm, ResWinComponents.msgProfileName);
			objForm.ClientSize = objSaveProfile.Size;
			objForm.Controls.Add(objSaveProfile);
			objForm.StartPosition = FormStartPosition.CenterScreen;
			objForm.ShowDialog();
			objForm.Dispose();
			if (objSaveProfile.Result != DialogResult.OK)
				return;

			if (m_xProfiles.Elements("ImportConfig").Any(x => x.Attribute("Name").Value == objSaveProfile.Value))
			{
				SysMessage objMsg = new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.faImportProfileAlreadyExists);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
				return;
			}
			XElement xProfile = GetImportConfig();
			xProfile.Add(new XAttribute("Name", objSaveProfile.Value));
			m_xProfiles.Add(xProfile);
			ValdeFenAPI.GlobalAPI.WriteImportProfiles(m_xProfiles);

			// Turned off so that selecting the new entry does not reapply the profile that was
			// just saved from these same settings.
			m_bForceUpdate = false;
			// Items.Add returns the index of the new entry, which then becomes the selection.
			ddProfile.SelectedIndex = ddProfile.Properties.Items.Add(objSaveProfile.Value);
			m_bForceUpdate = true;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				MeasurementPoint objMP = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP;
				// Maps each AppendTo name to the ID of the series with that name; a column whose
				// name matches no series keeps its AppendID.
				foreach (ColumnConfig objColumn in m_cobjColumns)
				{
					MeasurementSeries objMS = objMP.MS_List.FirstOrDefault(ms => ms.Name == objColumn.AppendTo);
					if (objMS != null)
						objColumn.AppendID = objMS.ID;
				}
				// The host stays open when the import does not finish correctly; exceptions are
				// reported as a user message instead.
				if (new ImportCommonData(GetImportConfig(), objMP).FinishedCorrectly)
					m_objHost.Close();
			}
			catch (Exception ex)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.Err, MsgCategory.Function, MsgAccess.User, ex.Message);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_objHost.Close();
		}

		#endregion

		#region Private Method

		/// <summary>
		/// Shows the first lines of the file split into columns and makes one column configuration per value column
		/// of the first data line, named by the line above it.
		/// </summary>
		private void vRefreshPreview()
		{
			DataTable objPreview = new DataTable();
			m_cobjColumns = new List<ColumnConfig>();
			// Only the first Config.ImportMaxNumLinesTryParse lines are read; a missing file gives
			// an empty preview and no columns.
			string[] aszLines = File.Exists(edtFile.Text) ? File.ReadLines(edtFile.Text, Encoding.Default).Take(Config.ImportMaxNumLinesTryParse).ToArray() : new string[0];
			if (aszLines.Length > 0)
			{
				char[] acSeparator = s_aszSeparators[rgSeparator.SelectedIndex].ToCharArray();
				// The table gets as many columns as the longest line has fields, named "0", "1"
				// and so on; shorter rows leave the trailing cells empty.
				int nColumns = aszLines.Max(l => l.Split(acSeparator).Length);
				while (objPreview.Columns.Count < nColumns)
					objPreview.Columns.Add(objPreview.Columns.Count.ToString());
				foreach (string szLine in aszLines)
					objPreview.Rows.Add(szLine.Split(acSeparator));

				int nDataLine = (int)spDataLine.Value;
				if (nDataLine < aszLines.Length)
				{
					// With nDataLine 0 there is no header line, so every column gets the generated
					// "new series i" name.
					string[] aszHeader = nDataLine > 0 ? aszLines[nDataLine - 1].Split(acSeparator) : new string[0];
					for (int i = 0; i < aszLines[nDataLine].Split(acSeparator).Length; i++)
					{
						// The date column is always skipped, and the time column only when the
						// check box is unchecked.
						if (i == (int)spDateColumn.Value || (i == (int)spTimeColumn.Value && !cbSingleDateTime.Checked))
							continue;
						m_cobjColumns.Add(new ColumnConfig()
						{
							ColumnID = i,
							IsSelected = true,
							ColumnName = i < aszHeader.Length && aszHeader[i].Trim() != string.Empty ? aszHeader[i].Trim() : string.Format("{0} {1}", ResPropLabels.laNewSeries, i),
							Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND"),
							ColumnType = Config.MSDataType.LOGGINGDATA,
							AppendTo = ResPropLabels.laNewSeries
						});
					}
				}
			}
			// Clearing the view's columns lets the grid build new ones from the new table.
			gvPreview.Columns.Clear();
			gcPreview.DataSource = objPreview;
			gcColumns.DataSource = m_cobjColumns;
		}

		/// <summary>
		/// The import configuration that ImportCommonData reads; with a name it is an import profile.
		/// </summary>
		private XElement GetImportConfig()
		{
			// The element names must match those read back in ddProfile_SelectedIndexChanged; the
			// file name is written here but is not restored when a profile is loaded.
			return new XElement("ImportConfig",
				new XElement("Filename", edtFile.Text),
				new XElement("Separator", new XAttribute("Symbol", s_aszSeparators[rgSeparator.SelectedIndex])),
				new XElement("DecimalSeparator", new XAttribute("Symbol", s_aszDecimalSeparators[rgDecimalSeparator.SelectedIndex])),
				new XElement("ThousandsGroupMarker", new XAttribute("Symbol", s_aszThousandsMarkers[rgThousands.SelectedIndex])),
				new XElement("ReplaceValue", edtReplaceValue.Text),
				new XElement("DateParseString", ddDateParseString.Text),
				new XElement("TimeParseString", ddTimeParseString.Text),
				new XElement("UseSingleDateTimeColumn", cbSingleDateTime.Checked),
				new XElement("PositionDateColumn", (int)spDateColumn.Value),
				new XElement("PositionTimeColumn", (int)spTimeColumn.Value),
				new XElement("PositionData", (int)spDataLine.Value),
				new XElement("ColumnConfigContainer", m_cobjColumns.Select(c => c.CurrentConfigAsXML())));
		}

		#endregion
	}
}
