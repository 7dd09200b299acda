namespace ValdeFen.Common {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der Klasse "StronglyTypedResourceBuilder" wurde diese Klasse automatisch generiert.
    // Ein Tool wie ResGen oder Visual Studio wurde verwendet, um die Datei "Common.ResPropLabels.resx" automatisch neu zu generieren.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen noch einmal aus (mit der /str-Option)
    // oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResPropLabels {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResPropLabels() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.ResPropLabels", typeof(ResPropLabels).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Absolute roughness ähnelt.
        /// </summary>
        public static string baAbsRoughness {
            get {
                return ResourceManager.GetString("baAbsRoughness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Accumulation type ähnelt.
        /// </summary>
        public static string baAccuType {
            get {
                return ResourceManager.GetString("baAccuType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bottom width ähnelt.
        /// </summary>
        public static string baBottomWidth {
            get {
                return ResourceManager.GetString("baBottomWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Channel height ähnelt.
        /// </summary>
        public static string baChannelHeight {
            get {
                return ResourceManager.GetString("baChannelHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Channel width ähnelt.
        /// </summary>
        public static string baChannelWidth {
            get {
                return ResourceManager.GetString("baChannelWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cheek height ähnelt.
        /// </summary>
        public static string baCheekHeight {
            get {
                return ResourceManager.GetString("baCheekHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Constant ähnelt.
        /// </summary>
        public static string baConstant {
            get {
                return ResourceManager.GetString("baConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Contraction width ähnelt.
        /// </summary>
        public static string baContractionWidth {
            get {
                return ResourceManager.GetString("baContractionWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Decimal places ähnelt.
        /// </summary>
        public static string baDecimalPlaces {
            get {
                return ResourceManager.GetString("baDecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Decline ähnelt.
        /// </summary>
        public static string baDecline {
            get {
                return ResourceManager.GetString("baDecline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Denominator unit ähnelt.
        /// </summary>
        public static string baDenominatorUnit {
            get {
                return ResourceManager.GetString("baDenominatorUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diameter ähnelt.
        /// </summary>
        public static string baDiameter {
            get {
                return ResourceManager.GetString("baDiameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Display unit ähnelt.
        /// </summary>
        public static string baDisplayUnit {
            get {
                return ResourceManager.GetString("baDisplayUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Factor ähnelt.
        /// </summary>
        public static string baFactor {
            get {
                return ResourceManager.GetString("baFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Feed-in width ähnelt.
        /// </summary>
        public static string baFeedInWidth {
            get {
                return ResourceManager.GetString("baFeedInWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flow rate ähnelt.
        /// </summary>
        public static string baFlowRate {
            get {
                return ResourceManager.GetString("baFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level increment ähnelt.
        /// </summary>
        public static string baHIncrement {
            get {
                return ResourceManager.GetString("baHIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum height ähnelt.
        /// </summary>
        public static string baHMax {
            get {
                return ResourceManager.GetString("baHMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level ähnelt.
        /// </summary>
        public static string baLevel {
            get {
                return ResourceManager.GetString("baLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local level ähnelt.
        /// </summary>
        public static string baLocalLevel {
            get {
                return ResourceManager.GetString("baLocalLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local velocity ähnelt.
        /// </summary>
        public static string baLocalVelocity {
            get {
                return ResourceManager.GetString("baLocalVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manning value M ähnelt.
        /// </summary>
        public static string baM {
            get {
                return ResourceManager.GetString("baM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum height over the slash ähnelt.
        /// </summary>
        public static string baMaxSlashHeight {
            get {
                return ResourceManager.GetString("baMaxSlashHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not defined ähnelt.
        /// </summary>
        public static string baNotDefined {
            get {
                return ResourceManager.GetString("baNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Numerator unit ähnelt.
        /// </summary>
        public static string baNumeratorUnit {
            get {
                return ResourceManager.GetString("baNumeratorUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opening angle ähnelt.
        /// </summary>
        public static string baOpeningAngle {
            get {
                return ResourceManager.GetString("baOpeningAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow coefficient ähnelt.
        /// </summary>
        public static string baOverflowCoeff {
            get {
                return ResourceManager.GetString("baOverflowCoeff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow height ähnelt.
        /// </summary>
        public static string baOverflowHeight {
            get {
                return ResourceManager.GetString("baOverflowHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow value at the slash border ähnelt.
        /// </summary>
        public static string baOverflowValueSlashBorder {
            get {
                return ResourceManager.GetString("baOverflowValueSlashBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow width ähnelt.
        /// </summary>
        public static string baOverflowWidth {
            get {
                return ResourceManager.GetString("baOverflowWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Radius ähnelt.
        /// </summary>
        public static string baRadius {
            get {
                return ResourceManager.GetString("baRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Avg ähnelt.
        /// </summary>
        public static string baShortAverage {
            get {
                return ResourceManager.GetString("baShortAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MaxT ähnelt.
        /// </summary>
        public static string baShortMaxT {
            get {
                return ResourceManager.GetString("baShortMaxT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max ähnelt.
        /// </summary>
        public static string baShortMaxVal {
            get {
                return ResourceManager.GetString("baShortMaxVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MinT ähnelt.
        /// </summary>
        public static string baShortMinT {
            get {
                return ResourceManager.GetString("baShortMinT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min ähnelt.
        /// </summary>
        public static string baShortMinVal {
            get {
                return ResourceManager.GetString("baShortMinVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sum ähnelt.
        /// </summary>
        public static string baShortSum {
            get {
                return ResourceManager.GetString("baShortSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slash height ähnelt.
        /// </summary>
        public static string baSlashHeight {
            get {
                return ResourceManager.GetString("baSlashHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slash width ähnelt.
        /// </summary>
        public static string baSlashWidth {
            get {
                return ResourceManager.GetString("baSlashWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string baStart {
            get {
                return ResourceManager.GetString("baStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start of overflow ähnelt.
        /// </summary>
        public static string baStartOverflow {
            get {
                return ResourceManager.GetString("baStartOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop ähnelt.
        /// </summary>
        public static string baStop {
            get {
                return ResourceManager.GetString("baStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sum ähnelt.
        /// </summary>
        public static string baSum {
            get {
                return ResourceManager.GetString("baSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Top width ähnelt.
        /// </summary>
        public static string baTopWidth {
            get {
                return ResourceManager.GetString("baTopWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trapezoid height ähnelt.
        /// </summary>
        public static string baTrapezHeight {
            get {
                return ResourceManager.GetString("baTrapezHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die m ähnelt.
        /// </summary>
        public static string baUnitM {
            get {
                return ResourceManager.GetString("baUnitM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die m²/s ähnelt.
        /// </summary>
        public static string baUnitm2s {
            get {
                return ResourceManager.GetString("baUnitm2s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die m/s ähnelt.
        /// </summary>
        public static string baUnitm_s {
            get {
                return ResourceManager.GetString("baUnitm_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die mm ähnelt.
        /// </summary>
        public static string baUnitMM {
            get {
                return ResourceManager.GetString("baUnitMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die - ähnelt.
        /// </summary>
        public static string baUnitNone {
            get {
                return ResourceManager.GetString("baUnitNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ‰ ähnelt.
        /// </summary>
        public static string baUnitPromille {
            get {
                return ResourceManager.GetString("baUnitPromille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Velocity ähnelt.
        /// </summary>
        public static string baVelocity {
            get {
                return ResourceManager.GetString("baVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Viscosity ähnelt.
        /// </summary>
        public static string baViscosity {
            get {
                return ResourceManager.GetString("baViscosity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volume ähnelt.
        /// </summary>
        public static string baVol {
            get {
                return ResourceManager.GetString("baVol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weir height ähnelt.
        /// </summary>
        public static string baWeirHeight {
            get {
                return ResourceManager.GetString("baWeirHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Campaign settings ähnelt.
        /// </summary>
        public static string catCASettings {
            get {
                return ResourceManager.GetString("catCASettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry configuration ähnelt.
        /// </summary>
        public static string catGeoConfig {
            get {
                return ResourceManager.GetString("catGeoConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry container ähnelt.
        /// </summary>
        public static string catGeoContainer {
            get {
                return ResourceManager.GetString("catGeoContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry ähnelt.
        /// </summary>
        public static string catGeometry {
            get {
                return ResourceManager.GetString("catGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workspace settings ähnelt.
        /// </summary>
        public static string catMDISettings {
            get {
                return ResourceManager.GetString("catMDISettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement point settings ähnelt.
        /// </summary>
        public static string catMPSettings {
            get {
                return ResourceManager.GetString("catMPSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement series settings ähnelt.
        /// </summary>
        public static string catMSSettings {
            get {
                return ResourceManager.GetString("catMSSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Project settings ähnelt.
        /// </summary>
        public static string catProjectSettings {
            get {
                return ResourceManager.GetString("catProjectSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the campaign ähnelt.
        /// </summary>
        public static string descCASettings {
            get {
                return ResourceManager.GetString("descCASettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the geometry configuration ähnelt.
        /// </summary>
        public static string descGeoConfig {
            get {
                return ResourceManager.GetString("descGeoConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the geometry container ähnelt.
        /// </summary>
        public static string descGeoContainer {
            get {
                return ResourceManager.GetString("descGeoContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameters of the geometry ähnelt.
        /// </summary>
        public static string descGeometry {
            get {
                return ResourceManager.GetString("descGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the workspace ähnelt.
        /// </summary>
        public static string descMDISettings {
            get {
                return ResourceManager.GetString("descMDISettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the measurement point ähnelt.
        /// </summary>
        public static string descMPSettings {
            get {
                return ResourceManager.GetString("descMPSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the measurement series ähnelt.
        /// </summary>
        public static string descMSSettings {
            get {
                return ResourceManager.GetString("descMSSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings of the project ähnelt.
        /// </summary>
        public static string descProjectSettings {
            get {
                return ResourceManager.GetString("descProjectSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add rule ähnelt.
        /// </summary>
        public static string laAddRule {
            get {
                return ResourceManager.GetString("laAddRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add selection ähnelt.
        /// </summary>
        public static string laAddSelection {
            get {
                return ResourceManager.GetString("laAddSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W import done: ähnelt.
        /// </summary>
        public static string laD2WImportDone {
            get {
                return ResourceManager.GetString("laD2WImportDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Date ähnelt.
        /// </summary>
        public static string laDate {
            get {
                return ResourceManager.GetString("laDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Date/Time ähnelt.
        /// </summary>
        public static string laDateTime {
            get {
                return ResourceManager.GetString("laDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Define the time range of the workspace ähnelt.
        /// </summary>
        public static string laDefineTimeRange4WS {
            get {
                return ResourceManager.GetString("laDefineTimeRange4WS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export running... ähnelt.
        /// </summary>
        public static string laExportRunning {
            get {
                return ResourceManager.GetString("laExportRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level ähnelt.
        /// </summary>
        public static string laLevel {
            get {
                return ResourceManager.GetString("laLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Loading the D2W measurement point list... ähnelt.
        /// </summary>
        public static string laLoadD2WMPList {
            get {
                return ResourceManager.GetString("laLoadD2WMPList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New measurement point ähnelt.
        /// </summary>
        public static string laNewMP {
            get {
                return ResourceManager.GetString("laNewMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New measurement series ähnelt.
        /// </summary>
        public static string laNewMS {
            get {
                return ResourceManager.GetString("laNewMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New series ähnelt.
        /// </summary>
        public static string laNewSeries {
            get {
                return ResourceManager.GetString("laNewSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overfall height ähnelt.
        /// </summary>
        public static string laOverfallHeight {
            get {
                return ResourceManager.GetString("laOverfallHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Redefine the time range of the workspace ähnelt.
        /// </summary>
        public static string laReDefineTimeRange4WS {
            get {
                return ResourceManager.GetString("laReDefineTimeRange4WS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove rule ähnelt.
        /// </summary>
        public static string laRemoveRule {
            get {
                return ResourceManager.GetString("laRemoveRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove selection ähnelt.
        /// </summary>
        public static string laRemoveSelection {
            get {
                return ResourceManager.GetString("laRemoveSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W import running... ähnelt.
        /// </summary>
        public static string laRunningD2WImport {
            get {
                return ResourceManager.GetString("laRunningD2WImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatic scaling ähnelt.
        /// </summary>
        public static string laScalingAuto {
            get {
                return ResourceManager.GetString("laScalingAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scale to minimum and maximum ähnelt.
        /// </summary>
        public static string laScalingMaxMin {
            get {
                return ResourceManager.GetString("laScalingMaxMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scale to the workspace ähnelt.
        /// </summary>
        public static string laScalingWorkspace {
            get {
                return ResourceManager.GetString("laScalingWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Average ähnelt.
        /// </summary>
        public static string laStatAverage {
            get {
                return ResourceManager.GetString("laStatAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duration of gaps ähnelt.
        /// </summary>
        public static string laStatDurGaps {
            get {
                return ResourceManager.GetString("laStatDurGaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duration of values ähnelt.
        /// </summary>
        public static string laStatDurMV {
            get {
                return ResourceManager.GetString("laStatDurMV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die From ähnelt.
        /// </summary>
        public static string laStatFrom {
            get {
                return ResourceManager.GetString("laStatFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time of maximum ähnelt.
        /// </summary>
        public static string laStatMaxT {
            get {
                return ResourceManager.GetString("laStatMaxT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum ähnelt.
        /// </summary>
        public static string laStatMaxV {
            get {
                return ResourceManager.GetString("laStatMaxV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time of minimum ähnelt.
        /// </summary>
        public static string laStatMinT {
            get {
                return ResourceManager.GetString("laStatMinT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimum ähnelt.
        /// </summary>
        public static string laStatMinV {
            get {
                return ResourceManager.GetString("laStatMinV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string laStatName {
            get {
                return ResourceManager.GetString("laStatName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Number of gaps ähnelt.
        /// </summary>
        public static string laStatNumGaps {
            get {
                return ResourceManager.GetString("laStatNumGaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Number of values ähnelt.
        /// </summary>
        public static string laStatNumMV {
            get {
                return ResourceManager.GetString("laStatNumMV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sample rate ähnelt.
        /// </summary>
        public static string laStatSampleRate {
            get {
                return ResourceManager.GetString("laStatSampleRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sum ähnelt.
        /// </summary>
        public static string laStatSum {
            get {
                return ResourceManager.GetString("laStatSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To ähnelt.
        /// </summary>
        public static string laStatTo {
            get {
                return ResourceManager.GetString("laStatTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Values in gaps ähnelt.
        /// </summary>
        public static string laStatValuesInGaps {
            get {
                return ResourceManager.GetString("laStatValuesInGaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time ähnelt.
        /// </summary>
        public static string laTime {
            get {
                return ResourceManager.GetString("laTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unit container certificates ähnelt.
        /// </summary>
        public static string laUnitContCertificates {
            get {
                return ResourceManager.GetString("laUnitContCertificates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variable name ähnelt.
        /// </summary>
        public static string laVariableName {
            get {
                return ResourceManager.GetString("laVariableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variable value ähnelt.
        /// </summary>
        public static string laVariableValue {
            get {
                return ResourceManager.GetString("laVariableValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select the application data directory ähnelt.
        /// </summary>
        public static string tcSelectAppDataDirectory {
            get {
                return ResourceManager.GetString("tcSelectAppDataDirectory", resourceCulture);
            }
        }
    }
}
