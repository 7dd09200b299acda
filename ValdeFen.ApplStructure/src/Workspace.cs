using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using System.Drawing;

using static ValdeFen.Common.Config;
using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using ZedGraph;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Class containing the configuration data of workspaces.
	/// </summary>
	public class Workspace
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Workspace"/> class.
		/// </summary>
		/// <param name="objMP">The root MP of the workspace.</param>
		public Workspace(MeasurementPoint objMP)
		{
			// The two-argument constructor runs this body first and only then assigns guidID.
			m_objRootMP = objMP;
			// Selected start and stop are set through the fields, so the SelRange clamping in the
			// property setters does not run here.
			m_objSelectedStart = DateTime.MinValue;
			m_objSelectedStop = DateTime.MinValue;
			// The field initializer marks the instance as disposed. Clearing it here is what lets
			// the write and read methods below do anything.
			m_IsDisposed = false;
			m_cLinkContainer = new List<WCContainer>();
			// This snapshot is taken before the two-argument constructor assigns guidID, so its ID
			// attribute holds the ID as it was at that moment. Name and Description are still
			// empty strings.
			m_xConfig = this.GetCurrentXMLConfig();
			m_bIsReload = false;
			// The selection range starts fully open, MinValue to MaxValue. The first SelectedStart
			// or SelectedStop set through the properties narrows it to that value.
			m_objSelRangeStart = DateTime.MinValue;
			m_objSelRangeStop = DateTime.MaxValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Workspace"/> class.
		/// </summary>
		/// <param name="objMP">The root MP.</param>
		/// <param name="guidID">The GUID ID.</param>
		public Workspace(MeasurementPoint objMP, Guid guidID)
			: this(objMP)
		{
			m_guidID = guidID;
		}

		/// <summary>
		/// Initialize a new curve settings object.
		/// </summary>
		/// <param name="nType">Type of the new CS.</param>
		/// <param name="szName">Name of the new CS.</param>
		/// <param name="objMS">The linked measurement series.</param>
		/// <returns>A new curve setting.</returns>
		public CurveSettings NewCurve(WSCurveType nType, string szName, MeasurementSeries objMS, Guid nID)
		{
			CurveSettings objCurveSettings = null;

			if (objCurveSettings == null)
			{
				// This is a curvesettings
				objCurveSettings = nID == Guid.Empty ? new CurveSettings(nType) : new CurveSettings(nType, nID);

				// The Config defaults come first and the type checks below override some of them,
				// so this order must stay.
				objCurveSettings.IsChanged = true;
				objCurveSettings.LinkedMS = objMS;
				objCurveSettings.Name = szName;
				objCurveSettings.FillColor = Config.FillColor;
				objCurveSettings.FillColor2 = Config.FillColor2;
				objCurveSettings.TextColor = Config.TextColor;
				objCurveSettings.LineColor = Config.LineColor;
				objCurveSettings.FillType = Config.FillType;
				objCurveSettings.ConnectingPoints = true;
				// A NaN limit compares false against every value, so a check such as value >
				// YMaxValue never holds while the limit stays NaN.
				objCurveSettings.YMaxValue = double.NaN;
				objCurveSettings.YMinValue = double.NaN;

				// TEXTLABEL is the same enum value as Text, LABEL, Label and LabelText, so every
				// one of these gets the text-label colours.
				if (objCurveSettings.Type == WSCurveType.TEXTLABEL)
				{
					objCurveSettings.FillColor = Config.TextLabelFillColor;
					objCurveSettings.FillColor2 = Config.TextLabelFillColor2;
					objCurveSettings.TextColor = Config.TextLabelTextColor;
					objCurveSettings.LineColor = Config.TextLabelLineColor;
					objCurveSettings.FillType = Config.TextLabelFillType;
				}
				else if (objCurveSettings.IsSeries)
				{
					// Series curves are created with no line colour.
					objCurveSettings.LineColor = Color.Empty;
				}
			}

			return objCurveSettings;
		}

		/// <summary>
		/// Removes a CS quickly from the Workspace DB.
		/// </summary>
		/// <param name="objCS">The CS to remove.</param>
		public void vRemoveCurve(CurveSettings objCS, Guid nContainer)
		{
			ValdeFenAPI.GlobalAPI.RemoveWSCurveSettings(this, objCS, nContainer);
		}

		/// <summary>
		/// Writes the selected time range into the XML as attachment.
		/// </summary>
		public void vWriteTimeRange()
		{
			// After Dispose the write is skipped without notice. The other writers below use the
			// same guard, and the reader returns null instead.
			if (!m_IsDisposed)
				ValdeFenAPI.GlobalAPI.WriteWSTimeRange(this);
		}

		/// <summary>
		/// Writes the CurveSettings XML config into the DB.
		/// </summary>
		/// <param name="objCS">CurveSetting to write.</param>
		public void vWriteCurveSettings(CurveSettings objCS)
		{
			if (!m_IsDisposed)
				ValdeFenAPI.GlobalAPI.WriteWSCurveSettings(this, objCS);
		}

		/// <summary>
		/// Reads the CS XML config from the DB.
		/// </summary>
		public XElement vReadCurveSettings()
		{
			if (m_IsDisposed)
				return null;

			return ValdeFenAPI.GlobalAPI.ReadWSCurveSettings(this);
		}

		/// <summary>
		/// Removes a Workspace from the DB.
		/// </summary>
		public void vRemove()
		{
			if (!m_IsDisposed)
				ValdeFenAPI.GlobalAPI.RemoveWorkspace(this);
		}

		/// <summary>
		/// Writes a complete Workspace config XML file.
		/// </summary>
		/// <param name="xWSConfig">The XML config of the Workspace.</param>
		public void vWrite(XElement xWSConfig)
		{
			if (!m_IsDisposed)
				ValdeFenAPI.GlobalAPI.WriteWorkspace(this, xWSConfig);
		}

		/// <summary>
		/// Releases all resources of this instance.
		/// </summary>
		public virtual void Dispose()
		{
			// Dispose only sets the flag. A second call does nothing, and no container or XML is
			// released.
			if (m_IsDisposed)
				return;

			m_IsDisposed = true;
		}

		/// <summary>
		/// Gets the num of components.
		/// </summary>
		/// <returns>Number of components registered</returns>
		private short GetNumOfComponents()
		{
			short nResult = 0;
			// SelectMany yields each container once per component, so this counts components over
			// all containers. Containers holding 2 and 3 components give 5. In an unchecked
			// context the short counter wraps to negative past 32767.
			foreach (WCContainer objContainer in m_cLinkContainer.SelectMany(objContainer => objContainer.Components, (objContainer, objComp) => objContainer))
			{
				nResult++;
			}

			return nResult;
		}

		/// <summary>
		/// Gets the num of CS.
		/// </summary>
		/// <returns>Number of CS registered</returns>
		public short GetNumOfCurveSettings()
		{
			short nResult = 0;
			// This is the same count taken over Curves, and NumMS returns it.
			foreach (WCContainer objContainer in m_cLinkContainer.SelectMany(objContainer => objContainer.Curves, (objContainer, objComp) => objContainer))
			{
				nResult++;
			}

			return nResult;
		}

		/// <summary>
		/// Removes all CS linked to the given MS ID.
		/// </summary>
		/// <returns>Number of CS removed</returns>
		public short RemoveCurveSettings(short nMSID)
		{
			short nResult = 0;

			foreach (WCContainer objContainer in m_cLinkContainer)
			{
				// Walking backwards keeps the indices of curves not yet visited valid after
				// RemoveAt. Removing index 3 of 5 leaves indices 0 to 2 unchanged.
				for (int i = objContainer.Curves.Count - 1; i >= 0; i--)
				{
					if (objContainer.Curves[i].LinkID == nMSID)
					{
						objContainer.Curves.RemoveAt(i);
						nResult++;
					}
				}
			}

			return nResult;
		}

		/// <summary>
		/// Adds a new graph container to the list.
		/// </summary>
		/// <returns>Reference to the new container.</returns>
		public WCContainer AddNewLinkContainer(Guid nContainerID)
		{
			// Post-increment means the first container gets number 0 and the counter becomes 1.
			// Only this method, its overload and the CountainerCount setter change the counter.
			WCContainer objNewContainer = new WCContainer(nContainerID, m_nContainerCount++);

			m_cLinkContainer.Add(objNewContainer);

			return objNewContainer;
		}

		/// <summary>
		/// Adds a new graph container to the list.
		/// </summary>
		/// <returns>Reference to the new container.</returns>
		public WCContainer AddNewLinkContainer()
		{
			WCContainer objNewContainer = new WCContainer(m_nContainerCount++);

			m_cLinkContainer.Add(objNewContainer);

			return objNewContainer;
		}

		/// <summary>
		/// Gets an empty XML config.
		/// </summary>
		/// <returns>An empty XML config.</returns>
		public XElement GetEmptyXMLConfig()
		{
			XElement xWSConfig = new XElement("Workspace");

			// GetCurrentXMLConfig sets these through Attribute(...).Value, which fails on a
			// missing attribute, so both methods must name the same attributes.
			xWSConfig.Add(new XAttribute("ID", string.Empty));
			xWSConfig.Add(new XAttribute("Date", string.Empty));
			xWSConfig.Add(new XAttribute("Name", string.Empty));
			xWSConfig.Add(new XAttribute("Description", string.Empty));
			xWSConfig.Add(new XAttribute("StartTime", string.Empty));
			xWSConfig.Add(new XAttribute("StopTime", string.Empty));

			return xWSConfig;
		}

		/// <summary>
		/// Gets the current XML config.
		/// </summary>
		/// <returns>The current XML config.</returns>
		public XElement GetCurrentXMLConfig()
		{
			XElement xWSConfig = GetEmptyXMLConfig();

			xWSConfig.Attribute("ID").Value = ID.ToString();
			// Date is always the time of this call, not CreationDate.
			xWSConfig.Attribute("Date").Value = DateTime.Now.ToString(Config.DateTimeFormatInfo);
			// The XAttribute.Value setter throws ArgumentNullException on null, so Name and
			// Description must not be null here.
			xWSConfig.Attribute("Name").Value = Name;
			xWSConfig.Attribute("Description").Value = Description;
			xWSConfig.Attribute("StartTime").Value = m_objSelectedStart.ToString(Config.DateTimeFormatInfo);
			xWSConfig.Attribute("StopTime").Value = m_objSelectedStop.ToString(Config.DateTimeFormatInfo);

			return xWSConfig;
		}

		/// <summary>
		/// Initializes by XML.
		/// </summary>
		/// <param name="xConfig">The XML config.</param>
		public void InitializeByXML(XElement xConfig)
		{
			// ID, RootMP and the containers are not read here.
			this.CreationDate = Config.GetDateTimeXMLProperty(xConfig, "Date");
			this.Name = Config.GetStringXMLProperty(xConfig, "Name");
			this.Description = Config.GetStringXMLProperty(xConfig, "Description");
			// Start and stop go through their setters, so the selection range is clamped into
			// them. The display range then copies the selected range.
			this.SelectedStart = Config.GetDateTimeXMLProperty(xConfig, "StartTime");
			this.SelectedStop = Config.GetDateTimeXMLProperty(xConfig, "StopTime");

			this.DisplayStart = this.SelectedStart;
			this.DisplayStop = this.SelectedStop;
		}

		/// <summary>
		/// Returns the whole Workspace config as XML.
		/// </summary>
		/// <returns>The XML config of the Workspace.</returns>
		public XElement ConfigAsXML()
		{
			XElement xWSConfig = GetCurrentXMLConfig();

			foreach (WCContainer objContainer in this.LinkContainer)
			{
				XElement xContainer = objContainer.GetCurrentXMLConfig();

				//first read the data of the components
				foreach (WorkspaceComponent objComponent in objContainer.Components)
				{
					XElement xComponent = objComponent.GetCurrentXMLConfig();

					foreach (AddObject objAddObject in objComponent.AdditionalObjects)
					{
						xComponent.Add(objAddObject.Defintion);
					}

					// Graph is the same value as Trend and its aliases, so the pane config is
					// stored for every trend component that has one.
					if (objComponent.Type == MSDataSetComponents.Graph && objComponent.GraphPaneConfig != null)
					{
						xComponent.Add(objComponent.GraphPaneConfig);
					}

					xContainer.Add(xComponent);
				}

				//then read the data of all the CS
				foreach (CurveSettings objCurveSetting in objContainer.Curves)
				{
					xContainer.Add(objCurveSetting.GetCurrentXMLConfig());
				}

				xWSConfig.Add(xContainer);

				//dirty hack to store HeatCurve configs
				if (objContainer.HCconfigs != null && objContainer.HCconfigs.Count > 0)
				{
					// One Configs element, placed after the curves, holds all heat-curve configs.
					// It is written only when at least one exists.
					xContainer.Add(new XElement("Configs"));
					foreach (XElement xHCConfig in objContainer.HCconfigs)
					{
						xContainer.Element("Configs").Add(xHCConfig);
					}
				}
				//end hack
			}

			return xWSConfig;
		}

		public DateTime CreationDate 
		{ 
			get { return m_objCreationDate; }
			set { m_objCreationDate = value; }
		}

		public MeasurementPoint RootMP
		{
			get { return m_objRootMP; }
			set { m_objRootMP = value; }
		}

		public string Name
		{
			get { return m_szName; }
			set { m_szName = value; }
		}

		public string Description
		{
			get { return m_szDescription; }
			set { m_szDescription = value; }
		}

		public Guid ID
		{
			get { return m_guidID; }
			set { m_guidID = value; }
		}

		public int NumMS
		{
			// This counts curve settings, not measurement series.
			get { return GetNumOfCurveSettings(); }
		}

		public bool IsFixedYAxis
		{
			get { return m_IsFixedYAxis; }
			set { m_IsFixedYAxis = value; }
		}

		public bool IsExtendTimeLine
		{
			get { return m_IsExtendTimeLine; }
			set { m_IsExtendTimeLine = value; }
		}

		public short GraphCounter
		{
			get { return m_nGraphCounter; }
			set { m_nGraphCounter = value; }
		}

		public short TableCounter
		{
			get { return m_nTableCounter; }
			set { m_nTableCounter = value; }
		}

		public short ScatterCounter
		{
			get { return m_nScatterCounter; }
			set { m_nScatterCounter = value; }
		}

		public short StatisticCounter
		{
			get { return m_nStatisticCounter; }
			set { m_nStatisticCounter = value; }
		}

		public short CalcCounter
		{
			get { return m_nCalcCounter; }
			set { m_nCalcCounter = value; }
		}

		public int CountainerCount
		{
			get { return m_nContainerCount; }
			set { m_nContainerCount = value; }
		}

		public List<WCContainer> LinkContainer
		{
			get { return m_cLinkContainer; }
			set { m_cLinkContainer = value; }
		}

		public short NumComponents
		{
			get { return GetNumOfComponents(); }
		}

		public XElement XMLConfig
		{
			get { return m_xConfig; }
			set { m_xConfig = value; }
		}

		public bool IsReload
		{
			get { return m_bIsReload; }
			set { m_bIsReload = value; }
		}

		#region Workspace Time properties
		public DateTime DisplayStart
		{
			get { return m_objDisplayStart; }
			set
			{
				m_objDisplayStart = value;
			}
		}
		public DateTime DisplayStop
		{
			get { return m_objDisplayStop; }
			set { m_objDisplayStop = value; }
		}
		public DateTime SelectedStart
		{
			get { return m_objSelectedStart; }
			set 
            { 
                // Raising the selected start pulls SelRangeStart up to it. With SelRangeStart at
                // 06:00 and SelectedStart set to 08:00, SelRangeStart becomes 08:00. A range start
                // of 09:00 would stay.
                m_objSelectedStart = value;

                if (m_objSelRangeStart < m_objSelectedStart)
                {
                    m_objSelRangeStart = m_objSelectedStart;
                }
            }
		}
		public DateTime SelectedStop
		{
			get { return m_objSelectedStop; }
			set { m_objSelectedStop = value;

                // The mirror rule applies here: SelRangeStop is pulled down to the selected stop
                // and never raised.
                if (m_objSelRangeStop > m_objSelectedStop)
                {
                    m_objSelRangeStop = m_objSelectedStop;
                }
            }
		}
		public DateTime SelRangeStart
		{
			get { return m_objSelRangeStart; }
			set
			{
				// No clamping against the selected range happens here.
				m_objSelRangeStart = value;
			}
		}
		public DateTime SelRangeStop
		{
			get { return m_objSelRangeStop; }
			set
			{
				m_objSelRangeStop = value;
			}
		}
		#endregion

		#region private variables
		private DateTime m_objCreationDate;
		private MeasurementPoint m_objRootMP;
		private string m_szName = string.Empty;
		private string m_szDescription = string.Empty;
		private Guid m_guidID = Guid.Empty;
		private bool m_IsFixedYAxis;
		/// <summary>
		/// Timeline extension is on by default.
		/// </summary>
		private bool m_IsExtendTimeLine = true;
		private short m_nGraphCounter;
		private short m_nTableCounter;
		private short m_nScatterCounter;
		private short m_nStatisticCounter;
		private short m_nCalcCounter;
		private int m_nContainerCount;
		private List<WCContainer> m_cLinkContainer;
		private XElement m_xConfig;
		private bool m_bIsReload;
		private bool m_IsDisposed = true;
		private DateTime m_objDisplayStart;
		private DateTime m_objDisplayStop;
		private DateTime m_objSelectedStart;
		private DateTime m_objSelectedStop;
		private DateTime m_objSelRangeStart;
		private DateTime m_objSelRangeStop;
		#endregion
	}
}
