/*
 * Shows the properties of the item selected in the project tree in a DevExpress property grid
 * hosted in a dock panel. The constructor subscribes to three global API events: tree selection
 * changes feed ShowProperties, culture changes retitle the dock panel, and unit-manager changes
 * refill the unit combo box. Properties of type NUnit are edited through the repUnitTags combo.
 * Its choice replaces the selected MeasurementSeries unit and raises a unit-changed notification.
 * Short properties use a spin editor that writes the series decimal places. Both Dispose paths
 * detach the global event handlers so the shared API stops calling into a disposed control.
 */
using System;
using System.Data;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using ValdeFen.ApplStructure;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;


namespace ValdeFen.WinComponents.Properties
{
    public class PropertiesView : XtraUserControl
    {
        /// <summary>
        /// Host passed by the caller; it is used only when it is a DockPanel, for the title, float
        /// size and close handling.
        /// </summary>
        private object m_HostPanel;

        private System.ComponentModel.IContainer components = null;

        private PropertyGridControl propertyGridControl1;

        public RepositoryItemComboBox repUnitTags;

        public RepositoryItemSpinEdit repDecimalPlaces;

        public PropertiesView(object host)
        {
            this.m_HostPanel = host;
            InitializeComponent();
            // Handlers are attached with new delegate instances; removal in Dispose still works
            // because delegates to the same method on the same target compare equal.
            ValdeFenAPI.GlobalAPI.Event_SelectedTreeItemChanged += new Delegate_SelectedProjectItem(ShowProperties);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(m_objAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_UnitManagerChanged += new Delegate_UnitManagerChanged(GlobalAPI_Event_UnitManagerChanged);
            this.Dock = DockStyle.Fill;
            DockPanel dp = this.m_HostPanel as DockPanel;

            if (dp != null)
            {
                dp.Text = ResWinComponents.dpPropertyView;
                // Float size is taken from the control's size after InitializeComponent has set
                // it.
                dp.FloatSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                dp.ClosingPanel += new DockPanelCancelEventHandler(dp_ClosingPanel);
            }

            // Marks the instance live so the public Dispose will detach handlers; the field starts
            // true, so before this line Dispose does nothing.
            m_IsDisposed = false;

            // Index 0 is repUnitTags because InitializeComponent adds it first; registering it for
            // NUnit makes every NUnit-typed property use the unit combo.
            RepositoryItemComboBox item = propertyGridControl1.RepositoryItems[0] as RepositoryItemComboBox;
            if (item != null)
            {
                propertyGridControl1.DefaultEditors.Add(typeof(NUnit), item);
            }
        }

        private bool m_IsDisposed = true;

        /// <summary>
        /// Guarded by m_IsDisposed, so a repeated call returns without detaching or disposing a
        /// second time, for example once from closing the panel and again later.
        /// </summary>
        public void Dispose()
        {
            if (m_IsDisposed)
            {
                return;
            }
            ValdeFenAPI.GlobalAPI.Event_SelectedTreeItemChanged -= new Delegate_SelectedProjectItem(ShowProperties);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(m_objAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_UnitManagerChanged -= new Delegate_UnitManagerChanged(GlobalAPI_Event_UnitManagerChanged);
            base.Dispose();
            m_IsDisposed = true;
        }
        
        /// <summary>
        /// Closing the host panel disposes this view so it stops receiving global events.
        /// </summary>
        void dp_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            this.Dispose();
        }

        void m_objAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            DockPanel dp = this.m_HostPanel as DockPanel;

            if (dp != null)
            {
                // Reads the caption for the culture passed in the event rather than the thread's
                // culture; if the argument is not a CultureInfo, cul is null and the resource
                // manager uses the current UI culture.
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
                System.Globalization.CultureInfo cul = cultureInfo as System.Globalization.CultureInfo;
                dp.Text = resources.GetString("dpPropertyView", cul);
                resources.ReleaseAllResources();
            }
        }
        #region Event Handler

        /// <summary>
        /// The unit list is rebuilt only for a MeasurementSeries, so the combo reflects units added
        /// since the last selection; any other object is still shown, just without refreshing the
        /// list.
        /// </summary>
        private void ShowProperties(object o, string sz)
        {
            RepositoryItemComboBox item = 
                this.propertyGridControl1.RepositoryItems["repUnitTags"] 
                as RepositoryItemComboBox;

            MeasurementSeries ms = o as MeasurementSeries;

            if (ms != null && item != null)
            {
                item.Items.Clear();
                
                foreach (NUnit u in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
                {
                    item.Items.Add(u.DisplayUnit);
                }
            }

            propertyGridControl1.SelectedObject = o;
            // RetrieveFields rebuilds the rows for the new object's properties before repainting.
            propertyGridControl1.RetrieveFields();
            propertyGridControl1.Refresh();
            propertyGridControl1.Invalidate();
        }

        private void repUnitTags_SelectedValueChanged(object sender, EventArgs e)
        {
            MeasurementSeries ms = propertyGridControl1.SelectedObject as MeasurementSeries;
            ComboBoxEdit item = sender as ComboBoxEdit;

            if (ms != null && item != null)
            {
                // The combo holds display names, so the chosen text is mapped back to a unit; a
                // name with no match leaves the series unchanged.
                NUnit selected = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(item.SelectedItem.ToString());

                if (selected != null)
                {
                    // The old unit is copied before it is overwritten so the notification carries
                    // both the previous and the new unit.
                    NUnit old = ms.Unit.Copy();
                    ms.Unit = selected;
                    ms.vChangeProperties();
                    ValdeFenAPI.GlobalAPI.Notify_UnitChanged(this, (int)ms.ID, old, selected);
                    propertyGridControl1.Invalidate();
                    propertyGridControl1.RetrieveFields();
                    propertyGridControl1.Refresh();
                }
            }
        }
        private void repDecimalPlaces_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                MeasurementSeries ms = propertyGridControl1.SelectedObject as MeasurementSeries;
                SpinEdit item = sender as SpinEdit;

                if (ms != null && item != null)
                {
                    // The spin editor value is parsed into a short; a non-numeric or out-of-range
                    // value throws and is ignored, leaving the old decimal places.
                    ms.baDecimalPlaces = short.Parse(item.EditValue.ToString());
                }
            }
            catch(Exception) {}
        }

        #endregion

        #region Event Handler...
        /// <summary>
        /// Refills the unit combo with display names whenever the unit manager changes, whatever is
        /// selected.
        /// </summary>
        void GlobalAPI_Event_UnitManagerChanged()
        {
            RepositoryItemComboBox item =
                this.propertyGridControl1.RepositoryItems["repUnitTags"]
                as RepositoryItemComboBox;
            if (item != null)
            {
                item.Items.Clear();

                foreach (NUnit u in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
                {
                    item.Items.Add(u.DisplayUnit);
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches the same global handlers when disposal comes through the base Dispose path,
            // such as from a container, which does not pass through the public Dispose guard.
            if (disposing)
            {
                ValdeFenAPI.GlobalAPI.Event_SelectedTreeItemChanged -= new Delegate_SelectedProjectItem(ShowProperties);
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(m_objAPI_Event_UICultureChanged);
                ValdeFenAPI.GlobalAPI.Event_UnitManagerChanged -= new Delegate_UnitManagerChanged(GlobalAPI_Event_UnitManagerChanged);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repDecimalPlaces = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repUnitTags = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitTags)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.propertyGridControl1.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
                                            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(short), this.repDecimalPlaces)});
            this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                            this.repUnitTags,
                                            this.repDecimalPlaces});
            this.propertyGridControl1.Size = new System.Drawing.Size(150, 150);
            this.propertyGridControl1.TabIndex = 0;
            // 
            // repDecimalPlaces
            // 
            this.repDecimalPlaces.AutoHeight = false;
            this.repDecimalPlaces.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDecimalPlaces.MaxValue = new decimal(new int[] {
                                            10,
                                            0,
                                            0,
                                            0});
            this.repDecimalPlaces.Name = "repDecimalPlaces";
            this.repDecimalPlaces.EditValueChanged += new System.EventHandler(this.repDecimalPlaces_EditValueChanged);
            // 
            // repUnitTags
            // 
            this.repUnitTags.AutoHeight = false;
            this.repUnitTags.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUnitTags.Name = "repUnitTags";
            this.repUnitTags.SelectedValueChanged += new System.EventHandler(this.repUnitTags_SelectedValueChanged);
            // 
            // PropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGridControl1);
            this.Name = "PropertiesView";
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitTags)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
