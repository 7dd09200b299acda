/*
 * Lets the user edit a format string and an example string held in a ParseStringClass object,
 * inside a host XtraForm supplied by the caller. Load copies the object's values into the editors,
 * and every later edit is written straight back into that same object, so ParseClass shows the
 * edits whichever button closed the form. OK and Cancel only record Result and close the host,
 * which the caller reads afterwards. While the format is typed, a preview formats the current date
 * or time with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.ASCI_Import_Export
{
    public class UC_AddParseString : DevExpress.XtraEditors.XtraUserControl
    {
        private ApplStructure.ParseStringClass m_objParseClass;
        /// <summary>
        /// Set to Cancel in the constructor, so closing the host by any route other than OK leaves
        /// Result as Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult m_objResult;

        private DevExpress.XtraEditors.XtraForm m_objHost;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl laParseString;
        private DevExpress.XtraEditors.TextEdit edtParseString;
        private DevExpress.XtraEditors.LabelControl laExample;
        private DevExpress.XtraEditors.TextEdit edtExample;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.MemoEdit edtLegend;
        private DevExpress.XtraEditors.LabelControl laDemoString;
        private DevExpress.XtraEditors.LabelControl edtCurrent;
        private DevExpress.XtraEditors.LabelControl laCurrent;

        public UC_AddParseString(DevExpress.XtraEditors.XtraForm objHost, ApplStructure.ParseStringClass objParseClass)
        {
            m_objHost = objHost;
            m_objParseClass = objParseClass;
            m_objResult = System.Windows.Forms.DialogResult.Cancel;
          
            InitializeComponent();
        }

        /// <summary>
        /// Setting edtParseString.Text raises EditValueChanged, which writes the same string back
        /// into the object and fills the preview, so a preview is shown as soon as the control
        /// opens. For types other than Date and Time the legend keeps the text assigned from
        /// resources in InitializeComponent.
        /// </summary>
        private void UC_AddParseString_Load(object sender, EventArgs e)
        {
            edtParseString.Text = m_objParseClass.ParseString;
            edtExample.Text = m_objParseClass.ExampleString;
            if (m_objParseClass.ParseType == ValdeFen.Common.Config.ParseStringType.Date)
                edtLegend.Text = "d: Day\r\nM: Month\r\ny: Year";
            else if (m_objParseClass.ParseType == ValdeFen.Common.Config.ParseStringType.Time)
                edtLegend.Text = "s: Second\r\nm: Minute\r\nH: Hour";
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_objResult = System.Windows.Forms.DialogResult.OK;
                m_objHost.Close();
            }
            catch { }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_objResult = System.Windows.Forms.DialogResult.Cancel;
                m_objHost.Close();
            }
            catch { }
        }

        /// <summary>
        /// A format that DateTime.ToString rejects throws FormatException, which is swallowed, so
        /// the previous preview stays. Date formats DateTime.Now.Date, whose time part is midnight,
        /// so a Date pattern containing HH:mm shows 00:00. Time formats the full current moment.
        /// </summary>
        private void edtParseString_EditValueChanged(object sender, EventArgs e)
        {
            m_objParseClass.ParseString = edtParseString.Text;
            try
            {
                if (m_objParseClass.ParseType == ValdeFen.Common.Config.ParseStringType.Date)
                    edtCurrent.Text = DateTime.Now.Date.ToString(m_objParseClass.ParseString);
                else if (m_objParseClass.ParseType == ValdeFen.Common.Config.ParseStringType.Time)
                    edtCurrent.Text = DateTime.Now.ToString(m_objParseClass.ParseString);
            }
            catch { }
        }

        private void edtExample_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_objParseClass.ExampleString = edtExample.Text;
            }
            catch { }
        }

        #region Properties
        public ApplStructure.ParseStringClass ParseClass
        {
            get { return m_objParseClass; }
        }
        public System.Windows.Forms.DialogResult Result
        {
            get { return m_objResult; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_AddParseString));
            this.laParseString = new DevExpress.XtraEditors.LabelControl();
            this.edtParseString = new DevExpress.XtraEditors.TextEdit();
            this.laExample = new DevExpress.XtraEditors.LabelControl();
            this.edtExample = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.edtLegend = new DevExpress.XtraEditors.MemoEdit();
            this.laDemoString = new DevExpress.XtraEditors.LabelControl();
            this.edtCurrent = new DevExpress.XtraEditors.LabelControl();
            this.laCurrent = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtParseString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtExample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLegend.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laParseString
            // 
            resources.ApplyResources(this.laParseString, "laParseString");
            this.laParseString.Name = "laParseString";
            // 
            // edtParseString
            // 
            resources.ApplyResources(this.edtParseString, "edtParseString");
            this.edtParseString.Name = "edtParseString";
            this.edtParseString.EditValueChanged += new System.EventHandler(this.edtParseString_EditValueChanged);
            // 
            // laExample
            // 
            resources.ApplyResources(this.laExample, "laExample");
            this.laExample.Name = "laExample";
            // 
            // edtExample
            // 
            resources.ApplyResources(this.edtExample, "edtExample");
            this.edtExample.Name = "edtExample";
            this.edtExample.EditValueChanged += new System.EventHandler(this.edtExample_EditValueChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edtLegend
            // 
            this.edtLegend.EditValue = ResWinComponents.ls;
            resources.ApplyResources(this.edtLegend, "edtLegend");
            this.edtLegend.Name = "edtLegend";
            this.edtLegend.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.edtLegend.Properties.Appearance.Options.UseFont = true;
            this.edtLegend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtLegend.Properties.ReadOnly = true;
            this.edtLegend.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // laDemoString
            // 
            resources.ApplyResources(this.laDemoString, "laDemoString");
            this.laDemoString.Name = "laDemoString";
            // 
            // edtCurrent
            // 
            resources.ApplyResources(this.edtCurrent, "edtCurrent");
            this.edtCurrent.Name = "edtCurrent";
            // 
            // laCurrent
            // 
            resources.ApplyResources(this.laCurrent, "laCurrent");
            this.laCurrent.Name = "laCurrent";
            // 
            // UC_AddParseString
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laCurrent);
            this.Controls.Add(this.edtCurrent);
            this.Controls.Add(this.laDemoString);
            this.Controls.Add(this.edtLegend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.edtExample);
            this.Controls.Add(this.laExample);
            this.Controls.Add(this.edtParseString);
            this.Controls.Add(this.laParseString);
            this.Name = "UC_AddParseString";
            this.Load += new System.EventHandler(this.UC_AddParseString_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtParseString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtExample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLegend.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
