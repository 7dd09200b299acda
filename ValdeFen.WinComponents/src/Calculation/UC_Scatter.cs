/*
 * A WinForms user control that lets the user choose one of four scatter-width function types
 * (logarithmic, or a polynomial of degree one to three) in a radio group, and shows the matching
 * formula in a read-only text field. The host supplies the type, the coefficients a to d and a
 * calculated flag through ConfigureUserControl. Once the flag is set, the coefficients are printed
 * into the formula; until then the letters are shown. Selection changes made while the radio group
 * has focus are registered with the host as undo events, and ProcessUndoRedo sets the index back
 * for actions carrying this control's ID. The host constructor subscribes to the global UI-culture
 * event and Dispose removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Xml.Linq;
using System.Globalization;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utils;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Utilities;
using StandardCalculations = ValdeFen.Utilities.StandardCalculations;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Klasse zur Berechnung der Streubreite einer Schwelle 
    /// </summary>
    public class UC_Scatter : ClientControlBase, IHostControl, IClientControl
    {
        #region Membervariablen

        /// <summary>
        /// Host that receives close requests and undo registrations. It is null after the designer
        /// constructor, so every use checks it first.
        /// </summary>
        private IHostControl m_objHost;
        /// <summary>
        /// Koeffizient a
        /// </summary>
        double m_fa;
        /// <summary>
        /// Koeffizient b
        /// </summary>
        double m_fb;
        /// <summary>
        /// Koeffizient c
        /// </summary>
        double m_fc;
        /// <summary>
        /// Koeffizient d
        /// </summary>
        double m_fd;

        /// <summary>
        /// Ist Streubreite bereits berechnet
        /// </summary>
        bool m_IsCalculated;

        /// <summary>
        /// Wurde die Streubreite vom Benutzer verändert?
        /// </summary>
        bool m_bManualChange;

        /// <summary>
        /// Designervariable
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read-only display that only m_vUpdateFormula writes to.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit edtFormula;
        private System.Windows.Forms.Label laFormula;
        /// <summary>
        /// Its SelectedIndex is cast directly to ScatterTypes, so the item order here decides which
        /// enum value each choice means.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgScatterMethod;

        /// <summary>
        /// Formel logarithmische Streubreite
        /// </summary>
        private string szFormScatterLN = "v = {0} * ln(h) + {1}";
        /// <summary>
        /// Formel Polynom 1. Grades
        /// </summary>
        private string szFormScatterPoly1 = "v = {0} * h + {1}";
        /// <summary>
        /// Formel Polynom 2. Grades
        /// </summary>
        private string szFormScatterPoly2 = "v = {0} * h² + {1} * h + {2}";
        /// <summary>
        /// Formel Polynom 3. Grades
        /// </summary>
        private string szFormScatterPoly3 = "v = {0} * h³ + {1} * h² + {2} * h + {3}";

        #endregion

        #region Konstruktion / Destruktion
        /// <summary>
        /// Vom designer benötigter Konstruktor
        /// </summary>
        public UC_Scatter()
        {
            // Leaves m_objHost null and does not subscribe to the culture event.
            InitializeComponent();
            m_nID = Guid.NewGuid();
        }

        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="objHost">HostControl</param>
        /// <param name="objDefaultTimeRange">Zeitspanne</param>
        public UC_Scatter(IHostControl objHost, TimeRange objDefaultTimeRange)
        {
            InitializeComponent();
            this.m_objHost = objHost;
            m_nID = Guid.NewGuid();
            m_fa = m_fb = m_fc = m_fd = 0;

            // Änderungen über globale Spracheinstellung werden empfangen
            rgScatterMethod.SelectedIndex = 1;
            // Stepping through index 1 makes sure SelectedIndexChanged fires for index 0 even if 0
            // was already selected, so edtFormula gets the letter form of the log formula.
            // m_bManualChange is still false, so no undo entry is made.
            rgScatterMethod.SelectedIndex = 0;
            // Must be matched by the removal in Dispose, or the global API keeps a reference to
            // this control.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            m_IsDisposed = false;
        }

        /// <summary>
        /// Freigabe genutztes Ressorcen
        /// </summary>
        public void Dispose()
        {
            // Guard that makes repeated Dispose calls harmless, so the handler is not removed
            // twice and the base is not disposed twice.
            if (m_IsDisposed)
                return;

            // A new delegate instance removes the earlier one, because delegates compare equal on
            // target and method.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            m_IsDisposed = true;
        }
        #endregion

        #region Ereignisse
        /// <summary>
        /// Ereignishandler für Änderung der Streubreitenfunktion 
        /// </summary>
        /// <param name="sender">steuerndes Object</param>
        /// <param name="e">Parameter</param>
        private void rgScatterMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different function type makes the stored coefficients meaningless, so the formula
            // goes back to letters.
            m_IsCalculated = false;
            m_vUpdateFormula();
        }
        /// <summary>
        /// Ereignishandler für Änderung der Sprache
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <param name="szCulture"></param>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // The base name must match the embedded resources of this class, or GetString finds
            // nothing.
            ResourceManager cnResource = new ResourceManager("ValdeFen.WinComponents.Calculation.UC_Scatter", typeof(UC_Scatter).Assembly);
            // If the argument is not a CultureInfo, clCulture is null and ResourceManager falls
            // back to the current UI culture.
            CultureInfo clCulture = cultureInfo as CultureInfo;

            laFormula.Text = cnResource.GetString("laFormula.Text", clCulture);
            cnResource.ReleaseAllResources();
        }
        /// <summary>
        /// Ereignishandler für Änderung der Werte in rgScatterMethod
        /// </summary>
        /// <param name="sender">steuerndes Object</param>
        /// <param name="e">Parameter</param>
        private void rgScatterMethod_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // m_bManualChange is true only between Enter and Leave, so index changes made in code
            // while the group has no focus are not recorded.
            if ((e.NewValue != null) && (e.OldValue != null) && (m_bManualChange))
            {
                // The ID tags the action so that ProcessUndoRedo on this control can pick it out
                // among all registered actions.
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objHost != null)
                    m_objHost.RegisterUndoEvent(UndoType.ScatterTypeSelectedIndexChanged,
                        e.OldValue.ToString(), e.NewValue.ToString(), m_nID);
            }
        }

        /// <summary>
        /// Benutzer beginnt mit der Auswahl der Formel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgScatterMethod_Enter(object sender, EventArgs e)
        {
            // Opens the window in which index changes count as user edits for undo.
            m_bManualChange = true;
        }
        /// <summary>
        /// Benutzer beendet die Auswahl der Formel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgScatterMethod_Leave(object sender, EventArgs e)
        {
            // Closes the window opened in rgScatterMethod_Enter.
            m_bManualChange = false;
        }
        #endregion

        #region methoden
        /// <summary>
        /// Schließen des Usercontrol
        /// </summary>
        /// <param name="result">Ergebnis der Aktion</param>
        private void m_vClose(DialogResult result)
        {
            // With the designer constructor there is no host, so closing does nothing.
            if (m_objHost != null)
                m_objHost.Close(result);
        }
        /// <summary>
        /// Für das Undo Redo System gebrauchte Daten speichern
        /// </summary>
        /// <param name="xCfg"></param>
        private void m_vSaveConfig(XElement xCfg)
        {
            // Streubreitenwert abspeichern
            StandardCalculations.ScatterTypes nSelection = (StandardCalculations.ScatterTypes)rgScatterMethod.SelectedIndex;
            // Stored as the enum name, which ConfigureUserControl reads back with Enum.Parse.
            Config.AddXmlStringProperty(xCfg, "SubType", nSelection.ToString());
            // Writes the ID that undo actions are matched against.
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }

        /// <summary>
        /// Berechnung der Formel in edtFormula
        /// </summary>
        private void m_vUpdateFormula()
        {
            string szA = "a";
            string szB = "b";
            string szC = "c";
            string szD = "d";
            // Without a calculation, Poly2 shows "v = a * h² + b * h + c". After one, each letter
            // is replaced by its coefficient formatted with 3 as the precision argument.
            if (m_IsCalculated)
            {
                szA = Config.ToMeasurementValueString(m_fa, 3);
                szB = Config.ToMeasurementValueString(m_fb, 3);
                szC = Config.ToMeasurementValueString(m_fc, 3);
                szD = Config.ToMeasurementValueString(m_fd, 3);
            }

            StandardCalculations.ScatterTypes nSelection = (StandardCalculations.ScatterTypes)rgScatterMethod.SelectedIndex;
            // An index outside the four cases, such as -1 with nothing selected, matches no branch
            // and leaves the text unchanged.
            switch (nSelection)
            {
                case StandardCalculations.ScatterTypes.ScatterLN:
                    edtFormula.Text = String.Format(szFormScatterLN, szA, szB);
                    break;
                case StandardCalculations.ScatterTypes.ScatterPoly1:
                    edtFormula.Text = String.Format(szFormScatterPoly1, szA, szB);
                    break;
                case StandardCalculations.ScatterTypes.ScatterPoly2:
                    edtFormula.Text = String.Format(szFormScatterPoly2, szA, szB, szC);
                    break;
                case StandardCalculations.ScatterTypes.ScatterPoly3:
                    edtFormula.Text = String.Format(szFormScatterPoly3, szA, szB, szC, szD);
                    break;
            }
        }

        #endregion

        #region Interfaceimplementierungen
        /// <summary>
        /// Schließen des Usercontrols
        /// </summary>
        /// <param name="result">Ergebnis der Aktion</param>
        void IHostControl.Close(DialogResult result)
        {
            // The host-side Close forwards to this control's own host, if one exists.
            m_vClose(result);
        }

        #endregion

        #region Properties

        int IClientControl.Width
        {
            get { return this.Width; }
        }

        int IClientControl.Height
        {
            get { return this.Height; }
        }

        #endregion

        #region IClientControl Members
        /// <summary>
        /// Speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="content"></param>
        void IHostControl.Save(object sender, object content)
        {
        }


        void IClientControl.Dispose()
        {
            // Runs the guarded Dispose, so the culture handler is also removed.
            Dispose();
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            // Only the type and the ID are written; the coefficients are not.
            m_vSaveConfig(xCfg);
        }

        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            // Zwischenspeichern der Parameter der Streubreitenfunktion
            StandardCalculations.ScatterTypes nSelection = (StandardCalculations.ScatterTypes)(Enum.Parse(typeof(StandardCalculations.ScatterTypes), xCfg.Attribute("SubType").Value));
            // The SubType attribute is required, because Enum.Parse fails without it. ID and
            // IsCalculated are optional.
            m_fa = Config.GetDoubleXMLProperty(xCfg, "a");
            m_fb = Config.GetDoubleXMLProperty(xCfg, "b");
            m_fc = Config.GetDoubleXMLProperty(xCfg, "c");
            m_fd = Config.GetDoubleXMLProperty(xCfg, "d");

            // Streubreite
            if (xCfg.Attribute("ID") != null)
                m_nID = new Guid(xCfg.Attribute("ID").Value);

            // If this changes the index, SelectedIndexChanged resets m_IsCalculated to false. That
            // is why IsCalculated is read only after this line.
            rgScatterMethod.SelectedIndex = (int)nSelection;

            // Bereits berechnet
            if (xCfg.Attribute("IsCalculated") != null)
                m_IsCalculated = Convert.ToBoolean(xCfg.Attribute("IsCalculated").Value);

            // Redraws the formula with the flag that was just restored. The event handler may
            // already have drawn letters.
            m_vUpdateFormula();
        }

        /// <summary>
        /// Replays a recorded radio-group change onto this control.
        /// </summary>
        void IClientControl.ProcessUndoRedo(UndoAction objUndoAction, XElement xConfig)
        {
            if (objUndoAction == null)
                return;

            // Actions that belong to other controls are ignored.
            if (objUndoAction.IDContainer.UCID != m_nID)
                return;

            // int.MinValue marks that no handled undo type was found, so nothing is applied.
            int nValue = int.MinValue;

            switch (objUndoAction.Type)
            {
                case UndoType.ScatterTypeSelectedIndexChanged:
                    nValue = int.Parse(xConfig.Element("Value").Value);
                    break;
            }

            // Setting the index fires SelectedIndexChanged, which clears m_IsCalculated and shows
            // the letter formula.
            if (nValue != int.MinValue)
                rgScatterMethod.SelectedIndex = nValue;
        }


        string IClientControl.GetParameterCheckMessage(List<Config.ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            // The control has no parameters to validate, so it always reports no message.
            return string.Empty;
        }

        #endregion

        #region Vom Winform Designer generierter Code
        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup of the component container before the base disposes the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Scatter));
            this.edtFormula = new DevExpress.XtraEditors.TextEdit();
            this.laFormula = new System.Windows.Forms.Label();
            this.rgScatterMethod = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.edtFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgScatterMethod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtFormula
            // 
            resources.ApplyResources(this.edtFormula, "edtFormula");
            this.edtFormula.Name = "edtFormula";
            this.edtFormula.Properties.ReadOnly = true;
            // 
            // laFormula
            // 
            resources.ApplyResources(this.laFormula, "laFormula");
            this.laFormula.Name = "laFormula";
            // 
            // rgScatterMethod
            // 
            resources.ApplyResources(this.rgScatterMethod, "rgScatterMethod");
            this.rgScatterMethod.Name = "rgScatterMethod";
            this.rgScatterMethod.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgScatterMethod.Properties.Items"), resources.GetString("rgScatterMethod.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgScatterMethod.Properties.Items2"), resources.GetString("rgScatterMethod.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgScatterMethod.Properties.Items4"), resources.GetString("rgScatterMethod.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgScatterMethod.Properties.Items6"), resources.GetString("rgScatterMethod.Properties.Items7"))});
            this.rgScatterMethod.SelectedIndexChanged += new System.EventHandler(this.rgScatterMethod_SelectedIndexChanged);
            this.rgScatterMethod.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rgScatterMethod_EditValueChanging);
            this.rgScatterMethod.Leave += new System.EventHandler(this.rgScatterMethod_Leave);
            this.rgScatterMethod.Enter += new System.EventHandler(this.rgScatterMethod_Enter);
            // 
            // UC_Scatter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rgScatterMethod);
            this.Controls.Add(this.laFormula);
            this.Controls.Add(this.edtFormula);
            this.Name = "UC_Scatter";
            ((System.ComponentModel.ISupportInitialize)(this.edtFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgScatterMethod.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
