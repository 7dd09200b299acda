using System;
using System.Collections.Generic;
using System.Linq;

using System.Resources;
using System.Globalization;
using System.Collections;
using System.Text;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;


using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using System.Windows.Forms.Design;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Message;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.Units
{
    /// <summary>
    /// Container class for managing units
    /// </summary>
    public partial class UC_UnitManager : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations
        
        /// <summary>
        /// Container of ValdeFen units that serves as the data source of this control
        /// </summary>
        private readonly UnitManager m_objUnitManager;
        /// <summary>
        /// Value of a unit that is currently display in the propUnit control.  We need to store this value
        /// for purpose of comparison when getting a change event
        /// </summary>
        private object m_objOnEnterValue = null;
        /// <summary>
        /// A Hashtable that keeps track of category resource string names and their actual values
        /// </summary>
        private readonly Hashtable m_cszCategoryName = new Hashtable();
        #endregion
       
        #region Implementation

        /// <summary>
        /// Constructor
        /// </summary>
        public UC_UnitManager()
        {
            // Captured once at construction. btnCatRemove and the Load handler read
            // AppSetting.ValdeFenUnits directly instead.
            m_objUnitManager = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits;
           
            InitializeComponent();            
        }

        #region Event Handlers
        /// <summary>
        /// Add category
        /// </summary>
        private void btnCatAdd_Click(object sender, EventArgs e)
        {            
            //first, ask for the name of the new category
            string szCategory;
            Instructions objInstruction = 
                PopUpMessageComp.ShowDialog(ResWinComponents.laNewCategoryName, ResWinComponents.laSaveMSAsEdit,
                "", Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szCategory);
            if (objInstruction == Instructions.CANCEL)  return;
            

            //look to see if a category with this name already exists
            NUnitCategory objCategory = m_objUnitManager.GetCategoryByName(szCategory);
            if (objCategory != null)
            {
                MessageBox.Show(ResWinComponents.msgAddCategoryEr1, ResWinComponents.laAddCategory,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            //check to see if the name is already listed
            if (m_cszCategoryName.Contains(szCategory))
            {
                SysMessage objErrMsg = new SysMessage(MsgLevel.ERROR, MsgCategory.APPL_LOGIC,
                                                MsgAccess.INTERNAL,
                                                ResMessages.faContainerAlreadyExists);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objErrMsg);
                return;
            }            

            NUnitCategory objNewCategory = new NUnitCategory(szCategory);
            // Typed categories have no resource tag, so the shown text and the real name are the
            // same string.
            m_cszCategoryName.Add(szCategory, szCategory);
            objNewCategory.IsWritable = true;
                
            //propagate this change to local units
            ValdeFenAPI.GlobalAPI.AddCategory2LocalUnits(objNewCategory);
            m_objUnitManager.Categories.Add(objNewCategory);

            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = m_objUnitManager.CurrentConfigurationAsXML();
            // Saved after the category is in the manager, so the written XML includes it.
            ValdeFenAPI.GlobalAPI.WriteUserSettings();

            //add the category to the list control
            lbCategory.Items.Add(objNewCategory.Name);
            // Setting SelectedItem raises SelectedIndexChanged, which refills the unit lists for
            // the new, still empty category.
            lbCategory.SelectedItem = objNewCategory.Name;
            lbCategory.Invalidate();
        }

        /// <summary>
        /// Make the currently selected unit the base unit
        /// </summary>
        private void btnMakeBase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Make the currently selected unit the central unit of the category to which it is selected
        /// </summary>
        private void btnMakeCurUnit_Click(object sender, EventArgs e)
        {
            if (m_objUnitManager == null || lbCategory.SelectedItem == null || 
                lbUnits.SelectedItem == null) return;

            //load the category
            NUnitCategory objCat = m_objUnitManager.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);
            NUnit objCurUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            if (objCat == null || objCurUnit == null) return;
            
            //if there already is a central unit, set it to false
            NUnit objCurCentralUnit = m_objUnitManager.GetCentralUnit(objCat);
            // Clearing the old central unit first leaves a single central unit in the category.
            if (objCurCentralUnit != null) objCurCentralUnit.IsCentralUnit = false;
           
            //make this unit the central unit
            objCurUnit.IsCentralUnit = true;
                       
            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = m_objUnitManager.CurrentConfigurationAsXML();
            ValdeFenAPI.GlobalAPI.WriteUserSettings();

            //redraw the control
            RedrawUnitTree(); 
           
        }

        /// <summary>
        /// Add a new unit
        /// </summary>
        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            //first, ask for the name of the new unit
            string szUnit;
            Instructions objInstruction =
                PopUpMessageComp.ShowDialog(ResWinComponents.laNewUnitName, ResWinComponents.laSaveMSAsEdit,
                "", Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szUnit);

            //if the user clicks cancel, return
            if (objInstruction == Instructions.CANCEL) return;

            //look to see if a unit with this name already exists
            NUnit objUnit = m_objUnitManager.GetUnitByName(szUnit);
            // An existing name ends the add without any message.
            if (objUnit != null) return;

            //get the category first
            NUnitCategory objCategory = m_objUnitManager.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);    
            if (objCategory == null) return;

            //check to see if there is a base unit
            NUnit objBaseUnit = m_objUnitManager.GetBaseUnit(objCategory);
            // The first unit in a category is built from the category itself, and later ones from
            // its base unit. This path notifies the server rather than writing user settings.
            if (objBaseUnit == null)
            {//there is no base unit in this category.  Create the basic unit for him
                objUnit = new NUnit(szUnit, szUnit, objCategory);
            }
            else
            {//there is a base unit, this is an associative unit
                objUnit = new NUnit(szUnit, szUnit, objBaseUnit);
            }

            //add the unit to genuine unit repository
            m_objUnitManager.Units.Add(objUnit);

            //propagate the unit change to other client application users            
            ValdeFenAPI.GlobalAPI.AddUnit2LocalUnits(objUnit);

            //notify the global server the unit manager is changed
            ValdeFenAPI.GlobalAPI.Notify_UnitManagerChanged();

            //redraw the unitList
            RedrawUnitTree();
        }

        /// <summary>
        /// Remove the selected unit from edit.  The Unit will be removed from the local units.  The server will update
        /// all the other clients.
        /// </summary>
        private void btnRemoveUnit_Click(object sender, EventArgs e)
        {
            if (m_objUnitManager == null || lbCategory.SelectedItem == null ||
                lbUnits.SelectedItem == null) return;

            //load the category
            NUnitCategory objCat = m_objUnitManager.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);
            NUnit objCurUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            if (objCat == null || objCurUnit == null || !objCurUnit.IsWritable) return;//unable to edit unit

            //find a new index before we start disburbing the list
            int lIndex = lbUnits.SelectedIndex;
            // The index is taken before the list is rebuilt. Stepping back one selects the
            // previous unit: removing index 3 selects 2, and index 0 stays 0.
            if (lIndex > 0) --lIndex;

   
            //remove the unit from the unit manager
            m_objUnitManager.Units.Remove(objCurUnit);

            //propagate the removal to other locals
            ValdeFenAPI.GlobalAPI.RemoveUnitFromLocalUnits(objCurUnit);

            //redraw
            RedrawUnitTree();

            //reset the selected index
            lbUnits.SelectedIndex = lIndex;
        }


        /// <summary>
        /// Remove category
        /// </summary>
        private void btnCatRemove_Click(object sender, EventArgs e)
        {
          
            NUnitCategory objCategory = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);
            if (objCategory == null) return;

            //First, check to see if there are existing units in this category
            if (ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitsInCategory(objCategory.Name).Count > 0)
            {
                MessageBox.Show(ResWinComponents.msgRemoveCategoryEr1, ResWinComponents.laRemoveCategory,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            //second, check to see if this is a stock category that is not allowed to be removed
            if (!objCategory.IsWritable) return;

            //remove the category from list item            
            int lIndex = lbCategory.SelectedIndex;
                   
            // The map entry and list item go first. Setting SelectedIndex below raises
            // SelectedIndexChanged, which looks up the new selection in the map, so the map has to
            // match the list by then.
            m_cszCategoryName.Remove(lbCategory.SelectedItem.ToString());            
            lbCategory.Items.Remove(lbCategory.SelectedItem);
            // Selection steps back one place after removal but never goes below 0. Removing index
            // 4 selects 3, and removing index 1 or 0 selects 0.
            if (lIndex - 1 <= 0)
            {
                lIndex = 0;
            }
            else
            {
                lIndex--;
            }
            lbCategory.SelectedIndex = lIndex;
            lbCategory.Invalidate();

            //remove this category from user local units
            ValdeFenAPI.GlobalAPI.RemoveCategoryFromLocalUnits(objCategory);            
            ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Categories.Remove(objCategory);


            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.CurrentConfigurationAsXML();
            ValdeFenAPI.GlobalAPI.WriteUserSettings();
        }


      

        /// <summary>
        /// User has changed categories
        /// </summary>
        private void lbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
             //return if no category can be selected
            if (lbCategory.SelectedItem == null) return;  

            //update the unit lists 
            lbUnits.Items.Clear();

            //first, update the unit list 
            RepositoryItemComboBox objComboBox = propUnit.RepositoryItems["repUnitList"] as RepositoryItemComboBox;
            // lbUnits was cleared above, so the RedrawUnitTree call below finds no selected unit
            // and carries nothing over from the previous category.
            if (objComboBox != null && lbCategory.SelectedItem != null)
            {
                objComboBox.Items.Clear();

               
                NUnitCategory objCat = m_objUnitManager.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);
                if (objCat != null)
                {//there are units in this category, add them to combo box
                    //get all units of this category
                    foreach (NUnit objUnit in m_objUnitManager.GetUnitsInCategory(objCat.Name))
                    {
                        // repUnitList holds the display text of this category's units only, so it
                        // is refilled on every category change.
                        objComboBox.Items.Add(objUnit.DisplayUnit);
                    }

                    // Only writable categories can be removed, so the button follows IsWritable.
                    btnCatRemove.Enabled = objCat.IsWritable;

                }
            }          

            //redraw
            RedrawUnitTree();
        }

        /// <summary>
        /// User has chagned unit selection
        /// </summary>
        private void lbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbUnits.SelectedItem == null) 
            {//unit is not selected, null the property grid

                propUnit.SelectedObject = null;
                propUnit.Invalidate();

                //clear up the parse names as well
                lbParseNames.Items.Clear();
                lbParseNames.Invalidate();
                return;
            }

            if (m_objUnitManager == null) return;
                        
            //safe to show the unit
            NUnit objUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            if (objUnit == null) return;
            // baDecimalPlaces is not toggled below, so its read-only state is the same for
            // writable and non-writable units.
            propUnit.SelectedObject = objUnit;
            //check to see if we are allowed to edit this unit
            if (!objUnit.IsWritable)
            {
                //lock the factor and constant
                propUnit.Rows["baFactor"].Properties.ReadOnly = true;
                propUnit.Rows["baConstant"].Properties.ReadOnly = true;

                //prohibit editing of accu type, numerator and denominator
                propUnit.Rows["baAccuType"].Properties.ReadOnly = true;
                propUnit.Rows["baNumerator"].Properties.ReadOnly = true;
                propUnit.Rows["baDenominator"].Properties.ReadOnly = true;
            }
            else
            {
                //unlock the factor and constant
                propUnit.Rows["baFactor"].Properties.ReadOnly = false;
                propUnit.Rows["baConstant"].Properties.ReadOnly = false;

                //allow editing of accu type, numerator and denominator
                propUnit.Rows["baAccuType"].Properties.ReadOnly = false;
                propUnit.Rows["baNumerator"].Properties.ReadOnly = false;
                propUnit.Rows["baDenominator"].Properties.ReadOnly = false;
            }

            propUnit.Invalidate();

            //populate the parse names
            lbParseNames.Items.Clear();
            // Name holds every parse name of the unit. The first one is selected when any exist.
            foreach (string szName in objUnit.Name)
            {
                lbParseNames.Items.Add(szName);
            }
            if (lbParseNames.Items.Count > 0) lbParseNames.SelectedIndex = 0;

            //only writable units can be removed
            btnRemoveUnit.Enabled = objUnit.IsWritable;
        }


        /// <summary>
        /// use CheckChanged changed 
        /// </summary>
        private void cbUseGlobalUnits_CheckedChanged(object sender, EventArgs e)
        {
            // Saved right away. Load sets this box from the stored setting, which raises this
            // handler when the value differs and writes the same value back.
            ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit = cbUseGlobalUnits.Checked;
            ValdeFenAPI.GlobalAPI.WriteUserSettings();

            // The central-unit button is enabled only while global units are used.
            btnMakeCurUnit.Enabled = cbUseGlobalUnits.Checked;
        }
       

      
        /// <summary>
        /// Property grid cell value changed
        /// </summary>
        private void propUnit_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (m_objUnitManager == null || lbCategory.SelectedItem == null ||
                lbUnits.SelectedItem == null) return;

            object objValue;

            //the following only applies if we are allowed to change the unit
            NUnit objUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            // Edits to a non-writable unit are replaced by the value captured when the row got
            // focus, so the unit gets back what it had. Rows with no captured value hold null,
            // whose ToString throws inside the try, leaving the unit unchanged.
            if (objUnit == null || !objUnit.IsWritable)
            {
                objValue = m_objOnEnterValue;
            }
            else
            {
                objValue = e.Value;
            }


            if (objUnit != null)
            {
                // Any parse or lookup failure is swallowed, yet the configuration below is still
                // rewritten and saved. double.Parse and Int16.Parse use the current culture. Int16
                // accepts only -32768 to 32767, so an entry of 40000 decimal places is dropped.
                try
                {
                    switch (e.Row.Name)
                    {
                        case "baFactor":
                            objUnit.Factor = double.Parse(objValue.ToString());
                            break;
                        case "baConstant":
                            objUnit.Constant = double.Parse(objValue.ToString());
                            break;
                        case "baDecimalPlaces":
                            objUnit.DecimalPlaces = Int16.Parse(objValue.ToString());
                            break;
                        case "baAccuType":
                            objUnit.baAccuType = objValue.ToString();
                            break;
                        case "baNumerator":
                            // The repAllUnits editor lists NUnit objects, so the chosen value is
                            // turned back into a unit through its text and a display-name lookup.
                            // No match leaves Numerator null.
                            objUnit.Numerator =
                                ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(objValue.ToString());
                            break;
                        case "baDenominator":
                            objUnit.Denominator =
                                ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(objValue.ToString());
                            break;
                    }
                }
                catch
                {
                    //ignores values that cannot be parsed
                }
            }

            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = m_objUnitManager.CurrentConfigurationAsXML();
            // Saved on every cell change, even when the unit was not updated.
            ValdeFenAPI.GlobalAPI.WriteUserSettings();
            propUnit.Invalidate();
        }

        /// <summary>
        /// Property grid got focus
        /// </summary>
        private void propUnit_Enter(object sender, System.EventArgs e)
        {
            NUnit objUnit = propUnit.SelectedObject as NUnit;
            if (objUnit == null)
            {
                return;
            }

            // Only factor, constant and decimal places record their current value. Any other row
            // resets the captured value to null.
            switch (propUnit.FocusedRow.Name)
            {
                case "baFactor":
                    m_objOnEnterValue = objUnit.Factor;
                    break;
                case "baConstant":
                    m_objOnEnterValue = objUnit.Constant;
                    break;
                case "baDecimalPlaces":
                    m_objOnEnterValue = objUnit.DecimalPlaces;
                    break;
                default:
                    m_objOnEnterValue = null;
                    break;
            }
        }

       


        #endregion

        #endregion

        #region Supportive functions

        /// <summary>
        /// Handler for Load event
        /// </summary>
        private void UC_UnitManager_Load(object sender, EventArgs e)
        {
            ResourceManager objResource = new ResourceManager(typeof(ValdeFen.WinComponents.ResWinComponents));
            // Category captions are resolved against the current UI culture.
            CultureInfo objInfo = CultureInfo.CurrentUICulture;

            //category
            if (ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits != null)
            {
                lbCategory.Items.Clear();
                foreach (NUnitCategory objCat in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Categories)
                {                        
                    if (!string.IsNullOrEmpty(objCat.ResourceTag))
                    {
                        // The list shows the localized resource text, but lookups need the stored
                        // category name, so the map is keyed by the shown text and holds the real
                        // name. Hashtable.Add throws if two categories show the same text, or if
                        // GetString returns null for a missing resource.
                        m_cszCategoryName.Add(objResource.GetString(objCat.ResourceTag, objInfo), objCat.Name);
                        lbCategory.Items.Add(objResource.GetString(objCat.ResourceTag, objInfo));
                    }
                    else
                    {
                        m_cszCategoryName.Add(objCat.Name, objCat.Name);
                        lbCategory.Items.Add(objCat.Name);
                    }
                    
                }
                if (lbCategory.Items.Count > 0) lbCategory.SelectedIndex = 0;
                lbCategory.Invalidate();
            }
            //use global unit 
            cbUseGlobalUnits.Checked = ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit;

            //unit label            
            propUnit.Rows["baConstant"].Properties.Caption = ResPropLabels.baConstant;
            propUnit.Rows["baFactor"].Properties.Caption = ResPropLabels.baFactor;
            propUnit.Rows["baDecimalPlaces"].Properties.Caption = ResPropLabels.baDecimalPlaces;
            propUnit.Rows["baDisplayUnit"].Properties.Caption = ResPropLabels.baDisplayUnit;
            propUnit.Rows["baAccuType"].Properties.Caption = ResPropLabels.baAccuType;
            propUnit.Rows["baNumerator"].Properties.Caption = ResPropLabels.baNumeratorUnit;
            propUnit.Rows["baDenominator"].Properties.Caption = ResPropLabels.baDenominatorUnit;

            //populate combo choice for repItemcombBox
            RepositoryItemComboBox objComboBox = propUnit.RepositoryItems["repAllUnits"] as RepositoryItemComboBox;
            if (objComboBox != null)
            {
                // Every NUnit-typed row in the grid, such as numerator and denominator, edits
                // through repAllUnits.
                propUnit.DefaultEditors.Add(typeof(NUnit), objComboBox);

                if (ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits != null)
                {
                    foreach (NUnit objUnit in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
                    {
                        objComboBox.Items.Add(objUnit);
                    }
                }
            }

            objComboBox = propUnit.RepositoryItems["repAccuTypes"] as RepositoryItemComboBox;
            if (objComboBox != null)
            {
                objComboBox.Items.Add(ResPropLabels.baNotDefined);
                objComboBox.Items.Add(ResPropLabels.baSum);
                objComboBox.Items.Add(ResPropLabels.baVol);
            }

            objComboBox = propUnit.RepositoryItems["repTimeUnits"] as RepositoryItemComboBox;
            if (objComboBox != null && ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits != null)
            {

                // This matches the stored category name "Time", not its localized text.
                foreach (NUnit objUnit in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitsInCategory("Time"))
                {
                    objComboBox.Items.Add(objUnit);                    
                }                
            }

            //painting the parse manager
            laParseManager.Text = ValdeFen.WinComponents.ResWinComponents.laParseManager;

        }


        /// <summary>
        /// Redraw the list control to reflect the new list items
        /// </summary>
        private void RedrawUnitTree()
        {
            if (m_objUnitManager == null || lbCategory.SelectedItem == null) return;

            //look for the category.  Use the hashtable to retrieve the actual value of the category
            NUnitCategory objCat =
                m_objUnitManager.GetCategoryByName((string)m_cszCategoryName[lbCategory.SelectedItem.ToString()]);
            if (objCat == null) return;

            //get the currently selected unit in list box
            string szCurrentUnit = string.Empty;
            if (lbUnits.SelectedItem != null)
            {
                szCurrentUnit = lbUnits.SelectedItem.ToString();
            }

            //start creating the child nodes for this cateogy
            lbUnits.Items.Clear();
            foreach (NUnit objUnit in m_objUnitManager.GetUnitsInCategory(objCat.Name))
            {
                // The item value is the DisplayUnit text, which GetUnitByDisplayName matches when
                // the selection is read back.
                ImageListBoxItem objItem = new ImageListBoxItem(objUnit.DisplayUnit);
                //check to see if this unit is base or central
                if (objUnit.IsBase)
                {
                    // Icon index 2 marks a base unit that is also central, 1 a base unit, and 0 a
                    // central non-base unit. Other units keep the default index.
                    objItem.ImageIndex = objUnit.IsCentralUnit ? 2 : 1;
                }
                else if (objUnit.IsCentralUnit)
                {
                    objItem.ImageIndex = 0;
                }

                lbUnits.Items.Add(objItem);
            }
            //reselect the original unit
            if (szCurrentUnit != string.Empty) lbUnits.SelectedItem = GetUnitItemByName(szCurrentUnit);
            lbUnits.Invalidate();
        }

        /// <summary>
        /// Retrieves the unit list item by name from list box
        /// </summary>
        private ImageListBoxItem GetUnitItemByName(string szName)
        {
            // Returns the first item whose text matches. With no match it falls back to whatever
            // is selected now.
            foreach (ImageListBoxItem objItem in 
                        lbUnits.Items.Cast<ImageListBoxItem>().Where(objItem => objItem.Value.ToString() == szName))
            {
                return objItem;
            }
            return lbUnits.SelectedItem as ImageListBoxItem;
        }

      
        #endregion

        #region Parse name management

        /// <summary>
        /// Add new parsing logic for this unit
        /// </summary>    
        private void btnAddParseName_Click(object sender, EventArgs e)
        {
            if (m_objUnitManager == null || lbUnits.SelectedItem == null) return;

            NUnit objUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            if (objUnit == null) return;

            //next, open a dialog and get the new parsing name
            string szName;
            Instructions objInstruction =
                PopUpMessageComp.ShowDialog(ResWinComponents.laNewUnitName, ResWinComponents.laSaveMSAsEdit,
                "", Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szName);

            if (objInstruction == Instructions.CANCEL) return;

            //update the parse logic for this name
            if (objUnit.Name.Contains(szName))
            {
                MessageBox.Show(ResWinComponents.msgAddParseNameEr1, ResWinComponents.laAddParseName,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            objUnit.Name.Add(szName);
            
            //populate the parse names
            lbParseNames.Items.Clear();
            foreach (string szCur in objUnit.Name)
            {
                lbParseNames.Items.Add(szCur);
            }
            
            // After the rebuild, selection goes to the first name, not the one just added.
            lbParseNames.SelectedIndex = 0;

            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = m_objUnitManager.CurrentConfigurationAsXML();
            ValdeFenAPI.GlobalAPI.WriteUserSettings();
        }


        /// <summary>
        /// Remove selected parsing logic for this unit
        /// </summary>    
        private void btnRemoveParseName_Click(object sender, EventArgs e)
        {
            if (m_objUnitManager == null || lbUnits.SelectedItem == null) return;

            NUnit objUnit = m_objUnitManager.GetUnitByDisplayName(lbUnits.SelectedItem.ToString());
            if (objUnit == null) return;


            //update the parse logic for this name            
            if (objUnit.Name.Count == 1)
            {
                MessageBox.Show(ResWinComponents.msgRemoveParseNameEr1, ResWinComponents.laRemoveParseName,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }


            // Removal goes by the text of the selected entry. The list is then rebuilt and
            // selection returns to the first name.
            objUnit.Name.Remove(lbParseNames.SelectedItem.ToString());

            //populate the parse names
            lbParseNames.Items.Clear();
            foreach (string szCur in objUnit.Name)
            {
                lbParseNames.Items.Add(szCur);
            }

            lbParseNames.SelectedIndex = 0;
            //write the configurations to user's system configurations
            ValdeFenAPI.GlobalAPI.UserSettings.UnitManagerConfig = m_objUnitManager.CurrentConfigurationAsXML();
            ValdeFenAPI.GlobalAPI.WriteUserSettings();
        }



        /// <summary>
        /// Grid controsl cell focus changed
        /// </summary>    
        private void propUnit_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            NUnit objUnit = propUnit.SelectedObject as NUnit;
            if (objUnit == null)
            {
                return;
            }

            // Same capture as in propUnit_Enter. Enter fires only when the grid gains focus, so
            // moving between rows inside the grid needs this to keep m_objOnEnterValue matched to
            // the focused row.
            switch (propUnit.FocusedRow.Name)
            {
                case "baFactor":
                    m_objOnEnterValue = objUnit.Factor;
                    break;
                case "baConstant":
                    m_objOnEnterValue = objUnit.Constant;
                    break;
                case "baDecimalPlaces":
                    m_objOnEnterValue = objUnit.DecimalPlaces;
                    break;
                default:
                    m_objOnEnterValue = null;
                    break;
            }
        }

        #endregion

       
    }
}
