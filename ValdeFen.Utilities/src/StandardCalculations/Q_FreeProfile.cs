/*
 * Computes discharge from water level using a table of height/discharge pairs kept sorted by
 * height. The table is filled from the Values/Add elements of an XML configuration or through
 * AddTuple, and it counts as configured only once it holds at least two heights.
 * GetXMLRepresentation writes the table back in the same form. Through
 * IStdCalculations.QCalculation, Calculate reads the level series H for a time range and turns
 * each row into a discharge row. It does this by linear interpolation between the neighbouring
 * table entries, and levels above the highest height are cut to that height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Collections;
using System.Data;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;

namespace ValdeFen.Utilities.StandardCalculations
{
    public class Q_FreeProfile : BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// Keys are heights and values are discharges. SortedList keeps the keys ascending, which
        /// m_bGetHRanges and the Max/Min lookups rely on, and it allows each height only once.
        /// </summary>
        private SortedList<double, double> m_cfPairList;

        #region ### CONSTRUCTOR ###
        public Q_FreeProfile()
        {
            m_bConfigured = false;
            m_cfPairList = new SortedList<double, double>();
        }
        #endregion ### CONSTRUCTOR ###

        #region ### DECONSTRUCTOR ###
        /// <summary>
        /// The list is set to null, so any later call on this instance that reaches the table
        /// throws.
        /// </summary>
        public void Dispose()
        {
            m_cfPairList.Clear();
            m_cfPairList = null;
            BaseDispose();
        }
        #endregion ### DECONSTRUCTOR ###

        /// <summary>
        /// Initialize object with xml-description
        /// </summary>
        public void Initialize(XElement XValues)
        {
            m_cfPairList.Clear();

            // When the Values child is missing, an empty one is added to the caller's XElement, so
            // the loop below simply finds no entries.
            if (XValues.Element("Values") == null)
                XValues.Add(new XElement("Values"));

            foreach (XElement XAdd in XValues.Element("Values").Elements("Add"))
            {
                // Entries missing either attribute are skipped without error, and a height that
                // appears twice keeps the last Q.
                if (XAdd.Attribute("Height") != null	&&
                    XAdd.Attribute("Q") != null)
                {
                    // compute height value
                    double Add = Config.ToMeasurementValue(XAdd.Attribute("Height").Value, "");
                    
                    // always override value!
                    if (m_cfPairList.ContainsKey(Add))
                        m_cfPairList.Remove(Add);	    // remove value
			    
                    m_cfPairList.Add(Add, Config.ToMeasurementValue(XAdd.Attribute("Q").Value, "")); // add pair
                }
            }

            // Interpolation needs two distinct heights, so the flag is set only once at least two
            // exist.
            if (m_cfPairList.Count > 1)
                m_bConfigured = true;
        }

        /// <summary>
        /// Builds a Method element of Type Q_FreeProfile with a Geometry child of Type Hq holding
        /// an empty Values element, which is the shape Initialize reads when given the Geometry
        /// element.
        /// </summary>
        public static XElement DefaultXMLConfig()
        {
            XElement XMethod = new XElement("Method");
            XElement XGeometry = new XElement("Geometry");
            XGeometry.Add(new XElement("Values"));

            XMethod.Add(XGeometry);

            Config.AddXmlStringProperty(XGeometry, "Type", Config.Geometries.Hq.ToString());
            Config.AddXmlStringProperty(XMethod, "Type", Config.CalcMethods.Q_FreeProfile.ToString());

            return XMethod;
        }

        public XElement GetXMLRepresentation()
        {
            // Returns null rather than an empty Values element while fewer than two pairs are
            // loaded.
            if (!m_bConfigured) return null;

            XElement XValues = new XElement("Values");

            // Add elements come out in ascending height order because of the SortedList.
            foreach (KeyValuePair<double, double> tuple in m_cfPairList)
                XValues.Add(new XElement("Add", new XAttribute[] { 				// add xelement
				    new XAttribute("Height", tuple.Key.ToString()),		
				    new XAttribute("Q", tuple.Value.ToString())			
		    }));

            return XValues;
        }

        /// <summary>
        /// Add new tuple to list
        /// </summary>
        public void AddTuple(double fHeight, double fQuantity)
        {
            if (m_cfPairList.ContainsKey(fHeight)) 
                m_cfPairList.Remove(fHeight); // override

            m_cfPairList.Add(fHeight, fQuantity);

            if (m_cfPairList.Count > 1) 
                m_bConfigured = true;
        }

        /// <summary>
        /// Throws only when the height lies above the highest table key; heights at or below it
        /// pass.
        /// </summary>
        private void ValidateParameter(double fHeight)
        {
            if (fHeight > m_cfPairList.Keys.Max())
            {
                SysMessage objErr = new SysMessage(MsgLevel.Error, MsgCategory.MathParser, MsgAccess.Internal, ResMessages.erMaxLevelExceeded);
                throw new ErrorException(objErr);
            }
        }

        /// <summary>
        /// Picks the two table heights that bracket fHeight and returns true when fHeight is below
        /// the highest key. With keys 0, 1 and 2, height 1.5 gives below 1 and above 2, and height
        /// -1 gives below 0 and above 1. Height 2 or more returns false with above 2 and below 1.
        /// </summary>
        private bool m_bGetHRanges(double fHeight, out double fKeyAbove, out double fKeyBelow)
		{
            bool bRetVal = true;
            double fKeyAboveInt = 0;
			
            fKeyAboveInt = m_cfPairList.Keys.Max();
            fKeyBelow = m_cfPairList.Keys.Min();

            // The extra i > Min condition stops above from landing on the minimum when fHeight is
            // below the lowest key, so those heights use the lowest segment.
            if (fHeight < m_cfPairList.Keys.Max())
                fKeyAboveInt = (from i in m_cfPairList.Keys
                                where i > fHeight && i > m_cfPairList.Keys.Min()
                                select i).First();
            else
                bRetVal = false;

            if (fHeight > m_cfPairList.Keys.Min())
                fKeyBelow = (from i in m_cfPairList.Keys
                             where i <= fHeight
                             select i).Last(); 

            // At or above the top key, below becomes the second-highest key so the caller can
            // extend the last segment.
            if (!bRetVal) fKeyBelow = (from i in m_cfPairList.Keys
                                       where i < fKeyAboveInt
                                       select i).Last();

            // copy to out
			fKeyAbove = fKeyAboveInt; 
			
            return bRetVal;
		}

        private void IsConfigured()
        {
            if (!m_bConfigured)
            {
                SysMessage objErr = new SysMessage(MsgLevel.Error, MsgCategory.MathParser, MsgAccess.Public, ResMessages.erProfileNotConfigured);
                throw new ErrorException(objErr);
            }
        }

        /// <summary>
        /// The count check also catches a disposed instance, whose list is null even if the
        /// configured flag is still set.
        /// </summary>
        private void ValidateParameter()
        {
            IsConfigured();

            if (m_cfPairList == null || m_cfPairList.Count < 2)
            {
                SysMessage objErr = new SysMessage(MsgLevel.Error, MsgCategory.MathParser, MsgAccess.Internal, ResMessages.erProfileNotConfigured);
                throw new ErrorException(objErr);
            }
        }

        private MeasurementSeries Calculate(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
		{
            // Configuration and an H entry in cSeriesArgs are both required before any data is
            // read.
            if (!m_bConfigured) EECalcNotConfigured();
            if (!cSeriesArgs.ContainsKey(MSIdentification.H)) EEMSeriesNotCorrect();

            // retrieve level measurement series
			MeasurementSeries objMSLevel = (MeasurementSeries)cSeriesArgs[MSIdentification.H]; 

            // make q series
            MeasurementSeries objMSDis = new MeasurementSeries();
            objMSDis.Name = "Q_FreeProfileQ";
			objMSDis.Parent = objMSLevel.Parent;
			// The result is a virtual calculated series in m3_s that spans the requested range and
			// is attached to the level series' parent.
			objMSDis.Type = Config.MeasurmentSeriesContainer.CalcVirtual;
			objMSDis.Start = objTimeRange.Start;
			objMSDis.Stop = objTimeRange.Stop;
            objMSDis.Unit = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m3_s");

            // compute results
            DataTable objHDataObj = ((MeasurementSeries)cSeriesArgs[MSIdentification.H]).GetData(Guid.Empty, objTimeRange.Start, objTimeRange.Stop, false);

            DataTable objDataTable = MSUtilities.GetEmptyTable();
            foreach (DataRow objV in objHDataObj.Rows)
            {
                DataRow newRow = objDataTable.NewRow();

                newRow["Time"] = objV["Time"];
                // Each computed row gets Config.TempChangedValue as LogId, the same starting value
                // ChangedDataValues uses.
                newRow["LogId"] = Config.TempChangedValue;

                // Levels above the top table height are cut to it, so those rows take the
                // discharge at the top height. Levels below the lowest height are not cut and are
                // extrapolated along the lowest segment.
                double H = (double)objV["Data"];

                // check for max value reached
                if (H > (from tuple in m_cfPairList.Keys select tuple).Max())
                    H = (from tuple in m_cfPairList.Keys select tuple).Max();

                newRow["Data"] = GetInterpolatedValue(H);
                objDataTable.Rows.Add(newRow);
            }

            objMSDis.SetData(Guid.Empty, objDataTable, false);
            return objMSDis;
        }

        /// <summary>
        /// Interpolates linearly on the bracketing segment. With pairs (1, 5) and (2, 20), height
        /// 1.5 gives 5 + (15 / 1) * 0.5 = 12.5.
        /// </summary>
        private double GetInterpolatedValue(double fHeight)
        {
            double fKeyAbove, fKeyBelow;
            
            // return calculated value
            if (m_bGetHRanges(fHeight, out fKeyAbove, out fKeyBelow))
            {
                return m_cfPairList[fKeyBelow] + 
                    ((m_cfPairList[fKeyAbove] - m_cfPairList[fKeyBelow]) / 
                    (fKeyAbove - fKeyBelow)) *
                    (fHeight - fKeyBelow);
            }

            // calculate ourselves
            double k1 = m_cfPairList[fKeyBelow];
            // For heights at or above the top key, a straight line is built from the two highest
            // pairs. With those pairs, d = (5 - 20) / (1 - 2) = 15 and c = 5 - 15 * 1 = -10, so
            // height 2 gives 20 and height 3 gives 35.
            double k2 = m_cfPairList[fKeyAbove];
            double z0 = fKeyBelow;
            double z1 = fKeyAbove;

            double d = (k1 - k2) / (z0 - z1);
            double c = k1 - d * z0; // constant

            return d * fHeight + c;
        }

        #region ### PROPERTIES ###
		/// <summary>
		/// Return initialize status
		/// </summary>
		public bool IsInitialized
		{
			get { return m_bConfigured; }
		}

        public int Count
        {
            get { return m_cfPairList.Count; }
        }
        #endregion ### PROPERTIES ###

        void IStdCalculations.Initialize(XElement XConfig)
        { Initialize(XConfig); }

        /// <summary>
        /// Calculation yields null; discharge results come only through QCalculation, which runs
        /// Calculate.
        /// </summary>
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        { return null; }	// not supported yet
		
        MeasurementSeries IStdCalculations.QCalculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        { return Calculate(objTimeRange, cSeriesArgs, nMSDSid); }

        void IStdCalculations.Dispose()
        { Dispose(); }

        XElement IStdCalculations.GetDefaultXML()
        { return DefaultXMLConfig(); }

        bool IStdCalculations.IsConfigured
        { get { return m_bConfigured; } }
        
        /// <summary>
        /// MethodType and ActiveTimeRange return BaseCalcMethod fields that nothing in this class
        /// assigns.
        /// </summary>
        Config.CalcMethods IStdCalculations.MethodType 
        { get { return m_nMethodType; } }
        
        TimeRange IStdCalculations.ActiveTimeRange
        { get { return m_objTimeRange; } }
    }
}
