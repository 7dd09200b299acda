namespace ValdeFen.Common {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der Klasse "StronglyTypedResourceBuilder" wurde diese Klasse automatisch generiert.
    // Ein Tool wie ResGen oder Visual Studio wurde verwendet, um die Datei "Common.ResMessages.resx" automatisch neu zu generieren.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen noch einmal aus (mit der /str-Option)
    // oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResMessages() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.ResMessages", typeof(ResMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit Hilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie ein kostenloses Profil anlegen ähnelt.
        /// </summary>
        public static string erAddFreeProfile {
            get {
                return ResourceManager.GetString("erAddFreeProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen an automatisch berechneten oder hinzugefügten Kurven, können zu einer anderen Darstellung führen. Sollen die Änderungen dennoch übernommen werden? ähnelt.
        /// </summary>
        public static string erAddGraphCompUpdate {
            get {
                return ResourceManager.GetString("erAddGraphCompUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Messgröße vorhanden zu der berechnet werden kann. Bitte erstellen Sie eine passende Messgröße. ähnelt.
        /// </summary>
        public static string erAddMSToCalc {
            get {
                return ResourceManager.GetString("erAddMSToCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzmodul ist bereits verfügbar ähnelt.
        /// </summary>
        public static string erAddOnAlreadyExist {
            get {
                return ResourceManager.GetString("erAddOnAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen wurde nicht korrekt durchgeführt ähnelt.
        /// </summary>
        public static string erAddUndoAction {
            get {
                return ResourceManager.GetString("erAddUndoAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabellen der offenen Dokumente konnten nicht geschlossen werden. ähnelt.
        /// </summary>
        public static string erAllDataSetClosed {
            get {
                return ResourceManager.GetString("erAllDataSetClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnung kann nicht auf Messreihen übertragen werden. ähnelt.
        /// </summary>
        public static string erApplyCalcMethod {
            get {
                return ResourceManager.GetString("erApplyCalcMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert im Übergabeparameter node der AppendNode Methode ist nicht gexetzt (null) ähnelt.
        /// </summary>
        public static string erArgNode {
            get {
                return ResourceManager.GetString("erArgNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert im Übergabeparameter parentNode der AppendNode Methode ist nicht gesetzt(null) ähnelt.
        /// </summary>
        public static string erArgParentNode {
            get {
                return ResourceManager.GetString("erArgParentNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisierung der y-Achsen fehlgeschlagen. ähnelt.
        /// </summary>
        public static string erAxisUpdate {
            get {
                return ResourceManager.GetString("erAxisUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnungen konnten nicht gestartet werden ähnelt.
        /// </summary>
        public static string erCalculatorUpdate {
            get {
                return ResourceManager.GetString("erCalculatorUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Element in der Konfigurationsdatei fehlt. ähnelt.
        /// </summary>
        public static string erCfgElem {
            get {
                return ResourceManager.GetString("erCfgElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Profiltyp des GeometrieContainer konnte nicht gesetzt werden. ähnelt.
        /// </summary>
        public static string erChangeGeoSysContainer {
            get {
                return ResourceManager.GetString("erChangeGeoSysContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung konnte nicht korrekt beendet werden. ähnelt.
        /// </summary>
        public static string erCloseApplication {
            get {
                return ResourceManager.GetString("erCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Formatierungszeichenfolge, die Fehler beim Kompilieren von {0} ähnelt.
        /// </summary>
        public static string erCompileScript {
            get {
                return ResourceManager.GetString("erCompileScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung zu Diwa konnte nicht hergestellt werden ähnelt.
        /// </summary>
        public static string erConnectD2W {
            get {
                return ResourceManager.GetString("erConnectD2W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Container von der MS enthalten kann nicht gewechselt werden. ähnelt.
        /// </summary>
        public static string erContainerChange {
            get {
                return ResourceManager.GetString("erContainerChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte nicht in eine andere Berechnungsansicht kopiert werden ähnelt.
        /// </summary>
        public static string erCopyCA {
            get {
                return ResourceManager.GetString("erCopyCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren der MP nicht möglich. ähnelt.
        /// </summary>
        public static string erCopyMP {
            get {
                return ResourceManager.GetString("erCopyMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren der Messreihe nicht möglich. ähnelt.
        /// </summary>
        public static string erCopyMS {
            get {
                return ResourceManager.GetString("erCopyMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren der Messreihe aus dem Repository in eine MP nicht möglich. ähnelt.
        /// </summary>
        public static string erCopyMSRepo {
            get {
                return ResourceManager.GetString("erCopyMSRepo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es muss eine passende Liste zum Projekt kopiert werden, bevor dem Projekt ein Querschnitt hinzugefügt werden kann. 
        ///Soll aus der Vorlage eine Liste erstellt werden? ähnelt.
        /// </summary>
        public static string erCreateGeoContainerFirst {
            get {
                return ResourceManager.GetString("erCreateGeoContainerFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Synchronisierung nicht möglich. Bitte prüfen Sie ob die Statistikkomponenten in Workspace eingebunden sind. ähnelt.
        /// </summary>
        public static string erD2WAutomaticSyncNotPossible {
            get {
                return ResourceManager.GetString("erD2WAutomaticSyncNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es kann keine Beziehung mit Login und Passwort zu Diwa aufgebaut werden. Bitte prüfen Sie die Eingaben. ähnelt.
        /// </summary>
        public static string erD2WLoginFailed {
            get {
                return ResourceManager.GetString("erD2WLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Login zum Server Diwa fehlgeschlagen ähnelt.
        /// </summary>
        public static string erD2WLoginFirst {
            get {
                return ResourceManager.GetString("erD2WLoginFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messprogramm von Backup in Mischwasser/Professional 2 mal vorhanden ähnelt.
        /// </summary>
        public static string erD2WMPLocal2Times {
            get {
                return ResourceManager.GetString("erD2WMPLocal2Times", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MP von Diwa in Mischwasser/Professional 2 mal vorhanden ähnelt.
        /// </summary>
        public static string erD2WMPServer2Times {
            get {
                return ResourceManager.GetString("erD2WMPServer2Times", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte öffnen Sie ein Projekt bevor Sie mit der Synchronisierung von Diwa beginnen ähnelt.
        /// </summary>
        public static string erD2WOpenProjectFirst {
            get {
                return ResourceManager.GetString("erD2WOpenProjectFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Passwörter stimmen nicht überein ähnelt.
        /// </summary>
        public static string erD2WPasswords {
            get {
                return ResourceManager.GetString("erD2WPasswords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name zu diesem Profil existiert bereits. Bitte benennen Sie ihr Profil um ähnelt.
        /// </summary>
        public static string erD2WProfileAlreadyExists {
            get {
                return ResourceManager.GetString("erD2WProfileAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte füllen Sie alle Felder aus ähnelt.
        /// </summary>
        public static string erD2WProfileIsEmpty {
            get {
                return ResourceManager.GetString("erD2WProfileIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Wir konnten ihr Konto speichern ähnelt.
        /// </summary>
        public static string erD2WSavedAccount {
            get {
                return ResourceManager.GetString("erD2WSavedAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Gerät konnte nicht identifiziert werden ähnelt.
        /// </summary>
        public static string erD2WUnknownDevice {
            get {
                return ResourceManager.GetString("erD2WUnknownDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzernahme oder Passwort sind nicht korrekt ähnelt.
        /// </summary>
        public static string erD2WWrongUser {
            get {
                return ResourceManager.GetString("erD2WWrongUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kann nicht in Analysenmodul geladen werden ähnelt.
        /// </summary>
        public static string erDataPointValue {
            get {
                return ResourceManager.GetString("erDataPointValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Profiltyp des GeometrieContainer konnte nicht entfernt werden. ähnelt.
        /// </summary>
        public static string erDeleteGeoSysContainer {
            get {
                return ResourceManager.GetString("erDeleteGeoSysContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Callback für das Schließen des Fensters konnte nicht gesetzt werden ähnelt.
        /// </summary>
        public static string erDockPanel {
            get {
                return ResourceManager.GetString("erDockPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte nicht wiederhergestellt werden ähnelt.
        /// </summary>
        public static string erDoRedo {
            get {
                return ResourceManager.GetString("erDoRedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte nicht rückgängig. ähnelt.
        /// </summary>
        public static string erDoUndo {
            get {
                return ResourceManager.GetString("erDoUndo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download Update file konnte ruft ähnelt.
        /// </summary>
        public static string erDownLoadNewVersion {
            get {
                return ResourceManager.GetString("erDownLoadNewVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung auf neue Version konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string erDownLoadUpdates {
            get {
                return ResourceManager.GetString("erDownLoadUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UniqueID mehrfach in Container vorhanden (Bog - MS ID= {0}, Title= {1}, Parameter= {2}). ähnelt.
        /// </summary>
        public static string erDublicateMSinContainer {
            get {
                return ResourceManager.GetString("erDublicateMSinContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startdatum außerhalb der ersten Messserie ähnelt.
        /// </summary>
        public static string erExceededStartBorder {
            get {
                return ResourceManager.GetString("erExceededStartBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren nach Excel fertig ähnelt.
        /// </summary>
        public static string erExcelExport {
            get {
                return ResourceManager.GetString("erExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enddatum in den Grenzen der Messserien ähnelt.
        /// </summary>
        public static string erExeededStopBorder {
            get {
                return ResourceManager.GetString("erExeededStopBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erweitern der Komponenten im Workspace konnten nicht erweitert werden ähnelt.
        /// </summary>
        public static string erExtendWSCompSettings {
            get {
                return ResourceManager.GetString("erExtendWSCompSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Such-Dialog konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string erFindNext {
            get {
                return ResourceManager.GetString("erFindNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spiegelung der aktiven Kurve nicht möglich. ähnelt.
        /// </summary>
        public static string erFlipCurve {
            get {
                return ResourceManager.GetString("erFlipCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderung des Küngerinneprofiltyp fehlgeschlagen ähnelt.
        /// </summary>
        public static string erFlumeChange {
            get {
                return ResourceManager.GetString("erFlumeChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Methode HItem ist nicht implementiert. ähnelt.
        /// </summary>
        public static string erHCalcNotImplemented {
            get {
                return ResourceManager.GetString("erHCalcNotImplemented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegbene Wert muss größer 0 sein. ähnelt.
        /// </summary>
        public static string erHGreaterThan0 {
            get {
                return ResourceManager.GetString("erHGreaterThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Erstellen des Datensatzes ähnelt.
        /// </summary>
        public static string erHydraulicCalcNoDataSet {
            get {
                return ResourceManager.GetString("erHydraulicCalcNoDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegbene Wert muss größer 0 sein. ähnelt.
        /// </summary>
        public static string erIGreaterThan0 {
            get {
                return ResourceManager.GetString("erIGreaterThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import von Messserien beendet ähnelt.
        /// </summary>
        public static string erImportFinished {
            get {
                return ResourceManager.GetString("erImportFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren {0} ähnelt.
        /// </summary>
        public static string erImportProgress {
            get {
                return ResourceManager.GetString("erImportProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Berechnungsart im XMLCalculations Element erkannt (Bog={0},MS={1},CalcID={2},CalcType={3}) ähnelt.
        /// </summary>
        public static string erIncorrectXMLCalcType {
            get {
                return ResourceManager.GetString("erIncorrectXMLCalcType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsches Format der Zahleneingabe. ähnelt.
        /// </summary>
        public static string erInvalidNumberFormat {
            get {
                return ResourceManager.GetString("erInvalidNumberFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegbene Wert muss größer 0 sein. ähnelt.
        /// </summary>
        public static string erKGreaterThan0 {
            get {
                return ResourceManager.GetString("erKGreaterThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Höhe der Stufe kann das Couvert nicht überschreiten. ähnelt.
        /// </summary>
        public static string erLevelExceedsMaximum {
            get {
                return ResourceManager.GetString("erLevelExceedsMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Laden der Messprogramme fehlgeschlagen ähnelt.
        /// </summary>
        public static string erLoadMP {
            get {
                return ResourceManager.GetString("erLoadMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XMLProject von {0} konnte nicht geladen werden. ähnelt.
        /// </summary>
        public static string erLoadProjectXML {
            get {
                return ResourceManager.GetString("erLoadProjectXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungsdialog konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string erMainSettings {
            get {
                return ResourceManager.GetString("erMainSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filterbreite nicht definiert. ähnelt.
        /// </summary>
        public static string erMannPreVal {
            get {
                return ResourceManager.GetString("erMannPreVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale Anzahl Ebenen überschritten ähnelt.
        /// </summary>
        public static string erMaxLevelExceeded {
            get {
                return ResourceManager.GetString("erMaxLevelExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximalwert der Wertebereiche überschritten ähnelt.
        /// </summary>
        public static string erMaxRangeReached {
            get {
                return ResourceManager.GetString("erMaxRangeReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name im Fenstermenü konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erMDINameChanged {
            get {
                return ResourceManager.GetString("erMDINameChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimalwert der Wertebereiche unterschritten ähnelt.
        /// </summary>
        public static string erMinRangeReached {
            get {
                return ResourceManager.GetString("erMinRangeReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschieben des MP nicht möglich. ähnelt.
        /// </summary>
        public static string erMoveMP {
            get {
                return ResourceManager.GetString("erMoveMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werteaktualisierung in Diagrammenfenster nicht möglich ähnelt.
        /// </summary>
        public static string erMSDataValueChanged {
            get {
                return ResourceManager.GetString("erMSDataValueChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung mit LordaTec nicht möglich ähnelt.
        /// </summary>
        public static string erLordaTecConnect {
            get {
                return ResourceManager.GetString("erLordaTecConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabellen im Datenmodell, die zusammen mit den Stammdaten übergeben want, fehlen bzw. sind fehlerhaft. ähnelt.
        /// </summary>
        public static string erPelraToCalcColumnStatus {
            get {
                return ResourceManager.GetString("erPelraToCalcColumnStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Messprogramm in der geöffneten Projekt gefunden ähnelt.
        /// </summary>
        public static string erNoMPinProject {
            get {
                return ResourceManager.GetString("erNoMPinProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die aktuelle Auswahl kann keine Aktualisierung gestartet werden ähnelt.
        /// </summary>
        public static string erNoMS2Update {
            get {
                return ResourceManager.GetString("erNoMS2Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste aller Messserien konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyActiveMSDataSetChanged {
            get {
                return ResourceManager.GetString("erNotifyActiveMSDataSetChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste aller Messserien konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyActiveProjectChanged {
            get {
                return ResourceManager.GetString("erNotifyActiveProjectChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte die Messserie nicht zur Einstellungsdatei hinzufügen ähnelt.
        /// </summary>
        public static string erNotifyAddMSDataSet2Base {
            get {
                return ResourceManager.GetString("erNotifyAddMSDataSet2Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diameter Variable konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyChangeDiameterValue {
            get {
                return ResourceManager.GetString("erNotifyChangeDiameterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde nicht der erwartete Spaltentyp gefunden (Diameter). ähnelt.
        /// </summary>
        public static string erNotifyChangeMouseAction {
            get {
                return ResourceManager.GetString("erNotifyChangeMouseAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Radius Variable konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyChangeRadiusValue {
            get {
                return ResourceManager.GetString("erNotifyChangeRadiusValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderung der Messreihe is nicht gültig ähnelt.
        /// </summary>
        public static string erNotifyComponentsChanged {
            get {
                return ResourceManager.GetString("erNotifyComponentsChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuellle Messreihe konnte nicht geladen werden ähnelt.
        /// </summary>
        public static string erNotifyGetCurrentMSDataSet {
            get {
                return ResourceManager.GetString("erNotifyGetCurrentMSDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste aller Messserien konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyGraphBackgroundChanged {
            get {
                return ResourceManager.GetString("erNotifyGraphBackgroundChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einer der Messreihen, die in der geamntliste enthalten sind, ist nicht gültig. ähnelt.
        /// </summary>
        public static string erNotifyMSItemsChanged {
            get {
                return ResourceManager.GetString("erNotifyMSItemsChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt konnte nicht in der Statuszeile abgemeldet werden ähnelt.
        /// </summary>
        public static string erNotifyProjectClosing {
            get {
                return ResourceManager.GetString("erNotifyProjectClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt konnte nicht in der Statuszeile abgemeldet werden.. ähnelt.
        /// </summary>
        public static string erNotifyProjectOpened {
            get {
                return ResourceManager.GetString("erNotifyProjectOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Anfordernde Knoten und der aus dem Projekten sind nicht identisch ähnelt.
        /// </summary>
        public static string erNotifyProjectStructChange {
            get {
                return ResourceManager.GetString("erNotifyProjectStructChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreihe kann nicht gespeicher werden. ähnelt.
        /// </summary>
        public static string erNotifySaveMS {
            get {
                return ResourceManager.GetString("erNotifySaveMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuellle aktive Spalte konnte nicht ermittelt werden ähnelt.
        /// </summary>
        public static string erNotifySelectedColumnChanged {
            get {
                return ResourceManager.GetString("erNotifySelectedColumnChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuell aktive Kurve konnte nicht ermittelt werden ähnelt.
        /// </summary>
        public static string erNotifySelectedCurveChanged {
            get {
                return ResourceManager.GetString("erNotifySelectedCurveChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuell ausgewähltes Diagramm konnte nicht ermittelt werden ähnelt.
        /// </summary>
        public static string erNotifySelectedGraphChanged {
            get {
                return ResourceManager.GetString("erNotifySelectedGraphChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Element in der Projektanalyse war nicht korrekt makiert ähnelt.
        /// </summary>
        public static string erNotifySelectedTreeItemChanged {
            get {
                return ResourceManager.GetString("erNotifySelectedTreeItemChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahldilog konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string erNotifyStartMSSelectionDialog {
            get {
                return ResourceManager.GetString("erNotifyStartMSSelectionDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache konnte nicht korrekt aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyUICultureChanged {
            get {
                return ResourceManager.GetString("erNotifyUICultureChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistiken konnten nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erNotifyUpdateStatistic {
            get {
                return ResourceManager.GetString("erNotifyUpdateStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um auf Diwa zu zugreifen sind Rechte für Anwendung erforderlich ähnelt.
        /// </summary>
        public static string erOpenProfessionalProject {
            get {
                return ResourceManager.GetString("erOpenProfessionalProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parsing result {0} ähnelt.
        /// </summary>
        public static string erParsingResult {
            get {
                return ResourceManager.GetString("erParsingResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string erPopUpMessage {
            get {
                return ResourceManager.GetString("erPopUpMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Profilname angegeben! ähnelt.
        /// </summary>
        public static string erProfileNotConfigured {
            get {
                return ResourceManager.GetString("erProfileNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falscher Profiltyp erhalten ähnelt.
        /// </summary>
        public static string erProfileTypeFalse {
            get {
                return ResourceManager.GetString("erProfileTypeFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisierung der Projektmappe gescheitert ähnelt.
        /// </summary>
        public static string erProjectTree {
            get {
                return ResourceManager.GetString("erProjectTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegbene Wert muss größer 0 sein. ähnelt.
        /// </summary>
        public static string erQGreaterThan0 {
            get {
                return ResourceManager.GetString("erQGreaterThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Überfallbeiwert Mue konnte nicht berechnet werden ähnelt.
        /// </summary>
        public static string erQuantityCalc {
            get {
                return ResourceManager.GetString("erQuantityCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendungseinstellungen konnten nicht eingelesen werden ähnelt.
        /// </summary>
        public static string erReadUserSettingsXML {
            get {
                return ResourceManager.GetString("erReadUserSettingsXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wehreinstauhöhe des rechteckigen Profils ist ungültig. ähnelt.
        /// </summary>
        public static string erRectWeirOverfallHeight {
            get {
                return ResourceManager.GetString("erRectWeirOverfallHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wehrhöhe muss über der Wasserspiegelhöhe liegen. ähnelt.
        /// </summary>
        public static string erRectWeirRelationH {
            get {
                return ResourceManager.GetString("erRectWeirRelationH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wehrüberfallbreite muss geringer sein, als die Kanalbreite ähnelt.
        /// </summary>
        public static string erRectWeirRelationWidthHeight {
            get {
                return ResourceManager.GetString("erRectWeirRelationWidthHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzmodul konnte nicht entfernt werden ähnelt.
        /// </summary>
        public static string erRemoveAddOn {
            get {
                return ResourceManager.GetString("erRemoveAddOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometrieauswertung konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erRemoveGeometry {
            get {
                return ResourceManager.GetString("erRemoveGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Interval statistik konnte nicht aus der geladenen MP entfernt werden ähnelt.
        /// </summary>
        public static string erRemoveIntervalStatistic {
            get {
                return ResourceManager.GetString("erRemoveIntervalStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messprogrammverknüpfung konnte nicht gelöst werden ähnelt.
        /// </summary>
        public static string erRemoveMPLink {
            get {
                return ResourceManager.GetString("erRemoveMPLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreiheverknüpfung konnte nicht gelöst werden ähnelt.
        /// </summary>
        public static string erRemoveMSLink {
            get {
                return ResourceManager.GetString("erRemoveMSLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maschinell erstelltes Messprogramm konnte nicht entfernt werden ähnelt.
        /// </summary>
        public static string erRemoveMSRepo {
            get {
                return ResourceManager.GetString("erRemoveMSRepo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die referenzierte Ressource konnte nicht aus dem WorkspaceManager entfernt werden ähnelt.
        /// </summary>
        public static string erRemoveWorkspace {
            get {
                return ResourceManager.GetString("erRemoveWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ersetzen ähnelt.
        /// </summary>
        public static string erReplaceAll {
            get {
                return ResourceManager.GetString("erReplaceAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jetztig ersetzen ähnelt.
        /// </summary>
        public static string erReplaceCurrent {
            get {
                return ResourceManager.GetString("erReplaceCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht ähnelt.
        /// </summary>
        public static string erReport {
            get {
                return ResourceManager.GetString("erReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workspace wiederherstellen fehlgeschlagen ähnelt.
        /// </summary>
        public static string erReStoreWorkspace {
            get {
                return ResourceManager.GetString("erReStoreWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisieren des Status der Messprogrammregel von {0} nach {1} 
        ///konnte nicht durchgeführt bzw. bestätigt werden. ähnelt.
        /// </summary>
        public static string erRuleStatusChanged {
            get {
                return ResourceManager.GetString("erRuleStatusChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Aufbau der Ladebalkens ähnelt.
        /// </summary>
        public static string erRunningBarText {
            get {
                return ResourceManager.GetString("erRunningBarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistiken speichern fehlgeschlagen ähnelt.
        /// </summary>
        public static string erSaveIntervalStatistic {
            get {
                return ResourceManager.GetString("erSaveIntervalStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde nicht der erwartete Spaltentyp gefunden (Stepsize). ähnelt.
        /// </summary>
        public static string erSelectionDataRangeChanged {
            get {
                return ResourceManager.GetString("erSelectionDataRangeChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde nicht der erwartete Spaltentyp gefunden (Selection). ähnelt.
        /// </summary>
        public static string erSelectionStatusChanged {
            get {
                return ResourceManager.GetString("erSelectionStatusChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmstart feher angefordert ähnelt.
        /// </summary>
        public static string erStartApplication {
            get {
                return ResourceManager.GetString("erStartApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung ist schon gestartet ähnelt.
        /// </summary>
        public static string erStartAppTwice {
            get {
                return ResourceManager.GetString("erStartAppTwice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisierung der Arbeitsblatt bzw. Ladebalken fehlgeschlagen ähnelt.
        /// </summary>
        public static string erStartRunningBar {
            get {
                return ResourceManager.GetString("erStartRunningBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datumsauswahl konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string erStartWSTimeSelection {
            get {
                return ResourceManager.GetString("erStartWSTimeSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistikauswertungen konnten nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erStatisticUpdate {
            get {
                return ResourceManager.GetString("erStatisticUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschließen des Ladebalkens fehlgeschlagen ähnelt.
        /// </summary>
        public static string erStopRunningBar {
            get {
                return ResourceManager.GetString("erStopRunningBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Zusatzmodul konnte nicht zum Maschinell geladenen Messprogramm angehängt werden ähnelt.
        /// </summary>
        public static string erStoreAddOn {
            get {
                return ResourceManager.GetString("erStoreAddOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profil konnte nicht benutzt werden. ähnelt.
        /// </summary>
        public static string erStoreFreeProfile {
            get {
                return ResourceManager.GetString("erStoreFreeProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit konnte nicht aktualisiert werden. ähnelt.
        /// </summary>
        public static string erUnitChanged {
            get {
                return ResourceManager.GetString("erUnitChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff auf Einheit Liste nicht möglich. ähnelt.
        /// </summary>
        public static string erUnitRegionDecission {
            get {
                return ResourceManager.GetString("erUnitRegionDecission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messserienbeschriftung konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erUpdateDataSetProperties {
            get {
                return ResourceManager.GetString("erUpdateDataSetProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigen des passenden Cursor konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erUpdateMouseActionText {
            get {
                return ResourceManager.GetString("erUpdateMouseActionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekterweiterungen konnten nicht geladen werden ähnelt.
        /// </summary>
        public static string erUpdateProjectTree {
            get {
                return ResourceManager.GetString("erUpdateProjectTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Routine zum korrekten Aktualisieren vom Tableview konnte nicht gestartet werden. ähnelt.
        /// </summary>
        public static string erUpdateTableView {
            get {
                return ResourceManager.GetString("erUpdateTableView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schreiben der Einstellungsdatei für Anwendungseinstellungen fehlgeschlagen ähnelt.
        /// </summary>
        public static string erUpdateUserSettingsXML {
            get {
                return ResourceManager.GetString("erUpdateUserSettingsXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die minimale bzw. maximale y-Achsenwert konnte nicht aktualisiert werden ähnelt.
        /// </summary>
        public static string erUpdateYAxisRange {
            get {
                return ResourceManager.GetString("erUpdateYAxisRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Plausibilisierung nicht gestartet ähnelt.
        /// </summary>
        public static string erValProcess {
            get {
                return ResourceManager.GetString("erValProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einige Werte liegen nicht im angegebenen Bereich ähnelt.
        /// </summary>
        public static string erValuesOutOfRange {
            get {
                return ResourceManager.GetString("erValuesOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für den Profiltyp xxx  Dorraren wird die Fließgeschwindigkeit (v) benötigt. ähnelt.
        /// </summary>
        public static string erVelocityNeeded {
            get {
                return ResourceManager.GetString("erVelocityNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegbene Wert muss größer 0 sein. ähnelt.
        /// </summary>
        public static string erVGreaterThan0 {
            get {
                return ResourceManager.GetString("erVGreaterThan0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schreiben der Konfigurationsdatei fehlgeschlagen ähnelt.
        /// </summary>
        public static string erWriteWorkspace {
            get {
                return ResourceManager.GetString("erWriteWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern der Arbeitsblattkurveneinstellungen nicht möglich ähnelt.
        /// </summary>
        public static string erWriteWSCurveSettings {
            get {
                return ResourceManager.GetString("erWriteWSCurveSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsches Format der CSVs Datei ähnelt.
        /// </summary>
        public static string erWrongCSVFormat {
            get {
                return ResourceManager.GetString("erWrongCSVFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Geometrie für die Methode im GeometrieObjekt zugewiesen ähnelt.
        /// </summary>
        public static string erWrongGeometry4Method {
            get {
                return ResourceManager.GetString("erWrongGeometry4Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm konnte nicht geöffnet werden ähnelt.
        /// </summary>
        public static string erXYPlotConfig {
            get {
                return ResourceManager.GetString("erXYPlotConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen zum ATV Befüllungsgrad und Stauwasserstand ähnelt.
        /// </summary>
        public static string faATVProfileLevel {
            get {
                return ResourceManager.GetString("faATVProfileLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messserievariable {0} ist nicht in der Datenbasis vorhanden ähnelt.
        /// </summary>
        public static string faCalcMSeriesNotConfigured {
            get {
                return ResourceManager.GetString("faCalcMSeriesNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variable {0} ist nicht in der Datenbasis vorhanden ähnelt.
        /// </summary>
        public static string faCalcNotConfigured {
            get {
                return ResourceManager.GetString("faCalcNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnisvariable deckt sich mit einer Variable der parameter ähnelt.
        /// </summary>
        public static string faCalcResultArg {
            get {
                return ResourceManager.GetString("faCalcResultArg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angegeben Formel {0} ist nicht korrekt ähnelt.
        /// </summary>
        public static string faCalcSymbolsNotCorrect {
            get {
                return ResourceManager.GetString("faCalcSymbolsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnungsansicht ähnelt.
        /// </summary>
        public static string faCAname {
            get {
                return ResourceManager.GetString("faCAname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Standartprofil kann nicht überschrieben werden! ähnelt.
        /// </summary>
        public static string faCantSaveDefaultProfile {
            get {
                return ResourceManager.GetString("faCantSaveDefaultProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kompilieren fehlgeschlagen ähnelt.
        /// </summary>
        public static string faCompileFormular {
            get {
                return ResourceManager.GetString("faCompileFormular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beziehung Containr &amp;lt;-&amp;gt; Messreihe konnte nicht aufgebaut werden. ähnelt.
        /// </summary>
        public static string faContainer2MSDataSet {
            get {
                return ResourceManager.GetString("faContainer2MSDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Container Variabe ist schon vorhanden und kann nicht erneut gesetzt werden ähnelt.
        /// </summary>
        public static string faContainerAlreadyExists {
            get {
                return ResourceManager.GetString("faContainerAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie einen Exportnamen ein! ähnelt.
        /// </summary>
        public static string faExportNameNotEmpty {
            get {
                return ResourceManager.GetString("faExportNameNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei kann nicht geöffnet werden! ähnelt.
        /// </summary>
        public static string faFileCantBeOpended {
            get {
                return ResourceManager.GetString("faFileCantBeOpended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei kann nicht geöffnet werden! ähnelt.
        /// </summary>
        public static string faFileNotFound {
            get {
                return ResourceManager.GetString("faFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es muss eine passende Liste zum Projekt kopiert werden, bevor dem Projekt ein Querschnitt hinzugefügt werden kann. 
        ///Soll aus der Vorlage eine Liste erstellt werden? ähnelt.
        /// </summary>
        public static string faGeometryNotDefined {
            get {
                return ResourceManager.GetString("faGeometryNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Höhe des Kreisprofils kann kleiner werden als nach dem Arbeitsblatt ersichtlich ist. ähnelt.
        /// </summary>
        public static string faHMinGHMin {
            get {
                return ResourceManager.GetString("faHMinGHMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Test des Importformat muss zuerst ausgeführt werden! ähnelt.
        /// </summary>
        public static string faImortNoPreeview {
            get {
                return ResourceManager.GetString("faImortNoPreeview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist kein Profilname angegeben bzw. existiert kein Profil mit diesem Namen. ähnelt.
        /// </summary>
        public static string faImportNoProfileName {
            get {
                return ResourceManager.GetString("faImportNoProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Profil mit diesem Namen existiert bereits, bitte wählen Sie einen anderen Namen! ähnelt.
        /// </summary>
        public static string faImportProfileAlreadyExists {
            get {
                return ResourceManager.GetString("faImportProfileAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Auswahl, welcher Kurventyp die Inklination besitzt, ist nicht gültig. ähnelt.
        /// </summary>
        public static string faIncInvalid {
            get {
                return ResourceManager.GetString("faIncInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei laden ähnelt.
        /// </summary>
        public static string faLoadFile {
            get {
                return ResourceManager.GetString("faLoadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die ausgewählte Datei laden? ähnelt.
        /// </summary>
        public static string faMissingFileName {
            get {
                return ResourceManager.GetString("faMissingFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messprogramm ähnelt.
        /// </summary>
        public static string faMPname {
            get {
                return ResourceManager.GetString("faMPname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreihe wurde entfernt ähnelt.
        /// </summary>
        public static string faMSAlreadyRemoved {
            get {
                return ResourceManager.GetString("faMSAlreadyRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreihe ähnelt.
        /// </summary>
        public static string faMSname {
            get {
                return ResourceManager.GetString("faMSname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Containerprofil vorhanden. ähnelt.
        /// </summary>
        public static string faNoClosedProfile {
            get {
                return ResourceManager.GetString("faNoClosedProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symbole Wurzel,&apos;{&apos;,&apos;}&apos; und &apos;=&apos; sind in Berechnungen nicht zulässig ähnelt.
        /// </summary>
        public static string faNoEquationSymbolAllowed {
            get {
                return ResourceManager.GetString("faNoEquationSymbolAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Messreihe ausgewählt ähnelt.
        /// </summary>
        public static string faNoMSSelected {
            get {
                return ResourceManager.GetString("faNoMSSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Comboboxes enthalten nach dem Abbruch nicht in sich dieselben Werte. Bitte prüfen sie ihre Auswahl. ähnelt.
        /// </summary>
        public static string faNoProjectMember {
            get {
                return ResourceManager.GetString("faNoProjectMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht genügend Punkte für diese Operation in der Analyse vorhanden. ähnelt.
        /// </summary>
        public static string faNotEnoughPoints {
            get {
                return ResourceManager.GetString("faNotEnoughPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewählter Wert für Klammerung ansprechen. ähnelt.
        /// </summary>
        public static string faPeriodAlignmentValue {
            get {
                return ResourceManager.GetString("faPeriodAlignmentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Radius des Kreiprofils kann kleiner werden als nach dem Arbeitsblatt ersichtlich ist. ähnelt.
        /// </summary>
        public static string faPipeRadius {
            get {
                return ResourceManager.GetString("faPipeRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projektname ähnelt.
        /// </summary>
        public static string faProjectName {
            get {
                return ResourceManager.GetString("faProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt verbinden ähnelt.
        /// </summary>
        public static string faProjectNotSelected {
            get {
                return ResourceManager.GetString("faProjectNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Höhe des Rechteckprofils geringer ist als der vorhandene Wasserstand ähnelt.
        /// </summary>
        public static string faRectH {
            get {
                return ResourceManager.GetString("faRectH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Höhe des Rechteckprofils geringer ist als die vorhandene Profilbreite ähnelt.
        /// </summary>
        public static string faRectW0 {
            get {
                return ResourceManager.GetString("faRectW0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wehrhöhe konnte nicht korrekt berechnet werden. Bitte prüfen Sie den Stauwasserstand in der Datenbasis. ähnelt.
        /// </summary>
        public static string faRectWeirRelationB0W0 {
            get {
                return ResourceManager.GetString("faRectWeirRelationB0W0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streudiagramm mit Messserie ähnelt.
        /// </summary>
        public static string faScatterPlot2MS {
            get {
                return ResourceManager.GetString("faScatterPlot2MS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Projekt ähnelt.
        /// </summary>
        public static string faSelectedProject {
            get {
                return ResourceManager.GetString("faSelectedProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte die Messreihe, welche auf der x-Achse angezeigt werden soll,  auswählen ähnelt.
        /// </summary>
        public static string faSelectHSeries {
            get {
                return ResourceManager.GetString("faSelectHSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte die Messreihe, welche auf der y-Achse angezeigt werden soll,  auswählen ähnelt.
        /// </summary>
        public static string faSelectVSeries {
            get {
                return ResourceManager.GetString("faSelectVSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistikverweistabelle ähnelt.
        /// </summary>
        public static string faStatistcReferenceTable {
            get {
                return ResourceManager.GetString("faStatistcReferenceTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 Bezug außerhalb der Workspace(s) vorhanden.
        ///
        ///Möchten Sie das Speichern der Streudiagrammeigenschaften in der Workspace ermöglichen? ähnelt.
        /// </summary>
        public static string faSyncScatter {
            get {
                return ResourceManager.GetString("faSyncScatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreihe ähnelt.
        /// </summary>
        public static string faTableValue {
            get {
                return ResourceManager.GetString("faTableValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitangleichung in Steps ähnelt.
        /// </summary>
        public static string faTypePeriodAlignment {
            get {
                return ResourceManager.GetString("faTypePeriodAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Wehrwinkel für ein V-Überfall muss zwischen 0 und 180° positiv und ungleich 0 sein. ähnelt.
        /// </summary>
        public static string faVWeirAngle {
            get {
                return ResourceManager.GetString("faVWeirAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Überfallwasserstand ist für ein V-Überfall ungültig. Er muss ungleich 0 sein. ähnelt.
        /// </summary>
        public static string faVWeirH {
            get {
                return ResourceManager.GetString("faVWeirH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Einstauhöhe für ein V-Überfall ist ungültig und muss ungleich 0 sein. ähnelt.
        /// </summary>
        public static string faVWeirHeight {
            get {
                return ResourceManager.GetString("faVWeirHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das  gewählte Importformat ist nicht korrekt ähnelt.
        /// </summary>
        public static string faWrongImportFormat {
            get {
                return ResourceManager.GetString("faWrongImportFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die gesuchte Pane enthällt bereits eine Kurve. ähnelt.
        /// </summary>
        public static string faWrongPaneAssociatedCurve {
            get {
                return ResourceManager.GetString("faWrongPaneAssociatedCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit Gutklick werden die berechneten Werte an die Messreihe angehängt und gespeichert. ähnelt.
        /// </summary>
        public static string inAppendNewData {
            get {
                return ResourceManager.GetString("inAppendNewData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hintergrundaktion kann nicht abgebrochen werden. ähnelt.
        /// </summary>
        public static string inCancelPending {
            get {
                return ResourceManager.GetString("inCancelPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Schließen ist im Exportdialog nicht auf „Verworfen“ möglich, sondern nur auf „Gutklicken“ oder „Abbrechen“. ähnelt.
        /// </summary>
        public static string inCloseExportConfig {
            get {
                return ResourceManager.GetString("inCloseExportConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Schließen ist im Importieren-Dialog nicht auf „Verworfen“ möglich, sondern nur auf „Gutklicken“ oder „Abbrechen“. ähnelt.
        /// </summary>
        public static string inCloseImportWizard {
            get {
                return ResourceManager.GetString("inCloseImportWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren ist nicht möglich, da diese Kurve durch Berechnung entstanden ist. ähnelt.
        /// </summary>
        public static string inCopyByCalc {
            get {
                return ResourceManager.GetString("inCopyByCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren nicht möglich! ähnelt.
        /// </summary>
        public static string inCopyNotAllowed {
            get {
                return ResourceManager.GetString("inCopyNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 neue Messereihe wurde im Arbeitsblatt angelegt. ähnelt.
        /// </summary>
        public static string inCreatedNewSeries {
            get {
                return ResourceManager.GetString("inCreatedNewSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Erfolgreich erstellt ähnelt.
        /// </summary>
        public static string inCreatSucess {
            get {
                return ResourceManager.GetString("inCreatSucess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diwa Verbindung ähnelt.
        /// </summary>
        public static string inD2WConnection {
            get {
                return ResourceManager.GetString("inD2WConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie einen Namen zu Ihrem Profil ein: ähnelt.
        /// </summary>
        public static string inD2WEnterProfileName {
            get {
                return ResourceManager.GetString("inD2WEnterProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Datenreihen auf server vorhanden. ähnelt.
        /// </summary>
        public static string inD2WNoData {
            get {
                return ResourceManager.GetString("inD2WNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Text schreiben&gt; ähnelt.
        /// </summary>
        public static string inEmptyTextLabel {
            get {
                return ResourceManager.GetString("inEmptyTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Importassistent wurde abgebrochen. ähnelt.
        /// </summary>
        public static string inImportWizardCanceled {
            get {
                return ResourceManager.GetString("inImportWizardCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistik der Intervalle auflisten wurde abgebrochen. 
        ///
        ///Die Berechnung der Statistik is somit nicht korrekt durchgeführt worden. ähnelt.
        /// </summary>
        public static string inIntervalStatisticCanceled {
            get {
                return ResourceManager.GetString("inIntervalStatisticCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschieben ist nicht möglich! ähnelt.
        /// </summary>
        public static string inMoveNotAllowed {
            get {
                return ResourceManager.GetString("inMoveNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kompilieren fehlgeschlafen, prüfen Sie die Berechnungsformel {0}. ähnelt.
        /// </summary>
        public static string inMSCopyNotDone {
            get {
                return ResourceManager.GetString("inMSCopyNotDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen? ähnelt.
        /// </summary>
        public static string inMSRemove {
            get {
                return ResourceManager.GetString("inMSRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit Gutklick wird die generierte Serie zu LordaTec exportiert. ähnelt.
        /// </summary>
        public static string inLordaTecAppendData {
            get {
                return ResourceManager.GetString("inLordaTecAppendData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie an dieser Stelle ein neues Messprogramm anlegen? ähnelt.
        /// </summary>
        public static string inLordaTecCreateMP {
            get {
                return ResourceManager.GetString("inLordaTecCreateMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die generierte Serie wurde zu LordaTec exportiert. ähnelt.
        /// </summary>
        public static string inLordaTecMSAppended {
            get {
                return ResourceManager.GetString("inLordaTecMSAppended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Messserie wurde zu LordaTec exportiert. ähnelt.
        /// </summary>
        public static string inLordaTecMSCreated {
            get {
                return ResourceManager.GetString("inLordaTecMSCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden mehrere MS Konfigurationen in dem ausgewählten MP gefunden ähnelt.
        /// </summary>
        public static string inLordaTecNotUniqueConfig {
            get {
                return ResourceManager.GetString("inLordaTecNotUniqueConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen Sie zuerst ein Messprogramm. ähnelt.
        /// </summary>
        public static string inLordaTecOpenProjectFirst {
            get {
                return ResourceManager.GetString("inLordaTecOpenProjectFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ValdeFen® ähnelt.
        /// </summary>
        public static string inValdeFen {
            get {
                return ResourceManager.GetString("inValdeFen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Keine Daten innerhalb des angegebenen Datumsintervalls verfügbar. ähnelt.
        /// </summary>
        public static string inNoDataInTimeRange {
            get {
                return ResourceManager.GetString("inNoDataInTimeRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Datenwerte in der ausgewählten Messserie im angegeben Datumsintervall verfügbar. ähnelt.
        /// </summary>
        public static string inNoDataPeriodAlignment {
            get {
                return ResourceManager.GetString("inNoDataPeriodAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Geometrie für diese Messprogramm vorhanden. ähnelt.
        /// </summary>
        public static string inNoGeo4MP {
            get {
                return ResourceManager.GetString("inNoGeo4MP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Bilder in diesem Messprogramm. ähnelt.
        /// </summary>
        public static string inNoImage4MP {
            get {
                return ResourceManager.GetString("inNoImage4MP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Keine Werte innerhalb der angegebenen Grenzen für die Auswertung vorhanden. ähnelt.
        /// </summary>
        public static string inNoValuesInMS {
            get {
                return ResourceManager.GetString("inNoValuesInMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Arbeitsblatt vorhanden ähnelt.
        /// </summary>
        public static string inNoWorkspace {
            get {
                return ResourceManager.GetString("inNoWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Die Amplitude bzw. Ufer der nachzubildenden Kurve liegt zu weit außerhalb des Punktehaufens. ähnelt.
        /// </summary>
        public static string inNValOutOfRange {
            get {
                return ResourceManager.GetString("inNValOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Operation nicht verfügbar! ähnelt.
        /// </summary>
        public static string inOperationNotAllowed {
            get {
                return ResourceManager.GetString("inOperationNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometrie aus dem Projecktordner löschen? ähnelt.
        /// </summary>
        public static string inRemoveGeo {
            get {
                return ResourceManager.GetString("inRemoveGeo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometrie aus dem Projektordner löschen? ähnelt.
        /// </summary>
        public static string inRemoveGeoFolder {
            get {
                return ResourceManager.GetString("inRemoveGeoFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reportgenerierung wurde abgebrochen. Die restlichen Seiten wurden nicht generiert! ähnelt.
        /// </summary>
        public static string inReportGenCanceled {
            get {
                return ResourceManager.GetString("inReportGenCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reportgenerierung ähnelt.
        /// </summary>
        public static string inReportGeneration {
            get {
                return ResourceManager.GetString("inReportGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Werte innerhalb der angegebenen Messperiode zur Berechnung verfügbar! ähnelt.
        /// </summary>
        public static string inStormReportNoValues {
            get {
                return ResourceManager.GetString("inStormReportNoValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Verbindung der Messserie mit einem anderen Programm ist nicht möglich. Soll die Verbindung hergestellt werden? ähnelt.
        /// </summary>
        public static string inSyncCompAlreadyOpen {
            get {
                return ResourceManager.GetString("inSyncCompAlreadyOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegebene Zeitstempel ist bereits in der Messserie vorhanden! ähnelt.
        /// </summary>
        public static string inTimeStampExist {
            get {
                return ResourceManager.GetString("inTimeStampExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahldialog noch aktiv! ähnelt.
        /// </summary>
        public static string inUserCancelTimeDialog {
            get {
                return ResourceManager.GetString("inUserCancelTimeDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workspace wurde nicht gespeichert! ähnelt.
        /// </summary>
        public static string inWSNotSaved {
            get {
                return ResourceManager.GetString("inWSNotSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurve(n) in Diagramm „{0}“ erstellen? ähnelt.
        /// </summary>
        public static string laAddCurve2Graph {
            get {
                return ResourceManager.GetString("laAddCurve2Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten zur Messreihetabelle hinzufügen ähnelt.
        /// </summary>
        public static string laAddData2Table {
            get {
                return ResourceManager.GetString("laAddData2Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messreihe zum Datenpool hinzufügen ähnelt.
        /// </summary>
        public static string laAddMS2DataSet {
            get {
                return ResourceManager.GetString("laAddMS2DataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusätzliche Messserie zur Statisik ähnelt.
        /// </summary>
        public static string laAddMS2Statistic {
            get {
                return ResourceManager.GetString("laAddMS2Statistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streudiagramm erstellen ähnelt.
        /// </summary>
        public static string laCreateScatterPlot {
            get {
                return ResourceManager.GetString("laCreateScatterPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine infos ähnelt.
        /// </summary>
        public static string laD2WCantGetInfo {
            get {
                return ResourceManager.GetString("laD2WCantGetInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W geht ähnelt.
        /// </summary>
        public static string laD2WTimeout {
            get {
                return ResourceManager.GetString("laD2WTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die manueller Import, Format ist nicht korrekt ähnelt.
        /// </summary>
        public static string laImportWizardManuelImport {
            get {
                return ResourceManager.GetString("laImportWizardManuelImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} von {1} Seiten generiert ähnelt.
        /// </summary>
        public static string laRepPagesGenerated {
            get {
                return ResourceManager.GetString("laRepPagesGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie alle Workspace schließen und alle Diagramme, die Geöffnet sind schließen? ähnelt.
        /// </summary>
        public static string msgCloseWSandWindows {
            get {
                return ResourceManager.GetString("msgCloseWSandWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie das Profil {0} von Ihre Profilliste entfernen? ähnelt.
        /// </summary>
        public static string msgD2WDeleteProfile {
            get {
                return ResourceManager.GetString("msgD2WDeleteProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Profil {0} existiert schon, wollen Sie es ersetzen? ähnelt.
        /// </summary>
        public static string msgD2WOverwriteProfile {
            get {
                return ResourceManager.GetString("msgD2WOverwriteProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellung vorhandene ähnelt.
        /// </summary>
        public static string msgD2WRestoreConfig {
            get {
                return ResourceManager.GetString("msgD2WRestoreConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die U&apos;d like to download the AutoUpdateInstaller file? ähnelt.
        /// </summary>
        public static string msgDownloadUpdateFile {
            get {
                return ResourceManager.GetString("msgDownloadUpdateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datumsformat wird nicht unterstützt, d.h. erlaubtes Datumsformat ist: dd.MM.yyyy ähnelt.
        /// </summary>
        public static string msgImportWizardChangeDateString {
            get {
                return ResourceManager.GetString("msgImportWizardChangeDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitformat wird nicht unterstützt, d.h. erlaubtes Zeitformat ist: HH:mm oder HH:mm:ss ähnelt.
        /// </summary>
        public static string msgImportWizardChangeTimeString {
            get {
                return ResourceManager.GetString("msgImportWizardChangeTimeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es müssen die Spaltennummern für das Löschen, Trennzeichen, Messreihe 1 und Messreihe 2 markiert sein! ähnelt.
        /// </summary>
        public static string msgImportWizardCheckMarked {
            get {
                return ResourceManager.GetString("msgImportWizardCheckMarked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Importprofil {0} löschen? ähnelt.
        /// </summary>
        public static string msgImportWizardDeleteProfile {
            get {
                return ResourceManager.GetString("msgImportWizardDeleteProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einige Zeichenfolgen konnten nicht entfernt werden! ähnelt.
        /// </summary>
        public static string msgImportWizardRemoveDateString {
            get {
                return ResourceManager.GetString("msgImportWizardRemoveDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einige Zeichenfolgen konnten nicht entfernt werden! ähnelt.
        /// </summary>
        public static string msgImportWizardRemoveTimeString {
            get {
                return ResourceManager.GetString("msgImportWizardRemoveTimeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte warten Sie, bis der Vorgang der Texterkennung beendet ist! ähnelt.
        /// </summary>
        public static string msgImportWizardRunning {
            get {
                return ResourceManager.GetString("msgImportWizardRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zeichenkette {0} ist bereits vorhanden! ähnelt.
        /// </summary>
        public static string msgImportWizardStringExists {
            get {
                return ResourceManager.GetString("msgImportWizardStringExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie einen Profilnamen ein! ähnelt.
        /// </summary>
        public static string msgImportWizardSysProfile {
            get {
                return ResourceManager.GetString("msgImportWizardSysProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importliste für die Vorschau {0} wurden umgewandelt. ähnelt.
        /// </summary>
        public static string msgImportWizardValidTestParese {
            get {
                return ResourceManager.GetString("msgImportWizardValidTestParese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht erkannte Zeichenkettens wurden in der Datenliste mit der Initialie &quot;NA_&quot; ersetzt ähnelt.
        /// </summary>
        public static string msgImporWizardNotResolved {
            get {
                return ResourceManager.GetString("msgImporWizardNotResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Information konnte nicht abgerufen werden ähnelt.
        /// </summary>
        public static string msgRetrieveUpdateInfo {
            get {
                return ResourceManager.GetString("msgRetrieveUpdateInfo", resourceCulture);
            }
        }
        
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind keine Messreihen vorhanden. ähnelt.
        /// </summary>
        public static string waNoDataLoaded {
            get {
                return ResourceManager.GetString("waNoDataLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen wurden in Datenbasis nicht gesichert ähnelt.
        /// </summary>
        public static string waNotSaved {
            get {
                return ResourceManager.GetString("waNotSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt mit dieser Namen bereits geöffnet ähnelt.
        /// </summary>
        public static string waProjectAlreadyOpen {
            get {
                return ResourceManager.GetString("waProjectAlreadyOpen", resourceCulture);
            }
        }
    }
}
