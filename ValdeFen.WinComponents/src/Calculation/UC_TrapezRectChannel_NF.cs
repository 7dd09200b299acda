using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

using System.Xml.Linq;
using System.ComponentModel.Design;

using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Provides the QGeometry – graphical user interface for the channel cross section type
    /// reactangular channel and trapezoidal cross section.
    /// </summary>
    /// <remarks>
    /// Contains the Q- and G- parts of the algorithm to calculate flow rate Q and water level h.
    /// This clas depend on the class "Q_TrapezRectChannel_NF" which contains the calculation shemma 
    /// for the standard calculations.
    /// </remarks>
    [ToolboxBitmap(typeof(TabControl))]
    public partial class UC_TrapezRectChannel_NF : NF_ClientUC, IClientControl, IHostControl
    {
        /// <summary>
        /// Linked to m_objGeometry in the constructor. Every edit handler writes into the geometry,
        /// which the host reads through IClientControl.Geometry.
        /// </summary>
        private Q_TrapezRectChannel_NF m_QMethod;
        private G_TrapezRectChannel_NF m_objGeometry;
        
        private NUnit m_objChannelWidth;
        private NUnit m_objChannelHeight;
        private NUnit m_objDecline;
        private NUnit m_objBottomWidth;
        private NUnit m_objTrapezHeight;

        /// <summary>
        /// Identifies this control's entry in the GlobalAPI control settings, both when reading
        /// saved values and when writing them back.
        /// </summary>
        private Guid m_nID = new Guid("CF03AD34-6543-49cf-8E57-8CCFD799A3BE");
                
        /// <summary>
        /// Creates the object QGeometry for the trapezoidal and reactangular cross section.
        /// </summary>
        /// <remarks>
        /// QGeometry consists of the methods for the standard method and the geometry elements.
        /// </remarks>
        public UC_TrapezRectChannel_NF ( object objHost, bool bIsHC )
        {
            // The host is stored first because every edit handler notifies it when it is not null.
            m_objHost = objHost;
            InitializeComponent();

            // Initializing the standard calculation - method
            m_QMethod = new Q_TrapezRectChannel_NF();
            // Initializing the geometry method
            m_objGeometry = new G_TrapezRectChannel_NF();
            // The default XML config gives each geometry property a value before
            // UnitInitialization applies saved settings.
            m_objGeometry.Initialize ( G_TrapezRectChannel_NF.DefaultXMLConfig() );
            
            // Link the standard calculation with the geometry parts
            m_QMethod.Initialize ( m_objGeometry );
            // Returned by IClientControl.Calculation.
            m_IStdCalculations = m_QMethod;

            // Eventhandler set
            uC_Roughness.Event_ConfigValueChanged += edtRoughness_EditValueChanged; 

            // Setting the type of the configuration value
            uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness; 
            // Loading the drop down for the standard roughness values.
            uC_Roughness.LoadDropDown(); 
            
            // Saved settings override the defaults here. This call must come after the geometry is
            // initialized and before RefreshParameters shows the values.
            UnitInitialization(ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID));

            // Refrehing the display values
            RefreshParameters();

            // Set the standard geometry image to the user interface
            pictureBox1.Image = m_objGeometry.GeometryImage; 
         
            // Writes the loaded state back to the control settings.
            UC_Event_UnitChanged();

            // In HC mode only the four geometry fields are locked. Decline and roughness stay
            // governed by UpdateVisibilityStatus.
            UC_ChannelHeight.Enabled = 
            UC_ChannelWidth.Enabled =
            UC_BottomWidth.Enabled = 
            UC_TrapezHeight.Enabled = !bIsHC;
        }
        
        /// <summary>
        /// Removes the event handler of the roughness control.
        /// </summary>
        void m_Dispose()
        {
            // Only the roughness subscription from the constructor is undone here.
            uC_Roughness.Event_ConfigValueChanged -= edtRoughness_EditValueChanged; 
        }

        void IClientControl.Dispose()
        {
            m_Dispose();
        }

        /// <summary>
        /// Planning opens roughness and decline for input, and Monitoring locks them. Other modes
        /// leave the current state.
        /// </summary>
        void IClientControl.UpdateVisibilityStatus(Config.CalculationMode nCalcMode)
        {
            switch (nCalcMode)
            {
                case Config.CalculationMode.Planning:
                    uC_Roughness.Enabled = true;
                    
                    //Decline - field
                    UC_Decline.IsEnableEditField = true;
                    UC_Decline.IsEnableUnitField = true;
                    break;
                
                case Config.CalculationMode.Monitoring:
                    uC_Roughness.Enabled = false;
                    
                    //Decline - field
                    UC_Decline.IsEnableEditField = false;
                    UC_Decline.IsEnableUnitField = false;
                    break;
                default: break;
            }
        }

        void IClientControl.RefreshParameters() { RefreshParameters(); }

        private void UC_TrapezRectChannel_NF_Load ( object sender,EventArgs e )
        {
            la_BottomWidth.Text = ResPropLabels.baBottomWidth; 
            la_TopWidth.Text = ResPropLabels.baChannelWidth; 
            la_Decline.Text = ResPropLabels.baDecline; 
            la_Roughness.Text = ResPropLabels.baAbsRoughness;
            la_TrapezHeight.Text = ResPropLabels.baTrapezHeight;
            la_ChannelHeight.Text = ResPropLabels.baChannelHeight;
        }

        #region Text boxes to update the view elements

        /// <summary>
        /// Event handler for the entry of the a new value to the channel width in the 
        /// user interface.
        /// </summary>
        /// <remarks>
        /// It calls the method to update the grafic. 
        /// </remarks>
        private void edtChannelWidth_EditValueChanged ( object sender, EventArgs e )
        {
            // Any exception ends the handler silently. A value the geometry rejects therefore
            // skips both the host notification and the settings save.
            try
            {
                // Update the channel width 
                double dWidth = m_objChannelWidth.BaseValue;
                // The channel width is held in the geometry as TopWidth. RefreshParameters and
                // edtChannelWidth_Enter read it from there.
                m_objGeometry.TopWidth = dWidth; 
                // Event for update of the grafic on the parent window 
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                // Saved after the host is notified, so the snapshot carries the new width.
                UC_Event_UnitChanged();
            }
            catch (Exception)
            {}
        }

        private void edtChannelHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Update the channel height 
                double dChannelHeight = m_objChannelHeight.BaseValue;
                m_objGeometry.ChannelHeight = dChannelHeight;
                // Event for update of the grafic on the parent window 
                if (m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Event handler for the entry of the a new value to the bottom width in the 
        /// user interface.
        /// </summary>
        /// <remarks>
        /// It calls the method to update the grafic. 
        /// </remarks>
        private void edtBottomWidth_EditValueChanged ( object sender,EventArgs e )
        {
            try
            {
                // Update the bottom width 
                double dWidth = m_objBottomWidth.BaseValue;
                m_objGeometry.BottomWidth = dWidth; 
                
                // Event for update of the grafic on the parent window 
                if ( m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch ( Exception )
            {}
        }

        /// <summary>
        /// Event handler for the entry of the a new value to the trapez height in the 
        /// user interface.
        /// </summary>
        /// <remarks>
        /// It calls the method to update the grafic. 
        /// </remarks>
        private void edtTrapezHeight_EditValueChanged ( object sender,EventArgs e )
        {
            try
            {
                // Update the trapez height 
                double dWidth = m_objTrapezHeight.BaseValue;
                // The trapez height goes into the geometry, while m_objTrapezHeight keeps the
                // value for the settings snapshot.
                m_objGeometry.TrapezHeigth = dWidth; 
                // Event for update of the grafic on the parent window 
                if ( m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch ( Exception )
            {}
        }

        /// <summary>
        /// Event handler for the entry of the a new value to the decline in the 
        /// user interface.
        /// </summary>
        /// <remarks>
        /// It calls the method to update the grafic. 
        /// </remarks>
        private void edtDecline_EditValueChanged ( object sender, EventArgs e )
        {
            try
            {
                // Update the decline  
                double dDecline = m_objDecline.BaseValue;
                m_objGeometry.Decline = dDecline; 
                
                // Event for update of the grafic on the parent window 
                if ( m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch ( Exception )
            {}
        }

        /// <summary>
        /// Event handler for the entry of the a new value to the roughness in the 
        /// user interface.
        /// </summary>
        /// <remarks>
        /// It calls the method to update the grafic. 
        /// </remarks>
        private void edtRoughness_EditValueChanged ( object sender,EventArgs e )
        {
            try
            {
                // This handler is reached both from the inner unit field and from
                // Event_ConfigValueChanged. Either way the value is read from UC_Unit.
                double dRoughness = uC_Roughness.UC_Unit.BaseValue;
                m_objGeometry.AbsRoughness = dRoughness;
                // Event for update of the grafic on the parent window 
                if ( m_objHost != null) ((IHostControl)m_objHost).OnParameterChanged();

                UC_Event_UnitChanged();
            }
            catch ( Exception )
            {}
        }

        /// <summary>
        /// Stores the current value in a variable.
        /// </summary>
        private void edtChannelWidth_Enter ( object sender, EventArgs e )
        { if ( m_objGeometry!=null )m_fDummy = m_objGeometry.TopWidth; else m_fDummy = Double.NaN;}

        /// <summary>
        /// Stores the current value in a variable.
        /// </summary>
        private void edtBottomWidth_Enter ( object sender, EventArgs e )
        { if ( m_objGeometry!=null )m_fDummy = m_objGeometry.BottomWidth; else m_fDummy = Double.NaN; }

        /// <summary>
        /// Stores the current value in a variable.
        /// </summary>
        private void edtTrapezHeight_Enter ( object sender, EventArgs e )
        { if ( m_objGeometry!=null )m_fDummy = m_objGeometry.TrapezHeigth; else m_fDummy = Double.NaN; }

        /// <summary>
        /// Stores the current value in a variable.
        /// </summary>
        private void edtDecline_Enter ( object sender, EventArgs e )
        { if ( m_objGeometry!=null )m_fDummy = m_objGeometry.Decline; else m_fDummy = Double.NaN; }

        /// <summary>
        /// Stores the current value in a variable.
        /// </summary>
        private void edtRoughness_Enter ( object sender, EventArgs e )
        { if ( m_objGeometry!=null )m_fDummy = m_objGeometry.AbsRoughness; else m_fDummy = Double.NaN; }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Refresh the parameter on the user interface.
        /// </summary>
        /// <remarks>
        /// The parameters which are displayed are the channel width, the decline, the roughness, 
        /// the bottom width, the trapez height and the channel height.
        /// </remarks>
        private void RefreshParameters()
        {
            // The channel width is shown from TopWidth. The other fields map one to one onto
            // geometry properties.
            UC_ChannelWidth.BaseValue = m_objGeometry.TopWidth;
            UC_Decline.BaseValue = m_objGeometry.Decline;
            uC_Roughness.ConfigValue = m_objGeometry.AbsRoughness;
            UC_BottomWidth.BaseValue = m_objGeometry.BottomWidth;
            UC_TrapezHeight.BaseValue = m_objGeometry.TrapezHeigth;
            UC_ChannelHeight.BaseValue = m_objGeometry.ChannelHeight;
        }
        #endregion

        #region Configurations

        /// <summary>
        /// For each parameter, ControlConfig returns the saved NUnit and sets the flag when the
        /// geometry should fall back to its default. The NUnit itself keeps what ControlConfig
        /// returned.
        /// </summary>
        private void UnitInitialization(XElement xLastSettings)
        {
            bool bInitDefaultValue = false;
            // A separate default geometry used only for fallback values.
            G_TrapezRectChannel_NF objDefauldGeometry = new G_TrapezRectChannel_NF();
            objDefauldGeometry.Initialize(G_TrapezRectChannel_NF.DefaultXMLConfig());
            
            //ControlConfig for the Channel Width
            m_objChannelWidth = ControlConfig(m_nID, m_objChannelWidth,
              Config.CalcControlNames.ChannelWidth.ToString(), Config.UnitCategories.None,
              out  bInitDefaultValue);

            // The geometry takes the saved value first, so a fallback below can still override it.
            m_objGeometry.TopWidth = m_objChannelWidth.BaseValue;

            UC_ChannelWidth.Initialize(m_objChannelWidth);
            // Handlers are attached after Initialize. The flag is checked and reset before the
            // next ControlConfig call reuses it.
            UC_ChannelWidth.EventEditValueChanged += edtChannelWidth_EditValueChanged;
            UC_ChannelWidth.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue) { m_objGeometry.TopWidth = objDefauldGeometry.TopWidth; bInitDefaultValue = false; }

            //ControlConfig for the Bottom Width
            m_objBottomWidth = ControlConfig(m_nID, m_objBottomWidth,
              Config.CalcControlNames.BottomWidth.ToString(), Config.UnitCategories.None,
              out  bInitDefaultValue);

            m_objGeometry.BottomWidth = m_objBottomWidth.BaseValue;

            UC_BottomWidth.Initialize(m_objBottomWidth);
            UC_BottomWidth.EventEditValueChanged += edtBottomWidth_EditValueChanged;
            UC_BottomWidth.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue) { m_objGeometry.BottomWidth = objDefauldGeometry.BottomWidth; bInitDefaultValue = false; }

            //ControlConfig for the Trapez Height
            m_objTrapezHeight = ControlConfig(m_nID, m_objTrapezHeight,
              Config.CalcControlNames.TrapezHeight.ToString(), Config.UnitCategories.None,
              out  bInitDefaultValue);

            m_objGeometry.TrapezHeigth = m_objTrapezHeight.BaseValue;

            UC_TrapezHeight.Initialize(m_objTrapezHeight);
            UC_TrapezHeight.EventEditValueChanged += edtTrapezHeight_EditValueChanged;
            UC_TrapezHeight.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue) { m_objGeometry.TrapezHeigth = objDefauldGeometry.TrapezHeigth; bInitDefaultValue = false; }

            //ControlConfig for the Channel Height
            m_objChannelHeight = ControlConfig(m_nID, m_objChannelHeight,
              Config.CalcControlNames.ChannelHeight.ToString(), Config.UnitCategories.None,
              out  bInitDefaultValue);

            m_objGeometry.ChannelHeight = m_objChannelHeight.BaseValue;

            UC_ChannelHeight.Initialize(m_objChannelHeight);
            UC_ChannelHeight.EventEditValueChanged += edtChannelHeight_EditValueChanged;
            UC_ChannelHeight.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue)
            { m_objGeometry.ChannelHeight = objDefauldGeometry.ChannelHeight; bInitDefaultValue = false; }

            //ControlConfig for the Decline
            m_objDecline = ControlConfig(m_nID, m_objDecline,
              Config.CalcControlNames.Decline.ToString(), Config.UnitCategories.Slope,
              out  bInitDefaultValue);
            
            // Decline is the only parameter here whose unit category is not None; it uses Slope.
            m_objGeometry.Decline = m_objDecline.BaseValue;

            UC_Decline.Initialize(m_objDecline);
            UC_Decline.EventEditValueChanged += edtDecline_EditValueChanged;
            UC_Decline.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue) { m_objGeometry.Decline = objDefauldGeometry.Decline; bInitDefaultValue = false; }

            //ControlConfig for the Roughness
            uC_Roughness.Unit = ControlConfig(m_nID, uC_Roughness.Unit,
              Config.CalcControlNames.AbsoluteRoughness.ToString(), Config.UnitCategories.None, out bInitDefaultValue);

            // Roughness is stored under AbsoluteRoughness. Its handlers sit on the inner UC_Unit,
            // in addition to Event_ConfigValueChanged from the constructor.
            m_objGeometry.AbsRoughness = uC_Roughness.Unit.BaseValue;
            uC_Roughness.UC_Unit.EventEditValueChanged += edtRoughness_EditValueChanged;
            uC_Roughness.UC_Unit.EventUnitChanged += UC_Event_UnitChanged;
            if (bInitDefaultValue)
            {
                m_objGeometry.AbsRoughness = objDefauldGeometry.AbsRoughness;
                bInitDefaultValue = false;
            }

            // With central units, only the unit fields of channel height, channel width and
            // decline are locked.
            if (ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                UC_ChannelHeight.IsEnableUnitField =
                UC_ChannelWidth.IsEnableUnitField =
                UC_Decline.IsEnableUnitField =
                    false;            
            }
        }

        /// <summary>
        /// Builds a full snapshot: a Control element with ID and type name, plus one copied unit
        /// element per parameter. Each element carries CtrlName, Category and the base value as
        /// text.
        /// </summary>
        private XElement GetCurCtrlConfig()
        {
            XElement xCurSettings = new XElement("Control",
                                    new XAttribute("ID", m_nID.ToString()),
                                    new XAttribute("Type", GetType().Name)
                                    );
            // new XElement(XElement) copies, so the added attributes stay out of the NUnit's own
            // XML.
            XElement xChannelWidth = new XElement(m_objChannelWidth.CurrentConfigurationAsXML());
            xChannelWidth.Add(new XAttribute("CtrlName", Config.CalcControlNames.ChannelWidth.ToString()));
            xChannelWidth.Add(new XAttribute("Category", m_objChannelWidth.Category));
            xChannelWidth.Value = m_objChannelWidth.BaseValue.ToMeasurementValueString();
            xCurSettings.Add(xChannelWidth);
            XElement xChannelHeight =
                new XElement(m_objChannelHeight.CurrentConfigurationAsXML());
            xChannelHeight.Add(new XAttribute("CtrlName", Config.CalcControlNames.ChannelHeight.ToString()));
            xChannelHeight.Add(new XAttribute("Category", m_objChannelHeight.Category));
            xChannelHeight.Value = m_objChannelHeight.BaseValue.ToMeasurementValueString(); ;
            xCurSettings.Add(xChannelHeight);
            XElement xTrapezHeight =
                new XElement(m_objTrapezHeight.CurrentConfigurationAsXML());
            xTrapezHeight.Add(new XAttribute("CtrlName", Config.CalcControlNames.TrapezHeight.ToString()));
            xTrapezHeight.Add(new XAttribute("Category", m_objTrapezHeight.Category));
            xTrapezHeight.Value = m_objTrapezHeight.BaseValue.ToMeasurementValueString(); ;
            xCurSettings.Add(xTrapezHeight);
            XElement xBottomWidth = new XElement(m_objBottomWidth.CurrentConfigurationAsXML());
            xBottomWidth.Add(new XAttribute("CtrlName", Config.CalcControlNames.BottomWidth.ToString()));
            xBottomWidth.Add(new XAttribute("Category", m_objBottomWidth.Category));
            xBottomWidth.Value = m_objBottomWidth.BaseValue.ToMeasurementValueString();
            xCurSettings.Add(xBottomWidth);
            XElement xDecline = new XElement(m_objDecline.CurrentConfigurationAsXML());
            xDecline.Add(new XAttribute("CtrlName", Config.CalcControlNames.Decline.ToString()));
            xDecline.Add(new XAttribute("Category", m_objDecline.Category));
            xDecline.Value = m_objDecline.BaseValue.ToMeasurementValueString();
            xCurSettings.Add(xDecline);
            XElement xAbsoluteRoughness = new XElement(uC_Roughness.Unit.CurrentConfigurationAsXML());
            xAbsoluteRoughness.Add(new XAttribute("CtrlName", Config.CalcControlNames.AbsoluteRoughness.ToString()));
            xAbsoluteRoughness.Add(new XAttribute("Category", uC_Roughness.Unit.Category));
            xAbsoluteRoughness.Value = uC_Roughness.Unit.BaseValue.ToMeasurementValueString();
            xCurSettings.Add(xAbsoluteRoughness);
            return xCurSettings;
        }

        /// <summary>
        /// Central-unit mode: only values inside the stored settings change, so the unit
        /// configuration stored there is kept.
        /// </summary>
        private XElement UpdateCurCtrlConfig()
        {
            XElement xCurSettings = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            // When nothing is stored yet, a full snapshot is stored and read back first, so the
            // loop has elements to update.
            if (xCurSettings == null)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
                xCurSettings = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            }

            foreach (var item in xCurSettings.Elements("Unit"))
            {
                if (item.Attribute("CtrlName") != null)
                {                    
                    // Enum.Parse throws for a CtrlName outside CalcControlNames. Member names not
                    // handled here fall to default and keep their stored value.
                    switch ((Config.CalcControlNames)Enum.Parse(typeof(Config.CalcControlNames), item.Attribute("CtrlName").Value))
                    { 
                        case Config.CalcControlNames.ChannelHeight:
                            item.Value = m_objChannelHeight.BaseValue.ToMeasurementValueString();
                            break;
                        case Config.CalcControlNames.ChannelWidth:
                            item.Value = m_objChannelWidth.BaseValue.ToMeasurementValueString();
                            break;
                        case Config.CalcControlNames.BottomWidth:
                            item.Value = m_objBottomWidth.BaseValue.ToMeasurementValueString();
                            break;
                        case Config.CalcControlNames.TrapezHeight:
                            item.Value = m_objTrapezHeight.BaseValue.ToMeasurementValueString();
                            break;
                        case Config.CalcControlNames.Decline:
                            item.Value = m_objDecline.BaseValue.ToMeasurementValueString();
                            break;
                        case Config.CalcControlNames.AbsoluteRoughness:
                            item.Value = uC_Roughness.Unit.BaseValue.ToMeasurementValueString();
                            break;
                        default : break;
                    }
                } 
            }
            return xCurSettings;
        }

        /// <summary>
        /// Without central units, every call replaces the whole stored entry, unit choices
        /// included. With central units, only values are rewritten.
        /// </summary>
        private void UC_Event_UnitChanged()
        {
            if (!ValdeFenAPI.GlobalAPI.UserSettings.IsCentralUnit)
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, GetCurCtrlConfig());
            }
            else
            {
                ValdeFenAPI.GlobalAPI.SetControlSettings(m_nID, UpdateCurCtrlConfig());
            }
        }

        #endregion

        #region IClientControl Members

        ValdeFen.Utilities.StandardCalculations.IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        ValdeFen.Utilities.StandardCalculations.IStdCalculations IClientControl.Calculation
        {
            get { return m_IStdCalculations; }
        }

        int IClientControl.Width
        {
            // this.Width resolves to Control.Width, not to this member. An explicit interface
            // member is reachable only through the interface, so this call does not recurse.
            get { return this.Width; }
        }

        int IClientControl.Height
        {
            // Resolves to Control.Height in the same way.
            get { return this.Height; }
        }

        #endregion
    }
}
