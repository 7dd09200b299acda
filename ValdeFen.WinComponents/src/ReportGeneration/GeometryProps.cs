/*
 * Keeps an XML "Geometry" element of report options in step with a WinForms user control and
 * reports every user edit to a host object. The constructor builds a default element with
 * GenerateXMLProps, and each check box, date or text change handler then writes its value into a
 * child of that element. While m_bForceUpdate is true, the handler also passes the whole element
 * to the host through IRepCallProp.UpdateCompPropConfig. SetPropConfig turns those notifications
 * off, loads the controls from a saved configuration, and then adopts the saved element. The
 * control also follows UI culture change events and unsubscribes when disposed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using DevExpress.XtraEditors;
using static ValdeFen.Common.Config;

namespace ValdeFen.WinComponents.ReportGeneration {
	public partial class GeometryProps : DevExpress.XtraEditors.XtraUserControl, IReportCompProps {
		/// <summary>
		/// The element every change handler writes into; it is replaced by the saved element in
		/// SetPropConfig.
		/// </summary>
		private XElement m_XReportProps;
		/// <summary>
		/// Must implement IRepCallProp, or the cast in any change handler throws
		/// InvalidCastException once notifications are on.
		/// </summary>
		private object m_objHost;
		/// <summary>
		/// When false, the handlers still update m_XReportProps but do not notify the host; this
		/// lets the code fill controls without echoing each value back.
		/// </summary>
		private bool m_bForceUpdate;

		public GeometryProps(object objHost, ValdeFen.Common.Config.ReportTypes nRepType, bool bStartIndicator) {
			m_objHost = objHost;

			m_bForceUpdate = true;
			// Built before InitializeComponent so the element exists before any handler wired
			// there can run.
			m_XReportProps = GenerateXMLProps(nRepType);

			InitializeComponent();

			// Setting today's date fires ddDate_EditValueChanged, which stores the date in the
			// XML; the flag stops that default from being sent to the host.
			m_bForceUpdate = false;
			ddDate.EditValue = System.DateTime.Now;
			m_bForceUpdate = true;

			// UICulture Reagiert:
			ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
			// Also unsubscribes when disposal goes through Component.Dispose, which does not reach
			// the hiding Dispose below.
			this.Disposed += (sender, e) => ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
		}
		/*************************************************************************/
		//	Disposent... jo
		/*************************************************************************/
		public new void Dispose() {
			// UICulture nicht mehr weiterreichen!
			ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			// Component.Dispose raises Disposed, so the lambda registered in the constructor runs
			// here as well.
			base.Dispose();
		}

		/// <summary>
		/// Reads label and tab captions from the WorkspaceProps resource set; check box captions
		/// are not refreshed here. If cultureInfo is not a CultureInfo, ci is null and GetString
		/// uses the current UI culture.
		/// </summary>
		private void GlobalAPI_Event_UICultureChanged(Object cultureInfo, string szCulture) {
			ResourceManager resources = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.WorkspaceProps", typeof(WinComponents.ReportGeneration.WorkspaceProps).Assembly);
			CultureInfo ci = (cultureInfo as CultureInfo);

			this.laAddress.Text = resources.GetString("laAddress.Text", ci);
			this.laCity.Text = resources.GetString("laCity.Text", ci);
			this.laConstruction.Text = resources.GetString("laConstruction.Text", ci);
			this.laEditor.Text = resources.GetString("laEditor.Text", ci);
			this.laFirstname.Text = resources.GetString("laFirstname.Text", ci);
			this.laLastname.Text = resources.GetString("laLastname.Text", ci);
			this.laMeasurementPoint.Text = resources.GetString("laMeasurementPoint.Text", ci);
			this.laMPName.Text = resources.GetString("laMPName.Text", ci);
			this.laProject.Text = resources.GetString("laProject.Text", ci);
			this.laStreet.Text = resources.GetString("laStreet.Text", ci);
			this.tcpOptions.Text = resources.GetString("tcpOptions.Text", ci);
			this.tcpReportInfo.Text = resources.GetString("tcpReportInfo.Text", ci);

			// A new ResourceManager is created on every event, so its loaded resource sets are
			// released right after use.
			resources.ReleaseAllResources();
		}

		/// <summary>
		/// Static, so callers can get default props without creating the control. The local starts
		/// as null, so each call returns a new element with the report type and a creation
		/// timestamp as attributes, four Show flags set to "True", and nine empty text children.
		/// The Date child is separate from the Date attribute and receives the date picked in
		/// ddDate.
		/// </summary>
		public static XElement GenerateXMLProps(ValdeFen.Common.Config.ReportTypes nReportType) {
			XElement m_XReportProps = null;

			if (m_XReportProps == null) {
				m_XReportProps = new XElement("Geometry");
			}
			m_XReportProps.RemoveAll();
			m_XReportProps.Add(new XAttribute("Type", nReportType.ToString()));
			m_XReportProps.Add(new XAttribute("Date", System.DateTime.Now.ToString()));
			m_XReportProps.Add(new XElement("ShowParameterTable", Boolean.TrueString));
			m_XReportProps.Add(new XElement("ShowGeometryGraphic", Boolean.TrueString));
			m_XReportProps.Add(new XElement("ShowDischargeCurve", Boolean.TrueString));
			m_XReportProps.Add(new XElement("ShowValueTable", Boolean.TrueString));
			m_XReportProps.Add(new XElement("Date"));
			m_XReportProps.Add(new XElement("Project"));
			m_XReportProps.Add(new XElement("Construction"));
			m_XReportProps.Add(new XElement("MeasurementPoint"));
			m_XReportProps.Add(new XElement("Lastname"));
			m_XReportProps.Add(new XElement("Firstname"));
			m_XReportProps.Add(new XElement("Street"));
			m_XReportProps.Add(new XElement("City"));
			m_XReportProps.Add(new XElement("Editor"));

			return m_XReportProps;
		}

		private void cbConfigParametersTable_CheckedChanged(object sender, EventArgs e) {
			// bool.ToString writes "True" or "False", which Boolean.Parse in SetPropConfig reads
			// back.
			m_XReportProps.Element("ShowParameterTable").Value = cbConfigParametersTable.Checked.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void cbGeometryGraphic_CheckedChanged(object sender, EventArgs e) {
			m_XReportProps.Element("ShowGeometryGraphic").Value = cbGeometryGraphic.Checked.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void cbDischargeCurve_CheckedChanged(object sender, EventArgs e) {
			m_XReportProps.Element("ShowDischargeCurve").Value = cbDischargeCurve.Checked.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void cbValueTable_CheckedChanged(object sender, EventArgs e) {
			m_XReportProps.Element("ShowValueTable").Value = cbValueTable.Checked.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void ddDate_EditValueChanged(object sender, EventArgs e) {
			// AllowNullInput lets the user clear the date; a null value leaves the stored Date
			// unchanged and sends no update.
			if (ddDate.EditValue != null) {
				// ToShortDateString uses the current culture, and SetPropConfig reads the value
				// back with DateTime.TryParse, which also uses the current culture.
				m_XReportProps.Element("Date").Value = ((DateTime)ddDate.EditValue).ToShortDateString();
				if (m_bForceUpdate)
					((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
			}
		}

		private void edtProject_EditValueChanged(object sender, EventArgs e) {
			// The text is stored as entered, and the whole element is sent, not just this field.
			m_XReportProps.Element("Project").Value = edtProject.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtConstruction_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("Construction").Value = edtConstruction.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtMeasurementPoint_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("MeasurementPoint").Value = edtMeasurementPoint.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtLastName_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("Lastname").Value = edtLastName.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtFirstname_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("Firstname").Value = edtFirstname.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtStreet_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("Street").Value = edtStreet.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtCity_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("City").Value = edtCity.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		private void edtEditor_EditValueChanged(object sender, EventArgs e) {
			m_XReportProps.Element("Editor").Value = edtEditor.EditValue.ToString();
			if (m_bForceUpdate)
				((IRepCallProp)m_objHost).UpdateCompPropConfig(Guid.Empty, MSDataSetComponents.LGeometryProps, m_XReportProps);
		}

		/****************************   PUBLIC INTERFACE IReportCompProps  *********************************/
		#region IReportCompProps Members

		void IReportCompProps.SetPropConfig(XElement XConfig) {
			// Each assignment below can fire its change handler, which would otherwise notify the
			// host once for every loaded field.
			m_bForceUpdate = false;

			try {
				// A null config leaves the controls and m_XReportProps unchanged.
				if (XConfig != null) {
					// Missing children leave their controls unchanged. A missing Geometry child
					// causes a NullReferenceException, and a flag that is not "True" or "False"
					// makes Boolean.Parse throw. Either exception is swallowed below, which skips
					// the remaining fields and keeps the old element.
					if (XConfig.Element("Geometry").Element("ShowParameterTable") != null) {
						cbConfigParametersTable.Checked = Boolean.Parse(XConfig.Element("Geometry").Element("ShowParameterTable").Value);
					}
					if (XConfig.Element("Geometry").Element("ShowGeometryGraphic") != null) {
						cbGeometryGraphic.Checked = Boolean.Parse(XConfig.Element("Geometry").Element("ShowGeometryGraphic").Value);
					}
					if (XConfig.Element("Geometry").Element("ShowDischargeCurve") != null) {
						cbDischargeCurve.Checked = Boolean.Parse(XConfig.Element("Geometry").Element("ShowDischargeCurve").Value);
					}
					if (XConfig.Element("Geometry").Element("ShowValueTable") != null) {
						cbValueTable.Checked = Boolean.Parse(XConfig.Element("Geometry").Element("ShowValueTable").Value);
					}
					if (XConfig.Element("Geometry").Element("Date") != null) {
						DateTime dtDate;
						// An unparsable date is skipped quietly, so the picker keeps its current
						// value.
						if (DateTime.TryParse(XConfig.Element("Geometry").Element("Date").Value, out dtDate))
							ddDate.EditValue = dtDate;
					}
					if (XConfig.Element("Geometry").Element("Project") != null) {
						edtProject.EditValue = XConfig.Element("Geometry").Element("Project").Value;
					}
					if (XConfig.Element("Geometry").Element("Construction") != null) {
						edtConstruction.EditValue = XConfig.Element("Geometry").Element("Construction").Value;
					}
					if (XConfig.Element("Geometry").Element("MeasurementPoint") != null) {
						edtMeasurementPoint.EditValue = XConfig.Element("Geometry").Element("MeasurementPoint").Value;
					}
					if (XConfig.Element("Geometry").Element("Lastname") != null) {
						edtLastName.EditValue = XConfig.Element("Geometry").Element("Lastname").Value;
					}
					if (XConfig.Element("Geometry").Element("Firstname") != null) {
						edtFirstname.EditValue = XConfig.Element("Geometry").Element("Firstname").Value;
					}
					if (XConfig.Element("Geometry").Element("Street") != null) {
						edtStreet.EditValue = XConfig.Element("Geometry").Element("Street").Value;
					}
					if (XConfig.Element("Geometry").Element("City") != null) {
						edtCity.EditValue = XConfig.Element("Geometry").Element("City").Value;
					}
					if (XConfig.Element("Geometry").Element("Editor") != null) {
						edtEditor.EditValue = XConfig.Element("Geometry").Element("Editor").Value;
					}
					// Handlers fired during the loading above wrote into the previous element.
					// From here on, edits change the caller's own Geometry node, because Element
					// returns that node itself.
					m_XReportProps = XConfig.Element("Geometry");
				}
			}
			catch (System.Exception) { }

			// Runs after the empty catch as well, so a failed load never leaves notifications
			// switched off.
			m_bForceUpdate = true;
		}

		/// <summary>
		/// No caption, rotation or caption text setting applies to this component, so these
		/// interface members do nothing.
		/// </summary>
		void IReportCompProps.SetCaptionStatus(bool bStatus) {
		}

		void IReportCompProps.SetGraphRotation(bool bStatus) {
		}

		void IReportCompProps.SetCaptionText(string szCaption) {
		}

		/// <summary>
		/// Calls the hiding Dispose, so the culture handler is removed when the host disposes
		/// through the interface.
		/// </summary>
		void IReportCompProps.Dispose() {
			Dispose();
		}

		#endregion
	}
}
