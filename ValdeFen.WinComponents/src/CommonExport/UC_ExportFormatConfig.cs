/*
 * Provides a DevExpress user control that edits export format settings (field separator, header
 * visibility, date and time parse strings, decimal and thousands markers, unit system) and
 * converts them to and from an ExportConfig XML element. The constructor takes a host form and an
 * optional profile element. The Load handler fills the parse-string combos from the application's
 * global settings, then hands that element to Initialize, which sets the controls. Every edit
 * raises m_bConfigChanged. Saving turns the control state into XML through GetXMLConfig, stores it
 * by name in the caller-supplied profile Hashtable, writes the whole table through the global API
 * and closes the host. Adding, changing or removing a parse string updates the global lists and
 * persists them at once, apart from profile saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.ASCI_Import_Export;

namespace ValdeFen.WinComponents.CommonExport
{
	/// <summary>
	/// Hosted inside the form passed as objHost. ProfileConfigurations must be assigned before
	/// either save button is used, because SaveProfile reads and extends that table.
	/// </summary>
	public class UC_ExportFormatConfig : DevExpress.XtraEditors.XtraUserControl
	{
		#region Members

		/// <summary>
		/// Form that owns this control. btnCancel_Click closes it only when it is an XtraForm;
		/// otherwise closing is left to the caller.
		/// </summary>
		private object				m_objHost;
		/// <summary>
		/// Profile element being edited, or null for a new configuration. Its ProfileName attribute
		/// decides whether Save stores under that name or asks for one.
		/// </summary>
		private XElement			m_xConfig;
		/// <summary>
		/// Set by every control change handler and cleared after Load and after saving. While true,
		/// cancel asks before closing.
		/// </summary>
		private bool				m_bConfigChanged;
		/// <summary>
		/// Becomes true only after SaveProfile has written the profile table; exposed as
		/// ConfigSaved.
		/// </summary>
		private bool				m_bConfigSaved;
		/// <summary>
		/// Table of profile name to XElement, supplied through ProfileConfigurations. Saving adds
		/// or replaces one entry and then writes all entries.
		/// </summary>
		private Hashtable			m_cobjProfiles;
		/// <summary>
		/// Name under which the configuration was last saved here. GetXMLConfig writes it into the
		/// ProfileName attribute, and NewProfileName exposes it.
		/// </summary>
		private string				m_szProfileName;
		/// <summary>
		/// Read from the IsSystemProfile attribute. A system profile disables Save and cannot be
		/// overwritten in place by SaveProfile.
		/// </summary>
		private bool				m_bIsSystemUnit;

		#endregion Members

		#region Constructor and destructor

		/// <summary>
		/// Only stores the given element. The controls are filled from it later in the Load
		/// handler, after the parse-string combos have items to select.
		/// </summary>
		public UC_ExportFormatConfig(object objHost, XElement xConfig)
		{
			m_objHost	= objHost;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Save starts disabled. It is enabled only when an element is passed in that is not
			// marked as a system profile.
			btnSave.Enabled = false;

			if (xConfig != null)
			{
				m_xConfig	= xConfig;
				btnSave.Enabled = true;
				if (xConfig.Attribute("ProfileName") != null)
				{
					edtProfilName.Text = xConfig.Attribute("ProfileName").Value;
				}

				if (xConfig.Attribute("IsSystemProfile") != null)
				{
					// bool.Parse accepts True or False in any letter case, which matches what
					// GetXMLConfig writes with bool.ToString. Other text throws a FormatException.
					m_bIsSystemUnit = bool.Parse(xConfig.Attribute("IsSystemProfile").Value);
					if(m_bIsSystemUnit)
					{
						btnSave.Enabled = false;
					}
				}
			}
		}

		#endregion Constructor

		#region EventHandlers

		private void UC_ExportFormatConfig_Load(object sender, System.EventArgs e)
		{
			// The editor localizer is replaced only for the German, French and Russian UI
			// cultures; other cultures keep the active localizer.
			if(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE" || Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR" || Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU")
			{
				DevExpress.XtraEditors.Controls.Localizer.Active = new ValdeFen.WinComponents.GlobalConfig.GermanEditorsLocalizer();
			}

			if(ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings != null && ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings.Count > 0)
			{
				// Each combo item keeps ParseString as its key. The button handlers and
				// GetXMLConfig use that key to look the entry up again through the global API.
				foreach(ParseStringClass objParseString in ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings)
				{
					ddDateParseString.Properties.Items.Add(new WinComponentsDropDownItem(objParseString.ParseString, objParseString.CombinedString));
				}
				// Selecting the first entry gives GetXMLConfig a selected item even when the
				// loaded profile names none.
				ddDateParseString.SelectedIndex = 0;
			}
			if(ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings != null && ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings.Count > 0)
			{
				foreach(ParseStringClass objParseString in ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings)
				{
					ddTimeParseString.Properties.Items.Add(new WinComponentsDropDownItem(objParseString.ParseString, objParseString.CombinedString));
				}
				ddTimeParseString.SelectedIndex = 0;
			}

			// Initialize runs after the combos are filled so that it can select the profile's
			// parse strings among their items.
			if(m_xConfig != null)
			{
				Initialize(m_xConfig);
			}
			// Setting SelectedIndex above and inside Initialize fires the change handlers, so the
			// flag is reset here. Otherwise cancel would ask about changes the user never made.
			m_bConfigChanged			= false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// SaveProfile also calls this with null arguments after clearing the changed flag, so
			// a successful save closes the host without a prompt.
			XtraForm		objHost	= m_objHost as XtraForm;
			bool			bClose	= true;

			if(m_bConfigChanged)
			{
				// Any answer other than Yes keeps the form open.
				DialogResult	nQuestion = XtraMessageBox.Show(ResMessages.inCloseExportConfig, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(nQuestion != DialogResult.Yes)
				{
					bClose		= false;
				}
			}
			if(objHost != null)
			{
				if(bClose)
					objHost.Close();
			}
		}

		/// <summary>
		/// Handles the combo's Plus (add), Delete (remove) and Redo (change) buttons for time parse
		/// strings. Each branch updates the global TimeParseStrings list, persists it with
		/// WriteTimeParseStrings and mirrors the change in the combo items. The current selection
		/// is resolved before the switch.
		/// </summary>
		private void ddTimeParseString_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			SysMessage		objMessage;
			string			szParseString	= ddTimeParseString.SelectedItem != null ? ((WinComponentsDropDownItem)ddTimeParseString.SelectedItem).Key.ToString() : string.Empty;
			// Null when nothing is selected or the key is unknown; the Delete and Redo branches
			// test for that.
			ParseStringClass objParseString	= ValdeFenAPI.GlobalAPI.GetTimeParseString(szParseString);
			int				nSelectedIndex	= ddTimeParseString.Properties.Items.IndexOf(ddTimeParseString.SelectedItem);
			DialogResult	nResultType;

			switch(e.Button.Kind)
			{
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:	// Add
					ParseStringClass	objParseStringConfig	= new ParseStringClass(string.Empty);
					objParseStringConfig.ParseType = ParseStringType.Time;
					objParseStringConfig					= this.StartParseStringConfigDialog(objParseStringConfig, ResWinComponents.dpTimeParseString, out nResultType);

					if(nResultType != DialogResult.OK)
						break;
					// Duplicates are detected by ParseString text. If one exists, the new entry is
					// discarded with a warning and nothing is stored.
					ParseStringClass	objFindParseSctring	= ValdeFenAPI.GlobalAPI.GetTimeParseString(objParseStringConfig.ParseString);
					if(objFindParseSctring != null)
					{
						objMessage					= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardStringExists);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings.Add(objParseStringConfig);
					ValdeFenAPI.GlobalAPI.WriteTimeParseStrings();
					// Items.Add returns the new item's index, so the new entry becomes the
					// selection, which also raises the changed flag.
					ddTimeParseString.SelectedIndex	= ddTimeParseString.Properties.Items.Add(new WinComponentsDropDownItem(objParseStringConfig.ParseString, objParseStringConfig.CombinedString));
					break;
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:	// Remove
					// Entries marked IsSystemConfiguration cannot be removed; the user is warned
					// and the list stays unchanged.
					if(objParseString != null && objParseString.IsSystemConfiguration)
					{
						objMessage						= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardRemoveTimeString);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings.Remove(objParseString);
					ddTimeParseString.Properties.Items.Remove(ddTimeParseString.SelectedItem);
					ValdeFenAPI.GlobalAPI.WriteTimeParseStrings();
					// After removal, the first remaining entry is selected.
					ddTimeParseString.SelectedIndex					= 0;
					break;
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Redo:	// Change
					if(objParseString != null && objParseString.IsSystemConfiguration)
					{
						objMessage						= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardChangeTimeString);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					if(objParseString != null)
					{
						// The dialog edits a copy and, on OK, loads the result back into this same
						// object. The global list therefore already holds the change when
						// WriteTimeParseStrings runs.
						objParseString			= this.StartParseStringConfigDialog(objParseString, ResWinComponents.dpTimeParseString, out nResultType);
						if(nResultType == DialogResult.OK)
						{
							ValdeFenAPI.GlobalAPI.WriteTimeParseStrings();
							// The combo item is rebuilt at the same index because its key and text
							// come from ParseString and CombinedString, which may have changed.
							// Example: editing the third entry removes index 2, inserts the new
							// item at 2 and reselects it.
							ddTimeParseString.Properties.Items.RemoveAt(nSelectedIndex);
							ddTimeParseString.Properties.Items.Insert(nSelectedIndex, new WinComponentsDropDownItem(objParseString.ParseString, objParseString.CombinedString));
							ddTimeParseString.SelectedIndex				= nSelectedIndex;
						}
					}
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Shows UC_AddParseString modally in a new XtraForm sized to that control. The control
		/// gets a Copy of objParseString, so a cancelled dialog leaves the caller's object
		/// untouched. On OK, the edited class is serialized with GetClassConfigurationAsXML and
		/// loaded back into objParseString with InitializeViaXML. The same instance is always
		/// returned, and nResultType tells the caller whether it changed.
		/// </summary>
		private ParseStringClass StartParseStringConfigDialog(ParseStringClass objParseString, string szFormName, out DialogResult nResultType)
		{
			XtraForm			objForm				= new DevExpress.XtraEditors.XtraForm();
			UC_AddParseString	objParseConfig		= new ValdeFen.WinComponents.ASCI_Import_Export.UC_AddParseString(objForm, (ParseStringClass)objParseString.Copy());

			objForm.Text						= szFormName;
			objForm.ClientSize					= new Size(objParseConfig.Size.Width, objParseConfig.Size.Height);
			objForm.Icon						= ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.GetApplicationIcon();
			objForm.Controls.Add(objParseConfig);
			objForm.StartPosition				= System.Windows.Forms.FormStartPosition.CenterScreen;
			objForm.ShowDialog();
		
			// Result is read after ShowDialog has returned, once the editing control's form is
			// closed.
			nResultType							= objParseConfig.Result;
			if(nResultType == DialogResult.OK)
				objParseString.InitializeViaXML(objParseConfig.ParseClass.GetClassConfigurationAsXML());
			objForm.Dispose();

			return objParseString;
		}

		/// <summary>
		/// Follows the same add, remove and change flow as ddTimeParseString_ButtonClick, applied
		/// to the global DateParseStrings list and the date combo with the date resources and
		/// messages.
		/// </summary>
		private void ddDateParseString_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			SysMessage		objMessage;
			string			szParseString	= ddDateParseString.SelectedItem != null ? ((WinComponentsDropDownItem)ddDateParseString.SelectedItem).Key.ToString() : string.Empty;
			ParseStringClass objParseString	= ValdeFenAPI.GlobalAPI.GetDateParseString(szParseString);
			int				nSelectedIndex	= ddDateParseString.Properties.Items.IndexOf(ddDateParseString.SelectedItem);
			DialogResult	nResultType;

			switch(e.Button.Kind)
			{
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:	// Add
					ParseStringClass	objParseStringConfig	= new ParseStringClass(string.Empty);
					objParseStringConfig.ParseType = ParseStringType.Date;
					objParseStringConfig					= this.StartParseStringConfigDialog(objParseStringConfig, ResWinComponents.dpDateParseString, out nResultType);

					if(nResultType != DialogResult.OK)
						break;
					// As for time entries, an existing ParseString with the same text stops the
					// add with a warning.
					ParseStringClass	objFindParseSctring	= ValdeFenAPI.GlobalAPI.GetDateParseString(objParseStringConfig.ParseString);
					if(objFindParseSctring != null)
					{
						objMessage					= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardStringExists);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings.Add(objParseStringConfig);
					ValdeFenAPI.GlobalAPI.WriteDateParseStrings();
					ddDateParseString.SelectedIndex	= ddDateParseString.Properties.Items.Add(new WinComponentsDropDownItem(objParseStringConfig.ParseString, objParseStringConfig.CombinedString));
					break;
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:	// Remove
					if(objParseString != null && objParseString.IsSystemConfiguration)
					{
						objMessage						= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardRemoveDateString);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					// The entry leaves the global list and the combo before WriteDateParseStrings
					// persists the list.
					ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings.Remove(objParseString);
					ddDateParseString.Properties.Items.Remove(ddDateParseString.SelectedItem);
					ValdeFenAPI.GlobalAPI.WriteDateParseStrings();
					ddDateParseString.SelectedIndex					= 0;
					break;
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Redo:	// Change
					if(objParseString != null && objParseString.IsSystemConfiguration)
					{
						objMessage						= new SysMessage(MsgLevel.Warning, MsgCategory.Messages, MsgAccess.OK, ResMessages.msgImportWizardChangeDateString);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
						return;
					}
					if(objParseString != null)
					{
						objParseString			= this.StartParseStringConfigDialog(objParseString, ResWinComponents.dpDateParseString, out nResultType);
						if(nResultType == DialogResult.OK)
						{
							ValdeFenAPI.GlobalAPI.WriteDateParseStrings();
							ddDateParseString.Properties.Items.RemoveAt(nSelectedIndex);
							ddDateParseString.Properties.Items.Insert(nSelectedIndex, new WinComponentsDropDownItem(objParseString.ParseString, objParseString.CombinedString));
							ddDateParseString.SelectedIndex				= nSelectedIndex;
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Returns the date combo item whose ToString text equals szCombinedString. Returns null
		/// for an empty string, a missing combo or no match. Initialize uses it to select an entry
		/// it found by ParseString.
		/// </summary>
		private WinComponentsDropDownItem GetDateParseStringObject(string szCombinedString)
		{
			if(szCombinedString == string.Empty || ddDateParseString == null || ddDateParseString.Properties.Items == null)
				return null;
			foreach(WinComponentsDropDownItem objItem in ddDateParseString.Properties.Items)
			{
				if(objItem.ToString() == szCombinedString)
					return objItem;
			}
			return null;
		}

		/// <summary>
		/// Time counterpart of GetDateParseStringObject, searching the time combo.
		/// </summary>
		private WinComponentsDropDownItem GetTimeParseStringObject(string szCombinedString)
		{
			if(szCombinedString == string.Empty || ddTimeParseString == null || ddTimeParseString.Properties.Items == null)
				return null;
			foreach(WinComponentsDropDownItem objItem in ddTimeParseString.Properties.Items)
			{
				if(objItem.ToString() == szCombinedString)
					return objItem;
			}
			return null;
		}

		/// <summary>
		/// The plain change handlers below only mark the configuration as changed, so cancel will
		/// ask for confirmation.
		/// </summary>
		private void cbHideColHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bConfigChanged			= true;
		}

		private void ddDateParseString_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_bConfigChanged			= true;
		}

		private void ddTimeParseString_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_bConfigChanged			= true;
		}

		private void cbSingleDateTime_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bConfigChanged			= true;
		}

		private void rgcUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_bConfigChanged			= true;
		}

		#endregion EventHandlers

		#region Operations

		/// <summary>
		/// Wraps every profile element in the table in a new ExportProfiles root for
		/// WriteExportProfiles. A Hashtable has no defined key order, so the profiles may come out
		/// in any order.
		/// </summary>
		private XElement BuildSingleProfileList()
		{
			XElement		xProfileList	= new XElement("ExportProfiles");

			foreach(string szProfileName in m_cobjProfiles.Keys)
			{
				xProfileList.Add((XElement)m_cobjProfiles[szProfileName]);
			}
			return xProfileList;
		}

		/// <summary>
		/// Builds a fresh ExportConfig element from the current control state. Each separator-like
		/// setting is stored twice: the enum name as element text and the literal character in a
		/// Symbol attribute. Example: with the semicolon option (index 1) selected, the result
		/// holds a Separator element with text Semicolon and Symbol ";". SaveProfile calls this and
		/// then overwrites ProfileName and sometimes IsSystemProfile.
		/// </summary>
		public XElement GetXMLConfig()
		{
			XElement			xElement	= new XElement("ExportConfig");
			
			// ProfileName is always added, empty until this control has saved under a name,
			// because SaveProfile assigns its Value and needs the attribute to exist.
			if(m_szProfileName != null && m_szProfileName != string.Empty)
			{
				xElement.Add(new XAttribute("ProfileName", m_szProfileName));
			}
			else
			{
				xElement.Add(new XAttribute("ProfileName", string.Empty));
			}

			xElement.Add(new XAttribute("IsSystemProfile", m_bIsSystemUnit.ToString()));

			// Separator
			xElement.Add(new XElement("Separator", new XAttribute("Symbol", string.Empty)));

			// Radio indices 0 to 4 are Tab, Semicolon, Comma, Space and Other; Other takes its
			// symbol from edtOtherSeparator. With no selection, the element keeps empty text and
			// an empty Symbol.
			switch(rgcSeparator.SelectedIndex)
			{
				case 0:
					xElement.Element("Separator").Value					= ASCISeperators.Tab.ToString();
					xElement.Element("Separator").Attribute("Symbol").Value = "\t"; 
					break;
				case 1:
					xElement.Element("Separator").Value					= ASCISeperators.Semicolon.ToString();
					xElement.Element("Separator").Attribute("Symbol").Value = ";";
					break;
				case 2:
					xElement.Element("Separator").Value					= ASCISeperators.Comma.ToString();
					xElement.Element("Separator").Attribute("Symbol").Value = ",";
					break;
				case 3:
					xElement.Element("Separator").Value					= ASCISeperators.Space.ToString();
					xElement.Element("Separator").Attribute("Symbol").Value = " ";
					break;
				case 4:
					xElement.Element("Separator").Value					= ASCISeperators.Other.ToString();
					xElement.Element("Separator").Attribute("Symbol").Value = edtOtherSeparator.Text;
					break;
				default:
					break;
			}

			// HideColHeader
			xElement.Add(new XElement("HideColHeader", cbHideColHeader.Checked.ToString()));

			// DateParseString
			xElement.Add(new XElement("DateParseString"));
			// The selected combo item's key is resolved to the global ParseStringClass, whose own
			// XML is nested in DateParseString. If the key is no longer known, the element stays
			// empty.
			ParseStringClass	objDateParseString			= ValdeFenAPI.GlobalAPI.GetDateParseString(((WinComponentsDropDownItem)ddDateParseString.SelectedItem).Key.ToString());
			if(objDateParseString != null)
				xElement.Element("DateParseString").Add(objDateParseString.GetClassConfigurationAsXML());

			// TimeParseString
			xElement.Add(new XElement("TimeParseString"));
			ParseStringClass	objTimeParseString			= ValdeFenAPI.GlobalAPI.GetTimeParseString(((WinComponentsDropDownItem)ddTimeParseString.SelectedItem).Key.ToString());
			if(objTimeParseString != null)
				xElement.Element("TimeParseString").Add(objTimeParseString.GetClassConfigurationAsXML());

			// SingleDateTimeCol
			xElement.Add(new XElement("SingleDateTimeCol", cbSingleDateTime.Checked.ToString()));

			// DecimalSeparator
			xElement.Add(new XElement("DecimalSeparator", new XAttribute("Symbol", string.Empty)));
			// Indices 0 to 2 are Komma, Dot and Other, the same order Initialize maps back.
			switch(rgcDecimalSeparator.SelectedIndex)
			{
				case 0:
					xElement.Element("DecimalSeparator").Value			= DecimalSeperator.Komma.ToString();
					xElement.Element("DecimalSeparator").Attribute("Symbol").Value			= ",";
					break;
				case 1:
					xElement.Element("DecimalSeparator").Value			= DecimalSeperator.Dot.ToString();
					xElement.Element("DecimalSeparator").Attribute("Symbol").Value			= ".";
					break;
				case 2:
					xElement.Element("DecimalSeparator").Value			= DecimalSeperator.Other.ToString();
					xElement.Element("DecimalSeparator").Attribute("Symbol").Value			= edtDecSeparator.Text;
					break;
				default:
					break;
			}

			// ThousandsGroupMarker
			xElement.Add(new XElement("ThousandsGroupMarker", new XAttribute("Symbol", string.Empty)));
			// Indices 0 to 5 are None, Komma, Dot, Apostrophe, Space and Other; None stores an
			// empty Symbol.
			switch(rgcThousandsGroupMarker.SelectedIndex)
			{
				case 0:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.None.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= "";
					break;
				case 1:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.Komma.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= ",";
					break;
				case 2:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.Dot.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= ".";
					break;
				case 3:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.Apostrophe.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= "'";
					break;
				case 4:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.Space.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= " ";
					break;
				case 5:
					xElement.Element("ThousandsGroupMarker").Value		= ThousandsGroupMark.Other.ToString();
					xElement.Element("ThousandsGroupMarker").Attribute("Symbol").Value		= edtThousandsSeparator.Text;
					break;
				default:
					break;
			}

			// UnitType
			xElement.Add(new XElement("UnitType"));
			// Index 0 is Metric and index 1 is Imperial. With no selection, UnitType stays empty.
			switch(rgcUnit.SelectedIndex)
			{
				case 0:
					xElement.Element("UnitType").Value					= UnitType.Metric.ToString();
					break;
				case 1:
					xElement.Element("UnitType").Value					= UnitType.Imperial.ToString();
					break;
				default:
					break;
			}

			return xElement;
		}

		/// <summary>
		/// Sets the controls from an ExportConfig element and remembers it as m_xConfig. Every
		/// section is optional, and a missing element leaves its control as it is. The separator is
		/// restored from its Symbol attribute. The decimal, thousands and unit settings are
		/// restored from the enum name in the element text.
		/// </summary>
		public void Initialize(XElement xConfig)
		{
			m_xConfig	= xConfig;

			// Separator
			if(xConfig.Element("Separator") != null && xConfig.Element("Separator").Attribute("Symbol") != null)
			{
				// Any symbol other than tab, semicolon, comma or space selects Other and puts the
				// symbol into the text box. Example: Symbol "|" selects index 4 and shows "|" in
				// edtOtherSeparator.
				switch(xConfig.Element("Separator").Attribute("Symbol").Value)
				{
					case "\t":
						rgcSeparator.SelectedIndex = 0;
						break;
					case ";":
						rgcSeparator.SelectedIndex = 1;
						break;
					case ",":
						rgcSeparator.SelectedIndex = 2;
						break;
					case " ":
						rgcSeparator.SelectedIndex = 3;
						break;
					default:
						rgcSeparator.SelectedIndex = 4;
						edtOtherSeparator.EditValue	= xConfig.Element("Separator").Attribute("Symbol").Value;
						break;
				}
			}

			// HideColHeader
			if(xConfig.Element("HideColHeader") != null)
			{
				cbHideColHeader.Checked	= Boolean.Parse(xConfig.Element("HideColHeader").Value);
			}

			// DateParseString
			if(xConfig.Element("DateParseString") != null)
			{
				XElement			xDateParseString		= xConfig.Element("DateParseString").Element("ParseString");
				// The text of the nested ParseString element is the lookup key in the global date
				// list.
				ParseStringClass	objDateParseSTring		= ValdeFenAPI.GlobalAPI.GetDateParseString(xDateParseString.Value);
				if(objDateParseSTring != null)
				{
					WinComponentsDropDownItem	objItem	= this.GetDateParseStringObject(objDateParseSTring.CombinedString);
					if(objItem != null)
						ddDateParseString.SelectedItem		= objItem;
				}
				else
				{
					// A parse string the application does not know yet is built from the profile's
					// XML, added to the global list and persisted. Loading a profile can therefore
					// permanently add to the application's date formats.
					objDateParseSTring					= new ParseStringClass(string.Empty);
					objDateParseSTring.InitializeViaXML(xDateParseString);
					ValdeFenAPI.GlobalAPI.AppSetting.DateParseStrings.Add(objDateParseSTring);
					ValdeFenAPI.GlobalAPI.WriteDateParseStrings();
					ddDateParseString.SelectedIndex			= ddDateParseString.Properties.Items.Add(new WinComponentsDropDownItem(objDateParseSTring.ParseString, objDateParseSTring.CombinedString));
				}
			}

			// TimeParseString
			if(xConfig.Element("TimeParseString") != null)
			{
				// Same lookup and fallback as for the date parse string, run against the global
				// time list.
				XElement			xTimeParseString		= xConfig.Element("TimeParseString").Element("ParseString");
				ParseStringClass	objTimeParseSTring		= ValdeFenAPI.GlobalAPI.GetTimeParseString(xTimeParseString.Value);
				if(objTimeParseSTring != null)
				{
					WinComponentsDropDownItem	objItem			= this.GetTimeParseStringObject(objTimeParseSTring.CombinedString);
					if(objItem != null)
						ddTimeParseString.SelectedItem		= objItem;
				}
				else
				{
					objTimeParseSTring						= new ParseStringClass(string.Empty);
					objTimeParseSTring.InitializeViaXML(xTimeParseString);
					ValdeFenAPI.GlobalAPI.AppSetting.TimeParseStrings.Add(objTimeParseSTring);
					ValdeFenAPI.GlobalAPI.WriteTimeParseStrings();
					ddTimeParseString.SelectedIndex			= ddTimeParseString.Properties.Items.Add(new WinComponentsDropDownItem(objTimeParseSTring.ParseString, objTimeParseSTring.CombinedString));
				}
			}

			// SingleDateTimeCol
			if(xConfig.Element("SingleDateTimeCol") != null)
			{
				cbSingleDateTime.Checked	= Boolean.Parse(xConfig.Element("SingleDateTimeCol").Value);
			}
			
			// DecimalSeparator
			if(xConfig.Element("DecimalSeparator") != null)
			{
				// Enum.Parse throws an ArgumentException for text that is not a member name of
				// DecimalSeperator, so this section relies on the names GetXMLConfig writes.
				DecimalSeperator	nDecSeparator	= (DecimalSeperator)Enum.Parse(typeof(DecimalSeperator), xConfig.Element("DecimalSeparator").Value);
				switch(nDecSeparator)
				{
					case DecimalSeperator.Komma:
						rgcDecimalSeparator.SelectedIndex	= 0;
						break;
					case DecimalSeperator.Dot:
						rgcDecimalSeparator.SelectedIndex	= 1;
						break;
					case DecimalSeperator.Other:
						rgcDecimalSeparator.SelectedIndex	= 2;
						// Only the Other case reads the Symbol attribute; the fixed choices ignore
						// it.
						edtDecSeparator.Text				= xConfig.Element("DecimalSeparator").Attribute("Symbol").Value;
						break;
				}
			}
			
			// ThousandsGroupMarker
			if(xConfig.Element("ThousandsGroupMarker") != null)
			{
				// Mapped to the radio indices GetXMLConfig reads, from 0 for None to 5 for Other.
				ThousandsGroupMark	nSeparator	= (ThousandsGroupMark)Enum.Parse(typeof(ThousandsGroupMark), xConfig.Element("ThousandsGroupMarker").Value);
				switch(nSeparator)
				{
					case ThousandsGroupMark.None:
						rgcThousandsGroupMarker.SelectedIndex	= 0;
						break;
					case ThousandsGroupMark.Komma:
						rgcThousandsGroupMarker.SelectedIndex	= 1;
						break;
					case ThousandsGroupMark.Dot:
						rgcThousandsGroupMarker.SelectedIndex	= 2;
						break;
					case ThousandsGroupMark.Apostrophe:
						rgcThousandsGroupMarker.SelectedIndex	= 3;
						break;
					case ThousandsGroupMark.Space:
						rgcThousandsGroupMarker.SelectedIndex	= 4;
						break;
					case ThousandsGroupMark.Other:
						rgcThousandsGroupMarker.SelectedIndex	= 5;
						edtThousandsSeparator.Text				= xConfig.Element("ThousandsGroupMarker").Attribute("Symbol").Value;
						break;
				}
			}

			// UnitType
			if(xConfig.Element("UnitType") != null)
			{
				// Values other than Metric and Imperial fall through the switch and leave the
				// selection unchanged.
				UnitType			nUnitType	= (UnitType)Enum.Parse(typeof(UnitType), xConfig.Element("UnitType").Value);
				switch(nUnitType)
				{
					case UnitType.Metric:
						rgcUnit.SelectedIndex	= 0;
						break;
					case UnitType.Imperial:
						rgcUnit.SelectedIndex	= 1;
						break;
				}
			}
		}

		/// <summary>
		/// Each custom text box is enabled only for its Other index (4 here, 2 for decimal, 5 for
		/// thousands), the same indices at which GetXMLConfig reads it.
		/// </summary>
		private void rgcSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			edtOtherSeparator.Enabled	= rgcSeparator.SelectedIndex == 4;
			m_bConfigChanged			= true;
		}

		private void rgcDecimalSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			edtDecSeparator.Enabled		= rgcDecimalSeparator.SelectedIndex == 2;
			m_bConfigChanged			= true;
		}

		private void rgcThousandsGroupMarker_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			edtThousandsSeparator.Enabled= rgcThousandsGroupMarker.SelectedIndex == 5;
			m_bConfigChanged			= true;
		}

		/// <summary>
		/// The flag is cleared before saving. With a ProfileName, the profile is saved under that
		/// name without a dialog; otherwise the name dialog opens.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			m_bConfigChanged = false;
			if(m_xConfig != null && m_xConfig.Attribute("ProfileName") != null)
			{
				SaveProfile(m_xConfig.Attribute("ProfileName").Value, false);
			}
			else
			{
				SaveProfile(string.Empty, true);
			}
		}

		/// <summary>
		/// Always opens the name dialog, prefilled with the current profile name when there is one.
		/// </summary>
		private void btnSaveAs_Click(object sender, System.EventArgs e)
		{
			if(m_xConfig != null && m_xConfig.Attribute("ProfileName") != null)
			{
				SaveProfile(m_xConfig.Attribute("ProfileName").Value, true);
			}
			else
			{
				SaveProfile(string.Empty, true);
			}
		}


		/// <summary>
		/// Stores the current configuration in the profile table, writes the whole table with
		/// WriteExportProfiles, records the name and closes the host through btnCancel_Click. With
		/// bShowSaveDialog, the name comes from UC_SaveExportProfile; otherwise szProfileName is
		/// used directly.
		/// </summary>
		private void SaveProfile(string szProfileName, bool bShowSaveDialog)
		{
			if(bShowSaveDialog)
			{
				DialogResult		nResult;

				XtraForm			objForm			= new DevExpress.XtraEditors.XtraForm();
				UC_SaveExportProfile	objController	= new ValdeFen.WinComponents.CommonExport.UC_SaveExportProfile(objForm, ResWinComponents.msgProfileName);

				objForm.Text						= ResWinComponents.dpSaveProfile;
				objForm.ClientSize					= new Size(objController.Size.Width, objController.Size.Height);
				objForm.Icon						= ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.GetApplicationIcon();
				objForm.Controls.Add(objController);
				objForm.StartPosition				= System.Windows.Forms.FormStartPosition.CenterScreen;
				if(szProfileName != string.Empty)
				{
					objController.ProfileName		= szProfileName;
				}
				objForm.ShowDialog();

				nResult								= objController.Result;
				// A name already in the table is not accepted from the dialog: nothing is stored
				// and the control stays open.
				if(nResult == DialogResult.OK && !m_cobjProfiles.ContainsKey(objController.ProfileName))
				{
					XElement	xElement				= GetXMLConfig();
					xElement.Attribute("ProfileName").Value	= objController.ProfileName;
					// A profile saved under a new name is always a user profile, even when it
					// started from a system profile.
					xElement.Attribute("IsSystemProfile").Value	= false.ToString();
					m_cobjProfiles.Add(objController.ProfileName, xElement);
					ValdeFenAPI.GlobalAPI.WriteExportProfiles(this.BuildSingleProfileList());
					m_szProfileName						= objController.ProfileName;
					m_bConfigSaved						= true;
					m_bConfigChanged					= false;
					btnCancel_Click(null, null);
				}
				objForm.Dispose();
			}
			else
			{
				// Saving without a dialog adds the entry when the name is new. IsSystemProfile
				// keeps the value read from the original element.
				if(!m_cobjProfiles.ContainsKey(szProfileName))
				{
					XElement	xElement				= GetXMLConfig();
					xElement.Attribute("ProfileName").Value	= szProfileName;
					m_cobjProfiles.Add(szProfileName, xElement);
					ValdeFenAPI.GlobalAPI.WriteExportProfiles(this.BuildSingleProfileList());

					m_szProfileName						= szProfileName;
					m_bConfigSaved						= true;
					m_bConfigChanged					= false;
					btnCancel_Click(null, null);
				}
				else if(m_cobjProfiles.ContainsKey(szProfileName) && !m_bIsSystemUnit)
				{
					XElement	xElement				= GetXMLConfig();
					xElement.Attribute("ProfileName").Value	= szProfileName;
					// Remove comes before Add because Hashtable.Add throws for a key that is
					// already present.
					m_cobjProfiles.Remove(szProfileName);
					m_cobjProfiles.Add(szProfileName, xElement);
					ValdeFenAPI.GlobalAPI.WriteExportProfiles(this.BuildSingleProfileList());

					m_szProfileName						= szProfileName;
					m_bConfigSaved						= true;
					m_bConfigChanged					= false;
					btnCancel_Click(null, null);
				}
			}
		}

		#endregion Operations

		#region Properties

		/// <summary>
		/// True once any setting has changed since loading or since the last save.
		/// </summary>
		public bool ConfigChanged
		{
			get
			{
				return m_bConfigChanged;
			}
		}

		/// <summary>
		/// The caller must set this before saving. SaveProfile reads and extends the same table
		/// object the caller passed in.
		/// </summary>
		public System.Collections.Hashtable ProfileConfigurations
		{
			get
			{
				return m_cobjProfiles;
			}
			set
			{
				m_cobjProfiles = value;
			}
		}

		/// <summary>
		/// Name used by the last successful save, or null if none has happened.
		/// </summary>
		public string NewProfileName
		{
			get
			{
				return m_szProfileName;
			}
		}

		/// <summary>
		/// Lets the caller tell, after the host closes, whether a profile was written.
		/// </summary>
		public bool ConfigSaved
		{
			get
			{
				return m_bConfigSaved;
			}
		}

		#endregion Properties

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container only when managed resources are being
			// released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ExportFormatConfig));
			this.edtThousandsSeparator = new DevExpress.XtraEditors.TextEdit();
			this.edtDecSeparator = new DevExpress.XtraEditors.TextEdit();
			this.laDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
			this.rgcThousandsGroupMarker = new DevExpress.XtraEditors.RadioGroup();
			this.laThousandsGroupMarker = new DevExpress.XtraEditors.LabelControl();
			this.laDateParseString = new DevExpress.XtraEditors.LabelControl();
			this.rgcDecimalSeparator = new DevExpress.XtraEditors.RadioGroup();
			this.ddDateParseString = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ddTimeParseString = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laTimeParseString = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.laSeparatorSymbol = new DevExpress.XtraEditors.LabelControl();
			this.edtOtherSeparator = new DevExpress.XtraEditors.TextEdit();
			this.rgcSeparator = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.cbSingleDateTime = new DevExpress.XtraEditors.CheckEdit();
			this.rgcUnit = new DevExpress.XtraEditors.RadioGroup();
			this.laUnit = new DevExpress.XtraEditors.LabelControl();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.cbHideColHeader = new DevExpress.XtraEditors.CheckEdit();
			this.laHideColHeader = new DevExpress.XtraEditors.LabelControl();
			this.edtProfilName = new DevExpress.XtraEditors.LabelControl();
			this.laProfileName = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.edtThousandsSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtDecSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcThousandsGroupMarker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcDecimalSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDateParseString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddTimeParseString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtOtherSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSingleDateTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbHideColHeader.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// edtThousandsSeparator
			// 

			resources.ApplyResources(this.edtThousandsSeparator, "edtThousandsSeparator");
			this.edtThousandsSeparator.Name = "edtThousandsSeparator";
			// 
			// edtDecSeparator
			// 

			resources.ApplyResources(this.edtDecSeparator, "edtDecSeparator");
			this.edtDecSeparator.Name = "edtDecSeparator";
			// 
			// laDecimalSeparator
			// 

			resources.ApplyResources(this.laDecimalSeparator, "laDecimalSeparator");
			this.laDecimalSeparator.Name = "laDecimalSeparator";
			// 
			// rgcThousandsGroupMarker
			// 

			resources.ApplyResources(this.rgcThousandsGroupMarker, "rgcThousandsGroupMarker");
			this.rgcThousandsGroupMarker.Name = "rgcThousandsGroupMarker";
			this.rgcThousandsGroupMarker.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items")),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items1")),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items2")),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items3")),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items4")),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcThousandsGroupMarker.Properties.Items5"))});
			this.rgcThousandsGroupMarker.SelectedIndexChanged += new System.EventHandler(this.rgcThousandsGroupMarker_SelectedIndexChanged);
			// 
			// laThousandsGroupMarker
			// 

			resources.ApplyResources(this.laThousandsGroupMarker, "laThousandsGroupMarker");
			this.laThousandsGroupMarker.Name = "laThousandsGroupMarker";
			// 
			// laDateParseString
			// 

			resources.ApplyResources(this.laDateParseString, "laDateParseString");
			this.laDateParseString.Name = "laDateParseString";
			// 
			// rgcDecimalSeparator
			// 

			resources.ApplyResources(this.rgcDecimalSeparator, "rgcDecimalSeparator");
			this.rgcDecimalSeparator.Name = "rgcDecimalSeparator";
			this.rgcDecimalSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																														new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcDecimalSeparator.Properties.Items")),
																														new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcDecimalSeparator.Properties.Items1")),
																														new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcDecimalSeparator.Properties.Items2"))});
			this.rgcDecimalSeparator.SelectedIndexChanged += new System.EventHandler(this.rgcDecimalSeparator_SelectedIndexChanged);
			// 
			// ddDateParseString
			// 

			resources.ApplyResources(this.ddDateParseString, "ddDateParseString");
			this.ddDateParseString.Name = "ddDateParseString";
			this.ddDateParseString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDateParseString.Properties.Buttons")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDateParseString.Properties.Buttons1")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDateParseString.Properties.Buttons2")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDateParseString.Properties.Buttons3"))))});
			this.ddDateParseString.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddDateParseString.ButtonClick+=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ddDateParseString_ButtonClick);
			this.ddDateParseString.SelectedIndexChanged += new System.EventHandler(this.ddDateParseString_SelectedIndexChanged);
			// 
			// ddTimeParseString
			// 

			resources.ApplyResources(this.ddTimeParseString, "ddTimeParseString");
			this.ddTimeParseString.Name = "ddTimeParseString";
			this.ddTimeParseString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddTimeParseString.Properties.Buttons")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddTimeParseString.Properties.Buttons1")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddTimeParseString.Properties.Buttons2")))),
																													  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddTimeParseString.Properties.Buttons3"))))});
			this.ddTimeParseString.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddTimeParseString.ButtonClick+=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ddTimeParseString_ButtonClick);
			this.ddTimeParseString.SelectedIndexChanged += new System.EventHandler(this.ddTimeParseString_SelectedIndexChanged);
			// 
			// laTimeParseString
			// 

			resources.ApplyResources(this.laTimeParseString, "laTimeParseString");
			this.laTimeParseString.Name = "laTimeParseString";
			// 
			// btnCancel
			// 

			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSaveAs
			// 

			resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// laSeparatorSymbol
			// 

			resources.ApplyResources(this.laSeparatorSymbol, "laSeparatorSymbol");
			this.laSeparatorSymbol.Name = "laSeparatorSymbol";
			// 
			// edtOtherSeparator
			// 

			resources.ApplyResources(this.edtOtherSeparator, "edtOtherSeparator");
			this.edtOtherSeparator.Name = "edtOtherSeparator";
			// 
			// rgcSeparator
			// 

			resources.ApplyResources(this.rgcSeparator, "rgcSeparator");
			this.rgcSeparator.Name = "rgcSeparator";
			this.rgcSeparator.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.rgcSeparator.Properties.Appearance.Options.UseBackColor = true;
			this.rgcSeparator.Properties.Columns = 2;
			this.rgcSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																												new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcSeparator.Properties.Items")),
																												new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcSeparator.Properties.Items1")),
																												new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcSeparator.Properties.Items2")),
																												new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcSeparator.Properties.Items3")),
																												new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcSeparator.Properties.Items4"))});
			this.rgcSeparator.SelectedIndexChanged += new System.EventHandler(this.rgcSeparator_SelectedIndexChanged);
			// 
			// labelControl1
			// 

			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// cbSingleDateTime
			// 

			resources.ApplyResources(this.cbSingleDateTime, "cbSingleDateTime");
			this.cbSingleDateTime.Name = "cbSingleDateTime";
			this.cbSingleDateTime.Properties.Caption = ResWinComponents.ls;
			this.cbSingleDateTime.CheckedChanged += new System.EventHandler(this.cbSingleDateTime_CheckedChanged);
			// 
			// rgcUnit
			// 

			resources.ApplyResources(this.rgcUnit, "rgcUnit");
			this.rgcUnit.Name = "rgcUnit";
			this.rgcUnit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcUnit.Properties.Items")),
																											new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgcUnit.Properties.Items1"))});
			this.rgcUnit.SelectedIndexChanged += new System.EventHandler(this.rgcUnit_SelectedIndexChanged);
			// 
			// laUnit
			// 

			resources.ApplyResources(this.laUnit, "laUnit");
			this.laUnit.Name = "laUnit";
			// 
			// btnSave
			// 

			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// cbHideColHeader
			// 

			resources.ApplyResources(this.cbHideColHeader, "cbHideColHeader");
			this.cbHideColHeader.Name = "cbHideColHeader";
			this.cbHideColHeader.Properties.Caption = ResWinComponents.ls;
			this.cbHideColHeader.CheckedChanged += new System.EventHandler(this.cbHideColHeader_CheckedChanged);
			// 
			// laHideColHeader
			// 

			resources.ApplyResources(this.laHideColHeader, "laHideColHeader");
			this.laHideColHeader.Name = "laHideColHeader";
			// 
			// edtProfilName
			// 

			resources.ApplyResources(this.edtProfilName, "edtProfilName");
			this.edtProfilName.Name = "edtProfilName";
			// 
			// laProfileName
			// 

			resources.ApplyResources(this.laProfileName, "laProfileName");
			this.laProfileName.Name = "laProfileName";
			// 
			// $this
			// 

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.laProfileName);
			this.Controls.Add(this.edtProfilName);
			this.Controls.Add(this.cbHideColHeader);
			this.Controls.Add(this.laHideColHeader);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.laUnit);
			this.Controls.Add(this.rgcUnit);
			this.Controls.Add(this.cbSingleDateTime);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.laSeparatorSymbol);
			this.Controls.Add(this.edtOtherSeparator);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.rgcSeparator);
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.edtThousandsSeparator);
			this.Controls.Add(this.edtDecSeparator);
			this.Controls.Add(this.laDecimalSeparator);
			this.Controls.Add(this.rgcThousandsGroupMarker);
			this.Controls.Add(this.laThousandsGroupMarker);
			this.Controls.Add(this.laDateParseString);
			this.Controls.Add(this.rgcDecimalSeparator);
			this.Controls.Add(this.ddDateParseString);
			this.Controls.Add(this.ddTimeParseString);
			this.Controls.Add(this.laTimeParseString);
			this.Name = "UC_ExportFormatConfig";
			this.Load += new System.EventHandler(this.UC_ExportFormatConfig_Load);
			((System.ComponentModel.ISupportInitialize)(this.edtThousandsSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtDecSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcThousandsGroupMarker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcDecimalSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDateParseString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddTimeParseString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtOtherSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSingleDateTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgcUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbHideColHeader.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code

		#region Members

		/// <summary>
		/// Designer-created controls. The item order in each rgc radio group defines the indices
		/// used by GetXMLConfig and Initialize.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit edtThousandsSeparator;
		private DevExpress.XtraEditors.TextEdit edtDecSeparator;
		private DevExpress.XtraEditors.LabelControl laDecimalSeparator;
		private DevExpress.XtraEditors.RadioGroup rgcThousandsGroupMarker;
		private DevExpress.XtraEditors.LabelControl laThousandsGroupMarker;
		private DevExpress.XtraEditors.LabelControl laDateParseString;
		private DevExpress.XtraEditors.RadioGroup rgcDecimalSeparator;
		private DevExpress.XtraEditors.ComboBoxEdit ddDateParseString;
		private DevExpress.XtraEditors.ComboBoxEdit ddTimeParseString;
		private DevExpress.XtraEditors.LabelControl laTimeParseString;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnSaveAs;
		private DevExpress.XtraEditors.LabelControl laSeparatorSymbol;
		private DevExpress.XtraEditors.TextEdit edtOtherSeparator;
		private DevExpress.XtraEditors.RadioGroup rgcSeparator;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit cbSingleDateTime;
		private DevExpress.XtraEditors.RadioGroup rgcUnit;
		private DevExpress.XtraEditors.LabelControl laUnit;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.CheckEdit cbHideColHeader;
		private DevExpress.XtraEditors.LabelControl laHideColHeader;
		/// <summary>
		/// A LabelControl that displays the loaded profile's name as read-only text.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl edtProfilName;
		private DevExpress.XtraEditors.LabelControl laProfileName;

		#endregion Members
	}
}
