/*
 * A message popup that lays out its caption, up to three buttons and an optional text box from an
 * Instructions bit mask, then records which button was pressed. Each button's Tag holds the
 * Instructions value it stands for, and every button click goes to btnAny_Click, which copies that
 * Tag into Result, saves the text box contents and closes the host form. The static ShowDialog
 * methods create that host form, size it to fit the control and show it modally. After the form
 * closes they read Result and dispose the form.
 */
using System;
using System.Drawing;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utils;

namespace ValdeFen.WinComponents.Message
{
    public partial class PopUpMessageComp : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declare Variables
        /// <summary>
        /// The window that btnAny_Click closes. It is typed object but is cast to a Form, so it
        /// must be the Form that contains this control, as ShowDialog arranges.
        /// </summary>
        private object m_HostPanel;
        /// <summary>
        /// Set only when a button with a non-null Tag is clicked. If the form is closed any other
        /// way, Result keeps the enum's default value.
        /// </summary>
        private Instructions m_nInstruction;
        /// <summary>
        /// Snapshot of the text box taken at the click, so it stays empty if the dialog closes
        /// without a tagged button.
        /// </summary>
        private string m_szUserEntry = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// The three-argument constructor runs first and lays out the buttons from the first
        /// matching flag. This body then applies the EDIT layout on top of it, so EDIT combined
        /// with OK still shows the text box even though the OK branch hid it.
        /// </summary>
        public PopUpMessageComp(object host, string szMessage, string szEditText, string szEditDefault, Instructions nCodeMask) : this(host, szMessage, nCodeMask)
        {
            if ((nCodeMask & Instructions.EDIT) != 0)
            {
                if ((nCodeMask & Instructions.OK) != 0)
                {
                    btnLeft.Visible = true;
                    btnLeft.Text = ResWinComponents.btnOK;
                    btnLeft.Tag = Instructions.OK;
                }
                // Without CANCEL the right button is hidden, leaving OK as the only way to close
                // with a result.
                if ((nCodeMask & Instructions.CANCEL) != 0)
                {
                    btnRight.Visible = true;
                    btnRight.Text = ResWinComponents.btnCancel;
                    btnRight.Tag = Instructions.CANCEL;
                }
                else
                {
                    btnRight.Visible = false;
                }
                edtUserEntry.Visible = true;
                edtUserEntry.Text = szEditDefault;
                lblEditBoxDescription.Visible = true;
                lblEditBoxDescription.Text = szEditText;
                // Restored here because the chained constructor's EDIT branch blanks lblMessage
                // and moves the message into the description label.
                this.lblMessage.Text = szMessage;
            }
        }

        /// <summary>
        /// Flags are tested in a fixed priority order: OK, YES, ADD, COPY, MOVE, DELETE,
        /// NEWPROFILE, EDIT, OVERWRITE. Only the first flag that is set picks the layout. For
        /// example, ADD|DELETE takes the ADD branch and adds a middle Delete button, while DELETE
        /// alone makes Delete the left button.
        /// </summary>
        public PopUpMessageComp(object host, string szMessage, Instructions nCodeMask)
            : this()
        {
            lblMessage.Text = szMessage;
            m_HostPanel = host;
            if ((nCodeMask & Instructions.OK) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnOK;
                btnLeft.Tag = Instructions.OK;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.YES) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnYes;
                btnLeft.Tag = Instructions.YES;
                btnRight.Text = ResWinComponents.btnNo;
                // No is tagged CANCEL, so callers test for CANCEL whether the caption reads No or
                // Cancel.
                btnRight.Tag = Instructions.CANCEL;
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.ADD) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnAdd;
                btnLeft.Tag = Instructions.ADD;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                // The middle button appears only together with ADD or COPY. In the other branches
                // it keeps its designer state.
                if ((nCodeMask & Instructions.DELETE) != 0)
                {
                    btnMiddle.Text = ResWinComponents.btnDelete;
                    btnMiddle.Tag = Instructions.DELETE;
                    btnMiddle.Visible = true;
                }
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.COPY) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnCopy;
                btnLeft.Tag = Instructions.COPY;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                if ((nCodeMask & Instructions.MOVE) != 0)
                {
                    btnMiddle.Text = ResWinComponents.btnMove;
                    btnMiddle.Tag = Instructions.MOVE;
                    btnMiddle.Visible = true;
                }
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.MOVE) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnMove;
                btnLeft.Tag = Instructions.MOVE;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.DELETE) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnDelete;
                btnLeft.Tag = Instructions.DELETE;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
            else if ((nCodeMask & Instructions.NEWPROFILE) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnNewProfile;
                btnLeft.Tag = Instructions.NEWPROFILE;
                btnRight.Text = ResWinComponents.btnCancel;
                btnRight.Tag = Instructions.CANCEL;
                edtUserEntry.Visible = true;
                edtUserEntry.Text = string.Empty;
                lblEditBoxDescription.Visible = true;
                lblEditBoxDescription.Text = ResWinComponents.laNewProfileName;
            }
            else if ((nCodeMask & Instructions.EDIT) != 0)
            {
                if ((nCodeMask & Instructions.OK) != 0)
                {
                    btnLeft.Visible = true;
                    btnLeft.Text = ResWinComponents.btnOK;
                    btnLeft.Tag = Instructions.OK;
                }
                if ((nCodeMask & Instructions.CANCEL) != 0)
                {
                    btnLeft.Visible = true;
                    btnRight.Text = ResWinComponents.btnCancel;
                    btnRight.Tag = Instructions.CANCEL;
                }
                else
                {
                    btnLeft.Visible = false;
                }
                edtUserEntry.Visible = true;
                edtUserEntry.Text = string.Empty;
                lblEditBoxDescription.Visible = true;
                lblEditBoxDescription.Text = szMessage;
                this.lblMessage.Text = string.Empty;
            }
            else if ((nCodeMask & Instructions.OVERWRITE) != 0)
            {
                btnLeft.Visible = true;
                btnLeft.Text = ResWinComponents.btnKeep;
                btnLeft.Tag = Instructions.KEEP;
                btnRight.Text = ResWinComponents.btnOverWrite;
                btnRight.Tag = Instructions.OVERWRITE;
                btnRight.Visible = true;
                edtUserEntry.Visible = false;
                lblEditBoxDescription.Visible = false;
            }
        }

        public PopUpMessageComp() : base()
        {
            InitializeComponent();
        }

        #endregion 

        #region EventHandlers

        /// <summary>
        /// Shared handler for all three buttons. Convert.ToInt32 unboxes the enum stored in Tag,
        /// and the cast turns it back into Instructions. For example, a Tag of Instructions.DELETE
        /// produces Result == DELETE.
        /// </summary>
        private void btnAny_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form ViewForm = m_HostPanel as System.Windows.Forms.Form;
            DevExpress.XtraEditors.SimpleButton CurrBtn = sender as DevExpress.XtraEditors.SimpleButton;
            if (CurrBtn.Tag != null)
            {
                m_nInstruction = (Instructions)Convert.ToInt32(CurrBtn.Tag);
                m_szUserEntry = this.edtUserEntry.Text;
            }
            // Closing the host form ends the modal ShowDialog call in the static helpers, which
            // then read Result.
            ViewForm.Close();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Returns the Instructions value of the clicked button. If the window was closed without a
        /// button, it returns the control's default Result. If a non-ErrorException exception
        /// occurs, it returns NONE after reporting it.
        /// </summary>
        public static Instructions ShowDialog(string szText, Instructions nMask)
        {
            Instructions nResult = Instructions.NONE;
            try
            {
                DevExpress.XtraEditors.XtraForm TheForm = new DevExpress.XtraEditors.XtraForm();
                PopUpMessageComp CurrCtrl = new PopUpMessageComp(TheForm, szText, nMask);
                // The form's client area is set to the control's designer size so the control
                // fills the form exactly.
                TheForm.ClientSize = new Size(CurrCtrl.Size.Width, CurrCtrl.Size.Height);
                TheForm.Icon = ResUtils.DorrarenIcon;
                TheForm.Controls.Add(CurrCtrl);
                TheForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                TheForm.ShowDialog();
                // Read after ShowDialog returns and before Dispose, while the control still
                // exists.
                nResult = CurrCtrl.Result;
                TheForm.Dispose();
            }
            catch (ErrorException error)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(null, error.SysMessage);
                // ErrorException is reported and then passed on to the caller. Any other exception
                // is only reported, and NONE is returned.
                throw error;
            }
            catch (Exception err)
            {
                SysMessage Message = new SysMessage(MsgLevel.ERROR, MsgCategory.APPLICATION, MsgAccess.USER, err.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(null , Message);
            }
            return nResult;
        }

        /// <summary>
        /// Same flow as the other overload, but it uses the EDIT-aware constructor and also returns
        /// the text box contents through szResult.
        /// </summary>
        public static Instructions ShowDialog(string szText, string szEdit, string szEditDefault, Instructions nMask, out string szResult)
        {
            Instructions nResult = Instructions.NONE;
            // Assigned before the try block so the out parameter has a value even if an exception
            // is caught.
            szResult = string.Empty;
            try
            {
                DevExpress.XtraEditors.XtraForm TheForm = new DevExpress.XtraEditors.XtraForm();
                PopUpMessageComp CurrCtrl = new PopUpMessageComp(TheForm, szText, szEdit, szEditDefault, nMask);
                TheForm.ClientSize = new Size(CurrCtrl.Size.Width, CurrCtrl.Size.Height);
                TheForm.Icon = ResUtils.DorrarenIcon;
                TheForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                TheForm.Controls.Add(CurrCtrl);
                TheForm.ShowDialog();
                nResult = CurrCtrl.Result;
                // Reads the text box directly rather than UserEntryText, so szResult holds the
                // text present at close time, even if no tagged button was clicked.
                szResult = CurrCtrl.edtUserEntry.Text;
                TheForm.Dispose();
            }
            catch (ErrorException error)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(null, error.SysMessage);
                throw error;
            }
            catch (Exception err)
            {
                SysMessage Message = new SysMessage(MsgLevel.ERROR, MsgCategory.APPLICATION, MsgAccess.USER, err.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(null, Message);
            }
            return nResult;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The Instructions value stored in the clicked button's Tag, valid once the host form has
        /// closed.
        /// </summary>
        public Instructions Result
        {
            get {
                return m_nInstruction;
            }
        }

        /// <summary>
        /// The text box contents captured at the last tagged button click, or empty if there was
        /// none.
        /// </summary>
        public string UserEntryText
        {
            get {
                return m_szUserEntry; 
            }
        }
        #endregion 
    }
}
