using System;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents.Message;

namespace ValdeFen.WinComponents.BaseMenu
{
	/// <summary>
	/// as its helper class to calculating
	/// </summary>
	public static class MS2Working//helper
	{

		/// <summary>
		/// check whether MS owned by other project(s)
		/// </summary>
		/// <param name="objRootMS">MS need check if its owned by other projects except destination project</param>
		/// <param name="objDestinationProject">destination project</param>
		/// <param name="objRootMP">destination MP</param>
		/// <returns>the copied MS, or null if no copy was needed</returns>
        public static MeasurementSeries CheckRootProject(MeasurementSeries objRootMS, ApplStructure.Project objDestinationProject, MeasurementPoint objRootMP)
		{
            MeasurementSeries newMS = null;
            // The question is asked only when a destination project is given and differs from the
            // series' root project. Otherwise nothing is copied and null is returned.
            if (objDestinationProject != null && objDestinationProject != objRootMS.RootProject)
            {
                // A new modal host form is built for each question. ShowDialog blocks until the
                // popup gives a result.
                var uiHost = new DevExpress.XtraEditors.XtraForm();
                uiHost.Text = ResWinComponents.dpCopyMS;

                var mesgbox = new PopUpMessageComp(uiHost, ResWinComponents.laQuestionCopyProjectMS, Instructions.COPY);
                // The host is sized to the message component, so the whole popup fits.
                uiHost.ClientSize = new System.Drawing.Size(mesgbox.Size.Width, mesgbox.Size.Height);
                uiHost.Controls.Add(mesgbox);
                uiHost.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                uiHost.Icon = BaseComp.Menu.GetApplicationIcon();
                uiHost.ShowDialog();

                // Cancel throws an info-level error rather than returning null, so callers can
                // tell a refused copy from one that was not needed. Any other result goes on to
                // copy.
                if (mesgbox.Result == Instructions.CANCEL)
                {
                    SysMessage sysmesg = new SysMessage(MsgLevel.Level_INF,
                        MsgCategory.WC_Topologie_2,
                        MsgAccess.GLB_Not_Secured,
                        ResMessages.inMSCopyNotDone);
                    throw new ErrorException(sysmesg);
                }
                else//user decide to proceed.
                {
                    // The copy goes into the LPP container of the destination MP. A failed copy
                    // throws a fatal-level error, so a null newMS is never returned after a
                    // confirmed copy.
                    if (!GlobalAPI.vCopyOrMoveMS(Guid.Empty, objRootMS, objRootMP,
						MeasurmentSeriesContainer.LPP,false,
                        out newMS))
                    {
                        SysMessage sysmesg = new SysMessage(MsgLevel.Level_FAT,
                            MsgCategory.WC_Topologie_2,
                            MsgAccess.ASMG_Not_Assigned,
                            ResMessages.erCopyMS);
                        throw new ErrorException(sysmesg);
                    }
                }
            }
            return newMS;
		}

		/// <summary>
		/// check whether MS owned by other MP(s)
		/// </summary>
		/// <param name="objRootMS">MS need check if its owned by other MP except parent MP</param>
		/// <param name="objDestinationProject">destination project</param>
		/// <param name="objRootMP">destination MP</param>
		/// <returns>the copied MS, or null if no copy was needed</returns>
        public static ApplStructure.MeasurementSeries CheckRootMP(ApplStructure.MeasurementSeries objRootMS, ApplStructure.Project objDestinationProject, ApplStructure.MeasurementPoint objRootMP)
		{
            MeasurementSeries newMS = null;
            // The copy is asked only when the destination MP differs from the series' parent. The
            // project only gates the check and is not passed on.
            if (objDestinationProject != null && objRootMP != null && objRootMP != objRootMS.Parent)
            {
                var uiHost = new DevExpress.XtraEditors.XtraForm();
                uiHost.Text = ResWinComponents.dpCopyMS;

                var mesgbox = new PopUpMessageComp(uiHost, ResWinComponents.laQuestionCopyMPMS, Instructions.COPY);
                uiHost.ClientSize = new System.Drawing.Size(mesgbox.Size.Width, mesgbox.Size.Height);
                uiHost.Controls.Add(mesgbox);
                uiHost.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                uiHost.Icon = BaseComp.Menu.GetApplicationIcon();
                uiHost.ShowDialog();

                if (mesgbox.Result == Instructions.CANCEL)
                {
                    SysMessage sysmesg = new SysMessage(MsgLevel.Level_INF,
                        MsgCategory.WC_Topologie_2,
                        MsgAccess.GLB_Not_Secured,
                        ResMessages.inMSCopyNotDone);
                    throw new ErrorException(sysmesg);
                }
                else//user decide to proceed.
                {
                    // Same copy call and failure handling as in CheckRootProject.
                    if (!GlobalAPI.vCopyOrMoveMS(Guid.Empty, objRootMS, objRootMP,
						MeasurmentSeriesContainer.LPP,false,
                        out newMS))
                    {
                        SysMessage sysmesg = new SysMessage(MsgLevel.Level_FAT,
                            MsgCategory.WC_Topologie_2,
                            MsgAccess.ASMG_Not_Assigned,
                            ResMessages.erCopyMS);
                        throw new ErrorException(sysmesg);
                    }
                }
            }
            return newMS;
		}
	}
}
