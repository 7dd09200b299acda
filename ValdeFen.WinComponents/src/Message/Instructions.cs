using System;

namespace ValdeFen.WinComponents.Message
{
    /// <summary>
    /// Buttons offered by a message dialog (combined as a mask) and the instruction the user chose
    /// </summary>
    [Flags]
    public enum Instructions
    {
        /// <summary>
        /// Flags: a dialog can offer several buttons as one mask, e.g. OK | CANCEL = 3. NONE means
        /// nothing was chosen.
        /// </summary>
        NONE        = 0,
        OK          = 1 << 0,
        CANCEL      = 1 << 1,
        YES         = 1 << 2,
        NO          = 1 << 3,
        EDIT        = 1 << 4,
        ADD         = 1 << 5,
        COPY        = 1 << 6,
        MOVE        = 1 << 7,
        DELETE      = 1 << 8,
        KEEP        = 1 << 9,
        OVERWRITE   = 1 << 10,
        NEWPROFILE  = 1 << 11,
        SAVEDISC    = 1 << 12,
        SAVEPROJECT = 1 << 13,
        NOTSAVED    = 1 << 14
    }
}
