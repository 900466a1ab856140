/*
 * Builds a catalogue of property definitions for the designer as an immutable value type. Each
 * definition pairs a lookup key with a value type, a display name, a description and a
 * property-grid category. Every static getter constructs a fresh instance on each read, so
 * translated texts are fetched from Locale.GetTranslation at the moment of access rather than
 * cached. Designer settings get the shared additional-property category from the four-argument
 * constructor. Control properties choose their category through the five-argument constructor. The
 * last group only carries keys named like standard .NET control properties such as Anchor or Dock,
 * with type, texts and category left at defaults.
 */
using System;
using SolroFen.Model;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.Properties;
using ComplexAttributeDescriptor = SolroFen.Designer.Controls.Design.ComplexAttributeDescriptor;

namespace SolroFen.Designer.Controls.ComponentModel
{
    /// <summary>
    /// The struct can only be changed through its constructors: its fields are private and are
    /// exposed only through getter-only properties. A default(PropertyDefinition) leaves every
    /// field null, including the type, which none of the catalogue getters produce.
    /// </summary>
    [Serializable()]
    public struct PropertyDefinition
    {
        /// <summary>
        /// Lookup key. In the catalogue, designer settings use upper-case keys, some with a B_ or
        /// LBL_ prefix, while control entries use the PascalCase member name.
        /// </summary>
        private string _Key;
        /// <summary>
        /// Expected value type of the property, such as bool, string, int or a descriptor type.
        /// Key-only definitions get AttributeDescriptor here.
        /// </summary>
        private Type _Type;
        /// <summary>
        /// Text shown to the user. Most entries pass it through Locale.GetTranslation;
        /// AbstractClasses passes a literal and key-only entries leave it empty.
        /// </summary>
        private string _DisplayName;
        /// <summary>
        /// Longer explanatory text, filled the same way as the display name.
        /// </summary>
        private string _Description;
        /// <summary>
        /// Grid category. The four-argument constructor fills it itself, the five-argument one
        /// takes it from the caller, and the key-only one leaves it empty.
        /// </summary>
        private string _Category;
        
        // Standard ctor
        public PropertyDefinition(Type type, string key, string displayName, string description)
        {
            _Key = key;
            _Type = type;
            _DisplayName = displayName;
            _Description = description;
            // Category is not a parameter here. Every four-argument definition lands in the
            // translated additional-property category, which is how the whole Special Properties
            // group ends up under one heading.
            _Category = Locale.GetTranslation(Resources.SRAdditionalPropertyCategory);
        }
        /// <summary>
        /// Same as the standard constructor but with an explicit category. The Standard Controls
        /// entries use it to spread over the general, layout, behaviour and membership categories.
        /// </summary>
        public PropertyDefinition(Type type, string key, string displayName, string description, string category)
        {
            _Key = key;
            _Type = type;
            _DisplayName = displayName;
            _Description = description;
            _Category = category;
        }
        // Only Key ctor
        public PropertyDefinition(string key)
        {
            _Key = key;
            // Falls back to AttributeDescriptor as the type. A key-only definition reports that
            // type even when its key is BackColor or Size, so Typ cannot tell these entries apart.
            _Type = typeof(AttributeDescriptor);
            // Empty strings rather than null, so reading the texts of a key-only definition never
            // yields a null reference.
            _DisplayName = string.Empty;
            _Description = string.Empty;
            _Category = string.Empty;
        }

        #region Standard Properties

        /// <summary>
        /// Key is the only value that every constructor takes from its caller, so it is the one
        /// field that identifies an entry in all three groups.
        /// </summary>
        public string Key
        {
            get { return _Key; }
        }
        /// <summary>
        /// Exposed as Typ because the struct already has a static member named Type further down,
        /// and a type cannot have two members with the same name.
        /// </summary>
        public Type Typ
        {
            get { return _Type; }
        }
        public string DisplayName
        {
            get { return _DisplayName; }
        }
        public string Description
        {
            get { return _Description; }
        }
        public string Category
        {
            get { return _Category; }
        }
        #endregion

        #region Special Properties

        /// <summary>
        /// Each getter builds a new instance per call, so repeated reads run Locale.GetTranslation
        /// again. Two reads are equal under default value-type equality only when every field,
        /// including the translated texts, matches.
        /// </summary>
        public static PropertyDefinition AttributeLevel1
        {
            // Key ATTRIBUTELEVEL1 with an attribute-descriptor type. Like every four-argument
            // entry, it sits in the shared additional-property category.
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "ATTRIBUTELEVEL1", Locale.GetTranslation(Resources.PropAttributeLevel1Name), Locale.GetTranslation(Resources.PropAttributeLevel1Desc)); }
        }
        public static PropertyDefinition AttributeLevel2
        {
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "ATTRIBUTELEVEL2", Locale.GetTranslation(Resources.PropAttributeLevel2Name), Locale.GetTranslation(Resources.PropAttributeLevel2Desc)); }
        }
        public static PropertyDefinition AttributeLevel3
        {
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "ATTRIBUTELEVEL3", Locale.GetTranslation(Resources.PropAttributeLevel2Name), Locale.GetTranslation(Resources.PropAttributeLevel2Desc)); }
        }
        public static PropertyDefinition AbstractClasses
        {
            // The only special entry whose display name and description are fixed German literals
            // passed straight to the constructor. Its texts therefore stay the same whatever
            // Locale.GetTranslation would return for other entries.
            get { return new PropertyDefinition(typeof(bool), "B_ABSTRACTCLASSES", "Abstrakte Klassen erlaubt", "Sollen nicht nur instanziierbare sondern auch abstrakte Klassen angeboten werden?"); }
        }
        /// <summary>
        /// Bestimmt, ob eine neue Datenzeile automatisch aktiv gesetzt werden soll.
        /// </summary>
        public static PropertyDefinition ActivateNewEntity
        {
            // In this catalogue every key starting with B_ is typed bool. Not every bool key
            // carries the prefix, though: DISABLECHANGETREE, RIGHTTEXT and USEDEFAULTTREEALWAYS do
            // not.
            get { return new PropertyDefinition(typeof(bool), "B_ACTIVATENEWENTITY", Locale.GetTranslation(Resources.PropActivateNewEntityName), Locale.GetTranslation(Resources.PropActivateNewEntityDesc)); }
        }
        public static PropertyDefinition AssignButton
        {
            // Several button keys here have a string key of the same stem further down. Examples
            // are B_ASSIGNBUTTON and LBL_ASSIGN, and B_COPYBUTTON and LBL_COPY.
            get { return new PropertyDefinition(typeof(bool), "B_ASSIGNBUTTON", Locale.GetTranslation(Resources.PropAssignButtonName), Locale.GetTranslation(Resources.PropAssignButtonDesc)); }
        }
        public static PropertyDefinition CopyButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_COPYBUTTON", Locale.GetTranslation(Resources.PropCopyButtonName), Locale.GetTranslation(Resources.PropCopyButtonDesc)); }
        }
        public static PropertyDefinition DeleteButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_DELETEBUTTON", Locale.GetTranslation(Resources.PropDeleteButtonName), Locale.GetTranslation(Resources.PropDeleteButtonDesc)); }
        }
        public static PropertyDefinition DeleteOppositeButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_DELETEOPPOSITEBUTTON", Locale.GetTranslation(Resources.PropDeletOppositButtonName), Locale.GetTranslation(Resources.PropDeletOppositButtonDesc)); }
        }
        public static PropertyDefinition DisableCreateNew
        {
            get { return new PropertyDefinition(typeof(bool), "B_DISABLECREATENEW", Locale.GetTranslation(Resources.PropDisableCreateNewName), Locale.GetTranslation(Resources.PropDisableCreateNewDesc)); }
        }
        public static PropertyDefinition DisableDuplicates
        {
            get { return new PropertyDefinition(typeof(bool), "B_DISABLEDUPLICATES", Locale.GetTranslation(Resources.PropDisableDuplicatesName), Locale.GetTranslation(Resources.PropDisableDuplicatesDesc)); }
        }
        public static PropertyDefinition DisableSelfAssign
        {
            get { return new PropertyDefinition(typeof(bool), "B_DISABLESELFASSIGN", Locale.GetTranslation(Resources.PropDisableSelfAssignName), Locale.GetTranslation(Resources.PropDisableSelfAssignDesc)); }
        }
        public static PropertyDefinition DrillDownDoubleClick
        {
            // The key B_DRILLDOWNONDBLCLICK is worded differently from the member name
            // DrillDownDoubleClick, so match this entry by key, not by name.
            get { return new PropertyDefinition(typeof(bool), "B_DRILLDOWNONDBLCLICK", Locale.GetTranslation(Resources.PropDrillDownDoubleClickName), Locale.GetTranslation(Resources.PropDrillDownDoubleClickDesc)); }
        }
        public static PropertyDefinition EditButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_EDITBUTTON", Locale.GetTranslation(Resources.PropEditButtonName), Locale.GetTranslation(Resources.PropEditButtonDesc)); }
        }
        public static PropertyDefinition EditComplexAttribute
        {
            get { return new PropertyDefinition(typeof(bool), "B_EDITCOMPLEXATTRIBUTE", Locale.GetTranslation(Resources.PropEditComplexAttributeName), Locale.GetTranslation(Resources.PropEditComplexAttributeDesc)); }
        }
        public static PropertyDefinition EditIntermButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_EDITINTERMBUTTON", Locale.GetTranslation(Resources.PropEditIntermButtonName), Locale.GetTranslation(Resources.PropEditIntermButtonDesc)); }
        }
        public static PropertyDefinition EditOppositeButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_EDITOPPOSITEBUTTON", Locale.GetTranslation(Resources.PropEditOppositeButtonName), Locale.GetTranslation(Resources.PropEditOppositeButtonDesc)); }
        }
        /// <summary>
        /// Bestimmt, ob die Eigenschaften standardmäßig bereits angezeigt werden.
        /// </summary>
        public static PropertyDefinition EditValues
        {
            get { return new PropertyDefinition(typeof(bool), "B_EDITVALUES", Locale.GetTranslation(Resources.PropEditValusesName), Locale.GetTranslation(Resources.PropEditValusesDesc)); }
        }
        /// <summary>
        /// Bestimmt, ob die Detailsicht immer geöffnet ist oder nur wenn eine Zeile aktiviert wird.
        /// </summary>
        public static PropertyDefinition EditValuesAlways
        {
            // Separate bool entry from B_EDITVALUES, with its own key and its own translated
            // texts.
            get { return new PropertyDefinition(typeof(bool), "B_EDITVALUESALWAYS", Locale.GetTranslation(Resources.PropEditValuesAlwaysName), Locale.GetTranslation(Resources.PropEditValuesAlwaysDesc)); }
        }
        public static PropertyDefinition FilterAlwaysActive
        {
            get { return new PropertyDefinition(typeof(bool), "B_FILTERALWAYSACTIVE", Locale.GetTranslation(Resources.PropFilterAlwaysActiveName), Locale.GetTranslation(Resources.PropFilterAlwaysActiveDesc)); }
        }
        public static PropertyDefinition InheritPropertyPagePrivileges
        {
            // The only B_ key with underscores inside its stem, B_INHERIT_PROPERTYPAGE_PRIVILEGES,
            // so a split on underscores yields more than two parts here.
            get { return new PropertyDefinition(typeof(bool), "B_INHERIT_PROPERTYPAGE_PRIVILEGES", Locale.GetTranslation(Resources.PropInheritPropertyPagePrivilegesName), Locale.GetTranslation(Resources.PropInheritPropertyPagePrivilegesDesc)); }
        }
        public static PropertyDefinition MoveOverButtons
        {
            // Member name and key diverge: MoveOverButtons maps to B_MOVEROWBUTTONS, and
            // MoveOverSorting below maps to B_MOVEROWSORTING.
            get { return new PropertyDefinition(typeof(bool), "B_MOVEROWBUTTONS", Locale.GetTranslation(Resources.PropMoveOverButtonsName), Locale.GetTranslation(Resources.PropMoveOverButtonsDesc)); }
        }
        public static PropertyDefinition MoveOverSorting
        {
            get { return new PropertyDefinition(typeof(bool), "B_MOVEROWSORTING", Locale.GetTranslation(Resources.PropMoveOverSortingName), Locale.GetTranslation(Resources.PropMoveOverSortingDesc)); }
        }
        public static PropertyDefinition NewButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_NEWBUTTON", Locale.GetTranslation(Resources.PropNewButtonName), Locale.GetTranslation(Resources.PropNewButtonDesc)); }
        }
        public static PropertyDefinition NewOppositeButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_NEWOPPOSITEBUTTON", Locale.GetTranslation(Resources.PropNewOppositeButtonName), Locale.GetTranslation(Resources.PropNewOppositeButtonDesc)); }
        }
        public static PropertyDefinition RemoveButton
        {
            get { return new PropertyDefinition(typeof(bool), "B_REMOVEBUTTON", Locale.GetTranslation(Resources.PropRemoveButtonName), Locale.GetTranslation(Resources.PropRemoveButtonDesc)); }
        }
        public static PropertyDefinition RemoveIntButton
        {
            // Its string counterpart is LBL_REMOVEINT further down.
            get { return new PropertyDefinition(typeof(bool), "B_REMOVEINTBUTTON", Locale.GetTranslation(Resources.PropRemoveIntButtonName), Locale.GetTranslation(Resources.PropRemoveIntButtonDesc)); }
        }
        public static PropertyDefinition ShowChangeWarning
        {
            get { return new PropertyDefinition(typeof(bool), "B_SHOWCHANGEWARNING", Locale.GetTranslation(Resources.PropShowChangeWarningName), Locale.GetTranslation(Resources.PropShowChangeWarningDesc)); }
        }
        public static PropertyDefinition UpDownControl
        {
            // The key abbreviates the member name, B_UPDOWNCTRL for UpDownControl.
            get { return new PropertyDefinition(typeof(bool), "B_UPDOWNCTRL", Locale.GetTranslation(Resources.PropUpDownControlName), Locale.GetTranslation(Resources.PropUpDownControlDesc)); }
        }
        public static PropertyDefinition BaseUnit
        {
            // Typed UnitBase. The Unit control entry below uses the same type under the key Unit
            // in the general category.
            get { return new PropertyDefinition(typeof(UnitBase), "BASEUNIT", Locale.GetTranslation(Resources.PropBaseUnitName), Locale.GetTranslation(Resources.PropBaseUnitDesc)); }
        }
        public static PropertyDefinition Bitmap
        {
            get { return new PropertyDefinition(typeof(BMP), "BITMAP", Locale.GetTranslation(Resources.PropBitmapName), Locale.GetTranslation(Resources.PropBitmapDesc)); }
        }
        public static PropertyDefinition DefaultPath
        {
            // DefaultPath and Directory share the Directory value type but have separate keys,
            // DEFAULTPATH and DIRECTORY.
            get { return new PropertyDefinition(typeof(Directory), "DEFAULTPATH", Locale.GetTranslation(Resources.PropDefaultPathName), Locale.GetTranslation(Resources.PropDefaultPathDesc)); }
        }
        /// <summary>
        /// Konstanter Standard-Wert, der verwendet wird wenn ein Datensatz neu angelegt wird.
        /// </summary>
        public static PropertyDefinition DefaultValue
        {
            // Typed string, so the value stays text whatever the type of the attribute it applies
            // to.
            get { return new PropertyDefinition(typeof(string), "DEFAULTVALUE", Locale.GetTranslation(Resources.PropDefaultValueName), Locale.GetTranslation(Resources.PropDefaultValueDesc)); }
        }
        public static PropertyDefinition DirectdialAttribute
        {
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "DIRECTDIALATTRIBUTE", Locale.GetTranslation(Resources.PropDiractdialAttributeName), Locale.GetTranslation(Resources.PropDiractdialAttributeDesc)); }
        }
        public static PropertyDefinition Directory
        {
            // typeof(Directory) names a type, not this static property, because lookup in a type
            // position skips non-type members. The same holds for File and Filter below.
            get { return new PropertyDefinition(typeof(Directory), "DIRECTORY", Locale.GetTranslation(Resources.PropDirectoryName), Locale.GetTranslation(Resources.PropDirectoryDesc)); }
        }
        public static PropertyDefinition DisableChangeTree
        {
            // A bool entry without the B_ prefix, so a prefix check alone would miss it.
            get { return new PropertyDefinition(typeof(bool), "DISABLECHANGETREE", Locale.GetTranslation(Resources.PropDisableChangeTreeName), Locale.GetTranslation(Resources.PropDisableChangeTreeDesc)); }
        }
        public static PropertyDefinition DisplayUnitAttribute
        {
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "DISPLAYUNITATTRIBUTE", Locale.GetTranslation(Resources.PropDisplayUnitAttributeName), Locale.GetTranslation(Resources.PropDisplayUnitAttributeDesc)); }
        }
        public static PropertyDefinition DrillDownLevel
        {
            // One of two int-typed entries in the catalogue; the other is TabPosition among the
            // control entries.
            get { return new PropertyDefinition(typeof(int), "DRILLDOWNLEVEL", Locale.GetTranslation(Resources.PropDrillDownLevelName), Locale.GetTranslation(Resources.PropDrillDownLevelDesc)); }
        }
        public static PropertyDefinition File
        {
            get { return new PropertyDefinition(typeof(File), "FILE", Locale.GetTranslation(Resources.PropFileName), Locale.GetTranslation(Resources.PropFileDesc)); }
        }
        public static PropertyDefinition Filter
        {
            get { return new PropertyDefinition(typeof(Filter), "FILTER", Locale.GetTranslation(Resources.PropFilterName), Locale.GetTranslation(Resources.PropFilterDesc)); }
        }
        public static PropertyDefinition FilterEntity
        {
            get { return new PropertyDefinition(typeof(AttributeDescriptor), "FILTERENTITY", Locale.GetTranslation(Resources.PropFilterEntityName), Locale.GetTranslation(Resources.PropFilterEntityDesc)); }
        }
        public static PropertyDefinition Format
        {
            get { return new PropertyDefinition(typeof(string), "FORMAT", Locale.GetTranslation(Resources.PropFormatName), Locale.GetTranslation(Resources.PropFormatDesc)); }
        }
        public static PropertyDefinition FunctionName
        {
            get { return new PropertyDefinition(typeof(string), "FUNCTIONNAME", Locale.GetTranslation(Resources.PropFunctionNameName), Locale.GetTranslation(Resources.PropFunctionNameDesc)); }
        }
        public static PropertyDefinition Groups
        {
            get { return new PropertyDefinition(typeof(string), "GROUPS", Locale.GetTranslation(Resources.PropGroupsName), Locale.GetTranslation(Resources.PropGroupsDesc)); }
        }
        public static PropertyDefinition LayoutName
        {
            get { return new PropertyDefinition(typeof(string), "LAYOUTNAME", Locale.GetTranslation(Resources.PropLayoutNameName), Locale.GetTranslation(Resources.PropLayoutNameDesc)); }
        }
        public static PropertyDefinition LabelAssign
        {
            // Every LBL_ key from here through LBL_UP is typed string.
            get { return new PropertyDefinition(typeof(string), "LBL_ASSIGN", Locale.GetTranslation(Resources.PropLabelAssignName), Locale.GetTranslation(Resources.PropLabelAssignDesc)); }
        }
        public static PropertyDefinition LabelCopy
        {
            get { return new PropertyDefinition(typeof(string), "LBL_COPY", Locale.GetTranslation(Resources.PropLabelCopyName), Locale.GetTranslation(Resources.PropLabelCopyDesc)); }
        }
        public static PropertyDefinition LabelDelete
        {
            get { return new PropertyDefinition(typeof(string), "LBL_DELETE", Locale.GetTranslation(Resources.PropLabelDeleteName), Locale.GetTranslation(Resources.PropLabelDeleteDesc)); }
        }
        public static PropertyDefinition LabelDeleteOpposite
        {
            get { return new PropertyDefinition(typeof(string), "LBL_DELETEOPPOSITE", Locale.GetTranslation(Resources.PropLabelDeleteOppositeName), Locale.GetTranslation(Resources.PropLabelDeleteOppositeDesc)); }
        }
        public static PropertyDefinition LabelDown
        {
            get { return new PropertyDefinition(typeof(string), "LBL_DOWN", Locale.GetTranslation(Resources.PropLabelDownName), Locale.GetTranslation(Resources.PropLabelDownDesc)); }
        }
        public static PropertyDefinition LabelEdit
        {
            get { return new PropertyDefinition(typeof(string), "LBL_EDIT", Locale.GetTranslation(Resources.PropLabelEditName), Locale.GetTranslation(Resources.PropLabelEditDesc)); }
        }
        public static PropertyDefinition LabelEditInterm
        {
            get { return new PropertyDefinition(typeof(string), "LBL_EDITINTERM", Locale.GetTranslation(Resources.PropLabelEditIntermName), Locale.GetTranslation(Resources.PropLabelEditIntermDesc)); }
        }
        public static PropertyDefinition LabelEditOpposite
        {
            get { return new PropertyDefinition(typeof(string), "LBL_EDITOPPOSITE", Locale.GetTranslation(Resources.PropLabelEditOppositeName), Locale.GetTranslation(Resources.PropLabelEditOppositeDesc)); }
        }
        public static PropertyDefinition LabelNew
        {
            get { return new PropertyDefinition(typeof(string), "LBL_NEW", Locale.GetTranslation(Resources.PropLabelNewName), Locale.GetTranslation(Resources.PropLabelNewDesc)); }
        }
        public static PropertyDefinition LabelNewOpposite
        {
            get { return new PropertyDefinition(typeof(string), "LBL_NEWOPPOSITE", Locale.GetTranslation(Resources.PropLabelNewOppositeName), Locale.GetTranslation(Resources.PropLabelNewOppositeDesc)); }
        }
        public static PropertyDefinition LabelRemove
        {
            get { return new PropertyDefinition(typeof(string), "LBL_REMOVE", Locale.GetTranslation(Resources.PropLabelRemoveName), Locale.GetTranslation(Resources.PropLabelRemoveDesc)); }
        }
        public static PropertyDefinition LabelRemoveInt
        {
            get { return new PropertyDefinition(typeof(string), "LBL_REMOVEINT", Locale.GetTranslation(Resources.PropLabelRemoveIntName), Locale.GetTranslation(Resources.PropLabelRemoveIntDesc)); }
        }
        public static PropertyDefinition LabelUp
        {
            get { return new PropertyDefinition(typeof(string), "LBL_UP", Locale.GetTranslation(Resources.PropLabelUpName), Locale.GetTranslation(Resources.PropLabelUpDesc)); }
        }
        /// <summary>
        /// Key NAME. The control property of the same name is exposed further down as ControlName,
        /// because this member already takes the name Name. Its key "Name" differs from this one
        /// only in letter case.
        /// </summary>
        public static PropertyDefinition Name
        {
            get { return new PropertyDefinition(typeof(string), "NAME", Locale.GetTranslation(Resources.PropNameName), Locale.GetTranslation(Resources.PropNameDesc)); }
        }
        public static PropertyDefinition OppositeClass
        {
            // Typed with the concrete EntityDescriptor class, whereas the Needed control entry
            // uses the IEntityDescriptor interface.
            get { return new PropertyDefinition(typeof(EntityDescriptor), "OPPOSITECLASS", Locale.GetTranslation(Resources.PropOppositeClassName), Locale.GetTranslation(Resources.PropOppositeClassDesc)); }
        }
        public static PropertyDefinition Parameter
        {
            get { return new PropertyDefinition(typeof(string), "PARAMETER", Locale.GetTranslation(Resources.PropParameterName), Locale.GetTranslation(Resources.PropParameterDesc)); }
        }
        public static PropertyDefinition RightText
        {
            // A bool entry without the B_ prefix.
            get { return new PropertyDefinition(typeof(bool), "RIGHTTEXT", Locale.GetTranslation(Resources.PropRightTextName), Locale.GetTranslation(Resources.PropRightTextDesc)); }
        }
        public static PropertyDefinition SearchAttribute
        {
            // ComplexAttributeDescriptor here is the alias from the using directives, that is, the
            // type from the Design namespace. TypeClass and TypeTemplate below use the same alias.
            get { return new PropertyDefinition(typeof(ComplexAttributeDescriptor), "SEARCHATTRIBUTE", Locale.GetTranslation(Resources.PropSearchAttributeName), Locale.GetTranslation(Resources.PropSearchAttributeDesc)); }
        }
        public static PropertyDefinition SearchParameter
        {
            get { return new PropertyDefinition(typeof(string), "SEARCHPARAMETER", Locale.GetTranslation(Resources.PropSearchParameterName), Locale.GetTranslation(Resources.PropSearchParameterDesc)); }
        }
        public static PropertyDefinition Tree
        {
            get { return new PropertyDefinition(typeof(string), "TREE", Locale.GetTranslation(Resources.PropTreeName), Locale.GetTranslation(Resources.PropTreeDesc)); }
        }
        public static PropertyDefinition TreeName
        {
            get { return new PropertyDefinition(typeof(string), "TREE_NAME", Locale.GetTranslation(Resources.PropTreeNameName), Locale.GetTranslation(Resources.PropTreeNameDesc)); }
        }
        public static PropertyDefinition TypeBaseClass
        {
            // The member name is singular and the key plural, TYPEBASECLASSES, and the value is a
            // plain string.
            get { return new PropertyDefinition(typeof(string), "TYPEBASECLASSES", Locale.GetTranslation(Resources.PropTypeBaseClassName), Locale.GetTranslation(Resources.PropTypeBaseClassDesc)); }
        }
        public static PropertyDefinition TypeClass
        {
            get { return new PropertyDefinition(typeof(ComplexAttributeDescriptor), "TYPECLASS", Locale.GetTranslation(Resources.PropTypeClassName), Locale.GetTranslation(Resources.PropTypeClassDesc)); }
        }
        public static PropertyDefinition TypeTemplate
        {
            get { return new PropertyDefinition(typeof(ComplexAttributeDescriptor), "TYPETEMPLATE", Locale.GetTranslation(Resources.PropTypeTemplateName), Locale.GetTranslation(Resources.PropTypeTemplateDesc)); }
        }
        public static PropertyDefinition UseDefaultTreeAlways
        {
            // A bool entry without the B_ prefix.
            get { return new PropertyDefinition(typeof(bool), "USEDEFAULTTREEALWAYS", Locale.GetTranslation(Resources.PropUseDefaultTreeAlwaysName), Locale.GetTranslation(Resources.PropUseDefaultTreeAlwaysDesc)); }
        }
        public static PropertyDefinition DblClickFunktion
        {
            // The member is spelled DblClickFunktion while the key is DBLCLICKFUNCTION, so match
            // by key.
            get { return new PropertyDefinition(typeof(string), "DBLCLICKFUNCTION", Locale.GetTranslation(Resources.PropDoubleClickFunktionName), Locale.GetTranslation(Resources.PropDoubleClickFunktionDesc)); }
        }
        public static PropertyDefinition ShowButton
        {
            // A B_ bool entry placed at the end of the group rather than among the other button
            // switches.
            get { return new PropertyDefinition(typeof(bool), "B_SHOWBUTTON", Locale.GetTranslation(Resources.PropShowButtonName), Locale.GetTranslation(Resources.PropShowButtonDesc)); }
        }

        #endregion // Special Properties

        #region Standard Controls


        /// <summary>
        /// Entries from here on use the five-argument constructor and carry PascalCase keys equal
        /// to their member names, with the category chosen per entry.
        /// </summary>
        public static PropertyDefinition Descriptor
        {
            // Passes SRControlDescriptorName for both the display name and the description, so the
            // two texts are identical.
            get { return new PropertyDefinition(typeof(IDesignModeControlDescriptor), "Descriptor", Locale.GetTranslation(Resources.SRControlDescriptorName), Locale.GetTranslation(Resources.SRControlDescriptorName), Locale.GetTranslation(Resources.SRGenerallyCategory)); }
        }
        public static PropertyDefinition Position
        {
            // Position also reuses its name resource as description, and it is the only entry in
            // the layout category.
            get { return new PropertyDefinition(typeof(PitPosition), "Position", Locale.GetTranslation(Resources.SRControlPositionName), Locale.GetTranslation(Resources.SRControlPositionName), Locale.GetTranslation(Resources.SRLayoutCategory)); }
        }
        public static PropertyDefinition Type
        {
            // Uses the same IControlDescriptor type as MainControl, but in the general category
            // rather than membership.
            get { return new PropertyDefinition(typeof(IControlDescriptor), "Type", Locale.GetTranslation(Resources.SRControlTypeName), Locale.GetTranslation(Resources.SRControlTypeDesc), Locale.GetTranslation(Resources.SRGenerallyCategory)); }
        }
        public static PropertyDefinition Unit
        {
            get { return new PropertyDefinition(typeof(UnitBase), "Unit", Locale.GetTranslation(Resources.SRControlUnitName), Locale.GetTranslation(Resources.SRControlUnitDesc), Locale.GetTranslation(Resources.SRGenerallyCategory)); }
        }
        public static PropertyDefinition Tooltip
        {
            get { return new PropertyDefinition(typeof(string), "Tooltip", Locale.GetTranslation(Resources.SRControlTooltipName), Locale.GetTranslation(Resources.SRControlTooltipDesc), Locale.GetTranslation(Resources.SRGenerallyCategory)); }
        }

        public static PropertyDefinition OnlyRead
        {
            // OnlyRead, Visibel, TabPosition and Needed make up the behaviour category.
            get { return new PropertyDefinition(typeof(bool), "OnlyRead" , Locale.GetTranslation(Resources.SRControlOnlyReadName), Locale.GetTranslation(Resources.SRControlOnlyReadDesc), Locale.GetTranslation(Resources.SRBehaviourCategory)); }
        }
        public static PropertyDefinition Visibel
        {
            // The key Visibel is distinct from the key-only Visible entry further down, so both
            // exist side by side without clashing.
            get { return new PropertyDefinition(typeof(bool), "Visibel", Locale.GetTranslation(Resources.SRControlVisibelName), Locale.GetTranslation(Resources.SRControlVisibelDesc), Locale.GetTranslation(Resources.SRBehaviourCategory)); }
        }
        public static PropertyDefinition TabPosition
        {
            get {return new PropertyDefinition(typeof(int), "TabPosition", Locale.GetTranslation(Resources.SRControlTabPositionName), Locale.GetTranslation(Resources.SRControlTabPositionDesc), Locale.GetTranslation(Resources.SRBehaviourCategory));}
        }
        public static PropertyDefinition Attribute
        {
            // Attribute and ComplexAttribute share the SRControlAttribute name and description
            // resources. They differ only in key and in value type: IAttributeDescriptor versus
            // IComplexAttributeDescriptor.
            get { return new PropertyDefinition(typeof(IAttributeDescriptor), "Attribute", Locale.GetTranslation(Resources.SRControlAttributeName), Locale.GetTranslation(Resources.SRControlAttributeDesc), Locale.GetTranslation(Resources.SRMembershipCategory)); }
        }
        public static PropertyDefinition ComplexAttribute
        {
            get { return new PropertyDefinition(typeof (IComplexAttributeDescriptor), "ComplexAttribute", Locale.GetTranslation(Resources.SRControlAttributeName), Locale.GetTranslation(Resources.SRControlAttributeDesc), Locale.GetTranslation(Resources.SRMembershipCategory)); }
        }
        public static PropertyDefinition PropertyPage
        {
            // The only entry typed with a control class, PropertyPageControl, placed in the
            // membership category.
            get { return new PropertyDefinition(typeof(PropertyPageControl), "PropertyPage", Locale.GetTranslation(Resources.SRControlPropPageName), Locale.GetTranslation(Resources.SRControlPropPageDesc), Locale.GetTranslation(Resources.SRMembershipCategory)); }
        }
        public static PropertyDefinition DisplayedText
        {
            get { return new PropertyDefinition(typeof(string), "DisplayedText", Locale.GetTranslation(Resources.SRControlDisplayedTextName), Locale.GetTranslation(Resources.SRControlDisplayedTextDesc), Locale.GetTranslation(Resources.SRGenerallyCategory)); }
        }
        public static PropertyDefinition MainControl
        {
            // Typed IControlDescriptor, so it refers to another control descriptor rather than
            // holding a plain value.
            get { return new PropertyDefinition(typeof(IControlDescriptor), "MainControl", Locale.GetTranslation(Resources.SRControlMainControlName), Locale.GetTranslation(Resources.SRControlMainControlDesc), Locale.GetTranslation(Resources.SRMembershipCategory)); }
        }
        public static PropertyDefinition Needed
        {
            // Typed IEntityDescriptor yet grouped under behaviour, not membership.
            get { return new PropertyDefinition(typeof (IEntityDescriptor), "Needed", Locale.GetTranslation(Resources.SRControlNeededName), Locale.GetTranslation(Resources.SRControlNeededDesc), Locale.GetTranslation(Resources.SRBehaviourCategory)); }
        }
        #endregion

        #region .NET normed Standard Controls 
        
        /// <summary>
        /// Every entry in this group uses the key-only constructor. It carries the control property
        /// name as key, AttributeDescriptor as type, and empty texts and category, so it holds
        /// nothing but an identifier.
        /// </summary>
        public static PropertyDefinition Visible
        {
            get { return new PropertyDefinition("Visible"); }
        }
        public static PropertyDefinition Anchor
        {
            get { return new PropertyDefinition("Anchor"); }
        }
        public static PropertyDefinition AccessibleName
        {
            get { return new PropertyDefinition("AccessibleName"); }
        }
        public static PropertyDefinition AutoScroll
        {
            get { return new PropertyDefinition("AutoScroll"); }
        }
        public static PropertyDefinition AutoScrollMargin
        {
            get { return new PropertyDefinition("AutoScrollMargin"); }
        }
        public static PropertyDefinition AutoScrollMinSize
        {
            get { return new PropertyDefinition("AutoScrollMinSize"); }
        }
        public static PropertyDefinition Margin
        {
            get { return new PropertyDefinition("Margin"); }
        }
        public static PropertyDefinition MaximumSize
        {
            get { return new PropertyDefinition("MaximumSize"); }
        }
        public static PropertyDefinition AllowDrop
        {
            get { return new PropertyDefinition("AllowDrop"); }
        }
        public static PropertyDefinition Cursor
        {
            get { return new PropertyDefinition("Cursor"); }
        }
        public static PropertyDefinition AccessibleRole
        {
            get { return new PropertyDefinition("AccessibleRole"); }
        }
        public static PropertyDefinition BackColor
        {
            get { return new PropertyDefinition("BackColor"); }
        }
        public static PropertyDefinition MinimumSize
        {
            get { return new PropertyDefinition("MinimumSize"); }
        }
        public static PropertyDefinition Size
        {
            // Size, MinimumSize and MaximumSize are three independent keys. No relation between
            // them is encoded in this struct.
            get { return new PropertyDefinition("Size"); }
        }
        public static PropertyDefinition AccessibleDescription
        {
            get { return new PropertyDefinition("AccessibleDescription"); }
        }
        public static PropertyDefinition BorderStyle
        {
            get { return new PropertyDefinition("BorderStyle"); }
        }
        public static PropertyDefinition ContextMenuStrip
        {
            get { return new PropertyDefinition("ContextMenuStrip"); }
        }
        public static PropertyDefinition ControlName
        {
            // Key Name, not ControlName; see the NAME entry for the letter-case difference.
            get { return new PropertyDefinition("Name"); }
        }
        public static PropertyDefinition AutoSize
        {
            get { return new PropertyDefinition("AutoSize"); }
        }
        public static PropertyDefinition AutoSizeMode
        {
            get { return new PropertyDefinition("AutoSizeMode"); }
        }
        public static PropertyDefinition AutoValidate
        {
            get { return new PropertyDefinition("AutoValidate"); }
        }
        public static PropertyDefinition ForeColor
        {
            get { return new PropertyDefinition("ForeColor"); }
        }
        public static PropertyDefinition Dock
        {
            get { return new PropertyDefinition("Dock"); }
        }
        public static PropertyDefinition Tag
        {
            get { return new PropertyDefinition("Tag"); }
        }
        public static PropertyDefinition Font
        {
            get { return new PropertyDefinition("Font"); }
        }
        public static PropertyDefinition UseWaitCursor
        {
            get { return new PropertyDefinition("UseWaitCursor"); }
        }
        public static PropertyDefinition RightToLeft
        {
            get { return new PropertyDefinition("RightToLeft"); }
        }
        public static PropertyDefinition Padding
        {
            get { return new PropertyDefinition("Padding"); }
        }
        public static PropertyDefinition Location
        {
            // Location and Size are separate from the designer's own Position entry, which has a
            // real type, translated texts and the layout category.
            get { return new PropertyDefinition("Location"); }
        }
        public static PropertyDefinition DataBindings
        {
            get { return new PropertyDefinition("DataBindings"); }
        }
        public static PropertyDefinition Enabled
        {
            // Enabled is independent of the OnlyRead behaviour entry, and this struct makes no
            // link between the two.
            get { return new PropertyDefinition("Enabled"); }
        }
        public static PropertyDefinition CausesValidation
        {
            get { return new PropertyDefinition("CausesValidation"); }
        }
        public static PropertyDefinition ImeMode
        {
            get { return new PropertyDefinition("ImeMode"); }
        }
        public static PropertyDefinition TabStop
        {
            get { return new PropertyDefinition("TabStop"); }
        }
        public static PropertyDefinition BackgroundImage
        {
            get { return new PropertyDefinition("BackgroundImage"); }
        }
        public static PropertyDefinition BackgroundImageLayout
        {
            // The last key-only entry. Like the others, it is rebuilt on each read but involves no
            // translation call.
            get { return new PropertyDefinition("BackgroundImageLayout"); }
        }
        
        #endregion
    }
}
