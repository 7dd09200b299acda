/*
 * Builds a velocity series from a level series (H) and a velocity series (V) using the relation v
 * = K·R^(2/3) − C, where R is the hydraulic radius that the configured geometry gives for a level.
 * One of the Initialize overloads must run first: it reads the time range, tuning values and
 * geometry, and sets the configured flag that Calculation checks. Calculation fits K and C by
 * least squares over the first samples. It then walks the series in time order. A measured
 * velocity close enough to the model is kept and refits K and C through a damping table; any other
 * sample is replaced by the model value. K, C and the damping averages are instance state changed
 * inside the loop, so each output value depends on every sample before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using static ValdeFen.Common.Config;






namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// This method calculates a velocity time series out of the velocity and level time series.
    /// </summary>
    public class M_DMS : M_ManningIR , IStdCalculations
    {
        #region Fields

        /// <summary>
        /// Slope and offset of v = K·R^(2/3) − C; SetStartcondition sets them first and UpdateKC
        /// changes them after each accepted sample.
        /// </summary>
        private double      m_fK;
        private double      m_fC;
        /// <summary>
        /// Number of leading samples used for the start fit; SetStartcondition lowers it when fewer
        /// H values exist.
        /// </summary>
        private int         m_nNStart;
        /// <summary>
        /// Model velocity for the current sample, recomputed on each loop pass.
        /// </summary>
        private double      m_fvDMS;
        private double      m_fThreshold;
        private double      m_nNDamping;
        private double      m_fHmin;
        private double      m_fHmax;
        private double      m_fHCrit;
        private int         m_nMAbort;
        private int         m_nMAbortGaps;

        /// <summary>
        /// Averages over the damping table built by RecalcDampTable, read only by UpdateKC.
        /// </summary>
        private double      m_fDampV;
        private double      m_fDampH;
        private double      m_fDampRhyd23;
        private double      m_fDampRhyd43;
        private double      m_fDampVRhyd23;

        private MeasurementSeries m_objVMeas;
        private MeasurementSeries m_objHMeas;

        #endregion

        #region ctor

        public M_DMS()
        {
            this.m_nMethodType = CalcMethods.DMS;
        }

        #endregion

        /// <summary>
        /// with geometry included in XML
        /// </summary>
        /// <param name="XConfig"></param>
        private void Initialize(XElement XConfig)
        {
            // Start and Stop are parsed with the shared Config date format, so config text must
            // match it.
            this.m_objTimeRange = new TimeRange(DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));

            this.m_nNStart          = Config.GetInt32XMLProperty(XConfig,"NStart");
            this.m_fThreshold       = Config.GetDoubleXMLProperty(XConfig, "Threshold");
            this.m_nNDamping        = Config.GetInt32XMLProperty(XConfig, "NDamp");
            this.m_fHmin            = Config.GetDoubleXMLProperty(XConfig, "HMin");
            this.m_fHCrit           = Config.GetDoubleXMLProperty(XConfig, "HCrit");
            this.m_nMAbort          = Config.GetInt32XMLProperty(XConfig,"MAbort");
            this.m_nMAbortGaps      = Config.GetInt32XMLProperty(XConfig, "MAbortGaps");

            // The geometry class is chosen from the Type attribute of the Geometry child element.
            this.m_IGeometry        = BaseCalcMethod.GetGeometryClassObject(BaseCalcMethod.GetGeometryType(XConfig.Element("Geometry").Attribute("Type").Value));
            if (this.m_IGeometry == null)
            {
                this.EECalcNotConfigured();
            }

            this.m_IGeometry.Initialize(XConfig.Element("Geometry"));

            // HMax must be positive because RecalcDampTable steps heights from 0 up to it.
            this.m_fHmax            = this.m_IGeometry.HMax;
            if (this.m_fHmax <= 0)
            {
                this.EECalcNotConfigured();
            }
                    
            this.m_bConfigured = true;
        }
        /// <summary>
        /// with geometry provided by use of std profiles
        /// </summary>
        /// <param name="XConfig"></param>
        /// <param name="objIProfiles"></param>
        private void Initialize(XElement XConfig, IStdProfiles objIProfiles)
        {
            // Same parameter reading as the other overload, but the geometry comes from the
            // supplied profiles instead of XML.
            this.m_objTimeRange = new TimeRange(DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));

            this.m_nNStart = Config.GetInt32XMLProperty(XConfig, "NStart");
            this.m_fThreshold = Config.GetDoubleXMLProperty(XConfig, "Threshold");
            this.m_nNDamping = Config.GetInt32XMLProperty(XConfig, "NDamp");
            this.m_fHmin = Config.GetDoubleXMLProperty(XConfig, "HMin");
            this.m_fHCrit = Config.GetDoubleXMLProperty(XConfig, "HCrit");
            this.m_nMAbort = Config.GetInt32XMLProperty(XConfig, "MAbort");
            this.m_nMAbortGaps = Config.GetInt32XMLProperty(XConfig, "MAbortGaps");

            if (objIProfiles == null)
            {
                this.EECalcNotConfigured();
            }

            this.m_IGeometry = objIProfiles;

            this.m_fHmax = this.m_IGeometry.HMax;
            if (this.m_fHmax <= 0)
            {
                this.EECalcNotConfigured();
            }

            this.m_bConfigured = true;
        }

        /// <summary>
        /// Creates a version of the Config XML Element
        /// </summary>
        public static XElement DefaultXMLConfig()
        {
            // Starts from the base config for this method, then adds default values for each
            // parameter and a rectangular channel geometry element.
            XElement XConfig = BaseCalcMethod.DefaultBaseXMLConfig(CalcMethods.DMS);

            Config.AddXmlStringProperty(XConfig, "NStart","60");
            Config.AddXmlDoubleProperty(XConfig,"Threshold",0.15);
            Config.AddXmlStringProperty(XConfig, "NDamp", "20");
            Config.AddXmlDoubleProperty(XConfig,"HMin",0.065);
            Config.AddXmlDoubleProperty(XConfig,"HMax",0);
            Config.AddXmlDoubleProperty(XConfig,"HCrit",0.065);
            Config.AddXmlStringProperty(XConfig, "MAbort", "60");
            Config.AddXmlStringProperty(XConfig, "MAbortGaps", "5");

            XConfig.Add(G_RectChannel_NF.DefaultXMLConfig());

            return(XConfig);
        }

        // Calculation of K and C used in DMS equation
        private void SetStartcondition(List<double> cfV, List<double> cfH)
        {
            // The fit never reads past the available samples; v is interpolated onto H's timeline,
            // so both lists have the same length.
            int nNStart = this.m_nNStart;
            if (cfH.Count() < this.m_nNStart)
            {
                nNStart = cfH.Count();
            }

            // When levels barely change (range under 0.01), R is nearly constant and the slope
            // cannot be fitted, so C is fixed at 0 and K is the mean of v / R^(2/3).
            if (Math.Abs(cfH.Max() - cfH.Min()) < 0.01)
            {
                this.m_fC = 0;

                List<double> Kold = new List<double>();
                for (int i = 0; i < nNStart; i++ )
                {
                    double PV = this.m_IGeometry.GetHydraulicR(cfH[i]);
                    Kold.Add(cfV[i]/Math.Pow(PV,2.0/3));
                }

                this.m_fK = Kold.Average();
            }
            else
            {
                //build
                List<double> Rhyd23 = new List<double>();
                List<double> Rhyd43 = new List<double>();
                List<double> PVV = new List<double>();
                List<double> V = new List<double>();
                for(int i = 0; i < nNStart; i++)
                {
                    double PV = this.m_IGeometry.GetHydraulicR(cfH[i]);
                    Rhyd23.Add(Math.Pow(PV,2.0/3));
                    Rhyd43.Add(Math.Pow(PV,4.0/3));
                    PVV.Add(cfV[i]*Rhyd23[i]);
                    V.Add(cfV[i]);
                }

                // Least-squares slope: cov(v, R23) / var(R23), where the variance uses mean(R43) −
                // mean(R23)² because R43 = R23². Example: R23 = 1, 2 and v = 1, 3 give means 1.5,
                // 2, PVV 3.5, R43 2.5, so K = 0.5 / 0.25 = 2.
                this.m_fK = (PVV.Average() - V.Average() * Rhyd23.Average())/(Rhyd43.Average() - Math.Pow(Rhyd23.Average(), 2));

                // Chooses C so the line passes through the means; with the numbers above, C =
                // 2·1.5 − 2 = 1, which reproduces v = 1 and 3.
                this.m_fC = this.m_fK * Rhyd23.Average() - V.Average();

                Rhyd23.Clear();
                Rhyd23 = null;

                Rhyd43.Clear();
                Rhyd43 = null;

                PVV.Clear();
                PVV = null;

                V.Clear();
                V = null;
            }
        }
        
        // Calculation of the parameters of Manning Strickler equation and geometry parameters
        // that are used in thr DMS profile method
        private void RecalcDampTable(double fH, double fV)
        {
            List<double> H = new List<double>();
            List<double> Rhyd23 = new List<double>();
            List<double> Rhyd43 = new List<double>();
            List<double> QV = new List<double>();
            List<double> V = new List<double>();

            double fCurH = 0;
            // Steps are HMax / NDamp; with HMax = 1 and NDamp = 20 the loop visits 0, 0.05, …,
            // 1.0, which is 21 synthetic points.
            double fStep = m_fHmax / (1.0 * m_nNDamping);

            while (fCurH <= m_fHmax)
            {
                H.Add(fCurH);
                double PV = this.m_IGeometry.GetHydraulicR(fCurH);
                Rhyd23.Add(Math.Pow(PV, 2.0/3.0));
                Rhyd43.Add(Math.Pow(PV, 4.0/3.0));
                // Each synthetic point carries the velocity from the current K and C, so the table
                // holds the present curve and resists large jumps.
                QV.Add((this.m_fK * Math.Pow(PV, 2.0 / 3.0) - this.m_fC) * Math.Pow(PV, 2.0/3.0));
                V.Add(this.m_fK * Math.Pow(PV, 2.0/3.0) - this.m_fC);
                fCurH += fStep;
                // Rounding to 5 decimals stops floating-point drift from pushing the last step
                // just above HMax and dropping it.
                fCurH = Math.Round(fCurH, 5);
            }

            // The single measured pair is added last; with NDamp = 20 it is 1 of 22 points, so it
            // moves the fit only slightly.
            H.Add(fH);
            V.Add(fV);
            Rhyd23.Add(Math.Pow(this.m_IGeometry.GetHydraulicR(fH),2.0/3.0));
            Rhyd43.Add(Math.Pow(this.m_IGeometry.GetHydraulicR(fH), 4.0/3.0));
            QV.Add(fV * Math.Pow(this.m_IGeometry.GetHydraulicR(fH), 2.0/3.0));
            
            m_fDampH = H.Average();
            m_fDampV = V.Average();
            m_fDampRhyd23 = Rhyd23.Average();
            m_fDampRhyd43 = Rhyd43.Average();
            m_fDampVRhyd23 = QV.Average();

            H.Clear();
            H = null;

            Rhyd23.Clear();
            Rhyd23 = null;

            Rhyd43.Clear();
            Rhyd43 = null;

            V.Clear();
            V = null;

            QV.Clear();
            QV = null;
        }

        /// <summary>
        /// Refits K and C with the same least-squares formulas as the start fit, but over the
        /// damping table, so each accepted measurement nudges the curve toward itself.
        /// </summary>
        private void UpdateKC(double fCurV, double fCurH)
        {
            RecalcDampTable(fCurH, fCurV);

            //UpdateK
            this.m_fK = (this.m_fDampVRhyd23 - this.m_fDampV * this.m_fDampRhyd23) / (this.m_fDampRhyd43 - Math.Pow(this.m_fDampRhyd23,2));

            //UpdateC
            this.m_fC = this.m_fK * this.m_fDampRhyd23 - this.m_fDampV;
        }

        /// <summary>
        /// Do the calculation according to the method configuration
        /// </summary>
        /// <returns>Series of calculated values</returns>
        private MeasurementSeries Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            MeasurementSeries objMSOut = null;
            #region check integrity

            if (!this.m_bConfigured) { EECalcNotConfigured(); }
            if (!cSeriesArgs.ContainsKey(MSIdentification.H) || !cSeriesArgs.ContainsKey(MSIdentification.V)) { EEMSeriesNotCorrect(); }
            
            #endregion

            this.m_objHMeas = (MeasurementSeries)cSeriesArgs[MSIdentification.H];
            this.m_objVMeas = (MeasurementSeries)cSeriesArgs[MSIdentification.V];

            #region get empty out-row

            //  interpolate V for start calc
            DataTable cHData = this.m_objHMeas.GetData(nMSDSid, this.m_objTimeRange.Start, this.m_objTimeRange.Stop, true);
            // The first pass uses the configured time range, takes H at its own timestamps and
            // interpolates V onto them to get paired samples for the start fit.
            List<long> lTimeLine = GetTimeLine(cHData, this.m_objTimeRange);
            
            DataTable cVData = null;
            if (this.m_objVMeas != null)
            {
                cVData = this.m_objVMeas.GetInterpolatedData(lTimeLine, nMSDSid, false);
            }
            else
            {
                throw new ErrorException(new SysMessage(MsgLevel.Excp, MsgCategory.General, MsgAccess.Operator, ResMessages.faSelectVSeries));
            }

            List<double> h = cHData.AsEnumerable().Select(a => a.Field<double>("Data")).ToList();
            List<double> v = cVData.AsEnumerable().Select(a => a.Field<double>("Data")).ToList();

            // Must run before the loop, because the loop's first model velocity uses K and C.
            SetStartcondition(v , h);

            //  get data again as we are staring from zero
            cVData = this.m_objVMeas.GetData(nMSDSid, objTimeRange.Start, objTimeRange.Stop, true);
            // The second pass uses the requested range with V's own timestamps and interpolates H
            // onto them, so row i of both tables refers to the same time.
            lTimeLine = GetTimeLine(cVData, objTimeRange);
            cHData = this.m_objHMeas.GetInterpolatedData(lTimeLine, nMSDSid, false);

            DataTable cOutData = MSUtilities.GetEmptyTable();

            #endregion

            double fCurV = 0;
            double fCurH = 0;
            for (int i = 0; i < cVData.Rows.Count; i++)
            {
                fCurV = (double)cVData.Rows[i]["Data"];
                fCurH = (double)cHData.Rows[i]["Data"];
                DataRow cRow = cOutData.NewRow();
                cRow["Time"] = cVData.Rows[i]["Time"];
                // Every output row is marked with the temporary changed-value log id, whether the
                // measurement was kept or replaced.
                cRow["LogId"] = Config.TempChangedValue;

                {
                    m_fvDMS = this.m_fK * Math.Pow(this.m_IGeometry.GetHydraulicR(fCurH), 2.0/3.0) - this.m_fC;

                    // Relative deviation test. Example with Threshold 0.15 and a model value of
                    // 1.0: a measurement of 1.1 gives 0.1, so it is kept and refits K and C; a
                    // measurement of 1.3 gives 0.3, so 1.0 is written instead.
                    if ( Math.Abs(fCurV - m_fvDMS)/Math.Abs(m_fvDMS) < this.m_fThreshold)
                    {
                        this.UpdateKC(fCurV, fCurH);
                        cRow["Data"] = fCurV;
                    }
                    else
                    {
                        cRow["Data"] = m_fvDMS;
                    }
                }

                cOutData.Rows.Add(cRow);
            }

            // The result copies the V series and then overrides its name, type, range and unit
            // (m/s) before attaching the computed rows.
            objMSOut = this.m_objVMeas.Copy();
            objMSOut.Name = "V_DMS";
            objMSOut.Type = MeasurmentSeriesContainer.Calculation;
            objMSOut.Start = objTimeRange.Start;
            objMSOut.Stop = objTimeRange.Stop;
            objMSOut.Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m_s");
            objMSOut.SetData(nMSDSid, cOutData, false);

            return(objMSOut);
        }

        #region interface

        /// <summary>
        /// The explicit interface members forward to the private implementations, so callers reach
        /// this method only through IStdCalculations.
        /// </summary>
        void IStdCalculations.Initialize(XElement XConfig)
        {
            this.Initialize(XConfig);
        }

        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            this.Initialize(XConfig, objIProfile);
        }
        
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return (this.Calculation(objTimeRange, cSeriesArgs, nMSDSid));
        }

        /// <summary>
        /// There is nothing to release here; the lists built during the fits are local to each
        /// call.
        /// </summary>
        void IStdCalculations.Dispose()
        {
        }

        /// <summary>
        /// Creates a version of the Config XML Element
        /// </summary>
        XElement IStdCalculations.GetDefaultXML()
        {
            return(DefaultXMLConfig());
        }

        bool IStdCalculations.IsConfigured
        {
            get { return (this.m_bConfigured); }
        }

        CalcMethods IStdCalculations.MethodType
        {
            get { return(this.m_nMethodType); }
        }

        TimeRange IStdCalculations.ActiveTimeRange
        {
            get { return(this.m_objTimeRange); }
        }

        #endregion

    }
}
