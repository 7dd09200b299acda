namespace ValdeFen.Utilities
{
    /// <summary>
    /// Layout of a quick-format file that ImportData has recognised.
    /// </summary>
    public enum ImportFileType
    {
        DorrarenData, DorrarenRain, MicrotrinicsRain, MicrotronicsData
    }

    /// <summary>
    /// What the import dialog does after ImportData.ParseCSVHeader (both spellings name the same step).
    /// </summary>
    public enum NextImportAction
    {
        CANCEL, START_IMPORT, START_IMPORT_ASSISTANT,
        /// <summary>
        /// The aliases share values with the upper-case names, so CheckSettings equals CANCEL and
        /// compares equal to it.
        /// </summary>
        CheckSettings = CANCEL, Okay = START_IMPORT, StartImportAssistant = START_IMPORT_ASSISTANT
    }
}
