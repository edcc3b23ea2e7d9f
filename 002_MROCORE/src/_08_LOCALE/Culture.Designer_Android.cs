#pragma warning disable 1591

namespace MRO.CORE._08_LOCALE {
    /// <summary>
    /// With Just My Code enabled, the DebuggerNonUserCode attribute makes the debugger step over
    /// these members, so stepping into a property read lands back in the caller rather than in the
    /// getter. The EditorBrowsable marks on the two plumbing properties below hide them from
    /// IntelliSense under default settings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CultureRessources {
        
        /// <summary>
        /// Holds the manager once the ResourceManager getter has created it. It stays null until
        /// that first read, and nothing in this class replaces it afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Static, so one assignment through Culture applies to all threads at once. Its default of
        /// null tells GetString to use the reading thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Code outside this assembly cannot create an instance, and nothing here needs one because
        /// every member is static.
        /// </summary>
        internal CultureRessources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals against null is a plain reference test, unaffected by operator
                // overloads, and decides whether the manager still has to be created.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded neutral resources
                    // in this assembly. The constructor loads nothing, so a mismatch surfaces as
                    // MissingManifestResourceException on the first GetString call rather than
                    // here. Culture-specific text is searched for in satellite assemblies named
                    // after each culture.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MRO.CORE._08_LOCALE.CultureRessources", typeof(CultureRessources).Assembly);
                    // Builds the manager in a local first, so the field only ever receives a fully
                    // constructed instance.
                    resourceMan = temp;
                }
                // Every later call returns this same instance, which also keeps the resource sets
                // it has already loaded for each culture.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until something assigns it, which signals that the thread's UI
                // culture is in effect.
                return resourceCulture;
            }
            set {
                // Assigning null returns all lookups to the per-thread CurrentUICulture. Assigning
                // a culture with no matching satellite is allowed; lookups then fall back toward
                // the neutral resources instead of failing.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// This is the first of the text properties, and all are built the same way: GetString with
        /// a literal key identical to the property name, plus the shared culture. Renaming a
        /// property does not rename its key. A key absent from every culture in the fallback chain
        /// yields null, not an exception.
        /// </summary>
        public static string ActionChangeDisplayMode {
            get {
                // A null culture argument makes GetString use the CurrentUICulture of the thread
                // doing the read, so the same property can yield different text on different
                // threads at the same moment.
                return ResourceManager.GetString("ActionChangeDisplayMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts with a lowercase letter, like the property. GetString matches keys
        /// case-sensitively unless IgnoreCase is set on the manager, which this class never does,
        /// so the entry must be spelled actionMenuBTNCancel exactly.
        /// </summary>
        public static string actionMenuBTNCancel {
            get {
                return ResourceManager.GetString("actionMenuBTNCancel", resourceCulture);
            }
        }
        
        public static string actionMenuBTNChange {
            get {
                return ResourceManager.GetString("actionMenuBTNChange", resourceCulture);
            }
        }
        
        public static string actionMenuBTNExit {
            get {
                return ResourceManager.GetString("actionMenuBTNExit", resourceCulture);
            }
        }
        
        public static string actionMenuBTNFrontMatter {
            get {
                return ResourceManager.GetString("actionMenuBTNFrontMatter", resourceCulture);
            }
        }
        
        public static string actionMenuPUBTitle {
            get {
                return ResourceManager.GetString("actionMenuPUBTitle", resourceCulture);
            }
        }
        
        public static string AdditionalWord {
            get {
                return ResourceManager.GetString("AdditionalWord", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: with Culture null and the reading thread's UI culture set to fr-FR, this lookup
        /// tries the fr-FR satellite, then the fr satellite, then the neutral resources in the main
        /// assembly, and returns the first Address entry found. A missing satellite assembly is
        /// skipped silently, not reported.
        /// </summary>
        public static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        public static string AtaRef {
            get {
                return ResourceManager.GetString("AtaRef", resourceCulture);
            }
        }
        
        public static string Bundle {
            get {
                return ResourceManager.GetString("Bundle", resourceCulture);
            }
        }
        
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        /// COCList and COCref just below are separate keys with no shared lookup, so each needs its
        /// own entry in every culture that should translate it.
        /// </summary>
        public static string COCList {
            get {
                return ResourceManager.GetString("COCList", resourceCulture);
            }
        }
        
        public static string COCref {
            get {
                return ResourceManager.GetString("COCref", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string ConnectedMode {
            get {
                return ResourceManager.GetString("ConnectedMode", resourceCulture);
            }
        }
        
        public static string Connector {
            get {
                return ResourceManager.GetString("Connector", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the GetString call. The manager keeps loaded resource sets cached, so
        /// repeated reads cost a lookup in memory rather than a reload, but the resulting string is
        /// not stored anywhere in this class.
        /// </summary>
        public static string DatabaseTitle {
            get {
                return ResourceManager.GetString("DatabaseTitle", resourceCulture);
            }
        }
        
        public static string DocEffect {
            get {
                return ResourceManager.GetString("DocEffect", resourceCulture);
            }
        }
        
        public static string DocumentTitle {
            get {
                return ResourceManager.GetString("DocumentTitle", resourceCulture);
            }
        }
        
        public static string EffectTitle {
            get {
                return ResourceManager.GetString("EffectTitle", resourceCulture);
            }
        }
        
        public static string EquipementNumber {
            get {
                return ResourceManager.GetString("EquipementNumber", resourceCulture);
            }
        }
        
        public static string equipList {
            get {
                return ResourceManager.GetString("equipList", resourceCulture);
            }
        }
        
        /// <summary>
        /// This all-caps key is distinct from the Error-prefixed keys that follow; only the exact
        /// key ERROR resolves here.
        /// </summary>
        public static string ERROR {
            get {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored text exactly as written in the resource entry. Combining it with
        /// runtime values is left entirely to the caller.
        /// </summary>
        public static string ErrorGraphOverflow {
            get {
                return ResourceManager.GetString("ErrorGraphOverflow", resourceCulture);
            }
        }
        
        public static string ErrorInitDB {
            get {
                return ResourceManager.GetString("ErrorInitDB", resourceCulture);
            }
        }
        
        public static string ErrorInitPath {
            get {
                return ResourceManager.GetString("ErrorInitPath", resourceCulture);
            }
        }
        
        public static string ErrorInitProp {
            get {
                return ResourceManager.GetString("ErrorInitProp", resourceCulture);
            }
        }
        
        public static string ErrorInitStyle {
            get {
                return ResourceManager.GetString("ErrorInitStyle", resourceCulture);
            }
        }
        
        public static string ErrorInternal {
            get {
                return ResourceManager.GetString("ErrorInternal", resourceCulture);
            }
        }
        
        public static string ErrorItemDel {
            get {
                return ResourceManager.GetString("ErrorItemDel", resourceCulture);
            }
        }
        
        /// <summary>
        /// ErrorJobExport and the JobExport property further down read different entries, so an
        /// error text and a plain label can differ independently in each culture.
        /// </summary>
        public static string ErrorJobExport {
            get {
                return ResourceManager.GetString("ErrorJobExport", resourceCulture);
            }
        }
        
        public static string ErrorJobImport {
            get {
                return ResourceManager.GetString("ErrorJobImport", resourceCulture);
            }
        }
        
        public static string ErrorJobImportImp {
            get {
                return ResourceManager.GetString("ErrorJobImportImp", resourceCulture);
            }
        }
        
        public static string ErrorMailto {
            get {
                return ResourceManager.GetString("ErrorMailto", resourceCulture);
            }
        }
        
        public static string ErrorPossCause {
            get {
                return ResourceManager.GetString("ErrorPossCause", resourceCulture);
            }
        }
        
        public static string ErrorSearchMode {
            get {
                return ResourceManager.GetString("ErrorSearchMode", resourceCulture);
            }
        }
        
        public static string ErrorSearchParams {
            get {
                return ResourceManager.GetString("ErrorSearchParams", resourceCulture);
            }
        }
        
        public static string ErrorSelectDB {
            get {
                return ResourceManager.GetString("ErrorSelectDB", resourceCulture);
            }
        }
        
        public static string ErrorUkRef {
            get {
                return ResourceManager.GetString("ErrorUkRef", resourceCulture);
            }
        }
        
        public static string EXTequipList {
            get {
                return ResourceManager.GetString("EXTequipList", resourceCulture);
            }
        }
        
        public static string EXTWireList {
            get {
                return ResourceManager.GetString("EXTWireList", resourceCulture);
            }
        }
        
        public static string FaultCode {
            get {
                return ResourceManager.GetString("FaultCode", resourceCulture);
            }
        }
        
        public static string FaultSymptomList {
            get {
                return ResourceManager.GetString("FaultSymptomList", resourceCulture);
            }
        }
        
        /// <summary>
        /// FIN and SearchFIN further down are independent entries, so translating one leaves the
        /// other unchanged.
        /// </summary>
        public static string FIN {
            get {
                return ResourceManager.GetString("FIN", resourceCulture);
            }
        }
        
        public static string HichapterTitle {
            get {
                return ResourceManager.GetString("HichapterTitle", resourceCulture);
            }
        }
        
        public static string INFOS {
            get {
                return ResourceManager.GetString("INFOS", resourceCulture);
            }
        }
        
        public static string INTERNAL {
            get {
                return ResourceManager.GetString("INTERNAL", resourceCulture);
            }
        }
        
        public static string InvCriteria {
            get {
                return ResourceManager.GetString("InvCriteria", resourceCulture);
            }
        }
        
        public static string JobcardListTitle {
            get {
                return ResourceManager.GetString("JobcardListTitle", resourceCulture);
            }
        }
        
        public static string JobcardTitle {
            get {
                return ResourceManager.GetString("JobcardTitle", resourceCulture);
            }
        }
        
        public static string JobDComments {
            get {
                return ResourceManager.GetString("JobDComments", resourceCulture);
            }
        }
        
        public static string JobDData {
            get {
                return ResourceManager.GetString("JobDData", resourceCulture);
            }
        }
        
        public static string JobDRequirement {
            get {
                return ResourceManager.GetString("JobDRequirement", resourceCulture);
            }
        }
        
        public static string JobDTitle {
            get {
                return ResourceManager.GetString("JobDTitle", resourceCulture);
            }
        }
        
        public static string JobExport {
            get {
                return ResourceManager.GetString("JobExport", resourceCulture);
            }
        }
        
        public static string JobFinish {
            get {
                return ResourceManager.GetString("JobFinish", resourceCulture);
            }
        }
        
        public static string JobImport {
            get {
                return ResourceManager.GetString("JobImport", resourceCulture);
            }
        }
        
        public static string JobLUserList {
            get {
                return ResourceManager.GetString("JobLUserList", resourceCulture);
            }
        }
        
        public static string JobPause {
            get {
                return ResourceManager.GetString("JobPause", resourceCulture);
            }
        }
        
        public static string JobRAccItem {
            get {
                return ResourceManager.GetString("JobRAccItem", resourceCulture);
            }
        }
        
        public static string JobRAta {
            get {
                return ResourceManager.GetString("JobRAta", resourceCulture);
            }
        }
        
        public static string JobRCancel {
            get {
                return ResourceManager.GetString("JobRCancel", resourceCulture);
            }
        }
        
        public static string JobRCategory {
            get {
                return ResourceManager.GetString("JobRCategory", resourceCulture);
            }
        }
        
        public static string JobRCommentsTitle {
            get {
                return ResourceManager.GetString("JobRCommentsTitle", resourceCulture);
            }
        }
        
        public static string JobRDuration {
            get {
                return ResourceManager.GetString("JobRDuration", resourceCulture);
            }
        }
        
        public static string JobREndDate {
            get {
                return ResourceManager.GetString("JobREndDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// JobReport is a key of its own and is not tied by any lookup rule to the JobR-prefixed
        /// keys around it. Each of those is fetched separately by its full name.
        /// </summary>
        public static string JobReport {
            get {
                return ResourceManager.GetString("JobReport", resourceCulture);
            }
        }
        
        public static string JobRFreq {
            get {
                return ResourceManager.GetString("JobRFreq", resourceCulture);
            }
        }
        
        public static string JobRHour {
            get {
                return ResourceManager.GetString("JobRHour", resourceCulture);
            }
        }
        
        public static string JobRMail {
            get {
                return ResourceManager.GetString("JobRMail", resourceCulture);
            }
        }
        
        public static string JobRMen {
            get {
                return ResourceManager.GetString("JobRMen", resourceCulture);
            }
        }
        
        public static string JobRPrint {
            get {
                return ResourceManager.GetString("JobRPrint", resourceCulture);
            }
        }
        
        public static string JobRRevDate {
            get {
                return ResourceManager.GetString("JobRRevDate", resourceCulture);
            }
        }
        
        public static string JobRSignature {
            get {
                return ResourceManager.GetString("JobRSignature", resourceCulture);
            }
        }
        
        public static string JobRSkill {
            get {
                return ResourceManager.GetString("JobRSkill", resourceCulture);
            }
        }
        
        public static string JobRSource {
            get {
                return ResourceManager.GetString("JobRSource", resourceCulture);
            }
        }
        
        public static string JobRStartDate {
            get {
                return ResourceManager.GetString("JobRStartDate", resourceCulture);
            }
        }
        
        public static string JobRStatus {
            get {
                return ResourceManager.GetString("JobRStatus", resourceCulture);
            }
        }
        
        public static string JobRType {
            get {
                return ResourceManager.GetString("JobRType", resourceCulture);
            }
        }
        
        public static string JobRWorkArea {
            get {
                return ResourceManager.GetString("JobRWorkArea", resourceCulture);
            }
        }
        
        public static string JobRZoneItem {
            get {
                return ResourceManager.GetString("JobRZoneItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: if Culture has been set to de-DE, a thread whose UI culture is en-US still gets
        /// the de-DE entry for JobStart, or the de or neutral entry when de-DE lacks one.
        /// </summary>
        public static string JobStart {
            get {
                return ResourceManager.GetString("JobStart", resourceCulture);
            }
        }
        
        public static string JobTaskFinished {
            get {
                return ResourceManager.GetString("JobTaskFinished", resourceCulture);
            }
        }
        
        public static string KeyWord {
            get {
                return ResourceManager.GetString("KeyWord", resourceCulture);
            }
        }
        
        public static string LocationZone {
            get {
                return ResourceManager.GetString("LocationZone", resourceCulture);
            }
        }
        
        /// <summary>
        /// Matching is by whole key, so MailAddress never falls back to the Address entry, even
        /// when its own entry is missing; it returns null instead.
        /// </summary>
        public static string MailAddress {
            get {
                return ResourceManager.GetString("MailAddress", resourceCulture);
            }
        }
        
        public static string MailMessage {
            get {
                return ResourceManager.GetString("MailMessage", resourceCulture);
            }
        }
        
        public static string MailSend {
            get {
                return ResourceManager.GetString("MailSend", resourceCulture);
            }
        }
        
        public static string MailsTitle {
            get {
                return ResourceManager.GetString("MailsTitle", resourceCulture);
            }
        }
        
        public static string MailTitle {
            get {
                return ResourceManager.GetString("MailTitle", resourceCulture);
            }
        }
        
        public static string ManualTitle {
            get {
                return ResourceManager.GetString("ManualTitle", resourceCulture);
            }
        }
        
        public static string MenuEffectACN {
            get {
                return ResourceManager.GetString("MenuEffectACN", resourceCulture);
            }
        }
        
        public static string MenuEffectFSN {
            get {
                return ResourceManager.GetString("MenuEffectFSN", resourceCulture);
            }
        }
        
        public static string MenuEffectMSN {
            get {
                return ResourceManager.GetString("MenuEffectMSN", resourceCulture);
            }
        }
        
        public static string MenuEffectTitle {
            get {
                return ResourceManager.GetString("MenuEffectTitle", resourceCulture);
            }
        }
        
        public static string MenuIconDataDoc {
            get {
                return ResourceManager.GetString("MenuIconDataDoc", resourceCulture);
            }
        }
        
        public static string MenuIconFrontMatter {
            get {
                return ResourceManager.GetString("MenuIconFrontMatter", resourceCulture);
            }
        }
        
        public static string MenuIconSearch {
            get {
                return ResourceManager.GetString("MenuIconSearch", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string MFMTitle {
            get {
                return ResourceManager.GetString("MFMTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Inside this class the simple name Name, like Title and Type below, binds to these static
        /// properties. The framework types used above are written with global:: qualified names, so
        /// they resolve to the framework regardless of such members.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string PanelDesignation {
            get {
                return ResourceManager.GetString("PanelDesignation", resourceCulture);
            }
        }
        
        public static string PanelList {
            get {
                return ResourceManager.GetString("PanelList", resourceCulture);
            }
        }
        
        public static string PanelNumber {
            get {
                return ResourceManager.GetString("PanelNumber", resourceCulture);
            }
        }
        
        public static string PartNumber {
            get {
                return ResourceManager.GetString("PartNumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// PartNumberDescription is not looked up through PartNumber, and PartNumber never matches
        /// this longer key, because GetString compares complete keys only.
        /// </summary>
        public static string PartNumberDescription {
            get {
                return ResourceManager.GetString("PartNumberDescription", resourceCulture);
            }
        }
        
        public static string PDFviewTitle {
            get {
                return ResourceManager.GetString("PDFviewTitle", resourceCulture);
            }
        }
        
        public static string PublicationTitle {
            get {
                return ResourceManager.GetString("PublicationTitle", resourceCulture);
            }
        }
        
        public static string PubManufacturer {
            get {
                return ResourceManager.GetString("PubManufacturer", resourceCulture);
            }
        }
        
        public static string PubOperator {
            get {
                return ResourceManager.GetString("PubOperator", resourceCulture);
            }
        }
        
        public static string PubRevDate {
            get {
                return ResourceManager.GetString("PubRevDate", resourceCulture);
            }
        }
        
        public static string PubType {
            get {
                return ResourceManager.GetString("PubType", resourceCulture);
            }
        }
        
        public static string SBnumber {
            get {
                return ResourceManager.GetString("SBnumber", resourceCulture);
            }
        }
        
        public static string SearchButton {
            get {
                return ResourceManager.GetString("SearchButton", resourceCulture);
            }
        }
        
        public static string SearchFIN {
            get {
                return ResourceManager.GetString("SearchFIN", resourceCulture);
            }
        }
        
        public static string SearchKeyword {
            get {
                return ResourceManager.GetString("SearchKeyword", resourceCulture);
            }
        }
        
        public static string SearchPartN {
            get {
                return ResourceManager.GetString("SearchPartN", resourceCulture);
            }
        }
        
        public static string SearchTitle {
            get {
                return ResourceManager.GetString("SearchTitle", resourceCulture);
            }
        }
        
        public static string SearchTrouble {
            get {
                return ResourceManager.GetString("SearchTrouble", resourceCulture);
            }
        }
        
        public static string ServiceBulletin {
            get {
                return ResourceManager.GetString("ServiceBulletin", resourceCulture);
            }
        }
        
        public static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        public static string SresultTitle {
            get {
                return ResourceManager.GetString("SresultTitle", resourceCulture);
            }
        }
        
        public static string TextPageAMMIPC {
            get {
                return ResourceManager.GetString("TextPageAMMIPC", resourceCulture);
            }
        }
        
        public static string TextPageFault {
            get {
                return ResourceManager.GetString("TextPageFault", resourceCulture);
            }
        }
        
        public static string TextPageHilight {
            get {
                return ResourceManager.GetString("TextPageHilight", resourceCulture);
            }
        }
        
        public static string TextPageJobExpert {
            get {
                return ResourceManager.GetString("TextPageJobExpert", resourceCulture);
            }
        }
        
        public static string TextPageNextGraph {
            get {
                return ResourceManager.GetString("TextPageNextGraph", resourceCulture);
            }
        }
        
        public static string TextPageNextPage {
            get {
                return ResourceManager.GetString("TextPageNextPage", resourceCulture);
            }
        }
        
        public static string TextPageNextSheet {
            get {
                return ResourceManager.GetString("TextPageNextSheet", resourceCulture);
            }
        }
        
        public static string TextPageNextStep {
            get {
                return ResourceManager.GetString("TextPageNextStep", resourceCulture);
            }
        }
        
        public static string TextPagePossCause {
            get {
                return ResourceManager.GetString("TextPagePossCause", resourceCulture);
            }
        }
        
        public static string TextPagePrevGraph {
            get {
                return ResourceManager.GetString("TextPagePrevGraph", resourceCulture);
            }
        }
        
        public static string TextPagePrevPage {
            get {
                return ResourceManager.GetString("TextPagePrevPage", resourceCulture);
            }
        }
        
        public static string TextPagePrevSheet {
            get {
                return ResourceManager.GetString("TextPagePrevSheet", resourceCulture);
            }
        }
        
        public static string TextPagePrint {
            get {
                return ResourceManager.GetString("TextPagePrint", resourceCulture);
            }
        }
        
        public static string TextPageSupportingData {
            get {
                return ResourceManager.GetString("TextPageSupportingData", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry keyed Title. Elsewhere in this class an unqualified Title refers to this
        /// property, not to any framework member of that name.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string TOCChapTitle {
            get {
                return ResourceManager.GetString("TOCChapTitle", resourceCulture);
            }
        }
        
        public static string TOCHiTitle {
            get {
                return ResourceManager.GetString("TOCHiTitle", resourceCulture);
            }
        }
        
        public static string TOCSectionTitle {
            get {
                return ResourceManager.GetString("TOCSectionTitle", resourceCulture);
            }
        }
        
        public static string TOCSubjectTitle {
            get {
                return ResourceManager.GetString("TOCSubjectTitle", resourceCulture);
            }
        }
        
        public static string TRTNTitle {
            get {
                return ResourceManager.GetString("TRTNTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Type here is a static string property, so within this class an unqualified Type means
        /// this property. Framework type references stay unambiguous only because they are written
        /// fully qualified.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string VendorList {
            get {
                return ResourceManager.GetString("VendorList", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same all-caps spelling as ERROR, INFOS and INTERNAL. Each of these is looked
        /// up with its uppercase key exactly as written.
        /// </summary>
        public static string WARNING {
            get {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }
        
        public static string WireIdent {
            get {
                return ResourceManager.GetString("WireIdent", resourceCulture);
            }
        }
        
        public static string ZoneList {
            get {
                return ResourceManager.GetString("ZoneList", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other property here, this one returns null when the key is missing from every
        /// culture in the chain. A caller that uses a member of the result, such as Length, then
        /// throws NullReferenceException, while string concatenation treats the null as empty.
        /// </summary>
        public static string ZoneNumber {
            get {
                return ResourceManager.GetString("ZoneNumber", resourceCulture);
            }
        }
    }
}
