/*
 * Edits the dimensions of a trapezoidal channel (top width, bottom width, height, opening angle,
 * decline, absolute roughness) and keeps a geometry object, the calculation built on it and the
 * stored control settings in step with the editors. The constructor loads the stored units and
 * values into NUnit fields, copies them into the geometry, binds each editor to its NUnit and
 * subscribes the change handlers. Each handler writes the editor's base value into the geometry,
 * notifies the host, and most also re-save the settings through UC_Event_UnitChanged. The settings
 * are saved either as a fresh snapshot or by updating only the values of the stored entries,
 * depending on the central-unit user setting.
 */
#region Using

using System ;
using System.Xml.Linq ;
using System.Windows.Forms ;
using System.ComponentModel ;
using System.Drawing ;
using ValdeFen.ApplStructure ;
using ValdeFen.Common;
using ValdeFen.Utilities ;
using ValdeFen.WinComponents.Units;
using Delegate_UnitChanged = ValdeFen.WinComponents.Units.Delegate_UnitChanged;
using ValdeFen.Utilities.StandardCalculations;
using static ValdeFen.ApplStructure.ValdeFenAPI;
#endregion

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_TrapezChannel_NF : NF_ClientUC, IClientControl, IHostControl
    {
        #region Members

        /// <summary>
        /// Calculation object; the constructor initializes it with m_objGeometry and also stores it
        /// in m_IStdCalculations, which IClientControl.Calculation returns.
        /// </summary>
        private Q_TrapezChannel_NF m_QMethod ;
        /// <summary>
        /// Geometry shared by the editors, the calculation and the host; every edit handler writes
        /// into it, and RefreshParameters reads from it.
        /// </summary>
        private G_TrapezChannel_NF m_objGeometry ;
        /// <summary>
        /// Unit-bearing values behind the editors; they are null until UnitInitialization assigns
        /// them, so the edit handlers and GetCurCtrlConfig rely on that method having run first.
        /// </summary>
        private NUnit m_objBottomWidth ;
        private NUnit m_objTopWidth ;
        private NUnit m_objChannelHeight ;

        private NUnit m_objDecline ;
        private NUnit m_objAngle ;

        /// <summary>
        /// Fixed key under which GlobalAPI stores this control's settings; GetCurCtrlConfig also
        /// writes it as the ID attribute of the saved Control element.
        /// </summary>
        private Guid m_nID = new Guid ( "511D146E-D9D3-4b0c-B844-B315DD4C3BDF" ) ;

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters here: the geometry must be initialized from its default XML
        /// before the calculation is bound to it, UnitInitialization must assign the NUnit fields
        /// before RefreshParameters and the handlers use them, and the closing UC_Event_UnitChanged
        /// call stores the settings as they stand once set-up is done.
        /// </summary>
        public UC_TrapezChannel_NF ( object objHost , bool bIsHC )
        {
            this.m_objHost = objHost ;
            this.InitializeComponent ( ) ;
            this.m_QMethod = new Q_TrapezChannel_NF ( ) ;
            this.m_objGeometry = new G_TrapezChannel_NF ( ) ;
            // Defaults come from the geometry's own default XML; UnitInitialization then
            // overwrites them with the stored values.
            this.m_objGeometry.Initialize ( G_TrapezChannel_NF.DefaultXMLConfig ( ) ) ;
            ( (IStdCalculations) this.m_QMethod ).Initialize ( this.m_objGeometry ) ;
            this.m_IStdCalculations = this.m_QMethod ;

            // The result of GetControlSettings is passed in, but UnitInitialization reads each
            // stored value through NF_ClientUC.ControlConfig using m_nID.
            this.UnitInitialization ( GlobalAPI.GetControlSettings ( this.m_nID ) ) ;
            // Pushes the geometry's values back into the editors, so each editor shows what the
            // geometry actually holds after UnitInitialization.
            this.RefreshParameters ( ) ;
            this.pictureBox1.Image = ( (IStdProfiles) this.m_objGeometry ).GeometryImage ;
            // Roughness reaches edtRoughness_EditValueChanged by two routes: this drop-down value
            // event and the inner unit editor's edit event wired in UnitInitialization.
            this.uC_Roughness.Event_ConfigValueChanged += new Delegate_ConfigValueChanged ( this.edtRoughness_EditValueChanged ) ;
            this.uC_Roughness.Type = UC_ConstValue.ConfigTypes.Roughness ;
            this.uC_Roughness.LoadDropDown ( ) ;
            this.UC_Event_UnitChanged ( ) ;

            //Read only in HC
            this.UC_Angle.IsEnableEditField = bIsHC ;
            // The chained assignment gives all four controls the same value, !bIsHC; the decline
            // editor is not part of it and keeps its own enabled state.
            this.UC_TopWidth.Enabled = this.UC_BottomWidth.Enabled = this.UC_ChannelHeight.Enabled = this.UC_Angle.Enabled = !bIsHC ;
        }

        /// <summary>
        /// Runs at Load and replaces the label texts set from resources in InitializeComponent with
        /// the ResPropLabels strings.
        /// </summary>
        private void UC_TrapezChannel_NF_Load ( object sender , System.EventArgs e )
        {
            this.la_Angle.Text = ResPropLabels.baOpeningAngle ;
            this.la_BottomWidth.Text = ResPropLabels.baBottomWidth ;
            this.la_Decline.Text = ResPropLabels.baDecline ;
            this.la_Roughness.Text = ResPropLabels.baAbsRoughness ;
            this.la_ChannelHeight.Text = ResPropLabels.baChannelHeight ;
            this.la_TopWidth.Text = ResPropLabels.baTopWidth ;
        }

        /// <summary>
        /// Reached through IClientControl.Dispose; it detaches the roughness handler that the
        /// constructor attached.
        /// </summary>
        private void m_Dispose ( )
        {
            this.uC_Roughness.Event_ConfigValueChanged -= new Delegate_ConfigValueChanged ( this.edtRoughness_EditValueChanged ) ;
        }

        #endregion

        #region Ereignisse

        /// <summary>
        /// After the new bottom width is stored, the angle is read back from the geometry and shown
        /// in the angle editor, so the angle display follows the width change. The host is then
        /// told that a parameter changed, and the settings are saved again.
        /// </summary>
        private void edtBottomWidth_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                // BaseValue is read from the NUnit field and not from the editor, so this depends
                // on UC_BottomWidth having been initialized with m_objBottomWidth.
                double bValue = this.m_objBottomWidth.BaseValue ;
                this.m_objGeometry.BottomWidth = bValue ;
                this.UC_Angle.BaseValue = this.m_objGeometry.Angle ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
                this.UC_Event_UnitChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }
        /// <summary>
        /// Stores the decline in the geometry, notifies the host and re-saves the settings; no
        /// other editor is updated.
        /// </summary>
        private void edtDecline_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                double bValue = this.m_objDecline.BaseValue ;
                this.m_objGeometry.Decline = bValue ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
                this.UC_Event_UnitChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }
        /// <summary>
        /// Writes the angle directly into the geometry; unlike the width and height handlers, it
        /// does not read any value back from the geometry.
        /// </summary>
        private void edtAngle_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                double bValue = this.m_objAngle.BaseValue ;
                this.m_objGeometry.Angle = bValue ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
                this.UC_Event_UnitChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }
        /// <summary>
        /// The value comes from the roughness control's inner unit editor, whichever of the two
        /// subscribed events fired.
        /// </summary>
        private void edtRoughness_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                double bValue = this.uC_Roughness.UC_Unit.BaseValue ;
                this.m_objGeometry.AbsRoughness = bValue ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
                this.UC_Event_UnitChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }
        /// <summary>
        /// Mirrors the bottom-width handler: stores the top width, reads the angle back from the
        /// geometry into the angle editor and notifies the host. It does not call
        /// UC_Event_UnitChanged.
        /// </summary>
        private void edtTopWidth_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                double bValue = this.m_objTopWidth.BaseValue ;
                this.m_objGeometry.TopWidth = bValue ;
                this.UC_Angle.BaseValue = this.m_objGeometry.Angle ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }
        /// <summary>
        /// Stores the channel height and shows the angle the geometry reports afterwards; like the
        /// top-width handler, it does not call UC_Event_UnitChanged.
        /// </summary>
        private void edtChannelHeight_EditValueChanged ( object sender , System.EventArgs e )
        {
            try
            {
                double bValue = this.m_objChannelHeight.BaseValue ;
                this.m_objGeometry.ChannelHeight = bValue ;
                this.UC_Angle.BaseValue = this.m_objGeometry.Angle ;
                if ( this.m_objHost != null )
                    ( (IHostControl) this.m_objHost ).OnParameterChanged ( ) ;
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Stores the geometry's current bottom width in m_fDummy, or NaN when there is no geometry
        /// yet; the three Enter handlers below do the same for their own parameter.
        /// </summary>
        private void edtBottomWidth_Enter ( object sender , System.EventArgs e )
        {
            if ( this.m_objGeometry != null )
                this.m_fDummy = this.m_objGeometry.BottomWidth ;
            else
                this.m_fDummy = Double.NaN ;
        }
        private void edtAngle_Enter ( object sender , System.EventArgs e )
        {
            if ( this.m_objGeometry != null )
                this.m_fDummy = this.m_objGeometry.Angle ;
            else
                this.m_fDummy = Double.NaN ;
        }
        private void edtDecline_Enter ( object sender , System.EventArgs e )
        {
            if ( this.m_objGeometry != null )
                this.m_fDummy = this.m_objGeometry.Decline ;
            else
                this.m_fDummy = Double.NaN ;
        }
        private void edtRoughness_Enter ( object sender , System.EventArgs e )
        {
            if ( this.m_objGeometry != null )
                this.m_fDummy = this.m_objGeometry.AbsRoughness ;
            else
                this.m_fDummy = Double.NaN ;
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Copies every geometry value into its editor; roughness goes through ConfigValue because
        /// its control is a UC_ConstValue rather than a UC_NUnit.
        /// </summary>
        private void RefreshParameters ( )
        {
            this.UC_TopWidth.BaseValue = this.m_objGeometry.TopWidth ;
            this.UC_Angle.BaseValue = this.m_objGeometry.Angle ;
            this.UC_BottomWidth.BaseValue = this.m_objGeometry.BottomWidth ;
            this.UC_Decline.BaseValue = this.m_objGeometry.Decline ;
            this.UC_ChannelHeight.BaseValue = this.m_objGeometry.ChannelHeight ;
            this.uC_Roughness.ConfigValue = this.m_objGeometry.AbsRoughness ;
        }

        /// <summary>
        /// For each parameter, ControlConfig returns the unit to use and reports through
        /// bSaveConfig whether a default applies. The unit's base value is copied into the
        /// geometry, the editor is bound to the unit, and the edit and unit-changed handlers are
        /// subscribed. When bSaveConfig is true, the geometry value is then replaced by the
        /// matching value of objDefault.
        /// </summary>
        private void UnitInitialization ( XElement xLastSettings )
        {
            bool bSaveConfig = false ;

            // Separate geometry built from the same default XML, used only as the source of
            // fallback values when bSaveConfig is set.
            G_TrapezChannel_NF objDefault = new G_TrapezChannel_NF ( ) ;
            objDefault.Initialize ( G_TrapezChannel_NF.DefaultXMLConfig ( ) ) ;

            // On the first call from the constructor, the passed-in m_objTopWidth is still null;
            // the NUnit returned by ControlConfig becomes the field.
            this.m_objTopWidth = NF_ClientUC.ControlConfig ( this.m_nID , this.m_objTopWidth , Config.CalcControlNames.TopWidth.ToString ( ) , Config.UnitCategories.Length , out bSaveConfig ) ;
            this.m_objGeometry.TopWidth = this.m_objTopWidth.BaseValue ;
            this.UC_TopWidth.Initialize ( this.m_objTopWidth ) ;
            this.UC_TopWidth.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtTopWidth_EditValueChanged ) ;
            this.UC_TopWidth.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.TopWidth = objDefault.TopWidth ;
                // Reset after each use, although each following ControlConfig call assigns the out
                // parameter again anyway.
                bSaveConfig = false ;
            }

            this.m_objBottomWidth = NF_ClientUC.ControlConfig ( this.m_nID , this.m_objBottomWidth , Config.CalcControlNames.BottomWidth.ToString ( ) , Config.UnitCategories.Length , out bSaveConfig ) ;
            this.m_objGeometry.BottomWidth = this.m_objBottomWidth.BaseValue ;
            this.UC_BottomWidth.Initialize ( this.m_objBottomWidth ) ;
            this.UC_BottomWidth.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtBottomWidth_EditValueChanged ) ;
            this.UC_BottomWidth.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.BottomWidth = objDefault.BottomWidth ;
                bSaveConfig = false ;
            }

            this.m_objAngle = NF_ClientUC.ControlConfig ( this.m_nID , this.m_objAngle , Config.CalcControlNames.Angle.ToString ( ) , Config.UnitCategories.Angle , out bSaveConfig ) ;
            this.m_objGeometry.Decline = this.m_objAngle.BaseValue ;
            this.UC_Angle.Initialize ( this.m_objAngle ) ;
            this.UC_Angle.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtAngle_EditValueChanged ) ;
            this.UC_Angle.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.Angle = objDefault.Angle ;
                bSaveConfig = false ;
            }

            this.m_objDecline = NF_ClientUC.ControlConfig ( this.m_nID , this.m_objDecline , Config.CalcControlNames.Decline.ToString ( ) , Config.UnitCategories.Decline , out bSaveConfig ) ;
            this.m_objGeometry.Decline = this.m_objDecline.BaseValue ;
            this.UC_Decline.Initialize ( this.m_objDecline ) ;
            this.UC_Decline.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtDecline_EditValueChanged ) ;
            this.UC_Decline.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.Decline = objDefault.Decline ;
                bSaveConfig = false ;
            }

            // Roughness keeps its unit on the UC_ConstValue itself; the designer sets that Unit to
            // null, so the first ControlConfig call here also starts from null.
            this.uC_Roughness.Unit = NF_ClientUC.ControlConfig ( this.m_nID , this.uC_Roughness.Unit , Config.CalcControlNames.Roughness.ToString ( ) , Config.UnitCategories.Length , out bSaveConfig ) ;
            this.m_objGeometry.AbsRoughness = this.uC_Roughness.Unit.BaseValue ;
            // Handlers go on the control's inner UC_Unit editor, the same editor that
            // edtRoughness_EditValueChanged reads from.
            this.uC_Roughness.UC_Unit.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtRoughness_EditValueChanged ) ;
            this.uC_Roughness.UC_Unit.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.AbsRoughness = objDefault.AbsRoughness ;
                bSaveConfig = false ;
            }

            this.m_objChannelHeight = NF_ClientUC.ControlConfig ( this.m_nID , this.m_objChannelHeight , Config.CalcControlNames.ChannelHeight.ToString ( ) , Config.UnitCategories.Length , out bSaveConfig ) ;
            this.m_objGeometry.ChannelHeight = this.m_objChannelHeight.BaseValue ;
            this.UC_ChannelHeight.Initialize ( this.m_objChannelHeight ) ;
            this.UC_ChannelHeight.EventEditValueChanged += new Delegate_EditValueChanged ( this.edtChannelHeight_EditValueChanged ) ;
            this.UC_ChannelHeight.EventUnitChanged += new Delegate_UnitChanged ( this.UC_Event_UnitChanged ) ;
            if ( bSaveConfig )
            {
                this.m_objGeometry.ChannelHeight = objDefault.ChannelHeight ;
                bSaveConfig = false ;
            }

            // When the central-unit setting is on, every unit selector is locked so users can only
            // edit values, which matches UC_Event_UnitChanged keeping the stored unit entries in
            // that mode.
            if ( GlobalAPI.UserSettings.IsCentralUnit )
            {
                this.UC_ChannelHeight.IsEnableUnitField = false ;
                this.UC_Decline.IsEnableUnitField = false ;
                this.uC_Roughness.UC_Unit.IsEnableUnitField = false ;
                this.UC_TopWidth.IsEnableUnitField = false ;
                this.UC_BottomWidth.IsEnableUnitField = false ;
                this.UC_Angle.IsEnableUnitField = false ;
            }
        }

        /// <summary>
        /// Builds a complete snapshot: a Control element with ID and Type attributes and one child
        /// per parameter, added in the order top width, bottom width, height, decline, roughness,
        /// angle. Each child is a copy of that unit's configuration XML, tagged with CtrlName and
        /// Category and given the base value as its text.
        /// </summary>
        private XElement GetCurCtrlConfig ( )
        {
            XElement ctrlConfig = new XElement ( "Control" ,
                                                 new XAttribute ( "ID" , this.m_nID.ToString ( ) ) ,
                                                 new XAttribute ( "Type" , this.GetType ( ).Name ) ) ;

            // The XElement copy constructor copies the element, so adding attributes does not
            // alter the XML returned by the unit.
            XElement xUnitTopWidth = new XElement ( this.m_objTopWidth.CurrentConfigurationAsXML ( ) ) ;
            xUnitTopWidth.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.TopWidth.ToString ( ) ) ) ;
            xUnitTopWidth.Add ( new XAttribute ( "Category" , this.m_objTopWidth.Category ) ) ;
            // Setting Value replaces any child nodes of the copied element with this text, so the
            // stored number is always the base value, not the displayed value.
            xUnitTopWidth.Value = Config.ToMeasurementValueString ( this.m_objTopWidth.BaseValue ) ;
            ctrlConfig.Add ( xUnitTopWidth ) ;

            XElement xUnitBottomWidth = new XElement ( this.m_objBottomWidth.CurrentConfigurationAsXML ( ) ) ;
            xUnitBottomWidth.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.BottomWidth.ToString ( ) ) ) ;
            xUnitBottomWidth.Add ( new XAttribute ( "Category" , this.m_objBottomWidth.Category ) ) ;
            xUnitBottomWidth.Value = Config.ToMeasurementValueString ( this.m_objBottomWidth.BaseValue ) ;
            ctrlConfig.Add ( xUnitBottomWidth ) ;

            XElement xUnitHeight = new XElement ( this.m_objChannelHeight.CurrentConfigurationAsXML ( ) ) ;
            xUnitHeight.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.ChannelHeight.ToString ( ) ) ) ;
            xUnitHeight.Add ( new XAttribute ( "Category" , this.m_objChannelHeight.Category ) ) ;
            xUnitHeight.Value = Config.ToMeasurementValueString ( this.m_objChannelHeight.BaseValue ) ;
            ctrlConfig.Add ( xUnitHeight ) ;

            XElement xUnitDecline = new XElement ( this.m_objDecline.CurrentConfigurationAsXML ( ) ) ;
            xUnitDecline.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.Decline.ToString ( ) ) ) ;
            xUnitDecline.Add ( new XAttribute ( "Category" , this.m_objDecline.Category ) ) ;
            xUnitDecline.Value = Config.ToMeasurementValueString ( this.m_objDecline.BaseValue ) ;
            ctrlConfig.Add ( xUnitDecline ) ;

            XElement xUnitRoughness = new XElement ( this.uC_Roughness.Unit.CurrentConfigurationAsXML ( ) ) ;
            xUnitRoughness.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.Roughness.ToString ( ) ) ) ;
            xUnitRoughness.Add ( new XAttribute ( "Category" , this.uC_Roughness.Unit.Category ) ) ;
            xUnitRoughness.Value = Config.ToMeasurementValueString ( this.uC_Roughness.Unit.BaseValue ) ;
            ctrlConfig.Add ( xUnitRoughness ) ;

            XElement xUnitAngle = new XElement ( this.m_objAngle.CurrentConfigurationAsXML ( ) ) ;
            xUnitAngle.Add ( new XAttribute ( "CtrlName" , Config.CalcControlNames.Angle.ToString ( ) ) ) ;
            xUnitAngle.Add ( new XAttribute ( "Category" , this.m_objAngle.Category ) ) ;
            xUnitAngle.Value = Config.ToMeasurementValueString ( this.m_objAngle.BaseValue ) ;
            ctrlConfig.Add ( xUnitAngle ) ;

            return ctrlConfig ;
        }

        /// <summary>
        /// Keeps the stored unit entries as they are and rewrites only their values. If nothing is
        /// stored yet, a full snapshot is saved first and then read back, so the loop below always
        /// has elements to update.
        /// </summary>
        private XElement UpdateCurCtrlConfig ( )
        {
            XElement ctrlConfig = GlobalAPI.GetControlSettings ( this.m_nID ) ;
            if(ctrlConfig == null)
            {
                GlobalAPI.SetControlSettings(this.m_nID, GetCurCtrlConfig());
                ctrlConfig = GlobalAPI.GetControlSettings(this.m_nID);
            }
            // Only children named Unit that carry a CtrlName attribute are updated; any other
            // child is left unchanged.
            foreach ( XElement unit in ctrlConfig.Elements ( "Unit" ) )
            {
                if ( unit.Attribute ( "CtrlName" ) != null )
                {
                    // Enum.Parse throws an ArgumentException if the stored CtrlName is not a
                    // member of CalcControlNames, so an unknown name stops the update at that
                    // element.
                    Config.CalcControlNames ctrlName = (Config.CalcControlNames) Enum.Parse ( typeof ( Config.CalcControlNames ) , unit.Attribute ( "CtrlName" ).Value ) ;
                    switch ( ctrlName )
                    {
                        case Config.CalcControlNames.ChannelHeight:
                            unit.Value = Config.ToMeasurementValueString ( this.m_objChannelHeight.BaseValue ) ;
                            break;
                        case Config.CalcControlNames.TopWidth:
                            unit.Value = Config.ToMeasurementValueString ( this.m_objTopWidth.BaseValue ) ;
                            break;
                        case Config.CalcControlNames.BottomWidth:
                            unit.Value = Config.ToMeasurementValueString ( this.m_objBottomWidth.BaseValue ) ;
                            break;
                        case Config.CalcControlNames.Decline:
                            unit.Value = Config.ToMeasurementValueString ( this.m_objDecline.BaseValue ) ;
                            break;
                        case Config.CalcControlNames.Roughness:
                            unit.Value = Config.ToMeasurementValueString ( this.uC_Roughness.Unit.BaseValue ) ;
                            break;
                        case Config.CalcControlNames.Angle:
                            unit.Value = Config.ToMeasurementValueString ( this.m_objAngle.BaseValue ) ;
                            break;
                        // Names that are valid enum members but not used by this control leave
                        // their element's value unchanged.
                        default:
                            break;
                    }
                }
            }

            return ctrlConfig ;
        }

        /// <summary>
        /// Called on unit changes and, from most edit handlers, on value changes. In non-central
        /// mode it stores a full snapshot that includes the units the user picked. In central mode
        /// it keeps the stored unit entries and refreshes only their values.
        /// </summary>
        private void UC_Event_UnitChanged ( )
        {
            if ( GlobalAPI.UserSettings.IsCentralUnit == false )
                GlobalAPI.SetControlSettings ( this.m_nID , this.GetCurCtrlConfig ( ) ) ;
            else
                GlobalAPI.SetControlSettings ( this.m_nID , this.UpdateCurCtrlConfig ( ) ) ;
        }

        #endregion

        #region Read/Write-Properties

        #region IClientControl Members

        /// <summary>
        /// Both size members report the base control's current size.
        /// </summary>
        int IClientControl.Width
        {
            get
            {
                return base.Width;
            }
        }
        int IClientControl.Height
        {
            get
            {
                return base.Height;
            }
        }
        void IClientControl.Dispose ( )
        {
            this.m_Dispose ( ) ;
        }

        /// <summary>
        /// In FixedDeclineMode, roughness and decline become editable; in NormalMode, both are
        /// locked. Any other mode leaves their state as it is.
        /// </summary>
        void IClientControl.UpdateVisibilityStatus ( Config.CalculationMode nCalcMode )
        {
            switch ( nCalcMode )
            {
                case Config.CalculationMode.FixedDeclineMode:
                    this.uC_Roughness.Enabled = true ;
                    this.UC_Decline.IsEnableEditField = true ;
                    this.UC_Decline.IsEnableUnitField = true ;
                    break;
                case Config.CalculationMode.NormalMode:
                    this.uC_Roughness.Enabled = false ;
                    this.UC_Decline.IsEnableEditField = false ;
                    this.UC_Decline.IsEnableUnitField = false ;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lets the host pull fresh values from the geometry into the editors after it has changed
        /// them.
        /// </summary>
        void IClientControl.RefreshParameters ( )
        {
            this.RefreshParameters ( ) ;
        }

        IStdProfiles IClientControl.Geometry
        {
            get
            {
                return this.m_objGeometry ;
            }
        }
        /// <summary>
        /// Returns the same object as m_QMethod, assigned in the constructor.
        /// </summary>
        IStdCalculations IClientControl.Calculation
        {
            get
            {
                return this.m_IStdCalculations ;
            }
        }

        #endregion IClientControl Members

        #endregion
    }
}
