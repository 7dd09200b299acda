/*
 * Defines the level, access and category values that classify a program message, and a class that
 * holds one such message. A SysMessage gets its four values in a constructor, and no member shown
 * changes them afterwards. The exception overload passes the exception's text to the detail
 * overload, which merges message and detail into one string and passes it on to the four-argument
 * constructor. Level, access and text can be read through get-only properties. In all three enums
 * the position of a name decides its value.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;

namespace ValdeFen.Common
{
    /// <summary>
    /// Only Undefined to FatalError have explicit values, from 0 to 8. So comparing two levels
    /// numerically ranks them by severity.
    /// </summary>
    public enum MsgLevel
    {
        Undefined = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        SystemWarning = 4,
        Failure = 5,
        Error = 6,
        SystemError = 7,
        FatalError = 8,
        /// <summary>
        /// These names have no explicit value, so they take 9 upward in the order written. All of
        /// them compare above FatalError, and names such as Error, ERROR and error are distinct
        /// values.
        /// </summary>
        clHighError, clInformation, Critical, Err, ERROR, error, ErrorMessage, Exception, Exclamation, Excp,
        FATAL, Fatal, fatal, Hint, Important, Inform, Information, Instruction, InstructionError, Level2,
        Level_FAT, Level_INF, Level_WAR, Low, lUnhandled, lvMajorError, MAXIMUM, Medium, ML_WARNING,
        mlCriticalError, mlIncorrectCall, mlInformation, mlWarning, MSGERROR, Normal, notification,
        Restriction, Stop, UnDef, Warn, warning, Zero

    }

    /// <summary>
    /// Values count up from system = 2 in the order written: System is 3, the names up to Error
    /// reach 40, and User follows at 41. So every system value lies below every user value, and no
    /// name has the value 0 or 1, including default(MsgAccess).
    /// </summary>
    public enum MsgAccess
    {
        // up to Error: system messages; User (and the names set to it): user messages (ValdeFenAPI.Notify_Message)
        user = User,
        system = 2,
        System, Intern, Internal, INTERNAL, LOG, Log_Only, Log_System, MSGWRITE, File, Developer, Development,
        Debugging, Diagnostics, APP, GLOBAL, ValdeFen, Repository, Read, ReadXML, Undefined, Unknown, None, NONE,
        maNone, NoAccess, Silent, AllHide, denied, TrappSeal, Access, Access1, ASMG_Not_Assigned, GLB_Not_Secured,
        aLogAndReRaise, clMinorAccess, clNotFeasible, ErrorMessage,
        Error,
        User,
        /// <summary>
        /// Each of these aliases is set to User, so it equals User and user (41). A switch can
        /// therefore hold only one of them as a case label.
        /// </summary>
        USER = User, Customer = User, Oper = User, Operator = User, Public = User, GUI = User, maGUI = User,
        Show = User, SHOW = User, MSG_POPUP = User, WindowPop = User, aShowMessageBox = User, OK = User,
        OK_BUTTON = User, NO_BUTTONS = User, MSG_BOTH = User, Both = User, All = User, Info = User,
        Warning = User, Normal = User
    }

    public enum MsgCategory
    {
        /// <summary>
        /// Numbering starts at 1, so default(MsgCategory), which is 0, matches no name.
        /// </summary>
        Undefined = 1,
        Common = 2,
        Utilities = 3,
        Templates = 4,
        Csscript = 5,
        CompCalc = 6,
        CompProject = 7,
        CompMessage = 8,
        CompGraph = 9,
        CompTable = 10,
        CompCreateItem = 11,
        XmlDataInterface = 12,
        ValdeFenAPI = 13,
        ProjectClass = 14,
        CampaignClass = 15,
        MPClass = 16,
        MSClass = 17,
        ASCIImport = 18,
        MSDataSet = 19,
        Statistic = 20,
        CompScatter = 21,
        AddIn = 22,
        D2W_Client = 23,
        GlobalConfig = 24,
        PeriodAligment = 25,
        HydraulicCalc = 26,
        StandardCalc = 27,
        XYPlot = 28,
        StormWaterReport = 29,
        ReportWizard = 30,
        MainFrame = 31,
        LordaTecImport = 32,
        Geometry = 33,
        DataExport = 34,
        /// <summary>
        /// These names take the values from 35 upward, after DataExport, in the order written.
        /// </summary>
        All, AppCalculation, Appl, APPL_LOGIC, APPLICATION, Application, AppWarning, ASCII_Data, Assignment,
        Browser, Campaign, Category4, clDataHandling, ClientLogic, clIntervalStatistic, Closing, clUnKnownAssembly,
        Communication, COMPONENT_DATABASE, ComputeCore, Configuration, Connection, Control, cUnhandled, Data,
        Data_Access, Database, DataHandling, Exception, Exclamation, Export, FILE_IO, Function, General, GeoLib,
        GraphicData, GUI, InitDispose, INTERNALMSG, IntStat, Invalid, MathParser, MC_Project, mcCalcError,
        mcControlError, Message, Messages, MSGDB, Network, Plot, Process, Processing, Program, Programm, Project,
        ProjectError, query, Registration, REP_STORMREP, Restriction, RibTFlow, Sys, System, Technic, Units, User,
        ValdeFen, vFileIO, Warning, WC_Sync_Scatter, WC_Topologie_2, WinComponents, WinFormUserInterface,
        WorkSpace, Workspace, WRITE, XML, XMLFileError
        
    }

    /// <summary>
    /// A message of the program: its level, category, who gets it (AccessControl) and its text.
    /// </summary>
    [Serializable]
    public class SysMessage
    {
        #region private members
        private MsgLevel m_nLevel;
        private MsgCategory m_nCategory;
        private MsgAccess m_nAccess;
        private string m_szMessage;
        #endregion

        #region public members
        public SysMessage(MsgLevel nLevel, MsgCategory nCategory, MsgAccess nAccess, string szMessage)
        {
            m_nLevel = nLevel;
            m_nCategory = nCategory;
            m_nAccess = nAccess;
            m_szMessage = szMessage;
        }

        /// <summary>
        /// A message with the text of the exception that caused it.
        /// </summary>
        public SysMessage(MsgLevel nLevel, MsgCategory nCategory, MsgAccess nAccess, string szMessage, Exception objException)
            : this(nLevel, nCategory, nAccess, szMessage, objException.Message)
        {
        }

        /// <summary>
        /// A message with a detail text on a line of its own.
        /// </summary>
        public SysMessage(MsgLevel nLevel, MsgCategory nCategory, MsgAccess nAccess, string szMessage, string szDetail)
            : this(nLevel, nCategory, nAccess, szMessage + Environment.NewLine + szDetail)
        {
        }

        /// <summary>
        /// Who gets the message: up to MsgAccess.Error the system, MsgAccess.User the user.
        /// </summary>
        public MsgAccess AccessControl
        {
            get { return m_nAccess; }
        }

        public MsgLevel Level
        {
            get { return m_nLevel; }
        }

        public string ErrorMessage
        {
            get { return m_szMessage; }
        }
        #endregion
    }
}
