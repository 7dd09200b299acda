using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValdeFen.Utils.BGWorker
{
	/// <summary>
	/// Modal progress dialog that runs WorkerProcess (its DoWork gets the caller's culture as argument),
	/// shows its progress, lets the user cancel and hands back the worker's result.
	/// </summary>
	public class BGWorkerClass : Form
	{
		/// <summary>
		/// How the progress is shown: the determinate kinds show the reported percentage, the others a running bar.
		/// </summary>
		public enum TypeProgerssReport
		{
			/// <summary>
			/// Order matters: the constructor shows a block bar for the kinds up to pgPersent and a
			/// running bar for every later one.
			/// </summary>
			AbsoluteWithMessage, Determinate, pgPersent,
			Marquee, dotMarquee_ReportAction, OnlyNotify, ReportGeneration, Simple, SmallContinous, SubCallInBackground
		}

		#region class members

		private Label m_objLabel = new Label { Dock = DockStyle.Top, Height = 40 };
		private ProgressBar m_objProgress = new ProgressBar { Dock = DockStyle.Top };
		private Button m_objCancel = new Button { Dock = DockStyle.Bottom, Text = "Cancel" };

		#endregion

		/// <param name="bModal">The dialog is shown modal (the only use).</param>
		/// <param name="nType">How the progress is shown.</param>
		public BGWorkerClass(bool bModal, TypeProgerssReport nType)
		{
			Size = new Size(360, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			Controls.Add(m_objCancel);
			Controls.Add(m_objProgress);
			Controls.Add(m_objLabel);
			m_objProgress.Style = nType <= TypeProgerssReport.pgPersent ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
			// The dialog closes at once, but DoWork keeps running until it checks
			// CancellationPending.
			m_objCancel.Click += (s, e) => { CancelAction = true; if (WorkerProcess != null) WorkerProcess.CancelAsync(); Close(); };
			Timeout = new System.Windows.Forms.Timer();
			WorkerProcess = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			WorkerProcess.ProgressChanged += (s, e) =>
			{
				// Reports outside 0..100 are clamped, e.g. 120 shows as 100 and -5 as 0, because
				// setting Value outside Minimum..Maximum throws.
				m_objProgress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
				if (e.UserState is string)
					m_objLabel.Text = (string)e.UserState;
			};
			WorkerProcess.RunWorkerCompleted += (s, e) =>
			{
				// e.Result throws after an error or a cancel, so it is read only when neither
				// happened. Result therefore holds the exception, null on cancel, or else the
				// work's result.
				Result = e.Error ?? (e.Cancelled ? null : e.Result);
				Close();
			};
		}

		#region public properties

		public BackgroundWorker WorkerProcess { get; set; }

		/// <summary>
		/// Timer the caller may start to give up a long running work.
		/// </summary>
		public System.Windows.Forms.Timer Timeout { get; set; }

		/// <summary>
		/// True once the user pressed Cancel.
		/// </summary>
		public bool CancelAction { get; set; }

		/// <summary>
		/// The result of DoWork (or the exception it threw).
		/// </summary>
		public object Result { get; private set; }

		#endregion

		#region public methods

		/// <summary>
		/// Runs the worker while the dialog shows szText; returns when the work is done or cancelled.
		/// </summary>
		public void ShowDialog(string szText, bool bCanCancel)
		{
			Text = m_objLabel.Text = szText;
			m_objCancel.Enabled = bCanCancel;
			// The worker is started before base.ShowDialog, which blocks until Close is called.
			WorkerProcess.RunWorkerAsync(Thread.CurrentThread.CurrentCulture);
			base.ShowDialog();
		}

		/// <summary>
		/// Shows szText in the dialog (from any thread).
		/// </summary>
		public void SetInformationText(string szText)
		{
			if (IsHandleCreated && InvokeRequired)
				BeginInvoke(new Action<string>(SetInformationText), szText);
			else
				m_objLabel.Text = szText;
		}

		#endregion
	}
}
