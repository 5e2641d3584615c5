namespace BribeRia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenCon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableRow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Paragraph))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableColumn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Notes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CitationSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Reference))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Number))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BulletParagraph))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InformationField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentTable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Chart))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentSection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentHeader))]
    public class Entity {
        
        private EntityType entityTypeField;
        
        private string idField;
        
        private Entity[] entitiesField;
        
        private bool visibleField;
        
        private Entity parentField;
        
        private bool ignoreAutoIndentField;
        
        public Entity() {
            this.visibleField = true;
            this.ignoreAutoIndentField = false;
        }
        
        public EntityType EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Entities")]
        public Entity[] Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        public bool Visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
            }
        }
        
        public Entity Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        public bool IgnoreAutoIndent {
            get {
                return this.ignoreAutoIndentField;
            }
            set {
                this.ignoreAutoIndentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd", IsNullable=false)]
    public class Document : Entity {
        
        private DocumentProperties propertiesField;
        
        private Style[] stylesField;
        
        private DocumentHeader headerField;
        
        private string xsdVersionField;
        
        private ViewMode viewModeField;
        
        private EditMode editModeField;
        
        private bool showCommentsField;
        
        private string proxiedFileExtensionField;
        
        private string cultureNameField;
        
        private CitationSource primarySourceField;
        
        public Document() {
            this.xsdVersionField = "1.8";
        }
        
        public DocumentProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Styles")]
        public Style[] Styles {
            get {
                return this.stylesField;
            }
            set {
                this.stylesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DocumentHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        public string XsdVersion {
            get {
                return this.xsdVersionField;
            }
            set {
                this.xsdVersionField = value;
            }
        }
        
        public ViewMode ViewMode {
            get {
                return this.viewModeField;
            }
            set {
                this.viewModeField = value;
            }
        }
        
        public EditMode EditMode {
            get {
                return this.editModeField;
            }
            set {
                this.editModeField = value;
            }
        }
        
        public bool ShowComments {
            get {
                return this.showCommentsField;
            }
            set {
                this.showCommentsField = value;
            }
        }
        
        public string ProxiedFileExtension {
            get {
                return this.proxiedFileExtensionField;
            }
            set {
                this.proxiedFileExtensionField = value;
            }
        }
        
        public string CultureName {
            get {
                return this.cultureNameField;
            }
            set {
                this.cultureNameField = value;
            }
        }
        
        public CitationSource PrimarySource {
            get {
                return this.primarySourceField;
            }
            set {
                this.primarySourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class DocumentProperties {
        
        private string titleField;
        
        private string originatorField;
        
        private string companyField;
        
        private string creationDateTimeField;
        
        private string miscellaneousField;
        
        private string lastAuthorField;
        
        private string lastModifiedField;
        
        private string versionField;
        
        private DocumentType typeField;
        
        private CitationSource sourceField;
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Originator {
            get {
                return this.originatorField;
            }
            set {
                this.originatorField = value;
            }
        }
        
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public string CreationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
        
        public string Miscellaneous {
            get {
                return this.miscellaneousField;
            }
            set {
                this.miscellaneousField = value;
            }
        }
        
        public string LastAuthor {
            get {
                return this.lastAuthorField;
            }
            set {
                this.lastAuthorField = value;
            }
        }
        
        public string LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public DocumentType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public CitationSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Chart))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Notes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CitationSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Reference))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Number))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BulletParagraph))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InformationField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentTable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentSection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentHeader))]
    public class Paragraph : Entity {
        
        private TextEntity[] textEntitiesField;
        
        private ParagraphStyle paragraphStyleField;
        
        private int autoIndentLevelField;
        
        private int autoTabLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute("TextEntities")]
        public TextEntity[] TextEntities {
            get {
                return this.textEntitiesField;
            }
            set {
                this.textEntitiesField = value;
            }
        }
        
        public ParagraphStyle ParagraphStyle {
            get {
                return this.paragraphStyleField;
            }
            set {
                this.paragraphStyleField = value;
            }
        }
        
        public int AutoIndentLevel {
            get {
                return this.autoIndentLevelField;
            }
            set {
                this.autoIndentLevelField = value;
            }
        }
        
        public int AutoTabLevel {
            get {
                return this.autoTabLevelField;
            }
            set {
                this.autoTabLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class CitationSource : Paragraph {
        
        private string typeField;
        
        private string[] authorsField;
        
        private System.DateTime pubDateField;
        
        private string titleField;
        
        private string subTitleField;
        
        private string volumeField;
        
        private string pagesField;
        
        private string pubPlaceField;
        
        private string commentField;
        
        private string pubIdField;
        
        private string publisherField;
        
        private TextEntity[] biblioEntryField;
        
        private TextEntity[] noteEntryField;
        
        private string editionField;
        
        private string cultureNameField;
        
        private string[] editorField;
        
        private string[] translatorField;
        
        private System.DateTime accessDateField;
        
        public CitationSource() {
            this.typeField = "Default";
            this.cultureNameField = "0";
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Authors")]
        public string[] Authors {
            get {
                return this.authorsField;
            }
            set {
                this.authorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PubDate {
            get {
                return this.pubDateField;
            }
            set {
                this.pubDateField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string SubTitle {
            get {
                return this.subTitleField;
            }
            set {
                this.subTitleField = value;
            }
        }
        
        public string Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        public string Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        public string PubPlace {
            get {
                return this.pubPlaceField;
            }
            set {
                this.pubPlaceField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string PubId {
            get {
                return this.pubIdField;
            }
            set {
                this.pubIdField = value;
            }
        }
        
        public string Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BiblioEntry")]
        public TextEntity[] BiblioEntry {
            get {
                return this.biblioEntryField;
            }
            set {
                this.biblioEntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NoteEntry")]
        public TextEntity[] NoteEntry {
            get {
                return this.noteEntryField;
            }
            set {
                this.noteEntryField = value;
            }
        }
        
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        
        public string CultureName {
            get {
                return this.cultureNameField;
            }
            set {
                this.cultureNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Editor")]
        public string[] Editor {
            get {
                return this.editorField;
            }
            set {
                this.editorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Translator")]
        public string[] Translator {
            get {
                return this.translatorField;
            }
            set {
                this.translatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AccessDate {
            get {
                return this.accessDateField;
            }
            set {
                this.accessDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class TextEntity : Entity {
        
        private CharacterFormat formatField;
        
        private string textField;
        
        private bool protectField;
        
        private TextEntityType typeField;
        
        private int pageNoField;
        
        public TextEntity() {
            this.pageNoField = -1;
        }
        
        public CharacterFormat Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        public bool Protect {
            get {
                return this.protectField;
            }
            set {
                this.protectField = value;
            }
        }
        
        public TextEntityType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int PageNo {
            get {
                return this.pageNoField;
            }
            set {
                this.pageNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class CharacterFormat {
        
        private bool italicsField;
        
        private bool boldfaceField;
        
        private bool underlineField;
        
        private bool superscriptField;
        
        private bool subscriptField;
        
        private bool smallcapsField;
        
        private bool strikethroughField;
        
        private int foregroundColourTableIndexField;
        
        public bool Italics {
            get {
                return this.italicsField;
            }
            set {
                this.italicsField = value;
            }
        }
        
        public bool Boldface {
            get {
                return this.boldfaceField;
            }
            set {
                this.boldfaceField = value;
            }
        }
        
        public bool Underline {
            get {
                return this.underlineField;
            }
            set {
                this.underlineField = value;
            }
        }
        
        public bool Superscript {
            get {
                return this.superscriptField;
            }
            set {
                this.superscriptField = value;
            }
        }
        
        public bool Subscript {
            get {
                return this.subscriptField;
            }
            set {
                this.subscriptField = value;
            }
        }
        
        public bool Smallcaps {
            get {
                return this.smallcapsField;
            }
            set {
                this.smallcapsField = value;
            }
        }
        
        public bool Strikethrough {
            get {
                return this.strikethroughField;
            }
            set {
                this.strikethroughField = value;
            }
        }
        
        public int ForegroundColourTableIndex {
            get {
                return this.foregroundColourTableIndexField;
            }
            set {
                this.foregroundColourTableIndexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class CitationStyle {
        
        private CitationSystem citationSystemField;
        
        private string authorityField;
        
        private EndnotePositioning endnotePositioningField;
        
        private NotationSystem notationSystemField;
        
        private bool superscriptField;
        
        private NoteHeaderStyle noteHeaderStyleField;
        
        private EntryStyle noteEntryStyleField;
        
        private BibliographyHeaderStyle bibliographyHeaderStyleField;
        
        private EntryStyle bibliographyEntryStyleField;
        
        private bool bibliographyEnabledField;
        
        private bool notesEnabledField;
        
        private bool notesAfterBibliographyField;
        
        private bool inTextWordCountField;
        
        public CitationStyle() {
            this.citationSystemField = BribeRia.CitationSystem.Parenthetical;
            this.endnotePositioningField = BribeRia.EndnotePositioning.Document;
            this.notationSystemField = BribeRia.NotationSystem.Endnotes;
            this.superscriptField = false;
        }
        
        public CitationSystem CitationSystem {
            get {
                return this.citationSystemField;
            }
            set {
                this.citationSystemField = value;
            }
        }
        
        public string Authority {
            get {
                return this.authorityField;
            }
            set {
                this.authorityField = value;
            }
        }
        
        public EndnotePositioning EndnotePositioning {
            get {
                return this.endnotePositioningField;
            }
            set {
                this.endnotePositioningField = value;
            }
        }
        
        public NotationSystem NotationSystem {
            get {
                return this.notationSystemField;
            }
            set {
                this.notationSystemField = value;
            }
        }
        
        public bool Superscript {
            get {
                return this.superscriptField;
            }
            set {
                this.superscriptField = value;
            }
        }
        
        public NoteHeaderStyle NoteHeaderStyle {
            get {
                return this.noteHeaderStyleField;
            }
            set {
                this.noteHeaderStyleField = value;
            }
        }
        
        public EntryStyle NoteEntryStyle {
            get {
                return this.noteEntryStyleField;
            }
            set {
                this.noteEntryStyleField = value;
            }
        }
        
        public BibliographyHeaderStyle BibliographyHeaderStyle {
            get {
                return this.bibliographyHeaderStyleField;
            }
            set {
                this.bibliographyHeaderStyleField = value;
            }
        }
        
        public EntryStyle BibliographyEntryStyle {
            get {
                return this.bibliographyEntryStyleField;
            }
            set {
                this.bibliographyEntryStyleField = value;
            }
        }
        
        public bool BibliographyEnabled {
            get {
                return this.bibliographyEnabledField;
            }
            set {
                this.bibliographyEnabledField = value;
            }
        }
        
        public bool NotesEnabled {
            get {
                return this.notesEnabledField;
            }
            set {
                this.notesEnabledField = value;
            }
        }
        
        public bool NotesAfterBibliography {
            get {
                return this.notesAfterBibliographyField;
            }
            set {
                this.notesAfterBibliographyField = value;
            }
        }
        
        public bool InTextWordCount {
            get {
                return this.inTextWordCountField;
            }
            set {
                this.inTextWordCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChartStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntryStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BibliographyHeaderStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteHeaderStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BulletStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SectionStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParagraphStyle))]
    public class BaseStyle {
        
        private bool useDocumentStyleField;
        
        private Justification justificationField;
        
        private int leftIndentField;
        
        private int rightIndentField;
        
        private int verticalSpaceBeforeField;
        
        private int verticalSpaceAfterField;
        
        private bool pageBreakBeforeField;
        
        private int fontSizeField;
        
        private int autoIndentSpacingField;
        
        private int firstLineIndentField;
        
        private Orientation orientationField;
        
        public BaseStyle() {
            this.useDocumentStyleField = true;
            this.orientationField = BribeRia.Orientation.Default;
        }
        
        public bool UseDocumentStyle {
            get {
                return this.useDocumentStyleField;
            }
            set {
                this.useDocumentStyleField = value;
            }
        }
        
        public Justification Justification {
            get {
                return this.justificationField;
            }
            set {
                this.justificationField = value;
            }
        }
        
        public int LeftIndent {
            get {
                return this.leftIndentField;
            }
            set {
                this.leftIndentField = value;
            }
        }
        
        public int RightIndent {
            get {
                return this.rightIndentField;
            }
            set {
                this.rightIndentField = value;
            }
        }
        
        public int VerticalSpaceBefore {
            get {
                return this.verticalSpaceBeforeField;
            }
            set {
                this.verticalSpaceBeforeField = value;
            }
        }
        
        public int VerticalSpaceAfter {
            get {
                return this.verticalSpaceAfterField;
            }
            set {
                this.verticalSpaceAfterField = value;
            }
        }
        
        public bool PageBreakBefore {
            get {
                return this.pageBreakBeforeField;
            }
            set {
                this.pageBreakBeforeField = value;
            }
        }
        
        public int FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        public int AutoIndentSpacing {
            get {
                return this.autoIndentSpacingField;
            }
            set {
                this.autoIndentSpacingField = value;
            }
        }
        
        public int FirstLineIndent {
            get {
                return this.firstLineIndentField;
            }
            set {
                this.firstLineIndentField = value;
            }
        }
        
        public Orientation Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteHeaderStyle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BibliographyHeaderStyle))]
    public class EntryStyle : BaseStyle {
        
        private CharacterFormat formatField;
        
        private LineSpacing lineSpacingField;
        
        public EntryStyle() {
            this.lineSpacingField = BribeRia.LineSpacing.Normal;
        }
        
        public CharacterFormat Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        public LineSpacing LineSpacing {
            get {
                return this.lineSpacingField;
            }
            set {
                this.lineSpacingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class NoteHeaderStyle : EntryStyle {
        
        private bool showHeaderField;
        
        private string titleField;
        
        public bool ShowHeader {
            get {
                return this.showHeaderField;
            }
            set {
                this.showHeaderField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class Justification {
        
        private bool rightField;
        
        private bool leftField;
        
        private bool centreField;
        
        private bool fullField;
        
        public bool Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
        
        public bool Left {
            get {
                return this.leftField;
            }
            set {
                this.leftField = value;
            }
        }
        
        public bool Centre {
            get {
                return this.centreField;
            }
            set {
                this.centreField = value;
            }
        }
        
        public bool Full {
            get {
                return this.fullField;
            }
            set {
                this.fullField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class ChartStyle : BaseStyle {
        
        private bool autoScaleField;
        
        private int widthField;
        
        private int heightField;
        
        public bool AutoScale {
            get {
                return this.autoScaleField;
            }
            set {
                this.autoScaleField = value;
            }
        }
        
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class BulletStyle : BaseStyle {
        
        private string characterCodeField;
        
        private string fontFamilyField;
        
        private string fontNameField;
        
        private int minimumTextDistanceField;
        
        private int leftMarginIndentField;
        
        private ListLevel[] levelField;
        
        private ListNumberingScheme schemeField;
        
        private bool unicodeField;
        
        public string CharacterCode {
            get {
                return this.characterCodeField;
            }
            set {
                this.characterCodeField = value;
            }
        }
        
        public string FontFamily {
            get {
                return this.fontFamilyField;
            }
            set {
                this.fontFamilyField = value;
            }
        }
        
        public string FontName {
            get {
                return this.fontNameField;
            }
            set {
                this.fontNameField = value;
            }
        }
        
        public int MinimumTextDistance {
            get {
                return this.minimumTextDistanceField;
            }
            set {
                this.minimumTextDistanceField = value;
            }
        }
        
        public int LeftMarginIndent {
            get {
                return this.leftMarginIndentField;
            }
            set {
                this.leftMarginIndentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Level")]
        public ListLevel[] Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        public ListNumberingScheme Scheme {
            get {
                return this.schemeField;
            }
            set {
                this.schemeField = value;
            }
        }
        
        public bool Unicode {
            get {
                return this.unicodeField;
            }
            set {
                this.unicodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class ListLevel {
        
        private ListType typeField;
        
        private string formatField;
        
        private int firstLineIndentField;
        
        private int leftIndentField;
        
        private int rightIndentField;
        
        private Spacing spaceField;
        
        public ListType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        public int FirstLineIndent {
            get {
                return this.firstLineIndentField;
            }
            set {
                this.firstLineIndentField = value;
            }
        }
        
        public int LeftIndent {
            get {
                return this.leftIndentField;
            }
            set {
                this.leftIndentField = value;
            }
        }
        
        public int RightIndent {
            get {
                return this.rightIndentField;
            }
            set {
                this.rightIndentField = value;
            }
        }
        
        public Spacing Space {
            get {
                return this.spaceField;
            }
            set {
                this.spaceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class TableStyle : BaseStyle {
        
        private int cellInternalMarginField;
        
        private int leftMarginField;
        
        private int cellWidthField;
        
        private bool useFontSizeField;
        
        private bool autofitToPageField;
        
        private int bdrWidthVField;
        
        private int bdrWidthHField;
        
        private bool captionHiddenField;
        
        private bool captionOnTopField;
        
        private TableBorders bordersField;
        
        public int CellInternalMargin {
            get {
                return this.cellInternalMarginField;
            }
            set {
                this.cellInternalMarginField = value;
            }
        }
        
        public int LeftMargin {
            get {
                return this.leftMarginField;
            }
            set {
                this.leftMarginField = value;
            }
        }
        
        public int CellWidth {
            get {
                return this.cellWidthField;
            }
            set {
                this.cellWidthField = value;
            }
        }
        
        public bool UseFontSize {
            get {
                return this.useFontSizeField;
            }
            set {
                this.useFontSizeField = value;
            }
        }
        
        public bool AutofitToPage {
            get {
                return this.autofitToPageField;
            }
            set {
                this.autofitToPageField = value;
            }
        }
        
        public int BdrWidthV {
            get {
                return this.bdrWidthVField;
            }
            set {
                this.bdrWidthVField = value;
            }
        }
        
        public int BdrWidthH {
            get {
                return this.bdrWidthHField;
            }
            set {
                this.bdrWidthHField = value;
            }
        }
        
        public bool CaptionHidden {
            get {
                return this.captionHiddenField;
            }
            set {
                this.captionHiddenField = value;
            }
        }
        
        public bool CaptionOnTop {
            get {
                return this.captionOnTopField;
            }
            set {
                this.captionOnTopField = value;
            }
        }
        
        public TableBorders Borders {
            get {
                return this.bordersField;
            }
            set {
                this.bordersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class SectionStyle : BaseStyle {
        
        private bool applySectionNumberingField;
        
        private bool boldfaceField;
        
        private SectionSubLevelStyle[] subLevelField;
        
        private ListType numberStyleField;
        
        private bool underlineField;
        
        private bool italicsField;
        
        private int foregroundColourTableIndexField;
        
        private Spacing spaceField;
        
        private bool alignFollowOnLinesWithTextField;
        
        public bool ApplySectionNumbering {
            get {
                return this.applySectionNumberingField;
            }
            set {
                this.applySectionNumberingField = value;
            }
        }
        
        public bool Boldface {
            get {
                return this.boldfaceField;
            }
            set {
                this.boldfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubLevel")]
        public SectionSubLevelStyle[] SubLevel {
            get {
                return this.subLevelField;
            }
            set {
                this.subLevelField = value;
            }
        }
        
        public ListType NumberStyle {
            get {
                return this.numberStyleField;
            }
            set {
                this.numberStyleField = value;
            }
        }
        
        public bool Underline {
            get {
                return this.underlineField;
            }
            set {
                this.underlineField = value;
            }
        }
        
        public bool Italics {
            get {
                return this.italicsField;
            }
            set {
                this.italicsField = value;
            }
        }
        
        public int ForegroundColourTableIndex {
            get {
                return this.foregroundColourTableIndexField;
            }
            set {
                this.foregroundColourTableIndexField = value;
            }
        }
        
        public Spacing Space {
            get {
                return this.spaceField;
            }
            set {
                this.spaceField = value;
            }
        }
        
        public bool AlignFollowOnLinesWithText {
            get {
                return this.alignFollowOnLinesWithTextField;
            }
            set {
                this.alignFollowOnLinesWithTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BribeRia.Document.xsd")]
    public class SectionSubLevelStyle {
        
        private int leftIndentField;
        
        private int rightIndentField;
        
        public SectionSubLevelStyle() {
            this.leftIndentField = 0;
            this.rightIndentField = 0;
        }
        
        public int LeftIndent {
            get {
                return this.leftIndentField;
            }
            set {
                this.leftIndentField = value;
            }
        }
        
        public int RightIndent {
            get {
                return this.rightIndentField;
            }
            set {
                this.rightIndentField = value;
            }
        }
    }
}
