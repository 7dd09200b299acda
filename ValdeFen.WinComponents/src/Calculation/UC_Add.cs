/*
 * A user control that collects one tuple of level, target flow and actual flow, pre-filled with
 * the values passed in. The constructor copies the unit configurations into private NUnit objects,
 * builds the controls, binds each input field to its unit, then seeds the fields and sets the
 * label texts. On OK, the three base values and the row id are handed to the host's AddDataTuple,
 * and the parent form is closed. Close shuts the form without passing anything. Both buttons cast
 * Parent to Form, so the control must sit directly inside a Form.
 */
using System;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using System.Windows.Forms;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Oberklasse für das Hinzufügen neuer Werte zum Kalibrierungswizard
    /// </summary>
    public class UC_ECAddTuple : XtraUserControl
    {
        /// <summary>
        /// Designervariable
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Eingabefeld Qactual
        /// </summary>
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Qactual;
        /// <summary>
        /// Eingabefeld Qtarget
        /// </summary>
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Qtarget;
        /// <summary>
        /// Eingabefeld Level
        /// </summary>
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Level;

        /// <summary>
        /// Their texts and positions come from resources in InitializeComponent; the constructor
        /// later replaces the three label texts.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl la_Qactual;
        private DevExpress.XtraEditors.LabelControl la_Qtarget;
        private DevExpress.XtraEditors.LabelControl la_Height;                

        /// <summary>
        /// Hostcontrol (Wizard)
        /// </summary>
        private object m_objHost;

        /// <summary>
        /// Level
        /// </summary>
        private double m_fLevel;
        /// <summary>
        /// Sollwert Abfluss
        /// </summary>
        private double m_fQtarget;
        /// <summary>
        /// Istwert Abfluss
        /// </summary>
        private double m_fQactual;
        /// <summary>
        /// Zeilennummer der bearbeiteten Zeile
        /// </summary>
        private int m_nRowID;
        /// <summary>
        /// Unit für Level
        /// </summary>
        private NUnit m_objLevel;
        /// <summary>
        /// Unit für QActual
        /// </summary>
        private NUnit m_objQactual;
        /// <summary>
        /// Unit für Qtarget
        /// </summary>
        private NUnit m_objQtarget;
        #region Vom Winform Designer generierter Code
        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the contents of components are released, and only when called through Dispose
            // rather than from a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ECAddTuple));
            this.UC_Qactual = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Qtarget = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_Level = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.la_Qactual = new DevExpress.XtraEditors.LabelControl();
            this.la_Qtarget = new DevExpress.XtraEditors.LabelControl();
            this.la_Height = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // UC_Qactual
            // 
            this.UC_Qactual.BaseValue = double.NaN;
            this.UC_Qactual.DisplayValue = double.NaN;
            this.UC_Qactual.IsEnableEditField = true;
            this.UC_Qactual.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Qactual, "UC_Qactual");
            this.UC_Qactual.Max = 1.7976931348623157E+308;
            this.UC_Qactual.Min = -1.7976931348623157E+308;
            this.UC_Qactual.Name = "UC_Qactual";
            this.UC_Qactual.Unit = null;
            // 
            // UC_Qtarget
            // 
            this.UC_Qtarget.BaseValue = double.NaN;
            this.UC_Qtarget.DisplayValue = double.NaN;
            this.UC_Qtarget.IsEnableEditField = true;
            this.UC_Qtarget.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Qtarget, "UC_Qtarget");
            this.UC_Qtarget.Max = 1.7976931348623157E+308;
            this.UC_Qtarget.Min = -1.7976931348623157E+308;
            this.UC_Qtarget.Name = "UC_Qtarget";
            this.UC_Qtarget.Unit = null;
            // 
            // UC_Level
            // 
            this.UC_Level.BaseValue = double.NaN;
            this.UC_Level.DisplayValue = double.NaN;
            this.UC_Level.IsEnableEditField = true;
            this.UC_Level.IsEnableUnitField = true;
            resources.ApplyResources(this.UC_Level, "UC_Level");
            this.UC_Level.Max = 1.7976931348623157E+308;
            this.UC_Level.Min = -1.7976931348623157E+308;
            this.UC_Level.Name = "UC_Level";
            this.UC_Level.Unit = null;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // la_Qactual
            // 
            this.la_Qactual.AllowHtmlString = true;
            resources.ApplyResources(this.la_Qactual, "la_Qactual");
            this.la_Qactual.Name = "la_Qactual";
            // 
            // la_Qtarget
            // 
            this.la_Qtarget.AllowHtmlString = true;
            resources.ApplyResources(this.la_Qtarget, "la_Qtarget");
            this.la_Qtarget.Name = "la_Qtarget";
            // 
            // la_Height
            // 
            this.la_Height.AllowHtmlString = true;
            resources.ApplyResources(this.la_Height, "la_Height");
            this.la_Height.Name = "la_Height";
            // 
            // UC_ECAddTuple
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UC_Qactual);
            this.Controls.Add(this.UC_Qtarget);
            this.Controls.Add(this.UC_Level);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.la_Qactual);
            this.Controls.Add(this.la_Qtarget);
            this.Controls.Add(this.la_Height);
            this.Name = "UC_ECAddTuple";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Standardkonstruktor für das anlegen neuer Werte zum Wizard
        /// </summary>
        /// <param name="objHost">Hostcontrol</param>
        /// <param name="fLevel">Level</param>
        /// <param name="fQtarget">Sollwert Abfluss</param>
        /// <param name="fQactual">Istwert Abfluss</param>
        /// <param name="nRowHandle">Zeilennummer der bearbeiten Zeile </param>
        /// <param name="objFlowrate">Einheit für Abfluss</param>
        /// <param name="objLevel">Einheit für Level</param>
        public UC_ECAddTuple(object objHost, double fLevel, double fQtarget, double fQactual, int nRowHandle, NUnit objFlowrate, NUnit objLevel)
        {
            // The host is kept as object and cast to UC_ECDataEntry only on OK; any other host
            // type makes that cast throw InvalidCastException.
            m_objHost = objHost;
            // The row id is not used here; it is passed back unchanged so the host can tell which
            // row the tuple belongs to.
            m_nRowID = nRowHandle;

            // Each field gets its own new NUnit built from the caller's XML configuration, so
            // setting Category later affects only these instances and not the caller's objects.
            // Both flow fields start from the same flow unit.
            m_objQactual = new NUnit(objFlowrate.CurrentConfigurationAsXML());
            m_objQtarget = new NUnit(objFlowrate.CurrentConfigurationAsXML());
            m_objLevel = new NUnit(objLevel.CurrentConfigurationAsXML());            
            
            // This must run before UnitInitialization and the BaseValue assignments, because the
            // UC_NUnit fields are created here; otherwise they would still be null.
            InitializeComponent();

            // This resets every field to 0, and the checks below then overwrite the fields with
            // the passed values.
            UnitInitialization();
            // NaN marks a missing value and is shown as 0, so the field never starts empty. For
            // example, fLevel = NaN gives a base level of 0, while fLevel = 2.5 gives 2.5.
            if (!double.IsNaN(fLevel))
            {
                m_fLevel = fLevel;
                UC_Level.BaseValue = fLevel;
            }
            else
            {
                m_fLevel = 0;
                UC_Level.BaseValue = 0;
            }
            // Same NaN-to-0 rule for the target flow.
            if (!double.IsNaN(fQtarget))
            {
                m_fQtarget = fQtarget;
                UC_Qtarget.BaseValue = fQtarget;
            }
            else
            { 
                m_fQtarget = 0;
                UC_Qtarget.BaseValue = 0;
            }
            // Same NaN-to-0 rule for the actual flow.
            if (!double.IsNaN(fQactual))
            {
                m_fQactual = fQactual;
                UC_Qactual.BaseValue = fQactual;
            }
            else
            {
                m_fQactual = 0;
                UC_Qactual.BaseValue = 0;
            }
            // Each label is its resource string followed by a colon, replacing the text set by the
            // designer resources.
            la_Height.Text = String.Format("{0}:", ResWinComponents.cnLevel);
            la_Qactual.Text = String.Format("{0}:", ResWinComponents.cnQactual);
            la_Qtarget.Text = String.Format("{0}:", ResWinComponents.cnQtarget);
        }

        /// <summary>
        /// Einheitenwandler initialisieren
        /// </summary>
        private void UnitInitialization()
        {
            // Category is set before Initialize, so the field is bound to a unit that already
            // carries the level category.
            m_objLevel.Category = ValdeFen.Common.Config.UnitCategories.Level.ToString();
            UC_Level.Initialize(m_objLevel);
            // This is a placeholder that the constructor replaces right after this method returns.
            UC_Level.BaseValue = 0;

            // Both flow fields use the FlowRate category, each on its own NUnit instance.
            m_objQactual.Category = ValdeFen.Common.Config.UnitCategories.FlowRate.ToString();
            UC_Qactual.Initialize(m_objQactual);
            UC_Qactual.BaseValue = 0;

            m_objQtarget.Category = ValdeFen.Common.Config.UnitCategories.FlowRate.ToString();
            UC_Qtarget.Initialize(m_objQtarget);
            UC_Qtarget.BaseValue = 0;
        }
        /// <summary>
        /// Hinzufügen der neuen Daten bei Klick auf OK
        /// </summary>
        /// <param name="sender">steuerndes Objekt</param>
        /// <param name="e">Parameter</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ((UC_ECDataEntry)m_objHost).AddDataTuple(UC_Level.BaseValue, UC_Qtarget.BaseValue, UC_Qactual.BaseValue, m_nRowID);
            ((Form)this.Parent).Close();
        }
        /// <summary>
        /// Schließen des Usercontrol
        /// </summary>
        /// <param name="sender">steuerndes Objekt</param>
        /// <param name="e">Parameter</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((Form)this.Parent).Close();
        }
    }
}
