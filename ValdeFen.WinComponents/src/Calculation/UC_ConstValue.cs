/*
 * A Windows Forms control that pairs a preset drop-down with a unit-aware number editor, so the
 * user can pick a constant of one of three kinds (Manning values, roughness, viscosity). The
 * caller sets Type and then calls LoadDropDown. That call builds a table of preset Params keyed by
 * profile enum, fills the combo box, creates the NUnit for the editor, subscribes to the editor's
 * change event and selects a default entry. Picking a preset copies its value into the editor.
 * Typing a value writes it into the NUnit. Both paths raise Event_ConfigValueChanged, and the
 * editor stays editable only while the custom entry is selected.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Common.BusinessRules;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.Units;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;

#endregion


namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Signature of the change notification raised through Event_ConfigValueChanged; this class
	/// always passes a null EventArgs.
	/// </summary>
	public delegate void Delegate_ConfigValueChanged(object sender, EventArgs e);

	public class UC_ConstValue : XtraUserControl
	{
		/// <summary>
		/// Chooses which preset table, which unit and which combo index counts as the custom entry
		/// in LoadDropDown and the handlers.
		/// </summary>
		public enum ConfigTypes
		{
			ManningVal,
			Roughness,
			Viscosity
		};
		private DevExpress.XtraEditors.ComboBoxEdit ddRoughDefaults;
		#region Members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Backing delegate for Event_ConfigValueChanged; it stays null until a subscriber is
		/// added, and Notify_RoughnessValueChaned checks for that.
		/// </summary>
		Delegate_ConfigValueChanged						db					= null;
		/// <summary>
		/// Name that FindP compares against; nothing in this class assigns it, so it keeps its
		/// empty initial value.
		/// </summary>
		string											m_szFindNodeName	= string.Empty;
		
		/// <summary>
		/// Defaults to Roughness, so LoadDropDown builds the roughness list unless Type is set
		/// first.
		/// </summary>
		ConfigTypes										m_nType			=			ConfigTypes.Roughness;

		private ValdeFen.WinComponents.Units.UC_NUnit UC_ConstVal;
		/// <summary>
		/// Preset Params keyed by boxed profile enum values, rebuilt by the
		/// Build*ReferenceParamTable method matching the current type. Lookups must use that same
		/// enum type, because a key of another enum type never matches.
		/// </summary>
		Hashtable m_cParams							= null;
		/// <summary>
		/// Last preset Param applied from the drop-down; assigned only after subscribers were
		/// notified.
		/// </summary>
		Param							m_objStricklerValue			= null;
		/// <summary>
		/// Last value written by ConfigValue or by the editor's change handler.
		/// </summary>
		double							m_fValue					= 0;
		/// <summary>
		/// Unit value bound to the editor and created in LoadDropDown. It is null before that call,
		/// and the edit handler's write then throws inside its catch-all.
		/// </summary>
		NUnit							m_objConstValue				= null;
		#endregion

		#region Constructor

		public UC_ConstValue()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Declares a new parameterless Dispose with an empty body. Calls through a UC_ConstValue
		/// reference run this and release nothing, while calls through IDisposable or Component
		/// reach the inherited Dispose, which runs Dispose(bool).
		/// </summary>
		public void Dispose()
		{

		}

		#region Handlers

		/// <summary>
		/// Applies the selected preset. It unlocks the editor for the custom entry, looks up the
		/// Param for the selected profile, pushes its value into the editor and notifies
		/// subscribers.
		/// </summary>
		private void ddProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				Param objPara = null;
				// The custom entry sits at index 7 in the Manning list and at index 0 in the
				// roughness and viscosity lists. For example, Manning with index 3 selected locks
				// the editor.
				if (ddRoughDefaults.SelectedIndex == (m_nType == ConfigTypes.ManningVal ? 7 : 0)) UC_ConstVal.IsEnableEditField = true;
				else UC_ConstVal.IsEnableEditField = false;
				// Casts the item's Key to the enum that the matching Build method used as table
				// keys. A profile with no Param read for it gives a null Hashtable lookup, and the
				// handler stops below.
				switch (m_nType)
				{
						case ConfigTypes.ManningVal:
							objPara = (Param)m_cParams[(Config.StricklerProfiles)((WinComponentsDropDownItem)ddRoughDefaults.SelectedItem).Key];
							break;
						case ConfigTypes.Roughness:
							objPara = (Param)m_cParams[(Config.RoughnessProfiles)((WinComponentsDropDownItem)ddRoughDefaults.SelectedItem).Key];
							break;
						case ConfigTypes.Viscosity:
							objPara = (Param)m_cParams[(Config.ViscosityProfiles)((WinComponentsDropDownItem)ddRoughDefaults.SelectedItem).Key];
							break;
				}

				// Stopping here keeps the editor's previous value and sends no notification, as
				// for a profile missing from the table.
				if (objPara == null)
					return;
				
				UC_ConstVal.BaseValue = objPara.Value;

				// Subscribers run before m_objStricklerValue is updated, so during the callback it
				// still holds the previous preset.
				Notify_RoughnessValueChaned(this, null);

				m_objStricklerValue = objPara;
			}
			catch (Exception objexp)
			{
				// Any failure in the lookup or cast is reported as a critical control error
				// through the global message channel rather than rethrown.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.mlCriticalError, MsgCategory.mcControlError, MsgAccess.maGUI, objexp.Message));
			}
		}

		/// <summary>
		/// Runs when the user edits the number. It copies the editor's base value into m_fValue and
		/// the bound NUnit, then notifies subscribers.
		/// </summary>
		private void edtRougValue_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				m_fValue = UC_ConstVal.BaseValue;
				m_objConstValue.BaseValue = m_fValue;
				Notify_RoughnessValueChaned(this, null);
			}
#pragma warning disable 168 , 219
			catch (Exception) { }
#pragma warning restore 168 , 219
		}
		#endregion

		#region Funcs

		/// <summary>
		/// Name-match predicate with the shape List&lt;Param&gt;.Find expects; it returns true only
		/// for a Param whose Name equals m_szFindNodeName.
		/// </summary>
		private bool FindP (Param objPara)
		{
			if (objPara.Name == m_szFindNodeName)
				return true;

			return false;
		}

		#region NotifyEvents

		/// <summary>
		/// Notifies clients that a RoughnessValue has been changed.
		/// </summary>
		/// <param name="sender">Object calling the method</param>
		/// <param name="e">Standard EventArgs</param>
		/// <returns>bool indicating if the operation was successfull</returns>
		public bool Notify_RoughnessValueChaned (object sender, EventArgs e)
		{
			try
			{
				// Invokes all subscribers synchronously with the caller's sender and e. It returns
				// true even when nobody is subscribed.
				if (db != null) db ( sender, e );
				return true;
			}
			catch (ErrorException err)	
			{	
				// ErrorException carries its own SysMessage, which is forwarded unchanged.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);	
			}
#pragma warning disable 168
			catch (Exception err)
			{
				// Any other subscriber failure is wrapped as a critical control error using the
				// erNotifyChangeRadiusValue resource text.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.mlCriticalError, MsgCategory.mcControlError, MsgAccess.maGUI, ResMessages.erNotifyChangeRadiusValue, err));														
			}
#pragma warning restore 168
			// Reached only when a subscriber threw, so false means the notification failed.
			return false;
		}

		#endregion
		#region Additional

		#region Reference-Table

	/// <summary>
	/// Fills the drop-down and binds the editor for the current Type, so Type must be set before
	/// this call. Errors from the Build methods propagate out, because this method has no catch.
	/// </summary>
	public void LoadDropDown()
	{
		switch(m_nType)
		{
			case ConfigTypes.ManningVal:
				// The parameter table is built before any item is added. The index change at the
				// end therefore finds the table ready.
				BuildIRReferenceParamTable();
				// Only this branch clears the list. The roughness and viscosity branches append,
				// so repeated calls add duplicate items, and every call adds another
				// EventEditValueChanged subscription.
				ddRoughDefaults.Properties.Items.Clear();
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laCastIronPipes, "laCastIronPipes"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laSmoothMortar, "laSmoothMortar"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laSandstone, "laSandstone"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laStandConc, "laStandConc"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laSmoothConc, "laSmoothConc"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laRoughConc, "laRoughConc"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laNotPresentInSewerSystems, "laNotPresentInSewerSystems"));
				// Added eighth, so it lands at index 7, the custom index tested in
				// ddProfiles_SelectedIndexChanged and Enabled.
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.StricklerProfiles.laCustom, "laCustom"));
				
				// Creates a distance value from the "mm" unit configuration; unlike the other
				// branches, DecimalPlaces is left as NUnit provides it.
				m_objConstValue = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("mm").CurrentConfigurationAsXML());
				m_objConstValue.Category = Config.UnitCategories.ucDistance.ToString();
				UC_ConstVal.Initialize (m_objConstValue);
				UC_ConstVal.EventEditValueChanged +=new ValdeFen.WinComponents.Units.Delegate_EditValueChanged(edtRougValue_EditValueChanged);
				// Setting the index raises SelectedIndexChanged, so the handler runs now, unlocks
				// the editor and notifies subscribers.
				ddRoughDefaults.SelectedIndex = 7;				
				break;

			case ConfigTypes.Roughness:
				BuildRoughReferenceParamTable ();
				// Added first, so the roughness custom entry is index 0.
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laCustom, "laCustom"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough1, "laRough1"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough2, "laRough2"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough3, "laRough3"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough4, "laRough4"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough5, "laRough5"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough6, "laRough6"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough7, "laRough7"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough8, "laRough8"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough9, "laRough9"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough10, "laRough10"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough11, "laRough11"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough12, "laRough12"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough13, "laRough13"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough14, "laRough14"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough15, "laRough15"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough16, "laRough16"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough17, "laRough17"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough18, "laRough18"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough19, "laRough19"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough20, "laRough20"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough21, "laRough21"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough22, "laRough22"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough23, "laRough23"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough24, "laRough24"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough25, "laRough25"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough26, "laRough26"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough27, "laRough27"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough28, "laRough28"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough29, "laRough29"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough30, "laRough30"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough31, "laRough31"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough32, "laRough32"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough33, "laRough33"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough34, "laRough34"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough35, "laRough35"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough36, "laRough36"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough37, "laRough37"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough38, "laRough38"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough39, "laRough39"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough40, "laRough40"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough41, "laRough41"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.RoughnessProfiles.laRough42, "laRough42"));
				m_objConstValue = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("mm").CurrentConfigurationAsXML());
				m_objConstValue.Category = Config.UnitCategories.ucDistance.ToString();
				// Same "mm" distance unit as the Manning branch, but shown with five decimal
				// places.
				m_objConstValue.DecimalPlaces = 5;
				UC_ConstVal.Initialize (m_objConstValue);
				UC_ConstVal.EventEditValueChanged +=new ValdeFen.WinComponents.Units.Delegate_EditValueChanged(edtRougValue_EditValueChanged);
				// Selecting index 0 makes the custom entry the default, which leaves the editor
				// editable.
				ddRoughDefaults.SelectedIndex = 0;				
				break;

			case ConfigTypes.Viscosity:
				BuildViscoReferenceParamTable ();
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laCustom, "laCustom"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco1, "laVisco1"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco2, "laVisco2"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco3, "laVisco3"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco4, "laVisco4"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco5, "laVisco5"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco6, "laVisco6"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco7, "laVisco7"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco8, "laVisco8"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco9, "laVisco9"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco10, "laVisco10"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco11, "laVisco11"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco12, "laVisco12"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco13, "laVisco13"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco14, "laVisco14"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco15, "laVisco15"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco16, "laVisco16"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco17, "laVisco17"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco18, "laVisco18"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco19, "laVisco19"));
				ddRoughDefaults.Properties.Items.Add(new WinComponentsDropDownItem(Config.ViscosityProfiles.laVisco20, "laVisco20"));

				// Viscosity uses the "mm2_s" unit in the viscosity category, also with five
				// decimal places.
				m_objConstValue = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("mm2_s").CurrentConfigurationAsXML());
				m_objConstValue.Category = Config.UnitCategories.ucViscosity.ToString();
				m_objConstValue.DecimalPlaces =5;
				UC_ConstVal.Initialize (m_objConstValue);
				UC_ConstVal.EventEditValueChanged +=new ValdeFen.WinComponents.Units.Delegate_EditValueChanged(edtRougValue_EditValueChanged);
				ddRoughDefaults.SelectedIndex = 0;				
				break;
		}
	}
		/// <summary>
		/// Reuses the shared table, clearing it first, and fills it from the "Manning_i_r"
		/// parameter set. Enum.Parse throws ArgumentException for a Param name that is not a
		/// StricklerProfiles member, and Hashtable.Add throws on a duplicate name.
		/// </summary>
		void BuildIRReferenceParamTable()
		{
			if (m_cParams == null) m_cParams = new Hashtable(); 
			m_cParams.Clear();

			List<Param> refs = ValdeFenAPI.GlobalAPI.ReadCalcParams("Manning_i_r");
			
			foreach (Param objP in refs )
			{
				Config.StricklerProfiles objtype = (Config.StricklerProfiles)System.Enum.Parse(typeof(Config.StricklerProfiles), objP.Name);
				m_cParams.Add(objtype, objP);
			}
		}
		/// <summary>
		/// Same pattern for roughness, keyed by RoughnessProfiles and read from the
		/// Manning_k_b_earth_earth parameter set.
		/// </summary>
		void BuildRoughReferenceParamTable()
		{
			if (m_cParams == null) m_cParams = new Hashtable(); 
			m_cParams.Clear();

			List<Param> refs = ValdeFenAPI.GlobalAPI.ReadCalcParams(Config.CalcControlNames.Manning_k_b_earth_earth.ToString ());
			
			foreach (Param objP in refs )
			{
				Config.RoughnessProfiles objtype = (Config.RoughnessProfiles)System.Enum.Parse(typeof(Config.RoughnessProfiles), objP.Name);
				m_cParams.Add(objtype, objP);
			}
		}
		/// <summary>
		/// Same pattern for viscosity, keyed by ViscosityProfiles and read from the OpenCanal_visco
		/// parameter set.
		/// </summary>
		void BuildViscoReferenceParamTable()
		{
			if (m_cParams == null) m_cParams = new Hashtable(); 
			m_cParams.Clear();

			List<Param> refs = ValdeFenAPI.GlobalAPI.ReadCalcParams(Config.CalcControlNames.OpenCanal_visco.ToString ());
			
			foreach (Param objP in refs )
			{
				Config.ViscosityProfiles objtype = (Config.ViscosityProfiles)System.Enum.Parse(typeof(Config.ViscosityProfiles), objP.Name);
				m_cParams.Add(objtype, objP);
			}
		}

		#endregion

		#endregion
		#endregion
		#region Properties

		/// <summary>
		/// The getter reads the editor's current base value, not m_fValue.
		/// </summary>
		public double ConfigValue
		{
			get	{ return UC_ConstVal.BaseValue;} 
			// The selection changes before the value is written, so if that triggers the preset
			// handler, the value given here still ends up in the editor.
			set
			{ 
				m_fValue = value; 
				ddRoughDefaults.SelectedItem = ResWinComponents.laCustom; 
				UC_ConstVal.BaseValue =  value;
			}
		}
		

		/// <summary>
		/// Changing the type does not rebuild anything; call LoadDropDown afterwards for the new
		/// table and unit to take effect.
		/// </summary>
		public ConfigTypes Type
		{
			get {return m_nType;}
			set {m_nType = value;}
		}
		
		public NUnit Unit
		{
			get { return m_objConstValue;}
			// Hands the unit to the editor and repaints it. Storing it here lets the edit handler
			// write into the same object.
			set { UC_Unit.Unit = value;UC_Unit.Invalidate ();m_objConstValue = value;}
		}

		/// <summary>
		/// Exposes the inner editor. Replacing it does not add the new control to Controls or move
		/// the event subscription.
		/// </summary>
		public ValdeFen.WinComponents.Units.UC_NUnit UC_Unit
		{
			get {return this.UC_ConstVal;}
			set {this.UC_ConstVal = value;}
		}

		/// <summary>
		/// Hides Control.Enabled with a new member, so this logic runs only when the property is
		/// accessed through a UC_ConstValue reference.
		/// </summary>
		public Boolean Enabled
		{
			get { return base.Enabled;}
			set 
			{
				if (value)
				{
					// On enabling, the editor field is editable only while the custom entry (index
					// 7 for Manning, 0 otherwise) is selected.
					if (ddRoughDefaults.SelectedIndex == (m_nType == ConfigTypes.ManningVal ? 7 : 0)) UC_ConstVal.IsEnableEditField  = true;
					else UC_ConstVal.IsEnableEditField  = false;
				}
				else
				{
					// On disabling, the edit flag is set to true, while base.Enabled false
					// disables the whole control.
					UC_ConstVal.IsEnableEditField  = true;
				}
				base.Enabled = value;
			}
		}

		#endregion
		#region Designer

		/// <summary>
		/// Custom accessors add and remove handlers on db under a lock on this instance;
		/// Notify_RoughnessValueChaned reads db without taking that lock.
		/// </summary>
		public event Delegate_ConfigValueChanged Event_ConfigValueChanged
		{
			add 
			{
				lock (this)
				{
					db += value;
				}
			}
			remove
			{
				lock (this)
				{
					db -= value;
				}
			}
		}

		#endregion				
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ConstValue));
			this.ddRoughDefaults = new DevExpress.XtraEditors.ComboBoxEdit();
			this.UC_ConstVal = new ValdeFen.WinComponents.Units.UC_NUnit();
			((System.ComponentModel.ISupportInitialize)(this.ddRoughDefaults.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ddRoughDefaults
			// 
			resources.ApplyResources(this.ddRoughDefaults, "ddRoughDefaults");
			this.ddRoughDefaults.Name = "ddRoughDefaults";
			this.ddRoughDefaults.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddRoughDefaults.Properties.Buttons"))))});
			this.ddRoughDefaults.SelectedIndexChanged += new System.EventHandler(this.ddProfiles_SelectedIndexChanged);
			// 
			// UC_ConstVal
			// 
			this.UC_ConstVal.BaseValue = double.NaN;
			this.UC_ConstVal.DisplayValue = double.NaN;
			this.UC_ConstVal.IsEnableEditField = true;
			this.UC_ConstVal.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_ConstVal, "UC_ConstVal");
			this.UC_ConstVal.Name = "UC_ConstVal";
			this.UC_ConstVal.Unit = null;
			// 
			// UC_ConstValue
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UC_ConstVal);
			this.Controls.Add(this.ddRoughDefaults);
			this.Name = "UC_ConstValue";
			((System.ComponentModel.ISupportInitialize)(this.ddRoughDefaults.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}	
