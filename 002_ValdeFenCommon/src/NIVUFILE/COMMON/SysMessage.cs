using System.Diagnostics;
using System.Data.SqlClient;

namespace ValdeFen.Common
{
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
        FatalError = 8

    }

    public enum MsgAccess
    {
        user = 1,
        system = 2
    }

    public enum MsgCategory
    {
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
        DataExport = 34
        
    }
}
