using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;
using static ValdeFen.Common.Config;

namespace ValdeFen.WinComponents
{
    /// <summary>
    /// Event of a validation control whose selected flume (geometry) has changed
    /// </summary>
    public delegate bool Delegate_SelectedFlumeChanged(object sender, object item);

    /// <summary>
    /// Interface of a client control (geometry or calculation method) shown inside a host control
    /// </summary>
    public interface IClientControl
    {
        /// <summary>Raised when the selected flume of the control changes</summary>
        event Delegate_SelectedFlumeChanged Event_SelectedFlumeChanged;

        /// <summary>
        /// Declared so a host can release a client through the interface alone.
        /// </summary>
        void Dispose();

        /// <summary>
        /// The control the host embeds and shows.
        /// </summary>
        UserControl GetUserControl();

        /// <summary>Writes the control's configuration into xCfg</summary>
        void SaveUserControlConfig(XElement xCfg);

        /// <summary>Sets the control up from xCfg</summary>
        void ConfigureUserControl(XElement xCfg);

        void RefreshParameters();

        /// <summary>
        /// Restores the state that xConfig held for the undo or redo step.
        /// </summary>
        void ProcessUndoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndo, XElement xConfig);

        void UpdateVisibilityStatus(CalculationMode nCalcMode);

        /// <summary>Text of the parameter errors found by the validation</summary>
        string GetParameterCheckMessage(List<ValidationErrors> cnErrorTags, NUnit objBaseUnit);

        IStdProfiles Geometry { get; }

        IStdCalculations Calculation { get; }

        /// <summary>Runs the control's method over the series in the time range</summary>
        MeasurementSeries ProcessValidation(TimeRange objTimeRange, params MeasurementSeries[] cSeriesArgs);

        /// <summary>
        /// Width and Height match the Control members, so a UserControl implements them without
        /// extra code.
        /// </summary>
        int Width { get; }

        int Height { get; }
    }
}
