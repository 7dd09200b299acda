using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.Units;
using DevExpress.XtraPrinting;
using ValdeFen.Common;
using ValdeFen.WinComponents;
using Config = ValdeFen.Common.Config;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using System.Linq;
using System.Xml.Linq;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Contains the complete Flow Calculation GUI.
	/// </summary>
	public partial class PelraToCalcView : XtraUserControl, IHostControl
	{
		#region Public Types

		/// <summary>
		/// indicate what is called the behaviour of the flow calculation dialog
		/// </summary>
		public enum CallComponents
		{
			/// <summary>
			/// the dialog is called from the main menu
			/// </summary>
			BaseMenu,
			/// <summary>
			/// the dialog is called from the calculation method 
			/// </summary>
			HydraulicCalcMethod,
			/// <summary>
			/// the dialog is called from the calculation of a q/h value
			/// </summary>
			HydraulicCalcQ,
			/// <summary>
			/// the dialog is called from the GeoManager
			/// </summary>
			GeoManager,
			PelraTo,
		}

		/// <summary>
		/// Indicates what the fix point of the flow calculation is.
		/// </summary>
		public enum CalcStates
		{
			/// <summary>
			/// NothingSelected and None share the value 0, so the two compare equal.
			/// </summary>
			NothingSelected = 0,
			None = 0,
			QFix,
			hFix,
			vFix,
			IFix,
			kFix,
			hkFix,
			hQFix,
			hIFix,
			QkFix,
			QIFix,
			kIFix
		}

		/// <summary>
		/// Indicates which values of the flow calculation have been changed
		/// </summary>
		public enum ChangedValue
		{
			/// <summary>
			/// none of them
			/// </summary>
			none = 0,
			/// <summary>
			/// the water level is changed
			/// </summary>
			h,
			/// <summary>
			/// The velocity is changed
			/// </summary>
			v,
			/// <summary>
			/// The flow rate is changed
			/// </summary>
			Q,
			/// <summary>
			/// The energy slope is changed.
			/// </summary>
			I,
			/// <summary>
			/// The roughness value is changed.
			/// </summary>
			k,
			Level
		}

		/// <summary>
		/// Indicates the different calculation method of the flow calculation.
		/// </summary>
		public enum CalculationMethod
		{
			/// <summary>
			/// Continuity equation is used for the calculation.
			/// </summary>
			ContinuityEquation,
			/// <summary>
			/// Manning-Stricker equation is used for the calculation.
			/// </summary>
			ManningStrickler
		}

		/// <summary>
		/// Indicates the type of the EC threshold of the flow calculation.
		/// </summary>
		public enum ECErrorThreshold
		{
			/// <summary>
			/// Sets the threshold to a quaranty level.
			/// </summary>
			Guaranty,
			/// <summary>
			/// Sets the threshold to a traffic level.
			/// </summary>
			Traffic
		}

		/// <summary>
		/// The result of the flow calculation.
		/// </summary>
		public enum FlowResult
		{
			/// <summary>
			/// Indicates that the calculation was canceled.
			/// </summary>
			Cancel,
			/// <summary>
			/// Indicates that the calculation results shoul be saved to GeoManager.
			/// </summary>
			Save2GeoManager,
			/// <summary>
			/// Indicates that the calculation results shoul be saved to MP.
			/// </summary>
			Save2MP,
			/// <summary>
			/// Indicated that the calculation results shoul overwrite the selected y,V,Q values in MP.
			/// </summary>
			Overwrite,
			None
		}

		#endregion

		/// <summary>
		/// setup the calibration configuration
		/// </summary>
		private void SetCertificateByXML(XElement xCertificationConfig)
		{
			// The data entry control is created and added to the panel once; later calls reuse it.
			// Tables absent from the XML therefore keep whatever data was loaded before.
			if (m_objECDataEntry == null)
			{
				m_objECDataEntry = new UC_ECDataEntry();
				pcECTable.Controls.Add(m_objECDataEntry);
			}

			if (xCertificationConfig.Element("Qmax") != null)
			{
				UC_ECQmax.BaseValue = Config.ToMeasurementValue(xCertificationConfig.Element("Qmax").Value, "");
			}
			else
			{
				UC_ECQmax.BaseValue = 0;
			}

			if (xCertificationConfig.Element("FlowrateUnit") != null && m_objECDataEntry != null)
			{
				m_objECDataEntry.FlowrateUnit = xCertificationConfig.Element("FlowrateUnit").Value;
			}

			if (xCertificationConfig.Element("LevelUnit") != null && m_objECDataEntry != null)
			{
				m_objECDataEntry.LevelUnit = xCertificationConfig.Element("LevelUnit").Value;
			}

			if (xCertificationConfig.Element("GuarantyErrorThreshold") != null)
			{
				// bool.Parse accepts only "true" or "false", ignoring case and surrounding
				// whitespace; any other text throws FormatException. The same applies to the
				// report flags below.
				cbECGuarantyET.Checked = bool.Parse(xCertificationConfig.Element("GuarantyErrorThreshold").Value);
			}
			else
			{
				cbECGuarantyET.Checked = true;
			}

			if (xCertificationConfig.Element("GETValue") != null)
			{
				UC_ECGuarantyET.BaseValue = Config.ToMeasurementValue(xCertificationConfig.Element("GETValue").Value, "");
			}
			else
			{
				// The f suffix forces floating division, giving 0.06; plain 6 / 100 would be
				// integer 0. The same applies to 10 / 100f, which gives 0.10.
				UC_ECGuarantyET.BaseValue = 6 / 100f;
			}

			if (xCertificationConfig.Element("TETValue") != null)
			{
				UC_ECTrafficET.BaseValue = Config.ToMeasurementValue(xCertificationConfig.Element("TETValue").Value, "");
			}
			else
			{
				UC_ECTrafficET.BaseValue = 10 / 100f;
			}

			// True selects index 0, the before-calibration state; false selects index 1. A missing
			// element also selects index 0.
			if (xCertificationConfig.Element("BeforeCalibration") != null)
			{
				if (bool.Parse(xCertificationConfig.Element("BeforeCalibration").Value))
				{
					rbgECCalibrationState.SelectedIndex = 0;
				}
				else
				{
					rbgECCalibrationState.SelectedIndex = 1;
				}
			}
			else
			{
				rbgECCalibrationState.SelectedIndex = 0;
			}

			if (xCertificationConfig.Element("BeforeCalTable") != null)
			{
				m_objECDataEntry.SetDataBefore(xCertificationConfig.Element("BeforeCalTable"));
			}

			if (xCertificationConfig.Element("AfterCalTable") != null)
			{
				m_objECDataEntry.SetDataAfter(xCertificationConfig.Element("AfterCalTable"));
			}

			// If ReportConfig is missing, all report fields keep their current values. If only a
			// child element is missing, text fields become empty, graph and table default to
			// shown, and header/footer defaults to not hidden.
			if (xCertificationConfig.Element("ReportConfig") != null)
			{
				edtECCity.Text = xCertificationConfig.Element("ReportConfig").Element("City") != null ? xCertificationConfig.Element("ReportConfig").Element("City").Value : string.Empty;
				edtECConstruction.Text = xCertificationConfig.Element("ReportConfig").Element("Contruction") != null ? xCertificationConfig.Element("ReportConfig").Element("Contruction").Value : string.Empty;
				edtECEditor.Text = xCertificationConfig.Element("ReportConfig").Element("Editor") != null ? xCertificationConfig.Element("ReportConfig").Element("Editor").Value : string.Empty;
				edtECFirstname.Text = xCertificationConfig.Element("ReportConfig").Element("Firstname") != null ? xCertificationConfig.Element("ReportConfig").Element("Firstname").Value : string.Empty;
				edtECLastname.Text = xCertificationConfig.Element("ReportConfig").Element("Lastname") != null ? xCertificationConfig.Element("ReportConfig").Element("Lastname").Value : string.Empty;
				edtECMeasurementPoint.Text = xCertificationConfig.Element("ReportConfig").Element("MeasurementPoint") != null ? xCertificationConfig.Element("ReportConfig").Element("MeasurementPoint").Value : string.Empty;
				edtECProject.Text = xCertificationConfig.Element("ReportConfig").Element("Project") != null ? xCertificationConfig.Element("ReportConfig").Element("Project").Value : string.Empty;
				edtECStreet.Text = xCertificationConfig.Element("ReportConfig").Element("Street") != null ? xCertificationConfig.Element("ReportConfig").Element("Street").Value : string.Empty;
				cbECShowGraph.Checked = xCertificationConfig.Element("ReportConfig").Element("UseGraphic") != null ? bool.Parse(xCertificationConfig.Element("ReportConfig").Element("UseGraphic").Value) : true;
				cbECShowTable.Checked = xCertificationConfig.Element("ReportConfig").Element("UseTable") != null ? bool.Parse(xCertificationConfig.Element("ReportConfig").Element("UseTable").Value) : true;
				cbHideHF1.Checked = xCertificationConfig.Element("ReportConfig").Element("HideHeaderFooter") != null ? bool.Parse(xCertificationConfig.Element("ReportConfig").Element("HideHeaderFooter").Value) : false;

				if (xCertificationConfig.Element("ReportConfig").Element("Date") != null)
				{
					// The date is parsed with the invariant culture, so the stored text reads the
					// same under any user locale. Text it cannot parse throws FormatException.
					System.Globalization.CultureInfo oEnUS = System.Globalization.CultureInfo.InvariantCulture;

					ddECDate.EditValue = DateTime.Parse(xCertificationConfig.Element("ReportConfig").Element("Date").Value, oEnUS);
				}
				else
				{
					// With no stored date, the report date defaults to the current time.
					ddECDate.EditValue = DateTime.Now;
				}
			}
		}
	}
}
