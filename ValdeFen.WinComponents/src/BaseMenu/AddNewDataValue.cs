/*
 * Lets the user type one value for a series of the active container at a chosen date and time, and
 * writes it into the data set as an undoable change. The constructor fills the series list and the
 * two time editors; OK checks the input, records the point, registers undo, asks the container's
 * views to reload and closes the host form, while Cancel only closes it.
 */
using System;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.Utils.UndoAction;

namespace ValdeFen.WinComponents.BaseMenu
{
    /// <summary>
    /// Dialog to add a value by hand to a measurement series of the workspace (menu "add value")
    /// </summary>
    public class AddNewDataValue : XtraUserControl
    {
        #region members

        /// <summary>
        /// Data set that receives the value; its active container decides which series are offered
        /// and which views reload.
        /// </summary>
        private MSDataSet m_objMSDataSet;
        private XtraForm m_objHost;

        private LabelControl laSeries;
        private ComboBoxEdit ddSeries;
        private LabelControl laTime;
        private DateEdit edtDate;
        private TimeEdit edtTime;
        private LabelControl laValue;
        private TextEdit edtValue;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        #endregion

        #region constructor

        /// <summary>
        /// The dialog offers the series of the active container, the given one selected, and the given time
        /// </summary>
        public AddNewDataValue(MSDataSet objMSDataSet, XtraForm objHost, string szMSName, DateTime objTime)
        {
            InitializeComponent();

            m_objMSDataSet = objMSDataSet;
            m_objHost = objHost;

            // Only curves flagged as series are offered, by name; OK later looks that name up as a
            // column name.
            foreach (CurveSettings objCS in objMSDataSet.GetWCContainer(objMSDataSet.ActiveContainer).Curves)
                if (objCS.IsSeries)
                    ddSeries.Properties.Items.Add(objCS.Name);
            // Falls back to the first entry when the requested name is not among the series.
            ddSeries.SelectedItem = ddSeries.Properties.Items.Contains(szMSName) ? szMSName : ddSeries.Properties.Items[0];

            edtDate.DateTime = objTime;
            edtTime.Time = objTime;
        }

        #endregion

        #region private

        /// <summary>
        /// Writes the value into the series (undoable) and lets the views reload
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddSeries.Text);
                double fValue = Config.ToDouble(edtValue.Text);
                if (objMS == null || fValue == double.MaxValue)
                    throw new ErrorException(new SysMessage(MsgLevel.Restriction, MsgCategory.General, MsgAccess.Customer, ResMessages.faTableValue));

                // The change log is captured before the value is written, so the undo entry
                // carries the state from before this point.
                System.Data.DataTable objChangeLog = BaseComp.Menu.SaveMSDataChangedStatus();

                ChangedDataValues objNewValue = new ChangedDataValues(objMS);
                // Date part of one editor plus time of day of the other: a time editor showing
                // 14:30 puts the point at 14:30 on the chosen day.
                objNewValue.DateTimeStamp = edtDate.DateTime.Date + edtTime.Time.TimeOfDay;
                // The typed number is converted to the unit's base value before it is stored.
                objNewValue.NewValue = objMS.Unit.GetBaseValue(fValue);
                objNewValue.LastValue = double.MaxValue;
                m_objMSDataSet.Notify_MSDataValueChanged(m_objMSDataSet.ActiveComponent, objNewValue);

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                    BaseComp.Menu.RegisterAddPoint4Undo(new XElement("DataPoints", UndoAction.NewDataPointEntry(objNewValue.DateTimeStamp, objNewValue.NewValue, objMS.ID)), objChangeLog);

                MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "Reload");
                objArgs.ContainerID = m_objMSDataSet.ActiveContainer;
                m_objMSDataSet.Notify_MSItemsChanged(this, objArgs);

                m_objHost.Close();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objHost.Close();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.laSeries = new LabelControl();
            this.ddSeries = new ComboBoxEdit();
            this.laTime = new LabelControl();
            this.edtDate = new DateEdit();
            this.edtTime = new TimeEdit();
            this.laValue = new LabelControl();
            this.edtValue = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // laSeries / ddSeries
            // 
            this.laSeries.Location = new System.Drawing.Point(10, 13);
            this.laSeries.AutoSize = true;
            this.laSeries.Text = ResWinComponents.laMSSelection;
            this.ddSeries.Location = new System.Drawing.Point(180, 10);
            this.ddSeries.Size = new System.Drawing.Size(220, 20);
            // 
            // laTime / edtDate / edtTime
            // 
            this.laTime.Location = new System.Drawing.Point(10, 41);
            this.laTime.Text = ResPropLabels.laDateTime;
            this.edtDate.Location = new System.Drawing.Point(180, 38);
            this.edtDate.Size = new System.Drawing.Size(110, 20);
            this.edtTime.Location = new System.Drawing.Point(300, 38);
            this.edtTime.Size = new System.Drawing.Size(100, 20);
            // 
            // laValue / edtValue
            // 
            this.laValue.Location = new System.Drawing.Point(10, 69);
            this.laValue.Text = ResPropLabels.laVariableValue;
            this.edtValue.Location = new System.Drawing.Point(180, 66);
            this.edtValue.Size = new System.Drawing.Size(220, 20);
            // 
            // btnOK / btnCancel
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 100);
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.Text = ResWinComponents.btnOK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(315, 100);
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.Text = ResWinComponents.btnCancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddNewDataValue
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laSeries, this.ddSeries, this.laTime, this.edtDate, this.edtTime,
                this.laValue, this.edtValue, this.btnOK, this.btnCancel });
            this.Name = "AddNewDataValue";
            this.Size = new System.Drawing.Size(410, 135);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
