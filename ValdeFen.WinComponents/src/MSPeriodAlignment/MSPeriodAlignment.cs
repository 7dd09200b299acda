using System;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;

namespace ValdeFen.WinComponents.MSPeriodAlignment
{
    /// <summary>
    /// Dialog of the period alignment: the series of the active container are brought to one period in minutes
    /// (MSDataSet.AdaptEventDataByTime, an undo action of the type UndoType.PeriodAlignment)
    /// </summary>
    public class MSPeriodAlignment : XtraUserControl
    {
        #region members

        private MSDataSet m_objMSDataSet;

        private LabelControl laPeriod;
        private TextEdit edtPeriod;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        #endregion

        #region constructor

        /// <summary>
        /// The dialog for the workspace of the given data set; the host is the main menu
        /// </summary>
        public MSPeriodAlignment(object objHost, MSDataSet objMSDataSet)
        {
            InitializeComponent();

            m_objMSDataSet = objMSDataSet;
        }

        #endregion

        #region private

        /// <summary>
        /// Aligns the series to the period entered, a period below one minute is refused
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double fPeriod = Config.ToDouble(edtPeriod.Text);
            if (fPeriod == double.MaxValue || fPeriod < 1)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.General, MsgAccess.Customer, ResMessages.faPeriodAlignmentValue));
                return;
            }

            // The cast truncates, so 90.7 aligns to 90 minutes.
            m_objMSDataSet.AdaptEventDataByTime((int)fPeriod);
            // Closes the form that contains this control. The dialog expects to be hosted in one.
            FindForm().Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FindForm().Close();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.laPeriod = new LabelControl();
            this.edtPeriod = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // laPeriod / edtPeriod
            // 
            this.laPeriod.Location = new System.Drawing.Point(10, 13);
            this.laPeriod.AutoSize = true;
            this.laPeriod.Text = string.Format("{0} [min]", ResWinComponents.laApplyPeriod);
            this.edtPeriod.Location = new System.Drawing.Point(140, 10);
            this.edtPeriod.Size = new System.Drawing.Size(120, 20);
            this.edtPeriod.Text = "60";
            // 
            // btnOK / btnCancel
            // 
            this.btnOK.Location = new System.Drawing.Point(80, 45);
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.Text = ResWinComponents.btnOK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(175, 45);
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.Text = ResWinComponents.btnCancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MSPeriodAlignment
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laPeriod, this.edtPeriod, this.btnOK, this.btnCancel });
            this.Name = "MSPeriodAlignment";
            this.Size = new System.Drawing.Size(270, 80);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
