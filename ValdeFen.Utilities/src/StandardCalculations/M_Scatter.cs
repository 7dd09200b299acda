using System;
using System.Xml.Linq;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;


namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// Класс реализует методы расчета для Scatter-кривых.
    /// Основная форумула F(x) = (a1 ln x + b1)
    /// или F(x) = (a1x + b1)
    /// или F(x) = (a2x^2 + b2x + c2)
    /// или F(x) = (a2x^3 + b2x^2 + c2x + d2)
    /// Тип кривой выбирается в конфигурационном XML-файле.
    /// </summary>
    public class M_Scatter: BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// Fitted coefficients, highest power first. Log and FirstO use a and b, SecondO uses a to
        /// c, and ThirdO uses a to d. So a is the cubic term for ThirdO but the quadratic term for
        /// SecondO.
        /// </summary>
        private double m_fa;
        private double m_fb;
        private double m_fc;
        private double m_fd;

        private ScatterTypes m_nType;

        /// <summary>
        /// Конструктор по умолчанию.
        /// Создает новый экземпляр класса с настройками по умолчанию.
        /// </summary>
        public M_Scatter()
        {
            m_nMethodType = CalcMethods.Scatter;
            m_fa = m_fb = m_fc = m_fd = 0;
            // The method starts as Log with zero coefficients until Initialize reads the
            // configuration.
            m_nType = ScatterTypes.Log;
        }

        /// <summary>
        /// Инициализирует метод расчета исходя из конфигурационного XML-файла.
        /// </summary>
        /// <param name="XConfig">Элемент XML-конфига.</param>
        private void Initialize(XElement XConfig)
        {
            // This range limits the points used for fitting in AlignTables, separately from the
            // range passed to Calculate. Both attributes must parse with
            // Config.DateTimeFormatInfo, or DateTime.Parse throws.
            m_objTimeRange = new TimeRange(DateTime.Parse(XConfig.Attribute("Start").Value, Config.DateTimeFormatInfo), DateTime.Parse(XConfig.Attribute("Stop").Value, Config.DateTimeFormatInfo));
            // The fit that every Calculate runs first overwrites the coefficients read here.
            m_fa = Config.GetDoubleXMLProperty(XConfig, "a");
            m_fb = Config.GetDoubleXMLProperty(XConfig, "b");
            m_fc = Config.GetDoubleXMLProperty(XConfig, "c");
            m_fd = Config.GetDoubleXMLProperty(XConfig, "d");

            // Enum.Parse is case-sensitive here and throws on a name that is not a ScatterTypes
            // member.
            m_nType = (ScatterTypes)Enum.Parse(typeof(ScatterTypes), XConfig.Attribute("SubType").Value);

            m_bConfigured = true;
        }

        /// <summary>
        /// Возвращает элемент по умолчанию XML-конфига данного типа расчетов.
        /// </summary>
        /// <returns>Созданный элемент XML-конфига.</returns>
        public static XElement DefaultXMLConfig()
        {
            XElement XConfig;
            XConfig = BaseCalcMethod.DefaultBaseXMLConfig(CalcMethods.Scatter);
            Config.AddXmlDoubleProperty(XConfig, "a", 0);
            Config.AddXmlDoubleProperty(XConfig, "b", 0);
            Config.AddXmlDoubleProperty(XConfig, "c", 0);
            Config.AddXmlDoubleProperty(XConfig, "d", 0);
            // IsCalculated false marks the zero coefficients as not yet fitted. GetRegCoefficients
            // sets it to true.
            Config.AddXmlBoolProperty(XConfig, "IsCalculated", false);
            Config.AddXmlStringProperty(XConfig, "SubType", ScatterTypes.Log.ToString());

            return XConfig;
        }

        /// <summary>
        /// Возвращает элемент XML-конфига, совместимый с этим типом расчетов со вставленными коэффициентами для Scatter-кривой.
        /// </summary>
        public XElement GetRegCoefficients(XElement XConfig)
        {
            // Only an element whose Type attribute names Scatter may receive the coefficients.
            if ((XConfig.Attribute("Type") == null) || (XConfig.Attribute("Type").Value != CalcMethods.Scatter.ToString()))
            {
                EEIncorrectXMLConfig();
            }
            // The current coefficients are written into the element passed in, and that same
            // element is returned. Before any Calculate they are the configured or zero values.
            Config.AddXmlDoubleProperty(XConfig, "a", m_fa);
            Config.AddXmlDoubleProperty(XConfig, "b", m_fb);
            Config.AddXmlDoubleProperty(XConfig, "c", m_fc);
            Config.AddXmlDoubleProperty(XConfig, "d", m_fd);
            Config.AddXmlBoolProperty(XConfig, "IsCalculated", true);

            return XConfig;
        }

        /// <summary>
        /// Вычисляет массив результирующих значений.
        /// </summary>
        /// <param name="objTimeRange">Диапазон расчета.</param>
        /// <param name="cSeriesArgs">Таблица HastTable с сериями измерений Н и V.</param>
        /// <returns>Полученную в результате расчета результирующую серию измерений.</returns>
        private MeasurementSeries Calculate(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            DataTable objScatter, objRootH;
            MeasurementSeries objResV;

            if (!m_bConfigured)
            {
                EECalcNotConfigured();
            }

            if (!cSeriesArgs.ContainsKey(MSIdentification.H) || !cSeriesArgs.ContainsKey(MSIdentification.V))
            {
                EEMSeriesNotCorrect();
            }

            // The curve is refitted on every call over the configured range. An unknown type fits
            // nothing, and CalcScatterValuse then returns an empty table.
            switch (m_nType)
            {
                case ScatterTypes.Log:
                    {
                        ScatterLN((MeasurementSeries)cSeriesArgs[MSIdentification.H], (MeasurementSeries)cSeriesArgs[MSIdentification.V], nMSDSid);
                        break;
                    }
                case ScatterTypes.FirstO:
                    {
                        ScatterFirstOrder((MeasurementSeries)cSeriesArgs[MSIdentification.H], (MeasurementSeries)cSeriesArgs[MSIdentification.V], nMSDSid);
                        break;
                    }
                case ScatterTypes.SecondO:
                    {
                        ScatterSecondOrder((MeasurementSeries)cSeriesArgs[MSIdentification.H], (MeasurementSeries)cSeriesArgs[MSIdentification.V], nMSDSid);
                        break;
                    }
                case ScatterTypes.ThirdO:
                    {
                        ScatterThirdOrder((MeasurementSeries)cSeriesArgs[MSIdentification.H], (MeasurementSeries)cSeriesArgs[MSIdentification.V], nMSDSid);
                        break;
                    }
            }

            // The curve is evaluated on H data of the requested range, which can differ from the
            // range it was fitted on.
            objRootH = ((MeasurementSeries)cSeriesArgs[MSIdentification.H]).GetDataNoLoad(nMSDSid, objTimeRange.Start, objTimeRange.Stop);
            objScatter = CalcScatterValuse(objRootH);
            // The result is built from a copy of V, which is renamed, placed under H's parent and
            // set to unit m_s.
            objResV = ((MeasurementSeries)cSeriesArgs[MSIdentification.V]).Copy();
            objResV.Name = "V_Scatter";
            objResV.Parent = ((MeasurementSeries)cSeriesArgs[MSIdentification.H]).Parent;
            objResV.Type = MeasurmentSeriesContainer.Calculated;
            objResV.Start = objResV.SelectedStart = objTimeRange.Start;
            objResV.Stop = objResV.SelectedStop = objTimeRange.Stop;
            objResV.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("m_s");
            // Results are laid onto the time line of the requested range before they are merged
            // into the copy.
            DataTable objResTable = BaseCalcMethod.AlignTimeLineTable(objTimeRange, objScatter);
            objResV.MergeData(nMSDSid, objTimeRange, objResTable);

            objRootH.Dispose();
            objRootH = null;
            objScatter.Dispose();
            objScatter = null;

            return objResV;
        }

        /// <summary>
        /// Решает систему уравнений для зависимости типа F(x) = (a1 ln x + b1).
        /// </summary>
        /// <param name="objH">Измеренра серия Н.</param>
        /// <param name="objV">Измеренра серия V.</param>
        private void ScatterLN(MeasurementSeries objH, MeasurementSeries objV, Guid nMSDSid)
        {
            DataTable objTableH, objTableV;
            AlignTables(objH, objV, nMSDSid, out objTableH, out objTableV);

            // These sums are not divided by n, unlike the Sum helpers. Least squares for v = a ln
            // h + b gives a = (Σv·ln h − Σln h·Σv/n) / (Σ(ln h)² − (Σln h)²/n) and b = mean(v − a
            // ln h). Example: the pairs (ln h, v) = (1, 3) and (2, 5) give a = (13 − 12) / (5 −
            // 4.5) = 2 and b = 1.
            double fN = (double)objTableH.Rows.Count;

            // This sum is joined on Time, while the others run over whole tables. The two agree
            // because AlignTables gives V the time line of H. A level of 0 gives ln = -Infinity,
            // and a negative level gives NaN.
            double tmpNum = objTableH.AsEnumerable()
                .Join(objTableV.AsEnumerable(), A => A.Field<DateTime>("Time"), B => B.Field<DateTime>("Time"), (A, B) =>
                    B.Field<double>("Data") * Math.Log(A.Field<double>("Data"))).Sum();

            double tmpLogSum = objTableH.AsEnumerable().Select(A => Math.Log(A.Field<double>("Data"))).Sum();

            double tmpVSum = objTableV.AsEnumerable().Select(A => A.Field<double>("Data")).Sum();

            double tmpLog2Sum2 = objTableH.AsEnumerable().Select(A => Math.Pow(Math.Log(A.Field<double>("Data")), 2)).Sum();

            // No minimum point count applies here. With no rows, or with all levels equal, the
            // denominator is 0.
            this.m_fa = (tmpNum - (tmpLogSum * tmpVSum / fN)) / (tmpLog2Sum2 - (Math.Pow(tmpLogSum, 2) / fN));

            tmpNum = objTableH.AsEnumerable()
                .Join(objTableV.AsEnumerable(), A => A.Field<DateTime>("Time"), B => B.Field<DateTime>("Time"), (A, B) =>
                    B.Field<double>("Data") - this.m_fa * Math.Log(A.Field<double>("Data"))).Sum();

            this.m_fb = tmpNum / fN;

            objTableH.Dispose();
            objTableH = null;
            objTableV.Dispose();
            objTableV = null;
        }

        /// <summary>
        /// Решает систему уравнений для зависимости типа F(x) = (a1x + b1).
        /// </summary>
        /// <param name="objH">Измеренра серия Н.</param>
        /// <param name="objV">Измеренра серия V.</param>
        private void ScatterFirstOrder(MeasurementSeries objH, MeasurementSeries objV, Guid nMSDSid)
        {
            double fN, fSumH, fSumV, fSumHV, fSumH2;
            DataTable objTableH, objTableV;
            AlignTables(objH, objV, nMSDSid, out objTableH, out objTableV);

            fN = (double)objTableH.Rows.Count;
            // At least 11 aligned points are required.
            if (fN <= 10)
            {
                EEMSeriesNotCorrect();
            }

            // The Sum helpers return means (sum / n). The system solved is mean(v) = a·mean(h) + b
            // and mean(hv) = a·mean(h²) + b·mean(h).
            fSumV = SumV(objTableV, fN);
            fSumH = SumH(objTableH, fN);
            fSumH2 = SumH2(objTableH, fN);
            fSumHV = SumHV(objTableH, objTableV, fN);

            // Example: h = 1, 2, 3 and v = 3, 5, 7 give means 2, 5, 14/3 and 34/3. Then b = (68/3
            // − 70/3) / (4 − 14/3) = 1, and a = (5 − 1) / 2 = 2.
            this.m_fb = (fSumHV * fSumH - fSumV * fSumH2) / (Math.Pow(fSumH, 2) - fSumH2);
            // a follows from the first equation. A mean level of 0 divides by zero here.
            this.m_fa = -1 * (this.m_fb / fSumH - (fSumV / fSumH));

            objTableH.Dispose();
            objTableH = null;
            objTableV.Dispose();
            objTableV = null;
        }

        /// <summary>
        /// Решает систему уравнений для зависимости типа F(x) = (a2x^2 + b2x + c2).
        /// </summary>
        /// <param name="objH">Измеренра серия Н.</param>
        /// <param name="objV">Измеренра серия V.</param>
        private void ScatterSecondOrder(MeasurementSeries objH, MeasurementSeries objV, Guid nMSDSid)
        {
            double fN, fSumH, fSumV, fSumH2, fSumH3, fSumH4, fSumHV, fSumH2V;
            double A1, B1, A2, B2;
            DataTable objTableH, objTableV;
            AlignTables(objH, objV, nMSDSid, out objTableH, out objTableV);

            fN = (double)objTableH.Rows.Count;
            // At least 16 aligned points are required.
            if (fN <= 15)
            {
                EEMSeriesNotCorrect();
            }

            fSumV = SumV(objTableV, fN);
            fSumH = SumH(objTableH, fN);
            fSumH2 = SumH2(objTableH, fN);
            fSumH3 = SumH3(objTableH, fN);
            fSumH4 = SumH4(objTableH, fN);
            fSumHV = SumHV(objTableH, objTableV, fN);
            fSumH2V = SumH2V(objTableH, objTableV, fN);

            // Normal equations in means: v = a·h2 + b·h + c, hv = a·h3 + b·h2 + c·h, and h2v =
            // a·h4 + b·h3 + c·h2. Eliminating a between the first and third gives b = −(A1·c +
            // B1). Eliminating it between the first and second gives b = −(A2·c + B2).
            A1 = (Math.Pow(fSumH2, 2) - fSumH4) / (fSumH3 * fSumH2 - fSumH * fSumH4);
            B1 = -1 * (fSumH2V * fSumH2 - fSumV * fSumH4) / (fSumH3 * fSumH2 - fSumH * fSumH4);
            A2 = (fSumH2 * fSumH - fSumH3) / (Math.Pow(fSumH2, 2) - fSumH * fSumH3);
            B2 = -1 * (fSumHV * fSumH2 - fSumV * fSumH3) / (Math.Pow(fSumH2, 2) - fSumH * fSumH3);

            // Equating the two expressions for b gives c. b then follows from the first pair, and
            // a from the v equation divided by mean(h²).
            this.m_fc = -1 * ((B1 - B2) / (A1 - A2));
            this.m_fb = -1 * (this.m_fc * A1 + B1);
            this.m_fa = -1 * (this.m_fb * fSumH / fSumH2 + this.m_fc / fSumH2 - fSumV / fSumH2);

            objTableH.Dispose();
            objTableH = null;
            objTableV.Dispose();
            objTableV = null;
        }

        /// <summary>
        /// Решает систему уравнений для зависимости типа F(x) = (a2x^3 + b2x^2 + c2x + d2).
        /// </summary>
        /// <param name="objH">Измеренра серия Н.</param>
        /// <param name="objV">Измеренра серия V.</param>
        private void ScatterThirdOrder(MeasurementSeries objH, MeasurementSeries objV, Guid nMSDSid)
        {
            double fN, fSumH, fSumV, fSumH2, fSumH3, fSumH4, fSumH5, fSumH6, fSumHV, fSumH2V, fSumH3V;
            double A1, B1, C1, A2, B2, C2, A3, B3, C3;
            DataTable objTableH, objTableV;
            AlignTables(objH, objV, nMSDSid, out objTableH, out objTableV);

            fN = (double)objTableH.Rows.Count;
            // More than 20 aligned points are required.
            if (fN <= 20)
            {
                EEMSeriesNotEnoughPoints(20);
            }

            fSumV = SumV(objTableV, fN);
            fSumH = SumH(objTableH, fN);
            fSumH2 = SumH2(objTableH, fN);
            fSumH3 = SumH3(objTableH, fN);
            fSumH4 = SumH4(objTableH, fN);
            fSumH5 = SumH5(objTableH, fN);
            fSumH6 = SumH6(objTableH, fN);
            fSumHV = SumHV(objTableH, objTableV, fN);
            fSumH2V = SumH2V(objTableH, objTableV, fN);
            fSumH3V = SumH3V(objTableH, objTableV, fN);

            // Normal equations in means for a·h³ + b·h² + c·h + d have rows for v, hv, h2v and
            // h3v. Each triple (A, B, C) eliminates a between the v row and one other row (h3v,
            // h2v and hv for 1, 2 and 3). Each triple gives b = −(A·c + B·d + C).
            A1 = (fSumH4 * fSumH3 - fSumH * fSumH6) / (fSumH5 * fSumH3 - fSumH2 * fSumH6);
            B1 = (Math.Pow(fSumH3, 2) - fSumH6) / (fSumH5 * fSumH3 - fSumH2 * fSumH6);
            C1 = -1 * (fSumH3V * fSumH3 - fSumV * fSumH6) / (fSumH5 * fSumH3 - fSumH2 * fSumH6);
            A2 = (Math.Pow(fSumH3, 2) - fSumH * fSumH5) / (fSumH4 * fSumH3 - fSumH2 * fSumH5);
            B2 = (fSumH2 * fSumH3 - fSumH5) / (fSumH4 * fSumH3 - fSumH2 * fSumH5);
            C2 = -1 * (fSumH2V * fSumH3 - fSumV * fSumH5) / (fSumH4 * fSumH3 - fSumH2 * fSumH5);
            A3 = (fSumH2 * fSumH3 - fSumH * fSumH4) / (Math.Pow(fSumH3, 2) - fSumH2 * fSumH4);
            B3 = (fSumH * fSumH3 - fSumH4) / (Math.Pow(fSumH3, 2) - fSumH2 * fSumH4);
            C3 = -1 * (fSumHV * fSumH3 - fSumV * fSumH4) / (Math.Pow(fSumH3, 2) - fSumH2 * fSumH4);

            // Equating the three expressions for b pairwise removes b and c and yields d. Then c
            // and b follow, and finally a from the v row divided by mean(h³).
            m_fd = ((C2 - C3) / (A2 - A3) - (C1 - C3) / (A1 - A3)) / ((B1 - B3) / (A1 - A3) - (B2 - B3) / (A2 - A3));
            m_fc = -1 * (m_fd * (B2 - B3) / (A2 - A3) + (C2 - C3) / (A2 - A3));
            m_fb = -1 * (m_fc * A3 + m_fd * B3 + C3);
            m_fa = (-1 * (m_fb * fSumH2 / fSumH3 + m_fc * fSumH / fSumH3 + m_fd / fSumH3 - fSumV / fSumH3));

            objTableH.Dispose();
            objTableH = null;
            objTableV.Dispose();
            objTableV = null;
        }

        /// <summary>
        /// Вычисляет результирующие значения для Scatter.
        /// </summary>
        /// <param name="objRootH">Таблица данных измерений направляющей серии.</param>
        /// <returns>Таблица BaseTable с результирующими значениями.</returns>
        private DataTable CalcScatterValuse(DataTable objRootH)
        {            
            DataTable objRes = MSUtilities.GetEmptyTable();

            // The coefficients of the last fit are applied to every H row. An unknown type leaves
            // the table empty. For Log, a level of 0 or below gives -Infinity or NaN.
            switch (m_nType)
            {
                case ScatterTypes.Log:
                    {
                        foreach (DataRow dr in objRootH.Rows)
                        {
                            DataRow Row = objRes.NewRow();
                            Row["Time"] = dr["Time"];
                            Row["LogId"] = Config.TempChangedValue;
                            Row["Data"] = (m_fa * Math.Log((double)dr["Data"]) + m_fb);
                            objRes.Rows.Add(Row);
                        }
                        break;
                    }
                case ScatterTypes.FirstO:
                    {
                        foreach (DataRow dr in objRootH.Rows)
                        {
                            DataRow Row = objRes.NewRow();
                            Row["Time"] = dr["Time"];
                            Row["LogId"] = Config.TempChangedValue;
                            double temp = (double)dr["Data"];
                            Row["Data"] = (m_fa * temp + m_fb);
                            objRes.Rows.Add(Row);
                        }
                        break;
                    }
                case ScatterTypes.SecondO:
                    {
                        foreach (DataRow dr in objRootH.Rows)
                        {
                            DataRow Row = objRes.NewRow();
                            Row["Time"] = dr["Time"];
                            Row["LogId"] = Config.TempChangedValue;
                            double temp = (double)dr["Data"];
                            Row["Data"] = (m_fa * Math.Pow(temp, 2) + m_fb * temp + m_fc);
                            objRes.Rows.Add(Row);
                        }
                        break;
                    }
                case ScatterTypes.ThirdO:
                    {
                        foreach (DataRow dr in objRootH.Rows)
                        {
                            DataRow Row = objRes.NewRow();
                            Row["Time"] = dr["Time"];
                            Row["LogId"] = Config.TempChangedValue;
                            double temp = (double)dr["Data"];
                            Row["Data"] = (m_fa * Math.Pow(temp, 3) + m_fb * Math.Pow(temp, 2) + m_fc * temp + m_fd);
                            objRes.Rows.Add(Row);
                        }
                        break;
                    }
            }
            return objRes;
        }

        /// <summary>
        /// Вычисляет таблицу Hashtable с данными расчета Scatter-кривой для построения опорной линии.
        /// </summary>
        /// <param name="nType">Тип расчета (Log, FirstO, SecondO или ThirdO).</param>
        /// <param name="fStartH">Начальное значение серии Н.</param>
        /// <param name="fStopH">Конечное значение серии Н.</param>
        /// <param name="a">Коэффициент a.</param>
        /// <param name="b">Коэффициент b.</param>
        /// <param name="c">Коэффициент c.</param>
        /// <param name="d">Коэффициент d.</param>
        /// <param name="objHSeries">Серия Н-унита</param>
        /// <param name="objVSeries">Серия V-унита.</param>
        /// <returns>Таблицу Hastable с данными опорной кривой по осям Н и V.</returns>
        public static Hashtable CalcHVReference(ScatterTypes nType, double fStartH, double fStopH, double a, double b, double c, double d, NUnit objHSeries, NUnit objVSeries)
        {
            double fEpsillon, fH;
            Hashtable objRes = new Hashtable();
            // This allows about 1000 steps per H unit, capped at 1000. Example: 0.2 to 0.5 gives
            // 300 steps of 0.001, and 0.2 to 1.5 gives 1000 steps of 0.0013.
            int nNum = Convert.ToInt32(Math.Round((fStopH - fStartH) * 1000));
            if (nNum > 1000)
            {
                nNum = 1000;
            }
            // If Stop equals Start, this is 0/0 = NaN and the loop does not run. A positive span
            // under 0.0005 rounds nNum to 0, so the step becomes Infinity and only fStartH is
            // evaluated.
            fEpsillon = (fStopH - fStartH) / nNum;

            List<double> objH = new List<double>();
            List<double> objV = new List<double>();

            // fStopH itself is excluded. Rounding accumulated in fTemp can add or drop one point.
            for (double fTemp = fStartH; fTemp < fStopH; fTemp += fEpsillon)
            {
                // The loop runs over visual H values. The formula gets the base value, and both
                // axes are stored as visual values.
                fH = objHSeries.GetBaseValue(fTemp);
                objH.Add(objHSeries.GetVisualValue(fH));
                switch (nType)
                {
                    case ScatterTypes.Log:
                        {
                            objV.Add(objVSeries.GetVisualValue(a * Math.Log(fH) + b));
                            break;
                        }
                    case ScatterTypes.FirstO:
                        {
                            objV.Add(objVSeries.GetVisualValue(a * fH + b));
                            break;
                        }
                    case ScatterTypes.SecondO:
                        {
                            objV.Add(objVSeries.GetVisualValue(a * Math.Pow(fH, 2) + b * fH + c));
                            break;
                        }
                    case ScatterTypes.ThirdO:
                        {
                            objV.Add(objVSeries.GetVisualValue(a * Math.Pow(fH, 3) + b * Math.Pow(fH, 2) + c * fH + d));
                            break;
                        }
                }
            }

            // The H and V lists have equal length, one entry per step.
            objRes.Add(MSIdentification.H, objH);
            objRes.Add(MSIdentification.V, objV);
            return objRes;
        }

        /// <summary>
        /// Выравнивает данные таблиц по времени.
        /// </summary>
        /// <param name="objH">Серия Н</param>
        /// <param name="objV">Серия V</param>
        /// <param name="objTabH">Выходная таблица Н</param>
        /// <param name="objTabV">Выходная таблица V</param>
        private void AlignTables(MeasurementSeries objH, MeasurementSeries objV, Guid nMSDSid, out DataTable objTabH, out DataTable objTabV)
        {
            // The fitting window is the overlap of H, V and the configured range.
            DateTime objStartTime = GetMaxDate(objH.Start, objV.Start);
            objStartTime = GetMaxDate(objStartTime, m_objTimeRange.Start);

            DateTime objStopTime = GetMinDate(objH.Stop, objV.Stop);
            objStopTime = GetMinDate(objStopTime, m_objTimeRange.Stop);

            objTabH = objH.GetDataNoLoad(nMSDSid, objStartTime, objStopTime);
            // The time line is built from the H rows and the configured range.
            List<long> nTimeLine = this.GetTimeLine(objTabH, m_objTimeRange);
            if (nTimeLine == null)
            {
                EEMSeriesNotCorrect();
            }
            // V is interpolated onto H's time line, so both tables pair row by row on Time. The
            // Join-based sums and the plain sums both depend on this.
            objTabV = objV.GetInterpolatedData(nTimeLine, nMSDSid, false);                      
        }

        /// <summary>
        /// Находит сумму измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH(DataTable objH, double fN)
        {
            // Each Sum helper returns the sum divided by fN, the H row count, so the fits work
            // with means.
            return objH.AsEnumerable().Select(A => A.Field<double>("Data")).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму квадратов измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH2(DataTable objH, double fN)
        {
            return objH.AsEnumerable().Select(A => Math.Pow(A.Field<double>("Data"), 2)).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму кубов измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH3(DataTable objH, double fN)
        {
            return objH.AsEnumerable().Select(A => Math.Pow(A.Field<double>("Data"), 3)).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму 4-х степеней измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH4(DataTable objH, double fN)
        {
            return objH.AsEnumerable().Select(A => Math.Pow(A.Field<double>("Data"), 4)).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму 5-х степеней измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH5(DataTable objH, double fN)
        {
            return objH.AsEnumerable().Select(A => Math.Pow(A.Field<double>("Data"), 5)).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму 6-х степеней измеренных значений серии Н.
        /// </summary>
        /// <param name="objH">Таблица данных Н.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH6(DataTable objH, double fN)
        {
            return objH.AsEnumerable().Select(A => Math.Pow(A.Field<double>("Data"), 6)).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму измеренных значений серии V.
        /// </summary>
        /// <param name="objV">Таблица данных V.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumV(DataTable objV, double fN)
        {
            return objV.AsEnumerable().Select(A => A.Field<double>("Data")).Sum()
                / fN;
        }

        /// <summary>
        /// Находит сумму вида (H*V) измеренных значений серий H и V.
        /// </summary>
        /// <param name="objH">Таблица данных серии Н.</param>
        /// <param name="objV">Таблица данных серии V.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumHV(DataTable objH, DataTable objV, double fN)
        {
            // H and V rows are paired on equal Time. Rows without a match drop out, and duplicate
            // times multiply the pairs, while the divisor stays fN.
            return objH.AsEnumerable()
                .Join(objV.AsEnumerable(), A => A.Field<DateTime>("Time"), B => B.Field<DateTime>("Time"), (A, B) =>
                    A.Field<double>("Data") * B.Field<double>("Data")).Sum() / fN;
        }

        /// <summary>
        /// Находит сумму вида (H^2*V)измеренных значений серий H и V.
        /// </summary>
        /// <param name="objH">Таблица данных серии Н.</param>
        /// <param name="objV">Таблица данных серии V.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH2V(DataTable objH, DataTable objV, double fN)
        {
            return objH.AsEnumerable()
                .Join(objV.AsEnumerable(), A => A.Field<DateTime>("Time"), B => B.Field<DateTime>("Time"), (A, B) =>
                    Math.Pow(A.Field<double>("Data"), 2) * B.Field<double>("Data")).Sum() / fN;
        }

        /// <summary>
        /// Находит сумму вида (H^3*V)измеренных значений серий H и V.
        /// </summary>
        /// <param name="objH">Таблица данных серии Н.</param>
        /// <param name="objV">Таблица данных серии V.</param>
        /// <param name="fN">Число измерений.</param>
        /// <returns>Искомую сумму.</returns>
        private double SumH3V(DataTable objH, DataTable objV, double fN)
        {
            return objH.AsEnumerable()
                .Join(objV.AsEnumerable(), A => A.Field<DateTime>("Time"), B => B.Field<DateTime>("Time"), (A, B) =>
                    Math.Pow(A.Field<double>("Data"), 3) * B.Field<double>("Data")).Sum() / fN;
        }

        #region IStdCalculation Members

        /// <summary>
        /// Инициализирует метод расчета исходя из конфигурационного XML-файла (без задания фиксированных профилей).
        /// </summary>
        /// <param name="XConfig">Элемент XML-конфига.</param>
        void IStdCalculations.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        /// <summary>
        /// Инициализирует метод расчета исходя из конфигурационного XML-файла (с заданием фиксированных профилей).
        /// </summary>
        /// <param name="XConfig">Элемент XML-конфига.</param>
        /// <param name="objIProfile">Интерфейс фиксированных профилей.</param>
        void IStdCalculations.Initialize(XElement XConfig, IStdProfiles objIProfile)
        {
            // This method does not use the profile.
            Initialize(XConfig);
        }

        /// <summary>
        /// Вычисляет массив результирующих значений.
        /// </summary>
        /// <param name="objTimeRange">Диапазон расчета.</param>
        /// <param name="cSeriesArgs">Таблица HastTable с сериями измерений Н и V.</param>
        /// <returns>Полученную в результате расчета результирующую серию измерений.</returns>
        MeasurementSeries IStdCalculations.Calculation(TimeRange objTimeRange, Hashtable cSeriesArgs, Guid nMSDSid)
        {
            return Calculate(objTimeRange, cSeriesArgs, nMSDSid);
        }

        /// <summary>
        /// Освобождает ресурсы, занятые экземпляром класса (необходимо для очистки памяти).
        /// </summary>
        void IStdCalculations.Dispose()
        {
            BaseDispose();
        }

        /// <summary>
        /// Возвращает элемент по умолчанию XML-конфига данного типа расчетов.
        /// </summary>
        /// <returns>Созданный элемент XML-конфига.</returns>
        XElement IStdCalculations.GetDefaultXML()
        {
            return DefaultXMLConfig();
        }

        /// <summary>
        /// Свойство IsConfigured указывает, является ли метод расчета настроенным. 
        /// </summary>
        bool IStdCalculations.IsConfigured
        {
            get { return this.m_bConfigured; }
        }

        /// <summary>
        /// Свойство MethodType возвращает тип метода расчета.
        /// </summary>
        CalcMethods IStdCalculations.MethodType
        {
            get { return this.m_nMethodType; }
        }

        /// <summary>
        /// Свойство ActiveTimeRange возвращает активный диапазон расчета.
        /// </summary>
        TimeRange IStdCalculations.ActiveTimeRange
        {
            // This is the fitting range read by Initialize, not the range of the last Calculate.
            get { return m_objTimeRange; }
        }

        #endregion
    }
}
