namespace ValdeFen.WinComponents {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der Klasse "StronglyTypedResourceBuilder" wurde diese Klasse automatisch generiert.
    // Ein Tool wie ResGen oder Visual Studio wurde verwendet, um die Datei "ResWinComponents.resx" automatisch neu zu generieren.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen noch einmal aus (mit der /str-Option)
    // oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResWinComponents {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResWinComponents() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Calculating the interval statistic... ähnelt.
        /// </summary>
        public static string bgwIntervalStatistic {
            get {
                return ResourceManager.GetString("bgwIntervalStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add ähnelt.
        /// </summary>
        public static string btnAdd {
            get {
                return ResourceManager.GetString("btnAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die As bars ähnelt.
        /// </summary>
        public static string btnAsBar {
            get {
                return ResourceManager.GetString("btnAsBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die As line ähnelt.
        /// </summary>
        public static string btnAsLine {
            get {
                return ResourceManager.GetString("btnAsLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply ähnelt.
        /// </summary>
        public static string btnCalcApply {
            get {
                return ResourceManager.GetString("btnCalcApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preview ähnelt.
        /// </summary>
        public static string btnCalcPreview {
            get {
                return ResourceManager.GetString("btnCalcPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Calculate flow rate ähnelt.
        /// </summary>
        public static string btnCalcQuantity {
            get {
                return ResourceManager.GetString("btnCalcQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy ähnelt.
        /// </summary>
        public static string btnCopy {
            get {
                return ResourceManager.GetString("btnCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string btnDelete {
            get {
                return ResourceManager.GetString("btnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grid off ähnelt.
        /// </summary>
        public static string btnGridOff {
            get {
                return ResourceManager.GetString("btnGridOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grid on ähnelt.
        /// </summary>
        public static string btnGridOn {
            get {
                return ResourceManager.GetString("btnGridOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keep ähnelt.
        /// </summary>
        public static string btnKeep {
            get {
                return ResourceManager.GetString("btnKeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move ähnelt.
        /// </summary>
        public static string btnMove {
            get {
                return ResourceManager.GetString("btnMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New profile ähnelt.
        /// </summary>
        public static string btnNewProfile {
            get {
                return ResourceManager.GetString("btnNewProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string btnNo {
            get {
                return ResourceManager.GetString("btnNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string btnOK {
            get {
                return ResourceManager.GetString("btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overwrite ähnelt.
        /// </summary>
        public static string btnOverWrite {
            get {
                return ResourceManager.GetString("btnOverWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string btnSave {
            get {
                return ResourceManager.GetString("btnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save to geometry manager ähnelt.
        /// </summary>
        public static string btnSave2GeoManager {
            get {
                return ResourceManager.GetString("btnSave2GeoManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save examination certificate ähnelt.
        /// </summary>
        public static string btnSaveCalculationCertification {
            get {
                return ResourceManager.GetString("btnSaveCalculationCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes ähnelt.
        /// </summary>
        public static string btnYes {
            get {
                return ResourceManager.GetString("btnYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Graph ähnelt.
        /// </summary>
        public static string capGraph {
            get {
                return ResourceManager.GetString("capGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table ähnelt.
        /// </summary>
        public static string capGrid {
            get {
                return ResourceManager.GetString("capGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Image ähnelt.
        /// </summary>
        public static string capImage {
            get {
                return ResourceManager.GetString("capImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scatter plot ähnelt.
        /// </summary>
        public static string capScatter {
            get {
                return ResourceManager.GetString("capScatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistic ähnelt.
        /// </summary>
        public static string capStatistik {
            get {
                return ResourceManager.GetString("capStatistik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text field ähnelt.
        /// </summary>
        public static string capTextField {
            get {
                return ResourceManager.GetString("capTextField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Choose axis ähnelt.
        /// </summary>
        public static string cmChooseAxis {
            get {
                return ResourceManager.GetString("cmChooseAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy to clipboard ähnelt.
        /// </summary>
        public static string cmClipboard {
            get {
                return ResourceManager.GetString("cmClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Default range ähnelt.
        /// </summary>
        public static string cmDefaultRange {
            get {
                return ResourceManager.GetString("cmDefaultRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flip axis ähnelt.
        /// </summary>
        public static string cmFlipAxis {
            get {
                return ResourceManager.GetString("cmFlipAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save image as... ähnelt.
        /// </summary>
        public static string cmSaveAs {
            get {
                return ResourceManager.GetString("cmSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronised calculator ähnelt.
        /// </summary>
        public static string cmSyncCalc {
            get {
                return ResourceManager.GetString("cmSyncCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronised graph ähnelt.
        /// </summary>
        public static string cmSyncGraph {
            get {
                return ResourceManager.GetString("cmSyncGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronised table ähnelt.
        /// </summary>
        public static string cmSyncGrid {
            get {
                return ResourceManager.GetString("cmSyncGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronised scatter plot ähnelt.
        /// </summary>
        public static string cmSyncScatter {
            get {
                return ResourceManager.GetString("cmSyncScatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronised statistic ähnelt.
        /// </summary>
        public static string cmSyncStatistic {
            get {
                return ResourceManager.GetString("cmSyncStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time ähnelt.
        /// </summary>
        public static string cmTime {
            get {
                return ResourceManager.GetString("cmTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Undo all zooms ähnelt.
        /// </summary>
        public static string cmUndoAllZoom {
            get {
                return ResourceManager.GetString("cmUndoAllZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Undo zoom ähnelt.
        /// </summary>
        public static string cmUndoZoom {
            get {
                return ResourceManager.GetString("cmUndoZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Area ähnelt.
        /// </summary>
        public static string cnArea {
            get {
                return ResourceManager.GetString("cnArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Area ähnelt.
        /// </summary>
        public static string cnAreaNU {
            get {
                return ResourceManager.GetString("cnAreaNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Base{0}measurement point ähnelt.
        /// </summary>
        public static string cnBaseMP {
            get {
                return ResourceManager.GetString("cnBaseMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Base{0}measurement series ähnelt.
        /// </summary>
        public static string cnBaseMS {
            get {
                return ResourceManager.GetString("cnBaseMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Base{0}project ähnelt.
        /// </summary>
        public static string cnBaseProject {
            get {
                return ResourceManager.GetString("cnBaseProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Colour ähnelt.
        /// </summary>
        public static string cnColor {
            get {
                return ResourceManager.GetString("cnColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Curve name ähnelt.
        /// </summary>
        public static string cnCurveName {
            get {
                return ResourceManager.GetString("cnCurveName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string cnDelete {
            get {
                return ResourceManager.GetString("cnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Depth ähnelt.
        /// </summary>
        public static string cnDepth {
            get {
                return ResourceManager.GetString("cnDepth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flow rate ähnelt.
        /// </summary>
        public static string cnFlowRate {
            get {
                return ResourceManager.GetString("cnFlowRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontal distance ähnelt.
        /// </summary>
        public static string cnHDistance {
            get {
                return ResourceManager.GetString("cnHDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Height ähnelt.
        /// </summary>
        public static string cnHeight {
            get {
                return ResourceManager.GetString("cnHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Height ähnelt.
        /// </summary>
        public static string cnHeightNU {
            get {
                return ResourceManager.GetString("cnHeightNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Left width ähnelt.
        /// </summary>
        public static string cnLeftWidth {
            get {
                return ResourceManager.GetString("cnLeftWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Left width ähnelt.
        /// </summary>
        public static string cnLeftWidthNU {
            get {
                return ResourceManager.GetString("cnLeftWidthNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level ähnelt.
        /// </summary>
        public static string cnLevel {
            get {
                return ResourceManager.GetString("cnLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Q ähnelt.
        /// </summary>
        public static string cnQ {
            get {
                return ResourceManager.GetString("cnQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Q actual ähnelt.
        /// </summary>
        public static string cnQactual {
            get {
                return ResourceManager.GetString("cnQactual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Q target ähnelt.
        /// </summary>
        public static string cnQtarget {
            get {
                return ResourceManager.GetString("cnQtarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Right width ähnelt.
        /// </summary>
        public static string cnRightWidth {
            get {
                return ResourceManager.GetString("cnRightWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Right width ähnelt.
        /// </summary>
        public static string cnRightWidthNU {
            get {
                return ResourceManager.GetString("cnRightWidthNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save file ähnelt.
        /// </summary>
        public static string cnSaveFile {
            get {
                return ResourceManager.GetString("cnSaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show data ähnelt.
        /// </summary>
        public static string cnShowData {
            get {
                return ResourceManager.GetString("cnShowData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start import ähnelt.
        /// </summary>
        public static string cnStartImport {
            get {
                return ResourceManager.GetString("cnStartImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Width ähnelt.
        /// </summary>
        public static string cnWidth {
            get {
                return ResourceManager.GetString("cnWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Width ähnelt.
        /// </summary>
        public static string cnWidthNU {
            get {
                return ResourceManager.GetString("cnWidthNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 10 hours ähnelt.
        /// </summary>
        public static string dd10hour {
            get {
                return ResourceManager.GetString("dd10hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 day ähnelt.
        /// </summary>
        public static string dd1day {
            get {
                return ResourceManager.GetString("dd1day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 hour ähnelt.
        /// </summary>
        public static string dd1hour {
            get {
                return ResourceManager.GetString("dd1hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 month ähnelt.
        /// </summary>
        public static string dd1month {
            get {
                return ResourceManager.GetString("dd1month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 week ähnelt.
        /// </summary>
        public static string dd1week {
            get {
                return ResourceManager.GetString("dd1week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2 hours ähnelt.
        /// </summary>
        public static string dd2hour {
            get {
                return ResourceManager.GetString("dd2hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 5 hours ähnelt.
        /// </summary>
        public static string dd5hour {
            get {
                return ResourceManager.GetString("dd5hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 6 months ähnelt.
        /// </summary>
        public static string dd6month {
            get {
                return ResourceManager.GetString("dd6month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Custom ähnelt.
        /// </summary>
        public static string ddCustom {
            get {
                return ResourceManager.GetString("ddCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full range ähnelt.
        /// </summary>
        public static string ddFullRange {
            get {
                return ResourceManager.GetString("ddFullRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon DorrarenIcon {
            get {
                object obj = ResourceManager.GetObject("DorrarenIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DorrarenLogo {
            get {
                object obj = ResourceManager.GetObject("DorrarenLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add new value ähnelt.
        /// </summary>
        public static string dpAddNewValue {
            get {
                return ResourceManager.GetString("dpAddNewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Application settings ähnelt.
        /// </summary>
        public static string dpAppConfig {
            get {
                return ResourceManager.GetString("dpAppConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Campaign ähnelt.
        /// </summary>
        public static string dpCA {
            get {
                return ResourceManager.GetString("dpCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change geometry configuration ähnelt.
        /// </summary>
        public static string dpChangeGeoConfig {
            get {
                return ResourceManager.GetString("dpChangeGeoConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change geometry folder ähnelt.
        /// </summary>
        public static string dpChangeGeoFolder {
            get {
                return ResourceManager.GetString("dpChangeGeoFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change symmetry ähnelt.
        /// </summary>
        public static string dpChangeSymmetry {
            get {
                return ResourceManager.GetString("dpChangeSymmetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close component ähnelt.
        /// </summary>
        public static string dpCloseComponent {
            get {
                return ResourceManager.GetString("dpCloseComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close pane ähnelt.
        /// </summary>
        public static string dpClosePane {
            get {
                return ResourceManager.GetString("dpClosePane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string dpCommonExport {
            get {
                return ResourceManager.GetString("dpCommonExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy measurement series ähnelt.
        /// </summary>
        public static string dpCopyMS {
            get {
                return ResourceManager.GetString("dpCopyMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create geometry folder ähnelt.
        /// </summary>
        public static string dpCreateGeoFolder {
            get {
                return ResourceManager.GetString("dpCreateGeoFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W connection ähnelt.
        /// </summary>
        public static string dpD2W {
            get {
                return ResourceManager.GetString("dpD2W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W portal ähnelt.
        /// </summary>
        public static string dpD2WBrowser {
            get {
                return ResourceManager.GetString("dpD2WBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W data viewer ähnelt.
        /// </summary>
        public static string dpD2WDataViewer {
            get {
                return ResourceManager.GetString("dpD2WDataViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D2W import conflicts ähnelt.
        /// </summary>
        public static string dpD2WImportConflicts {
            get {
                return ResourceManager.GetString("dpD2WImportConflicts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Date format ähnelt.
        /// </summary>
        public static string dpDateParseString {
            get {
                return ResourceManager.GetString("dpDateParseString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Define scatter plot ähnelt.
        /// </summary>
        public static string dpDefineScatter {
            get {
                return ResourceManager.GetString("dpDefineScatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Draw line ähnelt.
        /// </summary>
        public static string dpDrawLine {
            get {
                return ResourceManager.GetString("dpDrawLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export format ähnelt.
        /// </summary>
        public static string dpExportFormat {
            get {
                return ResourceManager.GetString("dpExportFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File type ähnelt.
        /// </summary>
        public static string dpFileType {
            get {
                return ResourceManager.GetString("dpFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fill area ähnelt.
        /// </summary>
        public static string dpFillArea {
            get {
                return ResourceManager.GetString("dpFillArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Find and replace ähnelt.
        /// </summary>
        public static string dpFindReplace {
            get {
                return ResourceManager.GetString("dpFindReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry manager ähnelt.
        /// </summary>
        public static string dpGeometryManager {
            get {
                return ResourceManager.GetString("dpGeometryManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unit region ähnelt.
        /// </summary>
        public static string dpGetUnitRegion {
            get {
                return ResourceManager.GetString("dpGetUnitRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hydraulic calculation ähnelt.
        /// </summary>
        public static string dpHydraulicCalc {
            get {
                return ResourceManager.GetString("dpHydraulicCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import assistant ähnelt.
        /// </summary>
        public static string dpImportAssistant {
            get {
                return ResourceManager.GetString("dpImportAssistant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import ähnelt.
        /// </summary>
        public static string dpImportDialog {
            get {
                return ResourceManager.GetString("dpImportDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load additional data ähnelt.
        /// </summary>
        public static string dpLoadAddData {
            get {
                return ResourceManager.GetString("dpLoadAddData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LordaTec import ähnelt.
        /// </summary>
        public static string dpLordaTecImport {
            get {
                return ResourceManager.GetString("dpLordaTecImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement point ähnelt.
        /// </summary>
        public static string dpMP {
            get {
                return ResourceManager.GetString("dpMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement series ähnelt.
        /// </summary>
        public static string dpMS {
            get {
                return ResourceManager.GetString("dpMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Curve information ähnelt.
        /// </summary>
        public static string dpMSCurveInfo {
            get {
                return ResourceManager.GetString("dpMSCurveInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New free profile value ähnelt.
        /// </summary>
        public static string dpNewFreeProfileTuple {
            get {
                return ResourceManager.GetString("dpNewFreeProfileTuple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overwrite geometry ähnelt.
        /// </summary>
        public static string dpOverwriteGeometry {
            get {
                return ResourceManager.GetString("dpOverwriteGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PCO connection ähnelt.
        /// </summary>
        public static string dpPCO {
            get {
                return ResourceManager.GetString("dpPCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PelraTo calculation ähnelt.
        /// </summary>
        public static string dpPelraToCalc {
            get {
                return ResourceManager.GetString("dpPelraToCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Period alignment ähnelt.
        /// </summary>
        public static string dpPeriodAligmnet {
            get {
                return ResourceManager.GetString("dpPeriodAligmnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instruction ähnelt.
        /// </summary>
        public static string dpPopMessageInstuction {
            get {
                return ResourceManager.GetString("dpPopMessageInstuction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Project tree ähnelt.
        /// </summary>
        public static string dpProjectTree {
            get {
                return ResourceManager.GetString("dpProjectTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Project ähnelt.
        /// </summary>
        public static string dpProjekt {
            get {
                return ResourceManager.GetString("dpProjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Properties ähnelt.
        /// </summary>
        public static string dpPropertyView {
            get {
                return ResourceManager.GetString("dpPropertyView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove list item ähnelt.
        /// </summary>
        public static string dpRemoveListItem {
            get {
                return ResourceManager.GetString("dpRemoveListItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report generator ähnelt.
        /// </summary>
        public static string dpReportGenerator {
            get {
                return ResourceManager.GetString("dpReportGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save profile ähnelt.
        /// </summary>
        public static string dpSaveProfile {
            get {
                return ResourceManager.GetString("dpSaveProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scatter selection ähnelt.
        /// </summary>
        public static string dpScatterSelection {
            get {
                return ResourceManager.GetString("dpScatterSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select measurement series ähnelt.
        /// </summary>
        public static string dpSelectMS {
            get {
                return ResourceManager.GetString("dpSelectMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Storm water overflow ähnelt.
        /// </summary>
        public static string dpStormWaterOverflow {
            get {
                return ResourceManager.GetString("dpStormWaterOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text label ähnelt.
        /// </summary>
        public static string dpTextLabel {
            get {
                return ResourceManager.GetString("dpTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time format ähnelt.
        /// </summary>
        public static string dpTimeParseString {
            get {
                return ResourceManager.GetString("dpTimeParseString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XY plot ähnelt.
        /// </summary>
        public static string dpXYPlot {
            get {
                return ResourceManager.GetString("dpXYPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linear interpolation ähnelt.
        /// </summary>
        public static string enIntpLinear {
            get {
                return ResourceManager.GetString("enIntpLinear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fill with zeros ähnelt.
        /// </summary>
        public static string enIntpZeros {
            get {
                return ResourceManager.GetString("enIntpZeros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die About ähnelt.
        /// </summary>
        public static string laAbout {
            get {
                return ResourceManager.GetString("laAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add category ähnelt.
        /// </summary>
        public static string laAddCategory {
            get {
                return ResourceManager.GetString("laAddCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The add-on  ähnelt.
        /// </summary>
        public static string laAddOnInstallOK1 {
            get {
                return ResourceManager.GetString("laAddOnInstallOK1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  has been installed. ähnelt.
        /// </summary>
        public static string laAddOnInstallOK2 {
            get {
                return ResourceManager.GetString("laAddOnInstallOK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The add-on has been uninstalled. ähnelt.
        /// </summary>
        public static string laAddOnUnInstallOK {
            get {
                return ResourceManager.GetString("laAddOnUnInstallOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add parse name ähnelt.
        /// </summary>
        public static string laAddParseName {
            get {
                return ResourceManager.GetString("laAddParseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die After calibration ähnelt.
        /// </summary>
        public static string laAfterCal {
            get {
                return ResourceManager.GetString("laAfterCal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply period ähnelt.
        /// </summary>
        public static string laApplyPeriod {
            get {
                return ResourceManager.GetString("laApplyPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Area ähnelt.
        /// </summary>
        public static string laArea {
            get {
                return ResourceManager.GetString("laArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Area ähnelt.
        /// </summary>
        public static string laAreaLabel {
            get {
                return ResourceManager.GetString("laAreaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Before calibration ähnelt.
        /// </summary>
        public static string laBeforeCal {
            get {
                return ResourceManager.GetString("laBeforeCal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Calculation period ähnelt.
        /// </summary>
        public static string laCalcPeriod {
            get {
                return ResourceManager.GetString("laCalcPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Calculate statistic ähnelt.
        /// </summary>
        public static string laCalcStatistic {
            get {
                return ResourceManager.GetString("laCalcStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show as table ähnelt.
        /// </summary>
        public static string laCard2Table {
            get {
                return ResourceManager.GetString("laCard2Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change log ähnelt.
        /// </summary>
        public static string laChangeLog {
            get {
                return ResourceManager.GetString("laChangeLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close application ähnelt.
        /// </summary>
        public static string laCloseApplication {
            get {
                return ResourceManager.GetString("laCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Clarifier overflow ähnelt.
        /// </summary>
        public static string laCO {
            get {
                return ResourceManager.GetString("laCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Comment ähnelt.
        /// </summary>
        public static string laComment {
            get {
                return ResourceManager.GetString("laComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Container ähnelt.
        /// </summary>
        public static string laContainer {
            get {
                return ResourceManager.GetString("laContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Container properties ähnelt.
        /// </summary>
        public static string laContainerConfigProperties {
            get {
                return ResourceManager.GetString("laContainerConfigProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy ähnelt.
        /// </summary>
        public static string laCopy {
            get {
                return ResourceManager.GetString("laCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy {0} as changed measurement series ähnelt.
        /// </summary>
        public static string laCopyAsChangedMS {
            get {
                return ResourceManager.GetString("laCopyAsChangedMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die changed ähnelt.
        /// </summary>
        public static string laCopyAsChangedNameAdding {
            get {
                return ResourceManager.GetString("laCopyAsChangedNameAdding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Custom ähnelt.
        /// </summary>
        public static string laCustom {
            get {
                return ResourceManager.GetString("laCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Decimal comma ähnelt.
        /// </summary>
        public static string laDecimalComma {
            get {
                return ResourceManager.GetString("laDecimalComma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Decimal point ähnelt.
        /// </summary>
        public static string laDecimalPoint {
            get {
                return ResourceManager.GetString("laDecimalPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete item ähnelt.
        /// </summary>
        public static string laDeleteItem {
            get {
                return ResourceManager.GetString("laDeleteItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement point properties ähnelt.
        /// </summary>
        public static string laDetailMPProperties {
            get {
                return ResourceManager.GetString("laDetailMPProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement series properties ähnelt.
        /// </summary>
        public static string laDetailMSProperties {
            get {
                return ResourceManager.GetString("laDetailMSProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Discharge curve ähnelt.
        /// </summary>
        public static string laDischargeCurve {
            get {
                return ResourceManager.GetString("laDischargeCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dynamic measurement smoothing (DMS) ähnelt.
        /// </summary>
        public static string laDMS {
            get {
                return ResourceManager.GetString("laDMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Documents ähnelt.
        /// </summary>
        public static string laDocuments {
            get {
                return ResourceManager.GetString("laDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Egg profile ähnelt.
        /// </summary>
        public static string laEgg {
            get {
                return ResourceManager.GetString("laEgg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Examination certificate graph after calibration ähnelt.
        /// </summary>
        public static string laExaminationCertificationGraphAfter {
            get {
                return ResourceManager.GetString("laExaminationCertificationGraphAfter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Examination certificate graph before calibration ähnelt.
        /// </summary>
        public static string laExaminationCertificationGraphBefore {
            get {
                return ResourceManager.GetString("laExaminationCertificationGraphBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Where shall the exported table be saved? ähnelt.
        /// </summary>
        public static string laExportExcelCSV {
            get {
                return ResourceManager.GetString("laExportExcelCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Where shall the interval statistic be saved? ähnelt.
        /// </summary>
        public static string laExportIS {
            get {
                return ResourceManager.GetString("laExportIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export report ähnelt.
        /// </summary>
        public static string laExportReport {
            get {
                return ResourceManager.GetString("laExportReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export to CSV ähnelt.
        /// </summary>
        public static string laExportToCSV {
            get {
                return ResourceManager.GetString("laExportToCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export to Excel ähnelt.
        /// </summary>
        public static string laExportToExcel {
            get {
                return ResourceManager.GetString("laExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Final ähnelt.
        /// </summary>
        public static string laFinal {
            get {
                return ResourceManager.GetString("laFinal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Find and replace ähnelt.
        /// </summary>
        public static string laFindAndReplace {
            get {
                return ResourceManager.GetString("laFindAndReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flow calculation method ähnelt.
        /// </summary>
        public static string laFlowCalcMethod {
            get {
                return ResourceManager.GetString("laFlowCalcMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Examination certificate ähnelt.
        /// </summary>
        public static string laFlowCalcMethodCE {
            get {
                return ResourceManager.GetString("laFlowCalcMethodCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement series ähnelt.
        /// </summary>
        public static string laFlowCalcMethodMS {
            get {
                return ResourceManager.GetString("laFlowCalcMethodMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Free profile ähnelt.
        /// </summary>
        public static string laFreeProfile {
            get {
                return ResourceManager.GetString("laFreeProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Free profile (Q) ähnelt.
        /// </summary>
        public static string laFreeProfileQ {
            get {
                return ResourceManager.GetString("laFreeProfileQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Free profile table ähnelt.
        /// </summary>
        public static string laFreeProfileTable {
            get {
                return ResourceManager.GetString("laFreeProfileTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Free profile visualisation ähnelt.
        /// </summary>
        public static string laFreeProfileVisualization {
            get {
                return ResourceManager.GetString("laFreeProfileVisualization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Froude number ähnelt.
        /// </summary>
        public static string laFroude {
            get {
                return ResourceManager.GetString("laFroude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Froude and Reynolds numbers ähnelt.
        /// </summary>
        public static string laFroudeReynolds {
            get {
                return ResourceManager.GetString("laFroudeReynolds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry configuration properties ähnelt.
        /// </summary>
        public static string laGeoConfigProperties {
            get {
                return ResourceManager.GetString("laGeoConfigProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometry ähnelt.
        /// </summary>
        public static string laGeometry {
            get {
                return ResourceManager.GetString("laGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geometries ähnelt.
        /// </summary>
        public static string laGeometryMain {
            get {
                return ResourceManager.GetString("laGeometryMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GPS information ähnelt.
        /// </summary>
        public static string laGPSInfo {
            get {
                return ResourceManager.GetString("laGPSInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Graph ähnelt.
        /// </summary>
        public static string laGraphName {
            get {
                return ResourceManager.GetString("laGraphName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile ähnelt.
        /// </summary>
        public static string laGraphProfileTitle {
            get {
                return ResourceManager.GetString("laGraphProfileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table ähnelt.
        /// </summary>
        public static string laGridName {
            get {
                return ResourceManager.GetString("laGridName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Guaranteed error ähnelt.
        /// </summary>
        public static string laGuarantyErrorNU {
            get {
                return ResourceManager.GetString("laGuarantyErrorNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hydraulic calculation ähnelt.
        /// </summary>
        public static string laHydraulicCalc {
            get {
                return ResourceManager.GetString("laHydraulicCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wetted perimeter ähnelt.
        /// </summary>
        public static string laHydraulicPerimeter {
            get {
                return ResourceManager.GetString("laHydraulicPerimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hydraulic radius ähnelt.
        /// </summary>
        public static string laHydraulicRadius {
            get {
                return ResourceManager.GetString("laHydraulicRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string laID {
            get {
                return ResourceManager.GetString("laID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Images ähnelt.
        /// </summary>
        public static string laImages {
            get {
                return ResourceManager.GetString("laImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import configuration ähnelt.
        /// </summary>
        public static string laImportConfigTable {
            get {
                return ResourceManager.GetString("laImportConfigTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In band ähnelt.
        /// </summary>
        public static string laInBand {
            get {
                return ResourceManager.GetString("laInBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Increment ähnelt.
        /// </summary>
        public static string laIncrement {
            get {
                return ResourceManager.GetString("laIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interpolation ähnelt.
        /// </summary>
        public static string laInterpolation {
            get {
                return ResourceManager.GetString("laInterpolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interval statistic ähnelt.
        /// </summary>
        public static string laIntervalStatistic {
            get {
                return ResourceManager.GetString("laIntervalStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daily ähnelt.
        /// </summary>
        public static string laISDay {
            get {
                return ResourceManager.GetString("laISDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hourly ähnelt.
        /// </summary>
        public static string laISHour {
            get {
                return ResourceManager.GetString("laISHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monthly ähnelt.
        /// </summary>
        public static string laISMonth {
            get {
                return ResourceManager.GetString("laISMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Line colour ähnelt.
        /// </summary>
        public static string laLineColor {
            get {
                return ResourceManager.GetString("laLineColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load project ähnelt.
        /// </summary>
        public static string laLoadProject {
            get {
                return ResourceManager.GetString("laLoadProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manning (gradient, roughness) ähnelt.
        /// </summary>
        public static string laManning_g_r {
            get {
                return ResourceManager.GetString("laManning_g_r", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manning (level, velocity) ähnelt.
        /// </summary>
        public static string laManning_h_v {
            get {
                return ResourceManager.GetString("laManning_h_v", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement data ähnelt.
        /// </summary>
        public static string laMeasurementData {
            get {
                return ResourceManager.GetString("laMeasurementData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move or copy ähnelt.
        /// </summary>
        public static string laMoveCopy {
            get {
                return ResourceManager.GetString("laMoveCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement point ähnelt.
        /// </summary>
        public static string laMP {
            get {
                return ResourceManager.GetString("laMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die City ähnelt.
        /// </summary>
        public static string laMPCity {
            get {
                return ResourceManager.GetString("laMPCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Creation date ähnelt.
        /// </summary>
        public static string laMPCreationDate {
            get {
                return ResourceManager.GetString("laMPCreationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Description ähnelt.
        /// </summary>
        public static string laMPDescription {
            get {
                return ResourceManager.GetString("laMPDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement point ID ähnelt.
        /// </summary>
        public static string laMPID {
            get {
                return ResourceManager.GetString("laMPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string laMPName {
            get {
                return ResourceManager.GetString("laMPName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Post code ähnelt.
        /// </summary>
        public static string laMPPostCode {
            get {
                return ResourceManager.GetString("laMPPostCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Region ähnelt.
        /// </summary>
        public static string laMPRegion {
            get {
                return ResourceManager.GetString("laMPRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement points ähnelt.
        /// </summary>
        public static string laMPs {
            get {
                return ResourceManager.GetString("laMPs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sample rate ähnelt.
        /// </summary>
        public static string laMPSampleRate {
            get {
                return ResourceManager.GetString("laMPSampleRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string laMPStart {
            get {
                return ResourceManager.GetString("laMPStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop ähnelt.
        /// </summary>
        public static string laMPStop {
            get {
                return ResourceManager.GetString("laMPStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Street ähnelt.
        /// </summary>
        public static string laMPStreet {
            get {
                return ResourceManager.GetString("laMPStreet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Measurement series selection ähnelt.
        /// </summary>
        public static string laMSSelection {
            get {
                return ResourceManager.GetString("laMSSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New category name ähnelt.
        /// </summary>
        public static string laNewCategoryName {
            get {
                return ResourceManager.GetString("laNewCategoryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New measurement point name ähnelt.
        /// </summary>
        public static string laNewMPName {
            get {
                return ResourceManager.GetString("laNewMPName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New profile ähnelt.
        /// </summary>
        public static string laNewProfile {
            get {
                return ResourceManager.GetString("laNewProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New profile name ähnelt.
        /// </summary>
        public static string laNewProfileName {
            get {
                return ResourceManager.GetString("laNewProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New unit name ähnelt.
        /// </summary>
        public static string laNewUnitName {
            get {
                return ResourceManager.GetString("laNewUnitName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not selected ähnelt.
        /// </summary>
        public static string laNotSelected {
            get {
                return ResourceManager.GetString("laNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parse names ähnelt.
        /// </summary>
        public static string laParseManager {
            get {
                return ResourceManager.GetString("laParseManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pond overflow ähnelt.
        /// </summary>
        public static string laPO {
            get {
                return ResourceManager.GetString("laPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pond ähnelt.
        /// </summary>
        public static string laPond {
            get {
                return ResourceManager.GetString("laPond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preview ähnelt.
        /// </summary>
        public static string laPreviewTable {
            get {
                return ResourceManager.GetString("laPreviewTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile values ähnelt.
        /// </summary>
        public static string laProfileDataValuesGrid {
            get {
                return ResourceManager.GetString("laProfileDataValuesGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile parameters ähnelt.
        /// </summary>
        public static string laProfileParameterGrid {
            get {
                return ResourceManager.GetString("laProfileParameterGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile ähnelt.
        /// </summary>
        public static string laProfilLabel {
            get {
                return ResourceManager.GetString("laProfilLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Q max ähnelt.
        /// </summary>
        public static string laQMax {
            get {
                return ResourceManager.GetString("laQMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flow rate ähnelt.
        /// </summary>
        public static string laQuantity {
            get {
                return ResourceManager.GetString("laQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy the measurement series to this measurement point? ähnelt.
        /// </summary>
        public static string laQuestionCopyMPMS {
            get {
                return ResourceManager.GetString("laQuestionCopyMPMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy the measurement series to this project? ähnelt.
        /// </summary>
        public static string laQuestionCopyProjectMS {
            get {
                return ResourceManager.GetString("laQuestionCopyProjectMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rain data ähnelt.
        /// </summary>
        public static string laRainData {
            get {
                return ResourceManager.GetString("laRainData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Raw ähnelt.
        /// </summary>
        public static string laRaw {
            get {
                return ResourceManager.GetString("laRaw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rectangular channel ähnelt.
        /// </summary>
        public static string laRectChannel {
            get {
                return ResourceManager.GetString("laRectChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rectangular weir ähnelt.
        /// </summary>
        public static string laRectWeir {
            get {
                return ResourceManager.GetString("laRectWeir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove category ähnelt.
        /// </summary>
        public static string laRemoveCategory {
            get {
                return ResourceManager.GetString("laRemoveCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove parse name ähnelt.
        /// </summary>
        public static string laRemoveParseName {
            get {
                return ResourceManager.GetString("laRemoveParseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater duration ähnelt.
        /// </summary>
        public static string laRepBWDuration {
            get {
                return ResourceManager.GetString("laRepBWDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater start date ähnelt.
        /// </summary>
        public static string laRepBWStartDate {
            get {
                return ResourceManager.GetString("laRepBWStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater start time ähnelt.
        /// </summary>
        public static string laRepBWStartTime {
            get {
                return ResourceManager.GetString("laRepBWStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater stop date ähnelt.
        /// </summary>
        public static string laRepBWStopDate {
            get {
                return ResourceManager.GetString("laRepBWStopDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater stop time ähnelt.
        /// </summary>
        public static string laRepBWStopTime {
            get {
                return ResourceManager.GetString("laRepBWStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Custom range ähnelt.
        /// </summary>
        public static string laRepCustomRange {
            get {
                return ResourceManager.GetString("laRepCustomRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daily ähnelt.
        /// </summary>
        public static string laRepDaily {
            get {
                return ResourceManager.GetString("laRepDaily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full range ähnelt.
        /// </summary>
        public static string laRepFullRange {
            get {
                return ResourceManager.GetString("laRepFullRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Replace ähnelt.
        /// </summary>
        public static string laReplace {
            get {
                return ResourceManager.GetString("laReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. height ähnelt.
        /// </summary>
        public static string laRepMaxHeight {
            get {
                return ResourceManager.GetString("laRepMaxHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. relative height ähnelt.
        /// </summary>
        public static string laRepMaxRelHeight {
            get {
                return ResourceManager.GetString("laRepMaxRelHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monthly ähnelt.
        /// </summary>
        public static string laRepMontly {
            get {
                return ResourceManager.GetString("laRepMontly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow duration ähnelt.
        /// </summary>
        public static string laRepOFDuration {
            get {
                return ResourceManager.GetString("laRepOFDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow start date ähnelt.
        /// </summary>
        public static string laRepOFStartDate {
            get {
                return ResourceManager.GetString("laRepOFStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow start time ähnelt.
        /// </summary>
        public static string laRepOFStartTime {
            get {
                return ResourceManager.GetString("laRepOFStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow stop date ähnelt.
        /// </summary>
        public static string laRepOFStopDate {
            get {
                return ResourceManager.GetString("laRepOFStopDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow stop time ähnelt.
        /// </summary>
        public static string laRepOFStopTime {
            get {
                return ResourceManager.GetString("laRepOFStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type ähnelt.
        /// </summary>
        public static string laRepOFType {
            get {
                return ResourceManager.GetString("laRepOFType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report ähnelt.
        /// </summary>
        public static string laReport {
            get {
                return ResourceManager.GetString("laReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passed through ähnelt.
        /// </summary>
        public static string laRepPassedThrough {
            get {
                return ResourceManager.GetString("laRepPassedThrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quantity ähnelt.
        /// </summary>
        public static string laRepQuantity {
            get {
                return ResourceManager.GetString("laRepQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weekly ähnelt.
        /// </summary>
        public static string laRepWeekly {
            get {
                return ResourceManager.GetString("laRepWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workspace ähnelt.
        /// </summary>
        public static string laRepWorkspace {
            get {
                return ResourceManager.GetString("laRepWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restart application ähnelt.
        /// </summary>
        public static string laRestartApplication {
            get {
                return ResourceManager.GetString("laRestartApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reynolds number ähnelt.
        /// </summary>
        public static string laReynold {
            get {
                return ResourceManager.GetString("laReynold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Round pipe ähnelt.
        /// </summary>
        public static string laRoundPipe {
            get {
                return ResourceManager.GetString("laRoundPipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save configuration ähnelt.
        /// </summary>
        public static string laSaveConfig {
            get {
                return ResourceManager.GetString("laSaveConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save {0} as ähnelt.
        /// </summary>
        public static string laSaveMSAs {
            get {
                return ResourceManager.GetString("laSaveMSAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string laSaveMSAsEdit {
            get {
                return ResourceManager.GetString("laSaveMSAsEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scatter ähnelt.
        /// </summary>
        public static string laScatter {
            get {
                return ResourceManager.GetString("laScatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scatter plot ähnelt.
        /// </summary>
        public static string laScatterName {
            get {
                return ResourceManager.GetString("laScatterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start date ähnelt.
        /// </summary>
        public static string laStartDate {
            get {
                return ResourceManager.GetString("laStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start import ähnelt.
        /// </summary>
        public static string laStartImport {
            get {
                return ResourceManager.GetString("laStartImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start level ähnelt.
        /// </summary>
        public static string laStartLevel {
            get {
                return ResourceManager.GetString("laStartLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start overfall height ähnelt.
        /// </summary>
        public static string laStartOverfallHeight {
            get {
                return ResourceManager.GetString("laStartOverfallHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start value ähnelt.
        /// </summary>
        public static string laStartValue {
            get {
                return ResourceManager.GetString("laStartValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistic ähnelt.
        /// </summary>
        public static string laStatisticName {
            get {
                return ResourceManager.GetString("laStatisticName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop date ähnelt.
        /// </summary>
        public static string laStopDate {
            get {
                return ResourceManager.GetString("laStopDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop level ähnelt.
        /// </summary>
        public static string laStopLevel {
            get {
                return ResourceManager.GetString("laStopLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop overfall height ähnelt.
        /// </summary>
        public static string laStopOverfalHeight {
            get {
                return ResourceManager.GetString("laStopOverfalHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop value ähnelt.
        /// </summary>
        public static string laStopValue {
            get {
                return ResourceManager.GetString("laStopValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backwater ähnelt.
        /// </summary>
        public static string laStormWaterOverflowBW {
            get {
                return ResourceManager.GetString("laStormWaterOverflowBW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow ähnelt.
        /// </summary>
        public static string laStormWaterOVerflowOF {
            get {
                return ResourceManager.GetString("laStormWaterOVerflowOF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Total overflow ähnelt.
        /// </summary>
        public static string laStormWaterOverflowSum {
            get {
                return ResourceManager.GetString("laStormWaterOverflowSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Total pond overflow ähnelt.
        /// </summary>
        public static string laStormWaterOverflowSumTotalPO {
            get {
                return ResourceManager.GetString("laStormWaterOverflowSumTotalPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Storm water overflow report ähnelt.
        /// </summary>
        public static string laStormWaterOverflowTitle {
            get {
                return ResourceManager.GetString("laStormWaterOverflowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show as card ähnelt.
        /// </summary>
        public static string laTable2Card {
            get {
                return ResourceManager.GetString("laTable2Card", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time ähnelt.
        /// </summary>
        public static string laTimeScale {
            get {
                return ResourceManager.GetString("laTimeScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Traffic error ähnelt.
        /// </summary>
        public static string laTrafficErrorNU {
            get {
                return ResourceManager.GetString("laTrafficErrorNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trapezoidal channel ähnelt.
        /// </summary>
        public static string laTrapezoidalChannel {
            get {
                return ResourceManager.GetString("laTrapezoidalChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trapezoidal weir ähnelt.
        /// </summary>
        public static string laTrapezoidalWeir {
            get {
                return ResourceManager.GetString("laTrapezoidalWeir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die U profile ähnelt.
        /// </summary>
        public static string laUProfile {
            get {
                return ResourceManager.GetString("laUProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Validation period ähnelt.
        /// </summary>
        public static string laValPeriod {
            get {
                return ResourceManager.GetString("laValPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Velocity ähnelt.
        /// </summary>
        public static string laVelocity {
            get {
                return ResourceManager.GetString("laVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die V weir ähnelt.
        /// </summary>
        public static string laVWeir {
            get {
                return ResourceManager.GetString("laVWeir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Working ähnelt.
        /// </summary>
        public static string laWorking {
            get {
                return ResourceManager.GetString("laWorking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X: ähnelt.
        /// </summary>
        public static string laX {
            get {
                return ResourceManager.GetString("laX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Y: ähnelt.
        /// </summary>
        public static string laY {
            get {
                return ResourceManager.GetString("laY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string ls {
            get {
                return ResourceManager.GetString("ls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Click the start point of the line ähnelt.
        /// </summary>
        public static string maLineStart {
            get {
                return ResourceManager.GetString("maLineStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Click the end point of the line ähnelt.
        /// </summary>
        public static string maLineStop {
            get {
                return ResourceManager.GetString("maLineStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move data point ähnelt.
        /// </summary>
        public static string maMoveDataPoint {
            get {
                return ResourceManager.GetString("maMoveDataPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move rule ähnelt.
        /// </summary>
        public static string maMoveRule {
            get {
                return ResourceManager.GetString("maMoveRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select range ähnelt.
        /// </summary>
        public static string maMoveSelection {
            get {
                return ResourceManager.GetString("maMoveSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move zero reference ähnelt.
        /// </summary>
        public static string maMoveZeroReference {
            get {
                return ResourceManager.GetString("maMoveZeroReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select curve ähnelt.
        /// </summary>
        public static string maSelectCurve {
            get {
                return ResourceManager.GetString("maSelectCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoom single Y axis ähnelt.
        /// </summary>
        public static string maSingleYAxisZoom {
            get {
                return ResourceManager.GetString("maSingleYAxisZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Click the position of the text label ähnelt.
        /// </summary>
        public static string maTextLabel {
            get {
                return ResourceManager.GetString("maTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The category already exists. ähnelt.
        /// </summary>
        public static string msgAddCategoryEr1 {
            get {
                return ResourceManager.GetString("msgAddCategoryEr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The parse name already exists. ähnelt.
        /// </summary>
        public static string msgAddParseNameEr1 {
            get {
                return ResourceManager.GetString("msgAddParseNameEr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change the symmetry of the profile? ähnelt.
        /// </summary>
        public static string msgChangeSymmetry {
            get {
                return ResourceManager.GetString("msgChangeSymmetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close the application? ähnelt.
        /// </summary>
        public static string msgCloseApplication {
            get {
                return ResourceManager.GetString("msgCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close the component? ähnelt.
        /// </summary>
        public static string msgCloseComponent {
            get {
                return ResourceManager.GetString("msgCloseComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close the pane? ähnelt.
        /// </summary>
        public static string msgClosePane {
            get {
                return ResourceManager.GetString("msgClosePane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overwrite the geometry? ähnelt.
        /// </summary>
        public static string msgOverwriteGeometry {
            get {
                return ResourceManager.GetString("msgOverwriteGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enter the name of the profile. ähnelt.
        /// </summary>
        public static string msgProfileName {
            get {
                return ResourceManager.GetString("msgProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The category is in use and cannot be removed. ähnelt.
        /// </summary>
        public static string msgRemoveCategoryEr1 {
            get {
                return ResourceManager.GetString("msgRemoveCategoryEr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove the selected item? ähnelt.
        /// </summary>
        public static string msgRemoveListItem {
            get {
                return ResourceManager.GetString("msgRemoveListItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The parse name cannot be removed. ähnelt.
        /// </summary>
        public static string msgRemoveParseNameEr1 {
            get {
                return ResourceManager.GetString("msgRemoveParseNameEr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The application must be restarted for the change to take effect. Restart now? ähnelt.
        /// </summary>
        public static string msgRestartApplication {
            get {
                return ResourceManager.GetString("msgRestartApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User add-ons ähnelt.
        /// </summary>
        public static string rbbiUserAddOns {
            get {
                return ResourceManager.GetString("rbbiUserAddOns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open file ähnelt.
        /// </summary>
        public static string tcOpenDataCSV {
            get {
                return ResourceManager.GetString("tcOpenDataCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FreeProfile ähnelt.
        /// </summary>
        public static string txFreeProfileBuildingFileName {
            get {
                return ResourceManager.GetString("txFreeProfileBuildingFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FreeProfile_HQ ähnelt.
        /// </summary>
        public static string txFreeProfileHQFileName {
            get {
                return ResourceManager.GetString("txFreeProfileHQFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Line ähnelt.
        /// </summary>
        public static string txLine {
            get {
                return ResourceManager.GetString("txLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New line ähnelt.
        /// </summary>
        public static string txNewLine {
            get {
                return ResourceManager.GetString("txNewLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;new series&gt; ähnelt.
        /// </summary>
        public static string txNewSeries {
            get {
                return ResourceManager.GetString("txNewSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New text ähnelt.
        /// </summary>
        public static string txNewTextLable {
            get {
                return ResourceManager.GetString("txNewTextLable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The channel shape does not fit the parameters. ähnelt.
        /// </summary>
        public static string txWarningChannelShape {
            get {
                return ResourceManager.GetString("txWarningChannelShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ValdeFen_start_DE {
            get {
                object obj = ResourceManager.GetObject("ValdeFen_start_DE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ValdeFen_start_EN {
            get {
                object obj = ResourceManager.GetObject("ValdeFen_start_EN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

namespace WinComponents.Resources {
    
    /// <summary>
    ///   Der Name ResWinComponents unter WinComponents.Resources: dieselbe Ressource.
    /// </summary>
    public class ResWinComponents : global::ValdeFen.WinComponents.ResWinComponents {
    }
}
