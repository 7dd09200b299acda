/*
 * Lets the user choose a start and stop date-time, each split across a date editor and a time
 * editor, and reports the choice to a hosting form. The constructor and the StartDate/StopDate
 * setters push values into the editors through UpdateDateControls. Load joins each editor pair's
 * text, parses it back into the fields, sets CloseType to Yes and closes the host. Cancel sets No
 * without reading the editors. AbsStart and AbsStop only show their values as label text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class UC_WorkspaceTimeSelection : DevExpress.XtraEditors.XtraUserControl
    {
        #region members

        private DateTime m_objStartDate;
        private DateTime m_objStopDate;
        private DateTime m_objAbsStart;
        private DateTime m_objAbsStop;
        /// <summary>
        /// Keeps its default until a button is clicked, because only the two click handlers assign
        /// it.
        /// </summary>
        private Common.Config.UserDecisions m_nResult;
        /// <summary>
        /// Used only by CloseForm; if the host is not an XtraForm, the buttons record CloseType but
        /// nothing closes.
        /// </summary>
        private object m_objHost;

        #endregion

        #region constructor

        public UC_WorkspaceTimeSelection(object objHost, DateTime objStart, DateTime objStop)
        {
            // Must run first, since UpdateDateControls writes into the editors created here.
            this.InitializeComponent();

            this.m_objHost = objHost;
            this.m_objStartDate = objStart;
            this.m_objStopDate = objStop;
            this.UpdateDateControls();
        }

        #endregion

        #region public

        public DateTime StartDate
        {
            get { return this.m_objStartDate; }
            set
            {
                this.m_objStartDate = value;
                this.UpdateDateControls();
            }
        }

        public DateTime StopDate
        {
            get { return this.m_objStopDate; }
            set
            {
                this.m_objStopDate = value;
                this.UpdateDateControls();
            }
        }
   
        public Common.Config.UserDecisions CloseType
        {
            get { return this.m_nResult;}
        }

        public string DialogText
        {
            set { this.laControlText.Text = value; }
        }

        public DateTime AbsStart
        {
            set
            {
                this.m_objAbsStart = value;
                this.SetAbsStartString();
            }
        }

        public DateTime AbsStop
        {
            set
            {
                this.m_objAbsStop = value;
                this.SetAbsStopString();
            }
        }

        #endregion

        #region private

        private void UC_WorkspaceTimeSelection_Load(object sender, EventArgs e)
        {
        }

        private void GetStartDateFromControl()
        {
            // The date text and the time text are joined with a space and parsed with the current
            // culture. If the result doesn't parse, DateTime.Parse throws and btnLoad_Click stops
            // before CloseType is set.
            String strDateTime = 
                String.Format("{0} {1}", this.edtStartDate.Text, this.edtStartTime.Text);

            this.m_objStartDate = DateTime.Parse(strDateTime);
        }

        private void GetStopDateFromControl()
        {
            String strDateTime = 
                String.Format("{0} {1}", this.edtStopDate.Text, this.edtStopTime.Text);

            this.m_objStopDate = DateTime.Parse(strDateTime);
        }

        private void UpdateDateControls()
        {
            // Date and TimeOfDay split one value: a value at 14:30 puts that day's midnight in the
            // date editor and 14:30 in the time editor.
            this.edtStartDate.EditValue = this.m_objStartDate.Date;
            this.edtStartTime.EditValue = this.m_objStartDate.TimeOfDay;

            this.edtStopDate.EditValue = this.m_objStopDate.Date;
            this.edtStopTime.EditValue = this.m_objStopDate.TimeOfDay;
        }

        private void SetAbsStartString()
        {
            this.edtAbsStart.Text = this.m_objAbsStart.ToString();
        }

        private void SetAbsStopString()
        {
            this.edtAbsStop.Text = this.m_objAbsStop.ToString();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // StartDate and StopDate pick up the user's edits only here, after Load is clicked.
            this.GetStartDateFromControl();
            this.GetStopDateFromControl();

            this.m_nResult = Common.Config.UserDecisions.Yes;
            this.CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Editor changes are discarded, and the fields keep their last set values.
            this.m_nResult = Common.Config.UserDecisions.No;
            this.CloseForm();
        }

        private void CloseForm()
        {
            DevExpress.XtraEditors.XtraForm objTargetForm = this.m_objHost as DevExpress.XtraEditors.XtraForm;

            if (objTargetForm != null)
            {
                // OK is set for both Load and Cancel, so callers must read CloseType to tell them
                // apart.
                objTargetForm.DialogResult = DialogResult.OK;
                objTargetForm.Close();
            }
        }

        #endregion
    }
}
