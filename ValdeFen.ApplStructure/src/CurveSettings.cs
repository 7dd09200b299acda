using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using System.Drawing;
using WSCurveType = ValdeFen.Common.Config.WSCurveType;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
    /// <summary>
    /// Encapsulation for the output settings
    /// for a single ZedGraph-Series
    /// </summary>
    public class CurveSettings
    {
        /// <summary>
        /// Both constructors set this to false, and Dispose sets it back to true.
        /// </summary>
        private bool m_IsDisposed = true;
        /// <summary>
        /// Was this Curve already publish in the chart, or not
        /// </summary>
        private bool m_IsChanged;
        /// <summary>
        /// states if the series is active
        /// </summary>
        private bool m_IsActive;
        /// <summary>
        /// specifies the type of the container element (HC, MS, TEXT)
        /// </summary>
        private WSCurveType m_nType;
        /// <summary>
        /// pen width of the curve
        /// </summary>
        private int m_Width;
        /// <summary>
        /// is the dots connecting or not
        /// </summary>
        private bool m_ConnectionPoints;
        /// <summary>
        /// color of the curve
        /// </summary>
        private Color m_LineColor;
        /// <summary>
        /// primary fill color of the area
        /// </summary>
        private Color m_FillColor;
        /// <summary>
        /// secondary fill color of the area
        /// </summary>
        private Color m_FillColor2;
        /// <summary>
        /// fill-type (ArrayType-->Transparent, solid, ...)
        /// </summary>
        private FillType m_FillType;
        /// <summary>
        /// color of the titles
        /// </summary>
        private Color m_TextColor;
        /// <summary>
        /// Single line of ZED-Graph
        /// </summary>
        private LineItem m_Line;
        /// <summary>
        /// linked with the measurement-point
        /// </summary>
        private MeasurementSeries m_LinkedMS;
        /// <summary>
        /// symbol to display the points
        /// </summary>
        private SymbolType m_Marker = SymbolType.None;
        /// <summary>
        /// already drawn points collection
        /// </summary>
        private PointPairList m_cDrawingPoints;
        /// <summary>
        /// TextLabel of the line
        /// </summary>
        private string m_szTextLabel;
        /// <summary>
        /// max value for this line (used to scale the y axis)
        /// </summary>
        private double m_fMaxValue = double.NaN;
        /// <summary>
        /// min value for this line (used to scale the y axis)
        /// </summary>
        private double m_fMinValue = double.NaN;
        /// <summary>
        /// last ymin
        /// </summary>
        private double m_fLastYMin;
        /// <summary>
        /// last ymax
        /// </summary>
        private double m_fLastYMax;
        /// <summary>
        /// Name of this Curve-setting (for nice output)
        /// </summary>
        private string m_szName = string.Empty;
        /// <summary>
        /// distinct curve id
        /// </summary>
        private Guid m_nID;
        /// <summary>
        /// shall the title of the axis be shown or not
        /// </summary>
        private bool m_bShowAxis = true;
        /// <summary>
        /// should the title of the curve be shown or not
        /// </summary>
        private bool m_bShowTitle = true;
        /// <summary>
        /// distinct Link-ID
        /// </summary>
        private short m_nLinkID = -1;
        /// <summary>
        /// curve is disposed
        /// </summary>
        private bool m_bIsDisposed;
        /// <summary>
        /// distinct mstemp
        /// </summary>
        private short m_nMSTempID = -1;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="nType">type of the hook</param>
        public CurveSettings(WSCurveType nType)
        {
            // This constructor creates a fresh random ID, while the overload below keeps a given
            // one so that a stored curve keeps its identity.
            m_nID = Guid.NewGuid();
            this.m_IsChanged = false;
            this.m_nType = nType;
            ///initialize the drawing point 
            m_cDrawingPoints = new PointPairList();
            ///initialize the stuff
            this.m_FillType = FillType.None;
            this.m_szTextLabel = string.Empty;
            this.m_szName = string.Empty;
            this.m_Width = 1;
            this.m_IsDisposed = false;
            // The last y-limits start at double.MinValue, but YMaxValue/YMinValue start at NaN,
            // which means not computed; the XML writers skip NaN.
            this.m_fLastYMax = this.m_fLastYMin = double.MinValue;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="nType">type of the hook</param>
        public CurveSettings(WSCurveType nType, Guid nID)
        {
            this.m_nID = nID;
            this.m_IsChanged = false;
            this.m_nType = nType;
            ///initialize the drawing point 
            m_cDrawingPoints = new PointPairList();
            ///initialize the stuff
            this.m_FillType = FillType.None;
            this.m_szTextLabel = string.Empty;
            this.m_szName = string.Empty;
            this.m_Width = 1;
            this.m_IsDisposed = false;
            this.m_fLastYMax = this.m_fLastYMin = double.MinValue;
        }

        /// <summary>
        /// used to Destroy this class instance
        /// </summary>
        public void Dispose()
        {
            // Repeated calls do nothing. After this, Points is null, so vAddNewPoint and Copy
            // throw.
            if (m_IsDisposed)
            {
                return;
            }

            m_cDrawingPoints.Clear();
            m_cDrawingPoints = null;
            
            this.m_szTextLabel = null;
            this.m_Line = null;
            this.m_IsDisposed = true;
            this.m_LinkedMS = null;
        }
        #region Methods

        /// <summary>
        /// add a new point to the drawing array (used to draw the lines)
        /// </summary>
        /// <param name="x">x value</param>
        /// <param name="y">y value</param>
        public void vAddNewPoint(DateTime x, double y)
        {
            // The time is stored as its XDate number, so x values from the double overload match
            // only if they are XDate numbers too.
            PointPair cPoint = new PointPair(new ZedGraph.XDate(x),y);
            m_cDrawingPoints.Add(cPoint);
        }

        /// <summary>
        /// add a new point to the drawing array (used to draw the lines)
        /// </summary>
        /// <param name="x">x value</param>
        /// <param name="y">y value</param>
        public void vAddNewPoint(double x, double y)
        {
            PointPair cPoint = new PointPair(x, y);
            m_cDrawingPoints.Add(cPoint);
        }

        /// <summary>
        /// creates a copy of the object
        /// </summary>
        public CurveSettings Copy()
        {
            // The copy gets a new ID and shares the same LineItem and MeasurementSeries.
            // YMaxValue, YMinValue, ShowAxis and ShowTitle are not carried over, so the copy
            // starts with NaN limits and both shown.
            CurveSettings cCopy = new CurveSettings(this.Type);
            cCopy.ConnectingPoints = this.m_ConnectionPoints;
            cCopy.CurrentLine = this.m_Line;
            cCopy.FillColor = this.m_FillColor;
            cCopy.FillColor2 = this.m_FillColor2;
            cCopy.FillType = this.m_FillType;
            cCopy.LinkID = this.m_nLinkID;
            cCopy.IsActive = this.m_IsActive;
            cCopy.IsChanged = this.m_IsChanged;
            cCopy.LineColor = this.m_LineColor;
            cCopy.LinkedMS = this.m_LinkedMS;
            cCopy.Marker = this.m_Marker;
            cCopy.MSTempID = this.m_nMSTempID;
            cCopy.Name = this.m_szName;
            cCopy.Points = new PointPairList(this.m_cDrawingPoints);
            cCopy.TextColor = this.m_TextColor;
            cCopy.TextLabel = this.m_szTextLabel;
            cCopy.Type = this.m_nType;
            cCopy.Width = this.m_Width;
            cCopy.LastYMin = this.m_fLastYMin;
            cCopy.LastYMax = this.m_fLastYMax;
            return cCopy;
        }

        /// <summary>
        /// Returns the whole data as xml section
        /// </summary>
        /// <returns>returns the whole data as xml section</returns>
        public XElement GetXMLRepresentation()
        {
            // Type and LinkID are not written. YMaxValue/YMinValue are written only when computed,
            // meaning neither NaN nor double.MaxValue.
            XElement cList = new XElement("CurveSettings");

            //Now store the source object parameters!
            cList.Add(new XAttribute("Name", this.Name));
            cList.Add(new XAttribute("Color", this.LineColor.Name));
            cList.Add(new XAttribute("Marker", this.Marker.ToString()));
            cList.Add(new XAttribute("Width", this.Width.ToString()));
            cList.Add(new XAttribute("Connection", this.ConnectingPoints.ToString()));

            cList.Add(new XAttribute("FillColor", this.FillColor.Name));
            cList.Add(new XAttribute("FillColor2", this.FillColor2.Name));
            cList.Add(new XAttribute("FillType", this.FillType.ToString()));
            cList.Add(new XAttribute("TextColor", this.TextColor.Name));
            cList.Add(new XAttribute("LabelText", this.TextLabel));

            cList.Add(new XAttribute("ShowAxis", this.doShowAxis));
            cList.Add(new XAttribute("ShowTitle", this.doShowTitle));
            cList.Add(new XAttribute("ID", this.m_nID.ToString()));

            // The last limits use the default precision, while the axis limits below use 5.
            cList.Add(new XAttribute("LastYMin", Config.ToMeasurementValueString(this.m_fLastYMin)));
            cList.Add(new XAttribute("LastYMax", Config.ToMeasurementValueString(this.m_fLastYMax)));

            if (!double.IsNaN(this.m_fMaxValue) && this.m_fMaxValue != double.MaxValue)
            {
                cList.SetAttributeValue("YMaxValue", Config.ToMeasurementValueString(this.m_fMaxValue, 5));
            }

            if (!double.IsNaN(this.m_fMinValue) && this.m_fMinValue != double.MaxValue)
            {
                cList.SetAttributeValue("YMinValue", Config.ToMeasurementValueString(this.m_fMinValue, 5));
            }

            if (cList.Element("PointPairCollection") != null)            
            {
                cList.Element("PointPairCollection").Elements("PointPair").Remove();
            }

            return cList;
        }

        /// <summary>
        /// sets the attributes from the xml code
        /// </summary>
        /// <param name="XConfig">xml representation</param>
        public void SetAttributesFromXML(XElement XConfig)
        {
            // A short number in ID is taken as MSTempID and the Guid is kept. Anything else must
            // parse as a Guid or this throws FormatException. For example, "12" sets MSTempID 12.
            if (XConfig.Attribute("ID") != null)
            {
                short nMSTempID;
                if (short.TryParse(XConfig.Attribute("ID").Value, out nMSTempID))
                    this.m_nMSTempID = nMSTempID;
                else
                    this.m_nID = new Guid(XConfig.Attribute("ID").Value);
            }

            // A missing attribute keeps the current value, but unparsable text in Marker, Width,
            // Connection, FillType or the show flags throws.
            if (XConfig.Attribute("Name") != null)
                this.m_szName = XConfig.Attribute("Name").Value;

            if (XConfig.Attribute("Color") != null)
                this.m_LineColor = Color.FromName(XConfig.Attribute("Color").Value);
            
            if (XConfig.Attribute("Marker") != null)
                this.m_Marker = (SymbolType)Enum.Parse(typeof(SymbolType), XConfig.Attribute("Marker").Value);
            
            if (XConfig.Attribute("Width") != null)
                this.m_Width = Convert.ToInt32(XConfig.Attribute("Width").Value);
            
            if (XConfig.Attribute("Connection") != null)
                this.m_ConnectionPoints = bool.Parse(XConfig.Attribute("Connection").Value);
            
            if (XConfig.Attribute("FillColor") != null)
                this.m_FillColor = Color.FromName(XConfig.Attribute("FillColor").Value);
            
            if (XConfig.Attribute("FillColor2") != null)
                this.m_FillColor2 = Color.FromName(XConfig.Attribute("FillColor2").Value);
            
            if (XConfig.Attribute("FillType") != null)
                this.m_FillType = (FillType)Enum.Parse(typeof(FillType), XConfig.Attribute("FillType").Value);
            
            if (XConfig.Attribute("TextColor") != null)
                this.m_TextColor = Color.FromName(XConfig.Attribute("TextColor").Value);
            
            if (XConfig.Attribute("LabelText") != null)
                this.m_szTextLabel = XConfig.Attribute("LabelText").Value;

            if (XConfig.Attribute("ShowAxis") != null)
                this.m_bShowAxis = bool.Parse(XConfig.Attribute("ShowAxis").Value);

            if (XConfig.Attribute("ShowTitle") != null)
                this.m_bShowTitle = bool.Parse(XConfig.Attribute("ShowTitle").Value);

            if (XConfig.Attribute("YMaxValue") != null)
                this.YMaxValue = Config.ToMeasurementValue(XConfig.Attribute("YMaxValue").Value, "");

            if (XConfig.Attribute("YMinValue") != null)
                this.YMinValue = Config.ToMeasurementValue(XConfig.Attribute("YMinValue").Value, "");

            if (XConfig.Attribute("LastYMin") != null)
                this.m_fLastYMin = Config.ToMeasurementValue(XConfig.Attribute("LastYMin").Value, "");

            if (XConfig.Attribute("LastYMax") != null)
                this.m_fLastYMax = Config.ToMeasurementValue(XConfig.Attribute("LastYMax").Value, "");
        }
        
        /// <summary>
        /// sets the max-value of this curve series
        /// </summary>
        /// <returns>new maximum</returns>
        public double GetMaxValue(Guid nGuid)
        {
            // Without a linked series this returns double.MinValue and leaves the stored maximum
            // unchanged.
            if (this.m_LinkedMS == null)
                return double.MinValue;

            // nGuid must name a temp the linked series has, because the result is used without a
            // null check.
            double fMax = m_LinkedMS.GetTempByID(nGuid).GetMaxDataValue(nGuid, false);
            double fMin = m_LinkedMS.GetTempByID(nGuid).GetMinDataValue(nGuid, false);
            // Both limits are widened by the same offset. If max is 10, min is 2 and the offset is
            // o, the limits become 10+o and 2−o.
            this.m_fMaxValue = fMax + MSUtilities.GetYOffset(fMax, fMin);
            return this.m_fMaxValue;
        }

        /// <summary>
        /// returns the min-value for this curve series
        /// </summary>
        /// <returns>new minimum</returns>
        public double GetMinValue(Guid nGuid)
        {
            // Without a linked series this returns double.MaxValue and leaves the stored minimum
            // unchanged.
            if (this.m_LinkedMS == null)
                return double.MaxValue;

            double fMax = m_LinkedMS.GetTempByID(nGuid).GetMaxDataValue(nGuid, false);
            double fMin = m_LinkedMS.GetTempByID(nGuid).GetMinDataValue(nGuid, false);
            this.m_fMinValue = fMin - MSUtilities.GetYOffset(fMax, fMin);
            return this.m_fMinValue;
        }
        
        /// <summary>
        /// get xml config empty
        /// </summary>
        /// <returns>xml config</returns>
        public XElement GetEmptyXMLConfig()
        {
            // This lists every attribute that InitializeByXML reads. GetCurrentXMLConfig fills in
            // this template, so a new property needs an entry in both.
            XElement xRet = new XElement("CurveSettings");

            xRet.Add(new XAttribute("Name", string.Empty));
            xRet.Add(new XAttribute("ID", string.Empty));
            xRet.Add(new XAttribute("LinkID", string.Empty));
            xRet.Add(new XAttribute("Type", string.Empty));
            xRet.Add(new XAttribute("Color", string.Empty));
            xRet.Add(new XAttribute("Marker", string.Empty));
            xRet.Add(new XAttribute("Width", string.Empty));
            xRet.Add(new XAttribute("Connection", string.Empty));
            xRet.Add(new XAttribute("FillColor", string.Empty));
            xRet.Add(new XAttribute("FillColor2", string.Empty));
            xRet.Add(new XAttribute("FillType", string.Empty));
            xRet.Add(new XAttribute("TextColor", string.Empty));
            xRet.Add(new XAttribute("LabelText", string.Empty));
            xRet.Add(new XAttribute("ShowAxis", string.Empty));
            xRet.Add(new XAttribute("ShowTitle", string.Empty));
            xRet.Add(new XAttribute("YMinValue", string.Empty));
            xRet.Add(new XAttribute("YMaxValue", string.Empty));
            xRet.Add(new XAttribute("LastYMin", string.Empty));
            xRet.Add(new XAttribute("LastYMax", string.Empty));            

            return xRet;
        }

        /// <summary>
        /// generate xml curretn config
        /// </summary>
        /// <returns>xml config</returns>
        public XElement GetCurrentXMLConfig()
        {
            XElement xRet = this.GetEmptyXMLConfig();

            xRet.Attribute("Name").Value = this.m_szName;
            xRet.Attribute("ID").Value = this.m_nID.ToString();
            // For MS curves this reads LinkedMS.ID, so writing an MS curve without a linked series
            // throws.
            xRet.Attribute("LinkID").Value = this.LinkID.ToString();
            xRet.Attribute("Type").Value = this.IsSeries ? "Series" : this.m_nType.ToString();   // the name the readers compare
            xRet.Attribute("Color").Value = this.m_LineColor.Name;
            xRet.Attribute("Marker").Value = this.m_Marker.ToString();
            xRet.Attribute("Width").Value = this.m_Width.ToString();
            xRet.Attribute("Connection").Value = this.m_ConnectionPoints.ToString();
            xRet.Attribute("FillColor").Value = this.m_FillColor.Name;
            xRet.Attribute("FillColor2").Value = this.m_FillColor2.Name;
            xRet.Attribute("FillType").Value = this.m_FillType.ToString();
            xRet.Attribute("TextColor").Value = this.m_TextColor.Name;
            xRet.Attribute("LabelText").Value = this.m_szTextLabel;
            xRet.Attribute("ShowAxis").Value = this.m_bShowAxis.ToString();
            xRet.Attribute("ShowTitle").Value = this.m_bShowTitle.ToString();
            
            // A limit that was never computed keeps the empty string from the template.
            if (!double.IsNaN(this.m_fMaxValue) && this.m_fMaxValue != double.MaxValue)
            {
                xRet.Attribute("YMaxValue").Value = Config.ToMeasurementValueString(this.m_fMaxValue, 5);
            }

            if (!double.IsNaN(this.m_fMinValue) && this.m_fMinValue != double.MaxValue)
            {
                xRet.Attribute("YMinValue").Value = Config.ToMeasurementValueString(this.m_fMinValue, 5);
            }

            if (!double.IsNaN(this.m_fLastYMin) && this.m_fMaxValue != double.MaxValue)
            {
                xRet.Attribute("LastYMin").Value = Config.ToMeasurementValueString(this.m_fLastYMin, 5);
            }

            if (!double.IsNaN(this.m_fLastYMax) && this.m_fMinValue != double.MaxValue)
            {
                xRet.Attribute("LastYMax").Value = Config.ToMeasurementValueString(this.m_fLastYMax, 5);
            }

            return xRet;
        }

        /// <summary>
        /// initialize by xml config
        /// </summary>
        /// <param name="xConfig">xml config</param>
        public void InitializeByXML(XElement xConfig)
        {
            // Any other element name leaves every field unchanged.
            if (xConfig.Name != "CurveSettings")
                return;

            this.m_szName = Config.GetStringXMLProperty(xConfig, "Name");
            // Unlike SetAttributesFromXML, ID must be a Guid here, and a missing ID attribute
            // throws.
            this.m_nID = new Guid(xConfig.Attribute("ID").Value);
            // In an unchecked context values outside the short range wrap, so 40000 becomes
            // −25536.
            this.m_nLinkID = (short)Config.GetInt32XMLProperty(xConfig, "LinkID");
            this.m_nType = Config.GetSeriesTypeXMLProperty(xConfig, "Type");
            this.LineColor = Config.GetColorXMLProperty(xConfig, "Color");
            this.m_Marker = Config.GetMarkerXMLProperty(xConfig, "Marker");
            this.m_Width = Config.GetInt32XMLProperty(xConfig, "Width");
            this.m_ConnectionPoints = Config.GetBoolXMLProperty(xConfig, "Connection");
            this.m_FillColor = Config.GetColorXMLProperty(xConfig, "FillColor");
            this.m_FillColor2 = Config.GetColorXMLProperty(xConfig, "FillColor2");
            this.m_FillType = Config.GetFillTypeXMLProperty(xConfig, "FillType");
            this.m_TextColor = Config.GetColorXMLProperty(xConfig, "TextColor");
            this.m_szTextLabel = Config.GetStringXMLProperty(xConfig, "LabelText");
            this.m_bShowAxis = Config.GetBoolXMLProperty(xConfig, "ShowAxis");
            this.m_bShowTitle = Config.GetBoolXMLProperty(xConfig, "ShowTitle");
            
            this.m_fMaxValue = Config.GetDoubleXMLProperty(xConfig, "YMaxValue");
            // A stored double.MaxValue is replaced by a fixed fallback: 1 for YMaxValue, −1 for
            // YMinValue, 1 for LastYMin and −1 for LastYMax.
            if (this.m_fMaxValue == double.MaxValue)
                this.m_fMaxValue = 1;

            this.m_fMinValue = Config.GetDoubleXMLProperty(xConfig, "YMinValue");
            if (this.m_fMinValue == double.MaxValue)
                this.m_fMinValue = -1;

            this.m_fLastYMin = Config.GetDoubleXMLProperty(xConfig, "LastYMin");
            if (this.m_fLastYMin == double.MaxValue)
                this.m_fLastYMin = 1;

            this.m_fLastYMax = Config.GetDoubleXMLProperty(xConfig, "LastYMax");
            if (this.m_fLastYMax == double.MaxValue)
                this.m_fLastYMax = -1;

        }
        #endregion

        #region Properties
        /// <summary>
        /// was this curve changed
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return this.m_IsChanged;
            }
            set
            {
                this.m_IsChanged = value;
            }
        }

        /// <summary>
        /// pen width of the curve
        /// </summary>
        public int Width
        {
            get
            {
                return this.m_Width;
            }
            set
            {
                this.m_Width = value;
            }
        }

        /// <summary>
        /// symbol to display the points
        /// </summary>
        public SymbolType Marker
        {
            get
            {
                return this.m_Marker;
            }
            set
            {
                this.m_Marker = value;
            }
        }

        /// <summary>
        /// is the dots connecting or not
        /// </summary>
        public bool ConnectingPoints
        {
            get
            {
                return this.m_ConnectionPoints;
            }
            set
            {
                this.m_ConnectionPoints = value;
            }
        }

        /// <summary>
        /// color of the curve
        /// </summary>
        public Color LineColor
        {
            get
            {
                return this.m_LineColor;
            }
            set
            {
                this.m_LineColor = value;
            }
        }

        /// <summary>
        /// primary fill color of the area
        /// </summary>
        public Color FillColor
        {
            get
            {
                return this.m_FillColor;
            }
            set
            {
                this.m_FillColor = value;
            }
        }

        /// <summary>
        /// secondary fill color of the area
        /// </summary>
        public Color FillColor2
        {
            get
            {
                return this.m_FillColor2;
            }
            set
            {
                this.m_FillColor2 = value;
            }
        }

        /// <summary>
        /// fill-type (Transparent, solid, ...)
        /// </summary>
        public FillType FillType
        {
            get
            {
                return this.m_FillType;
            }
            set
            {
                this.m_FillType = value;
            }
        }

        /// <summary>
        /// color of the titles
        /// </summary>
        public Color TextColor
        {
            get
            {
                return this.m_TextColor;
            }
            set
            {
                this.m_TextColor = value;
            }
        }

        /// <summary>
        /// single line of ZED-Graph
        /// </summary>
        public LineItem CurrentLine
        {
            get
            {
                return this.m_Line;
            }
            set
            {
                this.m_Line = value;
            }
        }

        /// <summary>
        /// linked with the measurement point
        /// </summary>
        public MeasurementSeries LinkedMS
        {
            get
            {
                return this.m_LinkedMS;
            }
            set
            {
                this.m_LinkedMS = value;
            }
        }

        /// <summary>
        /// specifies the type of the container element (HC, MS, TextElement)
        /// </summary>
        public WSCurveType Type
        {
            get
            {
                return this.m_nType;
            }
            set
            {
                this.m_nType = value;
            }
        }

        /// <summary>
        /// Name of this Curve-setting (for nice output)
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_szName;
            }
            set
            {
                this.m_szName = value;
            }
        }

        /// <summary>
        /// Name of this curve (short)
        /// </summary>
        public string ShortName
        {
            get
            {
                // This is the text after the first '@' up to the last '[', trimmed. For example,
                // "T @ Sensor 1 [°C]" gives "Sensor 1". Without both characters in that order it
                // is empty.
                return Regex.Match(this.m_szName, @"(?<=@).*(?=\[)").ToString().Trim();
            }
        }

        /// <summary>
        /// LinkID for ext. file save
        /// </summary>
        public short LinkID
        {
            get
            {
                //if we're working with the measurement series, we need to get its id
                //if not, we're working internally with a HCLINK and thus uses a 
                //different one
                if (this.m_nType != WSCurveType.MS)
                    return this.m_nLinkID;
                else
                    return this.LinkedMS.ID;
            }
            set
            {
                this.m_nLinkID = value;
            }
        }

        /// <summary>
        /// id for automatic mstemps
        /// </summary>
        public short MSTempID
        {
            get
            {
                return this.m_nMSTempID;
            }
            set
            {
                this.m_nMSTempID = value;
            }
        }

        /// <summary>
        /// is this Curve a Series or a Single Line 
        /// </summary>
        public bool IsSeries
        {
            get
            {
                // Only MS counts as a series, and every other type is a single line.
                if (this.m_nType == WSCurveType.MS)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// is this curve-definition already attached
        /// to an existing zed-graph component
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.m_IsActive;
            }
            set
            {
                this.m_IsActive = value;
            }
        }

        /// <summary>
        /// already calculated drawing points
        /// </summary>
        public PointPairList Points
        {
            get
            {
                return this.m_cDrawingPoints;
            }
            // This replaces the list instance itself.
            set
            {
                this.m_cDrawingPoints = value;
            }
        }

        /// <summary>
        /// Description of this Curve
        /// </summary>
        public string TextLabel
        {
            get
            {
                return this.m_szTextLabel;
            }
            set
            {
                this.m_szTextLabel = value;
            }
        }

        /// <summary>
        /// read the max y-axis number
        /// </summary>
        public double YMaxValue
        {
            get
            {
                // NaN means no limit has been computed yet.
                return this.m_fMaxValue;
            }
            set
            {
                this.m_fMaxValue = value;
            }
        }

        /// <summary>
        /// read the min y-axis number
        /// </summary>
        public double YMinValue
        {
            get
            {
                return this.m_fMinValue;
            }
            set
            {
                this.m_fMinValue = value;
            }
        }

        /// <summary>
        /// shall the Y-Title show or not
        /// </summary>
        public bool doShowTitle
        {
            get
            {
                return m_bShowTitle;
            }
            set
            {
                this.m_bShowTitle = value;
            }
        }

        /// <summary>
        /// shall the axis of this curve be shown or not
        /// </summary>
        public bool doShowAxis
        {
            get
            {
                return this.m_bShowAxis;
            }
            set
            {
                this.m_bShowAxis = value;
            }
        }

        /// <summary>
        /// is this curve set disposed
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return this.m_IsDisposed;
            }
            // Setting this to true makes Dispose do nothing.
            set
            {
                this.m_IsDisposed = value;
            }
        }

        /// <summary>
        /// distinct curve id
        /// </summary>
        public Guid ID
        {
            get
            {
                // This is read-only and changes only in a constructor or when loading from XML.
                return this.m_nID;
            }
        }

        /// <summary>
        /// get or set the last yminvalue
        /// </summary>
        public double LastYMin
        {
            get
            {
                return this.m_fLastYMin;
            }
            set
            {
                this.m_fLastYMin = value;
            }
        }

        /// <summary>
        /// get or set the last ymaxvalue
        /// </summary>
        public double LastYMax
        {
            get
            {
                return this.m_fLastYMax;
            }
            set
            {
                this.m_fLastYMax = value;
            }
        }
        #endregion
    }
}
