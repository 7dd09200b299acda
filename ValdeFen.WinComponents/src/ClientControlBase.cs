/*
 * A DevExpress user control that serves as a base for module views. It implements IHostControl and
 * IClientControl, mostly with empty bodies or null, empty or self values; Close is the one host
 * member that acts, passing on to the host given to the constructor. Static helpers look up UI
 * labels, build label-to-enum maps for geometry and calculation pickers, and export a DataTable to
 * CSV or Excel. An export writes either straight to disc or to a temp file that is then added to
 * the selected project, and afterwards may open the result. A Localizer subclass supplies Yes/No
 * message box texts for three cultures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents.Message;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils.UndoAction;


namespace ValdeFen.WinComponents
{
    /// <summary>
    /// Basis Control für Module mit Standardbenutzerschnittstelle
    /// </summary>
    public partial class ClientControlBase : DevExpress.XtraEditors.XtraUserControl, IHostControl, IClientControl
    {

        #region Members

        
        //***************************************************************************
        // Member
        //***************************************************************************


        protected    bool     m_IsDisposed       = false;



        //---------------------------------------------------------------------------
        /// <summary>
        /// event for flume changed, subscribed by basic structures within the module
        /// </summary>
        private      Delegate_SelectedFlumeChanged                dc;
        public event Delegate_SelectedFlumeChanged                Event_SelectedFlumeChanged
        {
            // Synchronized makes each accessor lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler while the multicast delegate is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                dc += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                dc -= value;
            }
        }



        //---------------------------------------------------------------------------
        /// <summary>
        /// guid of this control
        /// </summary>
        protected    Guid                 m_nID;
        //---------------------------------------------------------------------------
        /// <summary>
        /// interface to the host
        /// </summary>
        private      IHostControl         m_objHost;


        #endregion





        #region LifeCycle

        //***************************************************************************
        // Lifecycle
        //***************************************************************************

        public ClientControlBase()
        {
            // The host stays null here, so Close requests from this instance are dropped by
            // m_vClose.
            this.InitializeComponent();
        }


        /// <summary>
        /// Used when the control is hosted: the host receives Close requests. The time range
        /// argument is not stored.
        /// </summary>
        public ClientControlBase(IHostControl objHost, TimeRange objDefaultTimeRange)
        {
            this.InitializeComponent();
            this.m_objHost = objHost;

            // The global API holds a reference to this control through this handler until it is
            // removed, so both removal paths below matter.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added above. If Dispose below already removed it, this second removal is a
            // no-op.
            this.Disposed += (s, e) => ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
        }




        /// <summary>
        /// Hides the base Dispose and is also reached through IClientControl.Dispose.
        /// </summary>
        public void Dispose()
        {
            // The flag stops a repeated call from unsubscribing and disposing the base a second
            // time.
            if (m_IsDisposed)
                return;

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);


            //Basisklasse freigeben
            base.Dispose();
            // Set only after base.Dispose returns; if that throws, a later call runs the whole
            // method again.
            m_IsDisposed = true;
        }


        //-----------------------------------------------
        // Culture Handling
        //-----------------------------------------------

        //---------------------------------------------------------------------------
        /// <summary>
        /// event for changes in culture library, if user interface language will be changed
        /// </summary>
        /// <param name="cultureInfo"></param>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Builds a manager for this base name and frees its cached resource sets. Both event
            // arguments are ignored.
            ResourceManager res = new ResourceManager("ValdeFen.WinComponents.Calculation.ClientControlBase", typeof(ClientControlBase).Assembly);
            res.ReleaseAllResources();
        }




        //---------------------------------------------------------------------------
        private void m_vClose(DialogResult result)
        {
            // Without a host, as after the parameterless constructor, the request is ignored.
            if (this.m_objHost != null)
                this.m_objHost.Close(result);
        }


        #endregion




        #region Labels

        //***************************************************************************
        // Labels
        //***************************************************************************


        //---------------------------------------------------------------------------
        /// <summary>
        /// Abfrage des UI-Textes am ressource Manager
        /// </summary>
        /// <param name="szName">Key Name im Ressource</param>
        /// <returns></returns>
        public static string GetDisplayLabel(string szName)
        {
            string szReturn = string.Empty;
            // A new manager is created on each call and released before returning, so no resource
            // set is kept between lookups.
            ResourceManager resource = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
            CultureInfo defaultCultureInfo = CultureInfo.CurrentUICulture;

            //Übergebenen Key zusammensetzen
            szReturn = resource.GetString("la" + szName, defaultCultureInfo);

            // GetString returns null when the key is missing for the culture and its fallbacks,
            // which triggers the second attempt.
            if(szReturn == null)
            {
                //alle generierten Kanäle auch Standardformen mit "Q" am Ende == Gemessene Abflussmenge (Durchlaufender Profile)
                Match match = Regex.Match(szName, @"((?<tag>[\w]{1,})(Q))");
                // The pattern is unanchored and the tag part is greedy, so it takes the word
                // characters before the last Q of the first word run that has one. "FreeProfileQ"
                // gives "FreeProfile" and the lookup becomes "laFreeProfile". "Q" alone does not
                // match, because at least one character must precede the Q.
                if (match.Success)
                    szName = match.Groups["tag"].Value;
                
                // With no match, szName is unchanged and this repeats the first lookup, so the
                // method can still return null.
                szReturn = resource.GetString("la" + szName, defaultCultureInfo);
            }
            
            resource.ReleaseAllResources();
            
            return szReturn;                                   
        }


        //---------------------------------------------------------------------------
        public static SortedDictionary<String, Geometries> GetChannelList()
        {
            // The localized label is the key, so entries sort by display text. If two labels ever
            // had the same text, Add would throw an ArgumentException.
            return new SortedDictionary<String, Geometries>
                   {
                       { ResWinComponents.laEgg,				Geometries.Egg },
                       { ResWinComponents.laFreeProfile,		Geometries.FreeProfile },
                       { ResWinComponents.laRectChannel,		Geometries.RectangularChannel },
                       { ResWinComponents.laRoundPipe,		    Geometries.RoundPipe },
                       { ResWinComponents.laTrapezoidalChannel,	Geometries.TrapezoidalChannel },
                       { ResWinComponents.laUProfile,			Geometries.U_Profile }
                   };
        }


        //---------------------------------------------------------------------------
        public static SortedDictionary<String, Geometries> GetWeirList()
        {
            // "-" is the picker entry that maps to Geometries.NONE.
            return new SortedDictionary<String, Geometries>
                   {
                       { ResWinComponents.laRectWeir,			Geometries.RectangularWeir },
                       { ResWinComponents.laVWeir,				Geometries.VWeir },
                       { ResWinComponents.laTrapezoidalWeir,	Geometries.TrapezoidalWeir },
                       { ResWinComponents.laFreeProfileQ,		Geometries.FreeProfile_Q },
                       { "-",									Geometries.NONE }
                   };
        }


        //---------------------------------------------------------------------------
        public static SortedDictionary<String, CalcMethods> GetQMethodList()
        {
            // Weirs and channels share one list here. The same label resources as in the two lists
            // above are mapped to CalcMethods values.
            return new SortedDictionary<String, CalcMethods>
                   {
                       { ResWinComponents.laRectWeir,			CalcMethods.RectWeir },
                       { ResWinComponents.laVWeir,				CalcMethods.VWeir },
                       { ResWinComponents.laTrapezoidalWeir,	CalcMethods.TrapezoidalWeir },
                       { ResWinComponents.laFreeProfileQ,		CalcMethods.FreeProfile_Q },
                       { ResWinComponents.laEgg,				CalcMethods.Egg },
                       { ResWinComponents.laRoundPipe,		CalcMethods.RoundPipe },
                       { ResWinComponents.laRectChannel,		CalcMethods.RectChannel },
                       { ResWinComponents.laUProfile,			CalcMethods.U_Profile },
                       { ResWinComponents.laTrapezoidalChannel,	CalcMethods.TrapezoidalChannel },
                       { ResWinComponents.laFreeProfile,		CalcMethods.FreeProfile },
                       { "-",									CalcMethods.NONE }
                   };
        }

        #endregion





        #region IO Export


        //---------------------------------------------------------------------------
        public static void vExportToCsv   (IWorkingComponent sender, DataTable objTable)
        {
            string szName = string.Empty;

            // A null sender gives an empty proposed file name.
            if (sender != null)
                szName = sender.ParentText;

            vExportToCsv(sender, objTable, szName);
        }


        //---------------------------------------------------------------------------
        public static void vExportToCsv   (object sender, DataTable objTable, string szName)
        {
            // Both catch blocks report through Notify_Message, so no exception leaves this method.
            try
            {
                Instructions nInstr = Instructions.NONE;
                ValdeFenAPI API = ValdeFenAPI.GlobalAPI;

                string szFilter = ResWinComponents.laExportExcelCSV;
                string szFile = string.Empty;
                char cDecSeperator;
                bool bShowResult = true;

                // Does nothing, not even the file dialog, when the table is null or has no
                // columns.
                if (objTable != null && objTable.Columns.Count > 0)
                {
                    // The dialog helper returns the path and, through out parameters, what to do
                    // with it, whether to open it and which decimal separator to write.
                    szFile = ExportSaveAs.m_szGetDestinationFile(szName, ".csv", out nInstr, out bShowResult, out cDecSeperator, szFilter, true, true, true);

                    // For a project, the file is first written under the temp directory. If the
                    // returned name is already rooted, Path.Combine returns it unchanged.
                    if (nInstr == Instructions.SAVEPROJECT)
                    {
                        szFile = Path.Combine(Path.GetTempPath(), szFile);
                        CSVConvertor csv = new CSVConvertor { NumberDecimalSeperator = cDecSeperator };
                        csv.Convert(objTable, szFile);

                        // szAddDocument's return value replaces the path, so the opened file is
                        // the one the project stored. With no selected project, the temp file is
                        // opened.
                        if (ValdeFenAPI.GlobalAPI.selectedProject != null)
                            szFile = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP.szAddDocument(szFile);
                    }


                    //CSV in Datei schreiben...
                    if (nInstr == Instructions.SAVEDISC)
                    {
                        // Writes directly to the path chosen in the dialog.
                        CSVConvertor csv = new CSVConvertor { NumberDecimalSeperator = cDecSeperator };
                        csv.Convert(objTable, szFile);
                    }


                    // Any other instruction writes nothing, and opening then depends only on the
                    // flag returned by the dialog. The path is quoted so Excel gets it as one
                    // argument even with spaces.
                    if (nInstr == Instructions.NOTSAVED)
                        bShowResult = false;


                    //Excel starten...
                    if (bShowResult)
                        Process.Start("EXCEL.EXE", string.Format("\"{0}\"", szFile));
                }
            }
            catch (ErrorException err)
            {
                // An ErrorException already carries a prepared message, which is forwarded as is.
                ValdeFenAPI.GlobalAPI.Notify_Message(sender, err.SysMessage);
            }
            catch (Exception err)
            {
                // Any other failure is wrapped as a major file IO error with the file-not-found
                // text and the original exception.
                ValdeFenAPI.GlobalAPI.Notify_Message (sender, new SysMessage(MsgLevel.lvMajorError, MsgCategory.vFileIO, MsgAccess.Read, ResMessages.faFileNotFound, err));
            }
        }


        //---------------------------------------------------------------------------
        public static void vExportToExcel (IWorkingComponent sender, DataTable objTable, string[][] cAddInfo)
        {
            string szName = string.Empty;

            if (sender != null)
                szName = sender.ParentText;

            vExportToExcel(sender, objTable, szName, cAddInfo);
        }


        //---------------------------------------------------------------------------
        public static void vExportToExcel (object sender, DataTable objTable, string szName, string[][] cAddInfo)
        {
            try
            {
                Instructions nInstr = Instructions.NONE;
                ValdeFenAPI API = ValdeFenAPI.GlobalAPI;

                string szFilter = ResWinComponents.laExportExcelCSV;
                string szFile = string.Empty;
                char cDecSeperator;
                bool bShowResult = true;

                // Unlike the CSV export, a table without columns is still exported.
                if (objTable != null)
                {
                    // Same dialog contract as the CSV export, with an .xls extension.
                    szFile = ExportSaveAs.m_szGetDestinationFile(szName, ".xls", out nInstr, out bShowResult, out cDecSeperator, szFilter, true, true, true);

                    //falls im Projektverzeichnis ablegen...
                    if (nInstr == Instructions.SAVEPROJECT)
                    {
                        szFile = Path.Combine(Path.GetTempPath(), szFile);
                        ExcelConvertor excel = new ExcelConvertor
                                               {
                                                    ShowExcelTableBorder   = true, 
                                                    NumberDecimalSeperator = cDecSeperator,
                                                    ExcelHeaderBold        = true
                                               };
                        
                        // cAddInfo goes to the converter together with the table; the border, bold
                        // header and separator settings match the disc branch below.
                        excel.Convert(objTable, szFile, cAddInfo);
                 
                        // The project's returned document path becomes the file that is opened.
                        if (ValdeFenAPI.GlobalAPI.selectedProject != null)
                            szFile = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP.szAddDocument(szFile);
                    }


                    //Excel an Datei übergeben...
                    if (nInstr == Instructions.SAVEDISC)
                    {
                        ExcelConvertor excel = new ExcelConvertor
                                                    {
                                                         ShowExcelTableBorder   = true, 
                                                         NumberDecimalSeperator = cDecSeperator,
                                                         ExcelHeaderBold        = true
                                                    };

                        excel.Convert(objTable, szFile, cAddInfo);
                    }


                    // Any instruction other than the three handled ones writes nothing; the
                    // dialog's flag alone decides whether the path is opened.
                    if (nInstr == Instructions.NOTSAVED)
                        bShowResult = false;
             


                    //aufdefaultapplication starten...
                    if (bShowResult)
                    {
                        // The file path itself is the process file name, rather than naming
                        // EXCEL.EXE as the CSV export does.
                        Process prc = new Process { StartInfo = { FileName = szFile } };
                        prc.Start();
                    }
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(sender, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(sender, new SysMessage(MsgLevel.lvMajorError, MsgCategory.vFileIO, MsgAccess.Read, ResMessages.faFileNotFound, err));
            }
        }




        #endregion

        #region IHostControl Member

        //***************************************************************************
        // IHostControl Member
        //***************************************************************************

        void IHostControl.Close(DialogResult result)
        {
            // The single host member here that acts; it forwards to m_vClose, which needs a host.
            this.m_vClose(result);
        }


        /// <summary>
        /// Accepts the call and does nothing, as do RegisterUndoEvent, OnParameterChanged and
        /// SendMessage below.
        /// </summary>
        void IHostControl.Save(object sender, object content)
        {
        }



        void IHostControl.RegisterUndoEvent(ValdeFen.Utils.UndoAction.UndoType nType, string szLastValue, string szNewValue, Guid nID)
        {
        }


        void IHostControl.OnParameterChanged()
        {
        }


        void IHostControl.SendMessage(string szMessage)
        {
        }


        #endregion

        #region IClientInterface Member

        //***************************************************************************
        // IClientControl Member
        //***************************************************************************

        void IClientControl.Dispose()
        {
            // Runs the guarded public Dispose, so repeated calls through the interface are
            // harmless.
            this.Dispose();
        }


        /// <summary>
        /// The control hands out itself as the view to embed.
        /// </summary>
        UserControl IClientControl.GetUserControl()
        {
            return this;
        }


        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            /* Interface Function */
        }


        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            /* Interface Function */
        }


        void IClientControl.RefreshParameters()
        {
            /* Interface Function */
        }


        void IClientControl.ProcessUndoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndo, XElement xConfig)
        {
            /* Interface Function */
        }


        void IClientControl.UpdateVisibilityStatus(CalculationMode nCalcMode)
        {
             /* Interface Function */
        }


        /// <summary>
        /// Returns an empty string whatever error tags or base unit are passed.
        /// </summary>
        string IClientControl.GetParameterCheckMessage(List<ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return string.Empty;
        }


        //---------------------------------------------------------------------------
        IStdProfiles IClientControl.Geometry
        {
            get
            {
                // Callers get null for both Geometry and Calculation and for ProcessValidation,
                // and must handle that.
                return null;
            }
        }


        //---------------------------------------------------------------------------
        IStdCalculations IClientControl.Calculation
        {
            get
            {
                return null;
            }
        }


        //---------------------------------------------------------------------------
        MeasurementSeries IClientControl.ProcessValidation(TimeRange objTimeRange, MeasurementSeries[] cSeriesArgs)
        {
            return null;
        }


        int IClientControl.Width
        {
            get
            {
                // In an explicit implementation, this.Width resolves to the control's own Width,
                // not to this property, so there is no recursion; Height works the same way.
                return this.Width;
            }
        }

        int IClientControl.Height
        {
            get
            {
                return this.Height;
            }
        }


        #endregion
    }





/// <summary>
/// DevExpress asks this localizer for editor strings; only the message box Yes and No button texts
/// are replaced here.
/// </summary>
public class GermanEditorsLocalizer : DevExpress.XtraEditors.Controls.Localizer {
    public override string GetLocalizedString(DevExpress.XtraEditors.Controls.StringId id) {
        // The exact IETF tag of the current thread's UI culture is compared on every call, so a
        // culture switch takes effect at once, but a tag such as "de-AT" does not match and gets
        // the base text.
        if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE") {
            switch (id) {
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText:
                    return "Ja";
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText:
                    return "Nein";
            }
        }

        if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR")
        {
            switch (id)
            {
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText:
                    return "Oui";
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText:
                    return "Non";
            }
        }

        
        if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU")
        {
            switch (id)
            {
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText:
                    return "Да";
                case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText:
                    return "Нет";
            }
        }


        // Every other string id, and every other culture, falls through to the DevExpress default.
        return base.GetLocalizedString(id);
    }
}
}
