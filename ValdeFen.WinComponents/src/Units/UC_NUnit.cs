/*
 * Edits one numeric measurement and its unit, using DevExpress editors. A text field shows the
 * host NUnit's display value, and a popup property grid bound to the same NUnit lets the user pick
 * a display unit of the same category and set the number of decimal places. A typed value is
 * turned into a base value with GetBaseValue and stored on the host. A change of unit or decimal
 * places rebuilds the shown value from that stored base value. Initialize or the Unit setter must
 * run first, since most handlers read the host unit, and subscribers hear of changes through
 * EventEditValueChanged and EventUnitChanged.
 */
namespace ValdeFen.WinComponents.Units
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using ValdeFen.ApplStructure;
    using static ValdeFen.ApplStructure.ValdeFenAPI;
    using ValdeFen.Common;

    /***********************/
    /* Event-Delegates UC_NUnit */
    /***********************/
    public delegate void Delegate_EditValueChanged(object objSender, EventArgs objArgs);
    /// <summary>
    /// Raised with no arguments; handlers read the new state through Unit, BaseValue or
    /// DisplayValue.
    /// </summary>
    public delegate void Delegate_UnitChanged();

    public class UC_NUnit : XtraUserControl
    {
        #region MemberVariables

        /// <summary>
        /// The unit being edited, which holds the base value, display unit, factor and decimal
        /// places; it is also the grid's SelectedObject, so grid edits write straight into it.
        /// </summary>
        private NUnit       m_objHostUnit;
        /// <summary>
        /// True while this control writes edtValue itself, so that edtValue_EditValueChanged
        /// returns early instead of parsing the value back into BaseValue.
        /// </summary>
        private bool        m_bBlockUpdate;
        /// <summary>
        /// Range bounds in base units, checked against the converted value; the defaults span the
        /// whole double range, so nothing is limited until Max or Min is set.
        /// </summary>
        private Double      m_fMaxValue;
        private Double      m_fMinValue;


        #endregion

        #region Controls

        private IContainer                  components;
        private PropertyGridControl         propUnitGrid;
        private RepositoryItemComboBox      repUnit;
        private RepositoryItemSpinEdit      repDecPlaces;
        private PopupContainerControl       popupUnitContainer;
        private PopupContainerEdit          popUnitContainer;
        private TextEdit                    edtValue;
        private EditorRow                   edtDisplayUnit;
        private EditorRow                   edtDecPlaces;
        private EditorRow                   edtFactor;
        private EditorRow                   edtConstant;
        private LabelControl                laValueString;

        #endregion
        /***********/
        /* Events */
        public event Delegate_EditValueChanged EventEditValueChanged;
        public event Delegate_UnitChanged EventUnitChanged;
        /*****************************/
        /* Construction - Destruction */
        /*****************************/
        public UC_NUnit()
        {
            // Must run first, because every following line configures controls it creates.
            InitializeComponent();

            /**********************/
            /* Setting MemberVars */

            m_fMaxValue = Double.MaxValue;
            m_fMinValue = Double.MinValue;
            //////////////////////
            /* Setting up Edits */

            /*************/
            /* Editfield */
            edtValue.Properties.Mask.EditMask   = Config.GetNumEditMask();
            edtValue.EditValueChanged           += new EventHandler(edtValue_EditValueChanged);
            // Detached in LocalDispose along with the other handlers wired here.
            edtValue.InvalidValue               += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);

            edtFactor.Properties.Caption        = ResPropLabels.baFactor;
            edtConstant.Properties.Caption      = ResPropLabels.baConstant;
            edtDisplayUnit.Properties.Caption   = ResPropLabels.baDisplayUnit;
            edtDecPlaces.Properties.Caption     = ResPropLabels.baDecimalPlaces;

            /**********/
            /* Events */
            /**********/
            repUnit.SelectedIndexChanged            += new EventHandler(edit_SelectedIndexChanged);
            repDecPlaces.EditValueChanged           += new EventHandler(repDecPlaces_EditValueChanged);

            // Lays the read-only label over the value field, leaving room for the unit popup; with
            // the designer sizes the width is 150 - 70 - 10 = 70 pixels.
            laValueString.Size = new Size(Size.Width-popUnitContainer.Size.Width-10,edtValue.Height);
            laValueString.Location = new Point(edtValue.Location.X, edtValue.Location.Y);
            laValueString.Padding = new System.Windows.Forms.Padding(2);
            laValueString.BackColor = Color.White;

            m_bBlockUpdate = false;
        }

        /// <summary>
        /// Detaching with new delegate instances works because delegates compare equal by target
        /// and method.
        /// </summary>
        public void LocalDispose()
        {
            edtValue.EditValueChanged -= new EventHandler(edtValue_EditValueChanged);

            repUnit.SelectedIndexChanged -= new EventHandler(edit_SelectedIndexChanged);
            repDecPlaces.EditValueChanged -= new EventHandler(repDecPlaces_EditValueChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        ///******************/
        ///* Event- Handler */
        ///******************/
        private void repDecPlaces_EditValueChanged(object sender, EventArgs e)
        {
            // The sender is the spin editor the grid creates for the decimal-places row.
            SpinEdit edT = sender as SpinEdit;
            if (edT == null || m_objHostUnit == null)
                return;

            // The spin editor's MaxValue of 10 keeps this inside Int16 range.
            m_objHostUnit.DecimalPlaces = Int16.Parse(edT.EditValue.ToString());
            // Re-shows the value rounded to the new decimal places without re-entering the
            // typed-value path.
            m_bBlockUpdate = true;
            edtValue.EditValue = m_objHostUnit.DisplayValue;
            laValueString.Text = m_objHostUnit.DisplayValue.ToString();
            m_bBlockUpdate = false;

            /* display the user input */
            popUnitContainer.EditValue = m_objHostUnit.UnitString;
            // EventEditValueChanged is not raised here, since the base value is unchanged.
            Notify_UnitChanged();
        }

        private void edit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit cbT = sender as ComboBoxEdit;
            if (cbT == null)
                return;

            /* get selected DisplayUnit and Factor */
            NUnit objT = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(cbT.SelectedItem.ToString()).Copy();
            m_objHostUnit.DisplayUnit = objT.DisplayUnit;
            m_objHostUnit.Factor = objT.Factor;
            
            m_bBlockUpdate = true;
            edtValue.EditValue = m_objHostUnit.DisplayValue;
            laValueString.Text = m_objHostUnit.DisplayValue.ToString();
            m_bBlockUpdate = false;

            // Factor and constant stay display-only after a unit switch.
            edtConstant.Properties.ReadOnly = true;
            edtFactor.Properties.ReadOnly = true;

            /* display the user input */
            popUnitContainer.EditValue = m_objHostUnit.UnitString;
            // Refreshes the grid so the factor row shows the newly copied factor.
            propUnitGrid.Refresh();
            propUnitGrid.Invalidate();
            Notify_UnitChanged();
        }

        /// <summary>
        /// Path for typed input: the BaseValue setter stores the converted value, rewrites the
        /// field under the block flag and raises EventEditValueChanged, and then this method raises
        /// it a second time with the original sender.
        /// </summary>
        private void edtValue_EditValueChanged(object sender, EventArgs e)
        {
            if (m_bBlockUpdate)
                return;

            try
            {
                // Runs the container's validation first, so edtValue_Validating's range check is
                // reached.
                base.Validate();
                BaseValue = m_objHostUnit.GetBaseValue(Double.Parse(edtValue.EditValue.ToString()));
            }
            catch (System.Exception)
            {
                // Text that cannot be parsed, or a missing host unit, lands here and stores a base
                // value of zero.
                BaseValue = 0;
            }
            Notify_EditValueChanged(sender, e);
        }

        /// <summary>
        /// Exceptions thrown by subscribers are reported through GlobalAPI.Notify_Message and do
        /// not reach the editor event that started the call.
        /// </summary>
        public void Notify_EditValueChanged(object sender, EventArgs objArgs)
        {
            try
            {
                if (this.EventEditValueChanged != null)
                    this.EventEditValueChanged(sender, objArgs);
            }
            catch (ValdeFen.Common.ErrorException er)
            {
                GlobalAPI.Notify_Message(this, er.SysMessage);
            }
            catch (System.Exception ex)
            {
                GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Exception, MsgAccess.None,
                    ValdeFen.Common.ResMessages.erDataPointValue, ex));
            }
        }

        public void Notify_UnitChanged()
        {
            try
            {
                if (this.EventUnitChanged != null)
                    this.EventUnitChanged();
            }
            catch (ValdeFen.Common.ErrorException er)
            {
                GlobalAPI.Notify_Message(this, er.SysMessage);
            }
            catch (System.Exception ex)
            {
                GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Exception, MsgAccess.None,
                    ValdeFen.Common.ResMessages.erDataPointValue, ex));
            }
        }

        /// <summary>
        /// Builds the error text for rejected input. The range checks use the last stored
        /// BaseValue, not the rejected text, and give the bound in the category's base unit; any
        /// other case gets the number-format message.
        /// </summary>
        private void edt_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            NUnitCategory objCategory = new NUnitCategory(m_objHostUnit.Category);
            if (BaseValue < m_fMinValue)
            {
                e.ErrorText = string.Format(ResMessages.erMinRangeReached,
                    Config.ToMeasurementValueString(m_fMinValue), GlobalAPI.AppSetting.ValdeFenUnits.GetBaseUnit(objCategory).DisplayUnit);
                return;
            }
            if (BaseValue > m_fMaxValue)
            {
                e.ErrorText = string.Format(ResMessages.erMaxRangeReached,
                    Config.ToMeasurementValueString(m_fMaxValue), GlobalAPI.AppSetting.ValdeFenUnits.GetBaseUnit(objCategory).DisplayUnit);
                return;
            }

            e.ErrorText = ResMessages.erInvalidNumberFormat;
        }

        /// <summary>
        /// Cancels when the converted value lies outside [Min, Max]; for example, with Min = 0 a
        /// value whose base value is -1 is cancelled. Unparsable text is swallowed here and does
        /// not cancel.
        /// </summary>
        private void edtValue_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Double fValue = Double.Parse(edtValue.EditValue.ToString());
                if (m_objHostUnit != null)
                    fValue = m_objHostUnit.GetBaseValue(fValue);
                if (fValue < m_fMinValue || fValue > m_fMaxValue)
                    e.Cancel = true;
            }
            catch (System.Exception)
            {
            }
        }
        /**************/
        /* References */
        /**************/
        public void Initialize(NUnit objUnit)
        {
            // The combo items are never cleared, so a second call appends the category's unit
            // names again.
            m_objHostUnit = objUnit;

            /*********************************/
            /* fill the window with input... */
            ////////////////////
            /* get valid ones */
            List<NUnit> listUnits = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitsInCategory(objUnit.Category);
            foreach (NUnit objT in listUnits)
            {
                repUnit.Items.Add(objT.DisplayUnit);
            }
            edtValue.EditValue = objUnit.DisplayValue;
            laValueString.Text = objUnit.DisplayValue.ToString();
            // The grid rows bind to the host's properties through their FieldName values.
            propUnitGrid.SelectedObject = m_objHostUnit;

            /* display the user input */
            popUnitContainer.EditValue = m_objHostUnit.UnitString;
            popUnitContainer.Invalidate();
        }
        /// <summary>
        /// The popup edit always shows the host's unit string, whatever its EditValue holds.
        /// </summary>
        private void popUnitContainer_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (m_objHostUnit != null)
                e.DisplayText = m_objHostUnit.UnitString;

        }
        /***************/
        /* Properties */
        /***************/
        public NUnit Unit
        {
            get { return m_objHostUnit; }
            set {
                // Unlike Initialize, this does not fill the unit combo; a null unit is stored and
                // leaves the grid and popup as they were.
                m_objHostUnit = value;
                if (m_objHostUnit == null)
                    return;

                propUnitGrid.SelectedObject = value;
                propUnitGrid.Invalidate();

                popUnitContainer.EditValue = m_objHostUnit.UnitString;
                popUnitContainer.Invalidate();
            }
        }
        public Double BaseValue
        {
            get {
                // Without a host unit the getter gives NaN and the setter does nothing.
                if (m_objHostUnit == null)
                    return Double.NaN;
                else
                    return m_objHostUnit.BaseValue; }
            set 
            {
                if (m_objHostUnit != null)
                {
                    m_objHostUnit.BaseValue = value;
                    m_bBlockUpdate = true;
                    edtValue.EditValue = m_objHostUnit.DisplayValue;
                    laValueString.Text = m_objHostUnit.DisplayValue.ToString();
                    m_bBlockUpdate = false;

                    // Raised with this control as sender and null arguments.
                    Notify_EditValueChanged(this, null);
                }
            }
        }
        public Double DisplayValue
        {
            get {
                if (m_objHostUnit == null)
                    return Double.NaN;
                else
                    return m_objHostUnit.DisplayValue; }
            set 
            {
                if (m_objHostUnit != null)
                {
                    // The field is written without the block flag, so edtValue_EditValueChanged
                    // can run and store the base value again before EventUnitChanged is raised.
                    m_objHostUnit.BaseValue = m_objHostUnit.GetBaseValue(value);
                    edtValue.EditValue = m_objHostUnit.DisplayValue;
                    laValueString.Text = m_objHostUnit.DisplayValue.ToString();

                    Notify_UnitChanged();
                }
            }
        }
        /// <summary>
        /// The setter swaps the editable field for the read-only label by visibility; the getter
        /// returns edtValue.Enabled, which the setter does not touch.
        /// </summary>
        public bool IsEnableEditField
        {
            get { return edtValue.Enabled; }
            set {
                edtValue.Visible = value;
                laValueString.Visible = !value;
            }
        }
        public bool IsEnableUnitField
        {
            get { return propUnitGrid.Enabled; }
            set { propUnitGrid.Enabled = value; }
        }
        /// <summary>
        /// Bounds are in base units, and no check keeps Min at or below Max.
        /// </summary>
        public Double Max
        {
            get { return m_fMaxValue; }
            set { m_fMaxValue = value; }
        }
        public Double Min
        {
            get { return m_fMinValue; }
            set { m_fMinValue = value; }
        }

        #region Component Designer generated code

        /// <summary>
        /// Places a four-row property grid inside the popup container. String rows use the unit
        /// combo and short rows use the spin editor, whose maximum is 10. The popup stays open on
        /// lost focus and outer clicks, and the value field uses a RegEx mask that the constructor
        /// fills from Config.
        /// </summary>
        private void InitializeComponent()
        {
            this.propUnitGrid = new PropertyGridControl();
            this.repUnit = new RepositoryItemComboBox();
            this.repDecPlaces = new RepositoryItemSpinEdit();
            this.edtDisplayUnit = new EditorRow();
            this.edtDecPlaces = new EditorRow();
            this.edtFactor = new EditorRow();
            this.edtConstant = new EditorRow();
            this.popupUnitContainer = new PopupContainerControl();
            this.popUnitContainer = new PopupContainerEdit();
            this.edtValue = new TextEdit();
            this.laValueString = new LabelControl();
            ((ISupportInitialize)(this.propUnitGrid)).BeginInit();
            ((ISupportInitialize)(this.repUnit)).BeginInit();
            ((ISupportInitialize)(this.repDecPlaces)).BeginInit();
            ((ISupportInitialize)(this.popupUnitContainer)).BeginInit();
            this.popupUnitContainer.SuspendLayout();
            ((ISupportInitialize)(this.popUnitContainer.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // propUnitGrid
            // 
            this.propUnitGrid.CausesValidation = false;
            this.propUnitGrid.DefaultEditors.AddRange(new DefaultEditor[] {
                new DefaultEditor(typeof(string), this.repUnit),
                new DefaultEditor(typeof(short), this.repDecPlaces),
                new DefaultEditor(null, null)});
            this.propUnitGrid.Dock = DockStyle.Fill;
            this.propUnitGrid.Location = new Point(0, 0);
            this.propUnitGrid.Name = "propUnitGrid";
            this.propUnitGrid.RecordWidth = 60;
            this.propUnitGrid.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repUnit,
                this.repDecPlaces});
            this.propUnitGrid.RowHeaderWidth = 140;
            this.propUnitGrid.Rows.AddRange(new BaseRow[] {
                this.edtDisplayUnit,
                this.edtDecPlaces,
                this.edtFactor,
                this.edtConstant});
            this.propUnitGrid.Size = new Size(212, 95);
            this.propUnitGrid.TabIndex = 0;
            // 
            // repUnit
            // 
            this.repUnit.AutoHeight = false;
            this.repUnit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repUnit.Name = "repUnit";
            // 
            // repDecPlaces
            // 
            this.repDecPlaces.AutoHeight = false;
            this.repDecPlaces.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.repDecPlaces.MaxValue = new decimal(new int[] {
                10,
                0,
                0,
                0});
            this.repDecPlaces.Name = "repDecPlaces";
            // 
            // edtDisplayUnit
            // 
            this.edtDisplayUnit.Name = "edtDisplayUnit";
            this.edtDisplayUnit.Properties.FieldName = "baDisplayUnit";
            this.edtDisplayUnit.Properties.RowEdit = this.repUnit;
            // 
            // edtDecPlaces
            // 
            this.edtDecPlaces.Name = "edtDecPlaces";
            this.edtDecPlaces.Properties.FieldName = "baDecimalPlaces";
            this.edtDecPlaces.Properties.RowEdit = this.repDecPlaces;
            // 
            // edtFactor
            // 
            this.edtFactor.Name = "edtFactor";
            this.edtFactor.Properties.FieldName = "baFactor";
            this.edtFactor.Properties.ReadOnly = true;
            // 
            // edtConstant
            // 
            this.edtConstant.Name = "edtConstant";
            this.edtConstant.Properties.FieldName = "baConstant";
            this.edtConstant.Properties.ReadOnly = true;
            // 
            // popupUnitContainer
            // 
            this.popupUnitContainer.Controls.Add(this.propUnitGrid);
            this.popupUnitContainer.Location = new Point(3, 26);
            this.popupUnitContainer.Name = "popupUnitContainer";
            this.popupUnitContainer.Size = new Size(212, 95);
            this.popupUnitContainer.TabIndex = 6;
            // 
            // popUnitContainer
            // 
            this.popUnitContainer.Dock = DockStyle.Right;
            this.popUnitContainer.Location = new Point(80, 0);
            this.popUnitContainer.Name = "popUnitContainer";
            this.popUnitContainer.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.popUnitContainer.Properties.CloseOnLostFocus = false;
            this.popUnitContainer.Properties.CloseOnOuterMouseClick = false;
            this.popUnitContainer.Properties.PopupControl = this.popupUnitContainer;
            this.popUnitContainer.Properties.PopupSizeable = false;
            this.popUnitContainer.Properties.ShowPopupCloseButton = false;
            this.popUnitContainer.Size = new Size(70, 20);
            this.popUnitContainer.TabIndex = 1;
            this.popUnitContainer.TabStop = false;
            this.popUnitContainer.CustomDisplayText += new CustomDisplayTextEventHandler(this.popUnitContainer_CustomDisplayText);
            // 
            // edtValue
            // 
            this.edtValue.Dock = DockStyle.Fill;
            this.edtValue.Location = new Point(0, 0);
            this.edtValue.Name = "edtValue";
            this.edtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edtValue.Size = new Size(150, 20);
            this.edtValue.TabIndex = 0;
            this.edtValue.Validating += new CancelEventHandler(this.edtValue_Validating);
            // 
            // laValueString
            // 
            this.laValueString.Appearance.BackColor = Color.White;
            this.laValueString.Appearance.BorderColor = Color.IndianRed;
            this.laValueString.Appearance.ForeColor = Color.Black;
            this.laValueString.Appearance.Options.UseBackColor = true;
            this.laValueString.Appearance.Options.UseBorderColor = true;
            this.laValueString.Appearance.Options.UseForeColor = true;
            this.laValueString.AutoSizeMode = LabelAutoSizeMode.None;
            this.laValueString.BorderStyle = BorderStyles.Simple;
            this.laValueString.Location = new Point(3, 3);
            this.laValueString.Name = "laValueString";
            this.laValueString.Size = new Size(63, 13);
            this.laValueString.TabIndex = 7;
            this.laValueString.Text = "labelControl1";
            this.laValueString.Visible = false;
            // 
            // UC_NUnit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.laValueString);
            this.Controls.Add(this.popupUnitContainer);
            this.Controls.Add(this.popUnitContainer);
            this.Controls.Add(this.edtValue);
            this.Name = "UC_NUnit";
            this.Size = new Size(150, 20);
            ((ISupportInitialize)(this.propUnitGrid)).EndInit();
            ((ISupportInitialize)(this.repUnit)).EndInit();
            ((ISupportInitialize)(this.repDecPlaces)).EndInit();
            ((ISupportInitialize)(this.popupUnitContainer)).EndInit();
            this.popupUnitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.popUnitContainer.Properties)).EndInit();
            ((ISupportInitialize)(this.edtValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
