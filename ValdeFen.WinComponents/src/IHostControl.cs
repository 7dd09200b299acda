using System;
using System.Windows.Forms;
using ValdeFen.Utils.UndoAction;

namespace ValdeFen.WinComponents
{
    /// <summary>
    /// Interface of a control that hosts client controls (calculation views, dialogs)
    /// </summary>
    public interface IHostControl
    {
        /// <summary>Closes the host with the given result</summary>
        void Close(DialogResult result);

        /// <summary>Saves the content the client hands over</summary>
        void Save(object sender, object content);

        /// <summary>Registers a changed parameter value in the undo queue</summary>
        void RegisterUndoEvent(UndoType nType, string szLastValue, string szNewValue, Guid nID);

        /// <summary>A parameter of the client has changed</summary>
        void OnParameterChanged();

        /// <summary>Shows a message of the client</summary>
        void SendMessage(string szMessage);
    }
}
