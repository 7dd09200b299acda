/*
 * Lets the user pick a point in time with a date editor and a time editor inside a captioned group
 * box, and exposes the combination as one DateTime. A change in either editor recomputes the value
 * through m_objGetDateTime, stores it in m_objConfiguredValue and passes it to the subscribers of
 * Event_ConfiguredValueChanged. Init, also run by the three-argument constructor, fills the
 * editors and subscribes once to the global UI-culture event. Both Dispose paths unsubscribe, and
 * m_IsDisposed tracks whether that subscription is live.
 */
using System;
using System.Windows.Forms;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using DevExpress.XtraEditors;
using System.Resources;
using System.ComponentModel;

namespace ValdeFen.WinComponents.Calculation
{
    public delegate void Delegated_ConfiguredValueChanged(DateTime objValue);

	public class UC_TimeEdit : XtraUserControl
	{

        private IHostControl m_objHost;
        private Delegated_ConfiguredValueChanged dg;
        private System.ComponentModel.IContainer components;
        private GroupControl gpTimePoint;
        private DateEdit ddDate;
        private TimeEdit ddTime;
        public event Delegated_ConfiguredValueChanged Event_ConfiguredValueChanged
        {
            add
            {
                dg += value;
            }
            remove
            {
                dg -= value;
            }
        }

        /// <summary>
        /// Starts true so the first Init subscribes to the culture event; later Init calls see
        /// false and add no second handler. The Dispose paths set it back to true.
        /// </summary>
        private bool m_IsDisposed = true;
        private DateTime m_objConfiguredValue = DateTime.MinValue;

        public UC_TimeEdit()
        {
            InitializeComponent();
        }

        public UC_TimeEdit(IHostControl objHost, string szLabel, DateTime objTime)
            : this()
        {
            Init(objHost, szLabel, objTime);
        }

        public void Init(IHostControl objHost, string szLabel, DateTime objTime)
        {
            this.m_objHost = objHost;
            gpTimePoint.Text = szLabel;
            ddDate.EditValue = objTime.Date;
            ddTime.EditValue = new TimeSpan(objTime.Hour, objTime.Minute, objTime.Second);
            if (m_IsDisposed)
            {
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            }
            m_IsDisposed = false;
        }

        /// <summary>
        /// Hides Component.Dispose(): it unsubscribes before the base disposal, and the flag makes
        /// a second call return at once. Dispose(bool) below unsubscribes as well when disposal
        /// comes through the base path.
        /// </summary>
        public void Dispose()
        {
            if (m_IsDisposed)
            {
                return;
            }
 			// Removing with a new delegate instance works because delegates compare equal by
 			// target and method.
 			ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            m_IsDisposed = true;
        }

        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Releases the cached resource sets for this control's resource base name.
            ResourceManager objManager = new ResourceManager("ValdeFen.WinComponents.Calculation.UC_TimeEdit", typeof(UC_TimeEdit).Assembly);
            objManager.ReleaseAllResources();
        }

        private void btnLineStartMouse_Click(object sender, EventArgs e)
        {
        }

        #region "change Cfg."

        private void ddDate_EditValueChanged(object sender, EventArgs e)
        {
            m_objConfiguredValue = m_objGetDateTime();
            Notify_DateTimeValueChanged(m_objConfiguredValue);
        }

        private void ddTime_EditValueChanged(object sender, EventArgs e)
        {
            m_objConfiguredValue = m_objGetDateTime();
            Notify_DateTimeValueChanged(m_objConfiguredValue);
        }
        #endregion

        /// <summary>
        /// The value is built as text and parsed back with the current culture. The time is parsed
        /// from the time editor's EditValue string, falls back to a direct DateTime cast if parsing
        /// throws, and is zero if the value is null. The date is the date editor's value, or
        /// DateTime.MinValue if that is null. For a time of 14:05:09, the text is the short date
        /// string followed by " 14:05:09".
        /// </summary>
        private DateTime m_objGetDateTime()
        {
            TimeSpan objT;
            try
            {
                if (ddTime.EditValue != null)
                {
                    DateTime dt = DateTime.Parse(ddTime.EditValue.ToString());
                    objT = dt.TimeOfDay;
                }
                else
                {
                    objT = new TimeSpan();
                }
            }
            catch (Exception)
            {
                objT = ((DateTime)ddTime.EditValue).TimeOfDay;
            }

            DateTime objD;
            if (ddDate.EditValue != null)
            {
                objD = (DateTime)ddDate.EditValue;
            }
            else
            {
                objD = new DateTime();
            }
            return DateTime.Parse(objD.ToShortDateString() + " " + objT.ToString());
        }

        /// <summary>
        /// Any exception from a handler is swallowed, and handlers after the failing one in the
        /// invocation list are not called.
        /// </summary>
        public void Notify_DateTimeValueChanged(DateTime objNewValue)
        {
            try
            {
                if (dg != null)
                {
                    dg(objNewValue);
                }
            }
            catch (ErrorException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        #region "Properties"

        /// <summary>
        /// The getter reads the editors afresh rather than m_objConfiguredValue. Like Init, the
        /// setter drops milliseconds.
        /// </summary>
        public DateTime CurrentTime
        {
            get
            {
                return m_objGetDateTime();
            }
            set
            {
                ddDate.EditValue = value.Date;
                ddTime.EditValue = new TimeSpan(value.Hour, value.Minute, value.Second);
            }
        }

        public string Label
        {
            get
            {
                return gpTimePoint.Text;
            }
            set
            {
                this.gpTimePoint.Text = value;
                this.gpTimePoint.Invalidate();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && !m_IsDisposed)
            {
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
                m_IsDisposed = true;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TimeEdit));
            this.gpTimePoint = new DevExpress.XtraEditors.GroupControl();
            this.ddDate = new DevExpress.XtraEditors.DateEdit();
            this.ddTime = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTimePoint)).BeginInit();
            this.gpTimePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpTimePoint
            // 
            this.gpTimePoint.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gpTimePoint.Controls.Add(this.ddDate);
            this.gpTimePoint.Controls.Add(this.ddTime);
            resources.ApplyResources(this.gpTimePoint, "gpTimePoint");
            this.gpTimePoint.Name = "gpTimePoint";
            // 
            // ddDate
            // 
            this.ddDate.EditValue = null;
            resources.ApplyResources(this.ddDate, "ddDate");
            this.ddDate.Name = "ddDate";
            this.ddDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.ddDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDate.Properties.Buttons"))))});
            this.ddDate.Properties.ShowToday = false;
            this.ddDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddDate.EditValueChanged += new System.EventHandler(this.ddDate_EditValueChanged);
            // 
            // ddTime
            // 
            resources.ApplyResources(this.ddTime, "ddTime");
            this.ddTime.Name = "ddTime";
            this.ddTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddTime.EditValueChanged += new System.EventHandler(this.ddTime_EditValueChanged);
            // 
            // UC_TimeEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpTimePoint);
            this.Name = "UC_TimeEdit";
            ((System.ComponentModel.ISupportInitialize)(this.gpTimePoint)).EndInit();
            this.gpTimePoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTime.Properties)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
