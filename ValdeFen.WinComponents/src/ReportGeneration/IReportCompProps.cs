using System;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Interface of a property page of a report component (graph, grid, statistic, text field, ...)
    /// </summary>
    public interface IReportCompProps
    {
        /// <summary>Shows or hides the component's caption</summary>
        void SetCaptionStatus(bool bStatus);

        /// <summary>
        /// Sets the text of the component's caption.
        /// </summary>
        void SetCaptionText(string szCaption);

        /// <summary>Turns the graph of the component by 90 degrees</summary>
        void SetGraphRotation(bool bRotation);

        /// <summary>
        /// Releases the page. GraphProps also detaches from the global culture-change event here.
        /// </summary>
        void Dispose();

        /// <summary>Shows the properties of the given configuration</summary>
        void SetPropConfig(XElement XConfig);
    }

    /// <summary>
    /// Interface of the host of the report property pages (report wizard), called back when a property changes
    /// </summary>
    public interface IRepCallProp
    {
        /// <summary>Takes the changed properties of a component of a workspace</summary>
        void UpdateCompPropConfig(Guid nMSDataSet, MSDataSetComponents nComponent, XElement objPropCollection);

        void AddMS2MSDataSet(Guid nMSDataSet, Guid nContainerID, MeasurementSeries objMS);

        /// <summary>
        /// Removes the series from the whole data set, while RemoveMSFromContainer removes it from
        /// one container only.
        /// </summary>
        void RemoveMSFromMSDataSet(Guid nMSDataSet, int nMSID);

        void RemoveMSFromContainer(Guid nMSDataSet, Guid nContainerID, int nMSID);
    }
}
