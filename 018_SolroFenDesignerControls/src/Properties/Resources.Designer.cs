namespace SolroFen.Designer.Controls.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolroFen.Designer.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BaseControlCheckError {
            get {
                return ResourceManager.GetString("BaseControlCheckError", resourceCulture);
            }
        }
        
        internal static string BaseControlNoPropError {
            get {
                return ResourceManager.GetString("BaseControlNoPropError", resourceCulture);
            }
        }
        
        internal static string BaseControlNullError {
            get {
                return ResourceManager.GetString("BaseControlNullError", resourceCulture);
            }
        }
        
        internal static string BaseControlTypeChangeError {
            get {
                return ResourceManager.GetString("BaseControlTypeChangeError", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Collapsed {
            get {
                object obj = ResourceManager.GetObject("Collapsed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap CollapsedReference {
            get {
                object obj = ResourceManager.GetObject("CollapsedReference", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CompAttributeTreeViewSortComboDisplayName {
            get {
                return ResourceManager.GetString("CompAttributeTreeViewSortComboDisplayName", resourceCulture);
            }
        }
        
        internal static string CompAttributeTreeViewSortComboSysName {
            get {
                return ResourceManager.GetString("CompAttributeTreeViewSortComboSysName", resourceCulture);
            }
        }
        
        internal static string CompAttributeTreeViewSortComboType {
            get {
                return ResourceManager.GetString("CompAttributeTreeViewSortComboType", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject("Cut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EmptyItem {
            get {
                return ResourceManager.GetString("EmptyItem", resourceCulture);
            }
        }
        
        internal static string EmptyUnit {
            get {
                return ResourceManager.GetString("EmptyUnit", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Expanded {
            get {
                object obj = ResourceManager.GetObject("Expanded", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ExpandedReference {
            get {
                object obj = ResourceManager.GetObject("ExpandedReference", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LabelName {
            get {
                return ResourceManager.GetString("LabelName", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Paste {
            get {
                object obj = ResourceManager.GetObject("Paste", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Pointer {
            get {
                object obj = ResourceManager.GetObject("Pointer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PointerBlack {
            get {
                object obj = ResourceManager.GetObject("PointerBlack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PropAbstractClassesDesc {
            get {
                return ResourceManager.GetString("PropAbstractClassesDesc", resourceCulture);
            }
        }
        
        internal static string PropAbstractClassesName {
            get {
                return ResourceManager.GetString("PropAbstractClassesName", resourceCulture);
            }
        }
        
        internal static string PropActivateNewEntityDesc {
            get {
                return ResourceManager.GetString("PropActivateNewEntityDesc", resourceCulture);
            }
        }
        
        internal static string PropActivateNewEntityName {
            get {
                return ResourceManager.GetString("PropActivateNewEntityName", resourceCulture);
            }
        }
        
        internal static string PropAssignButtonDesc {
            get {
                return ResourceManager.GetString("PropAssignButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropAssignButtonName {
            get {
                return ResourceManager.GetString("PropAssignButtonName", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel1Desc {
            get {
                return ResourceManager.GetString("PropAttributeLevel1Desc", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel1Name {
            get {
                return ResourceManager.GetString("PropAttributeLevel1Name", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel2Desc {
            get {
                return ResourceManager.GetString("PropAttributeLevel2Desc", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel2Name {
            get {
                return ResourceManager.GetString("PropAttributeLevel2Name", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel3Desc {
            get {
                return ResourceManager.GetString("PropAttributeLevel3Desc", resourceCulture);
            }
        }
        
        internal static string PropAttributeLevel3Name {
            get {
                return ResourceManager.GetString("PropAttributeLevel3Name", resourceCulture);
            }
        }
        
        internal static string PropBaseUnitDesc {
            get {
                return ResourceManager.GetString("PropBaseUnitDesc", resourceCulture);
            }
        }
        
        internal static string PropBaseUnitName {
            get {
                return ResourceManager.GetString("PropBaseUnitName", resourceCulture);
            }
        }
        
        internal static string PropBitmapDesc {
            get {
                return ResourceManager.GetString("PropBitmapDesc", resourceCulture);
            }
        }
        
        internal static string PropBitmapName {
            get {
                return ResourceManager.GetString("PropBitmapName", resourceCulture);
            }
        }
        
        internal static string PropCopyButtonDesc {
            get {
                return ResourceManager.GetString("PropCopyButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropCopyButtonName {
            get {
                return ResourceManager.GetString("PropCopyButtonName", resourceCulture);
            }
        }
        
        internal static string PropDefaultPathDesc {
            get {
                return ResourceManager.GetString("PropDefaultPathDesc", resourceCulture);
            }
        }
        
        internal static string PropDefaultPathName {
            get {
                return ResourceManager.GetString("PropDefaultPathName", resourceCulture);
            }
        }
        
        internal static string PropDefaultValueDesc {
            get {
                return ResourceManager.GetString("PropDefaultValueDesc", resourceCulture);
            }
        }
        
        internal static string PropDefaultValueName {
            get {
                return ResourceManager.GetString("PropDefaultValueName", resourceCulture);
            }
        }
        
        internal static string PropDeleteButtonDesc {
            get {
                return ResourceManager.GetString("PropDeleteButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropDeleteButtonName {
            get {
                return ResourceManager.GetString("PropDeleteButtonName", resourceCulture);
            }
        }
        
        internal static string PropDeletOppositButtonDesc {
            get {
                return ResourceManager.GetString("PropDeletOppositButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropDeletOppositButtonName {
            get {
                return ResourceManager.GetString("PropDeletOppositButtonName", resourceCulture);
            }
        }
        
        internal static string PropDiractdialAttributeDesc {
            get {
                return ResourceManager.GetString("PropDiractdialAttributeDesc", resourceCulture);
            }
        }
        
        internal static string PropDiractdialAttributeName {
            get {
                return ResourceManager.GetString("PropDiractdialAttributeName", resourceCulture);
            }
        }
        
        internal static string PropDirectoryDesc {
            get {
                return ResourceManager.GetString("PropDirectoryDesc", resourceCulture);
            }
        }
        
        internal static string PropDirectoryName {
            get {
                return ResourceManager.GetString("PropDirectoryName", resourceCulture);
            }
        }
        
        internal static string PropDisableChangeTreeDesc {
            get {
                return ResourceManager.GetString("PropDisableChangeTreeDesc", resourceCulture);
            }
        }
        
        internal static string PropDisableChangeTreeName {
            get {
                return ResourceManager.GetString("PropDisableChangeTreeName", resourceCulture);
            }
        }
        
        internal static string PropDisableCreateNewDesc {
            get {
                return ResourceManager.GetString("PropDisableCreateNewDesc", resourceCulture);
            }
        }
        
        internal static string PropDisableCreateNewName {
            get {
                return ResourceManager.GetString("PropDisableCreateNewName", resourceCulture);
            }
        }
        
        internal static string PropDisableDuplicatesDesc {
            get {
                return ResourceManager.GetString("PropDisableDuplicatesDesc", resourceCulture);
            }
        }
        
        internal static string PropDisableDuplicatesName {
            get {
                return ResourceManager.GetString("PropDisableDuplicatesName", resourceCulture);
            }
        }
        
        internal static string PropDisableSelfAssignDesc {
            get {
                return ResourceManager.GetString("PropDisableSelfAssignDesc", resourceCulture);
            }
        }
        
        internal static string PropDisableSelfAssignName {
            get {
                return ResourceManager.GetString("PropDisableSelfAssignName", resourceCulture);
            }
        }
        
        internal static string PropDisplayUnitAttributeDesc {
            get {
                return ResourceManager.GetString("PropDisplayUnitAttributeDesc", resourceCulture);
            }
        }
        
        internal static string PropDisplayUnitAttributeName {
            get {
                return ResourceManager.GetString("PropDisplayUnitAttributeName", resourceCulture);
            }
        }
        
        internal static string PropDoubleClickFunktionDesc {
            get {
                return ResourceManager.GetString("PropDoubleClickFunktionDesc", resourceCulture);
            }
        }
        
        internal static string PropDoubleClickFunktionName {
            get {
                return ResourceManager.GetString("PropDoubleClickFunktionName", resourceCulture);
            }
        }
        
        internal static string PropDrillDownDoubleClickDesc {
            get {
                return ResourceManager.GetString("PropDrillDownDoubleClickDesc", resourceCulture);
            }
        }
        
        internal static string PropDrillDownDoubleClickName {
            get {
                return ResourceManager.GetString("PropDrillDownDoubleClickName", resourceCulture);
            }
        }
        
        internal static string PropDrillDownLevelDesc {
            get {
                return ResourceManager.GetString("PropDrillDownLevelDesc", resourceCulture);
            }
        }
        
        internal static string PropDrillDownLevelName {
            get {
                return ResourceManager.GetString("PropDrillDownLevelName", resourceCulture);
            }
        }
        
        internal static string PropEditButtonDesc {
            get {
                return ResourceManager.GetString("PropEditButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropEditButtonName {
            get {
                return ResourceManager.GetString("PropEditButtonName", resourceCulture);
            }
        }
        
        internal static string PropEditComplexAttributeDesc {
            get {
                return ResourceManager.GetString("PropEditComplexAttributeDesc", resourceCulture);
            }
        }
        
        internal static string PropEditComplexAttributeName {
            get {
                return ResourceManager.GetString("PropEditComplexAttributeName", resourceCulture);
            }
        }
        
        internal static string PropEditIntermButtonDesc {
            get {
                return ResourceManager.GetString("PropEditIntermButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropEditIntermButtonName {
            get {
                return ResourceManager.GetString("PropEditIntermButtonName", resourceCulture);
            }
        }
        
        internal static string PropEditOppositeButtonDesc {
            get {
                return ResourceManager.GetString("PropEditOppositeButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropEditOppositeButtonName {
            get {
                return ResourceManager.GetString("PropEditOppositeButtonName", resourceCulture);
            }
        }
        
        internal static string PropEditValuesAlwaysDesc {
            get {
                return ResourceManager.GetString("PropEditValuesAlwaysDesc", resourceCulture);
            }
        }
        
        internal static string PropEditValuesAlwaysName {
            get {
                return ResourceManager.GetString("PropEditValuesAlwaysName", resourceCulture);
            }
        }
        
        internal static string PropEditValusesDesc {
            get {
                return ResourceManager.GetString("PropEditValusesDesc", resourceCulture);
            }
        }
        
        internal static string PropEditValusesName {
            get {
                return ResourceManager.GetString("PropEditValusesName", resourceCulture);
            }
        }
        
        internal static string PropertyPageNoClassError {
            get {
                return ResourceManager.GetString("PropertyPageNoClassError", resourceCulture);
            }
        }
        
        internal static string PropertyPageRedefineError {
            get {
                return ResourceManager.GetString("PropertyPageRedefineError", resourceCulture);
            }
        }
        
        internal static string PropFileDesc {
            get {
                return ResourceManager.GetString("PropFileDesc", resourceCulture);
            }
        }
        
        internal static string PropFileName {
            get {
                return ResourceManager.GetString("PropFileName", resourceCulture);
            }
        }
        
        internal static string PropFilterAlwaysActiveDesc {
            get {
                return ResourceManager.GetString("PropFilterAlwaysActiveDesc", resourceCulture);
            }
        }
        
        internal static string PropFilterAlwaysActiveName {
            get {
                return ResourceManager.GetString("PropFilterAlwaysActiveName", resourceCulture);
            }
        }
        
        internal static string PropFilterDesc {
            get {
                return ResourceManager.GetString("PropFilterDesc", resourceCulture);
            }
        }
        
        internal static string PropFilterEntityDesc {
            get {
                return ResourceManager.GetString("PropFilterEntityDesc", resourceCulture);
            }
        }
        
        internal static string PropFilterEntityName {
            get {
                return ResourceManager.GetString("PropFilterEntityName", resourceCulture);
            }
        }
        
        internal static string PropFilterName {
            get {
                return ResourceManager.GetString("PropFilterName", resourceCulture);
            }
        }
        
        internal static string PropFormatDesc {
            get {
                return ResourceManager.GetString("PropFormatDesc", resourceCulture);
            }
        }
        
        internal static string PropFormatName {
            get {
                return ResourceManager.GetString("PropFormatName", resourceCulture);
            }
        }
        
        internal static string PropFunctionNameDesc {
            get {
                return ResourceManager.GetString("PropFunctionNameDesc", resourceCulture);
            }
        }
        
        internal static string PropFunctionNameName {
            get {
                return ResourceManager.GetString("PropFunctionNameName", resourceCulture);
            }
        }
        
        internal static string PropGroupsDesc {
            get {
                return ResourceManager.GetString("PropGroupsDesc", resourceCulture);
            }
        }
        
        internal static string PropGroupsName {
            get {
                return ResourceManager.GetString("PropGroupsName", resourceCulture);
            }
        }
        
        internal static string PropInheritPropertyPagePrivilegesDesc {
            get {
                return ResourceManager.GetString("PropInheritPropertyPagePrivilegesDesc", resourceCulture);
            }
        }
        
        internal static string PropInheritPropertyPagePrivilegesName {
            get {
                return ResourceManager.GetString("PropInheritPropertyPagePrivilegesName", resourceCulture);
            }
        }
        
        internal static string PropLabelAssignDesc {
            get {
                return ResourceManager.GetString("PropLabelAssignDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelAssignName {
            get {
                return ResourceManager.GetString("PropLabelAssignName", resourceCulture);
            }
        }
        
        internal static string PropLabelCopyDesc {
            get {
                return ResourceManager.GetString("PropLabelCopyDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelCopyName {
            get {
                return ResourceManager.GetString("PropLabelCopyName", resourceCulture);
            }
        }
        
        internal static string PropLabelDeleteDesc {
            get {
                return ResourceManager.GetString("PropLabelDeleteDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelDeleteName {
            get {
                return ResourceManager.GetString("PropLabelDeleteName", resourceCulture);
            }
        }
        
        internal static string PropLabelDeleteOppositeDesc {
            get {
                return ResourceManager.GetString("PropLabelDeleteOppositeDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelDeleteOppositeName {
            get {
                return ResourceManager.GetString("PropLabelDeleteOppositeName", resourceCulture);
            }
        }
        
        internal static string PropLabelDownDesc {
            get {
                return ResourceManager.GetString("PropLabelDownDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelDownName {
            get {
                return ResourceManager.GetString("PropLabelDownName", resourceCulture);
            }
        }
        
        internal static string PropLabelEditDesc {
            get {
                return ResourceManager.GetString("PropLabelEditDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelEditIntermDesc {
            get {
                return ResourceManager.GetString("PropLabelEditIntermDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelEditIntermName {
            get {
                return ResourceManager.GetString("PropLabelEditIntermName", resourceCulture);
            }
        }
        
        internal static string PropLabelEditName {
            get {
                return ResourceManager.GetString("PropLabelEditName", resourceCulture);
            }
        }
        
        internal static string PropLabelEditOppositeDesc {
            get {
                return ResourceManager.GetString("PropLabelEditOppositeDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelEditOppositeName {
            get {
                return ResourceManager.GetString("PropLabelEditOppositeName", resourceCulture);
            }
        }
        
        internal static string PropLabelNewDesc {
            get {
                return ResourceManager.GetString("PropLabelNewDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelNewName {
            get {
                return ResourceManager.GetString("PropLabelNewName", resourceCulture);
            }
        }
        
        internal static string PropLabelNewOppositeDesc {
            get {
                return ResourceManager.GetString("PropLabelNewOppositeDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelNewOppositeName {
            get {
                return ResourceManager.GetString("PropLabelNewOppositeName", resourceCulture);
            }
        }
        
        internal static string PropLabelRemoveDesc {
            get {
                return ResourceManager.GetString("PropLabelRemoveDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelRemoveIntDesc {
            get {
                return ResourceManager.GetString("PropLabelRemoveIntDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelRemoveIntName {
            get {
                return ResourceManager.GetString("PropLabelRemoveIntName", resourceCulture);
            }
        }
        
        internal static string PropLabelRemoveName {
            get {
                return ResourceManager.GetString("PropLabelRemoveName", resourceCulture);
            }
        }
        
        internal static string PropLabelUpDesc {
            get {
                return ResourceManager.GetString("PropLabelUpDesc", resourceCulture);
            }
        }
        
        internal static string PropLabelUpName {
            get {
                return ResourceManager.GetString("PropLabelUpName", resourceCulture);
            }
        }
        
        internal static string PropLayoutNameDesc {
            get {
                return ResourceManager.GetString("PropLayoutNameDesc", resourceCulture);
            }
        }
        
        internal static string PropLayoutNameName {
            get {
                return ResourceManager.GetString("PropLayoutNameName", resourceCulture);
            }
        }
        
        internal static string PropMoveOverButtonsDesc {
            get {
                return ResourceManager.GetString("PropMoveOverButtonsDesc", resourceCulture);
            }
        }
        
        internal static string PropMoveOverButtonsName {
            get {
                return ResourceManager.GetString("PropMoveOverButtonsName", resourceCulture);
            }
        }
        
        internal static string PropMoveOverSortingDesc {
            get {
                return ResourceManager.GetString("PropMoveOverSortingDesc", resourceCulture);
            }
        }
        
        internal static string PropMoveOverSortingName {
            get {
                return ResourceManager.GetString("PropMoveOverSortingName", resourceCulture);
            }
        }
        
        internal static string PropNameDesc {
            get {
                return ResourceManager.GetString("PropNameDesc", resourceCulture);
            }
        }
        
        internal static string PropNameName {
            get {
                return ResourceManager.GetString("PropNameName", resourceCulture);
            }
        }
        
        internal static string PropNewButtonDesc {
            get {
                return ResourceManager.GetString("PropNewButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropNewButtonName {
            get {
                return ResourceManager.GetString("PropNewButtonName", resourceCulture);
            }
        }
        
        internal static string PropNewOppositeButtonDesc {
            get {
                return ResourceManager.GetString("PropNewOppositeButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropNewOppositeButtonName {
            get {
                return ResourceManager.GetString("PropNewOppositeButtonName", resourceCulture);
            }
        }
        
        internal static string PropOppositeClassDesc {
            get {
                return ResourceManager.GetString("PropOppositeClassDesc", resourceCulture);
            }
        }
        
        internal static string PropOppositeClassName {
            get {
                return ResourceManager.GetString("PropOppositeClassName", resourceCulture);
            }
        }
        
        internal static string PropParameterDesc {
            get {
                return ResourceManager.GetString("PropParameterDesc", resourceCulture);
            }
        }
        
        internal static string PropParameterName {
            get {
                return ResourceManager.GetString("PropParameterName", resourceCulture);
            }
        }
        
        internal static string PropRemoveButtonDesc {
            get {
                return ResourceManager.GetString("PropRemoveButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropRemoveButtonName {
            get {
                return ResourceManager.GetString("PropRemoveButtonName", resourceCulture);
            }
        }
        
        internal static string PropRemoveIntButtonDesc {
            get {
                return ResourceManager.GetString("PropRemoveIntButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropRemoveIntButtonName {
            get {
                return ResourceManager.GetString("PropRemoveIntButtonName", resourceCulture);
            }
        }
        
        internal static string PropRightTextDesc {
            get {
                return ResourceManager.GetString("PropRightTextDesc", resourceCulture);
            }
        }
        
        internal static string PropRightTextName {
            get {
                return ResourceManager.GetString("PropRightTextName", resourceCulture);
            }
        }
        
        internal static string PropSearchAttributeDesc {
            get {
                return ResourceManager.GetString("PropSearchAttributeDesc", resourceCulture);
            }
        }
        
        internal static string PropSearchAttributeName {
            get {
                return ResourceManager.GetString("PropSearchAttributeName", resourceCulture);
            }
        }
        
        internal static string PropSearchParameterDesc {
            get {
                return ResourceManager.GetString("PropSearchParameterDesc", resourceCulture);
            }
        }
        
        internal static string PropSearchParameterName {
            get {
                return ResourceManager.GetString("PropSearchParameterName", resourceCulture);
            }
        }
        
        internal static string PropShowButtonDesc {
            get {
                return ResourceManager.GetString("PropShowButtonDesc", resourceCulture);
            }
        }
        
        internal static string PropShowButtonName {
            get {
                return ResourceManager.GetString("PropShowButtonName", resourceCulture);
            }
        }
        
        internal static string PropShowChangeWarningDesc {
            get {
                return ResourceManager.GetString("PropShowChangeWarningDesc", resourceCulture);
            }
        }
        
        internal static string PropShowChangeWarningName {
            get {
                return ResourceManager.GetString("PropShowChangeWarningName", resourceCulture);
            }
        }
        
        internal static string PropTreeDesc {
            get {
                return ResourceManager.GetString("PropTreeDesc", resourceCulture);
            }
        }
        
        internal static string PropTreeName {
            get {
                return ResourceManager.GetString("PropTreeName", resourceCulture);
            }
        }
        
        internal static string PropTreeNameDesc {
            get {
                return ResourceManager.GetString("PropTreeNameDesc", resourceCulture);
            }
        }
        
        internal static string PropTreeNameName {
            get {
                return ResourceManager.GetString("PropTreeNameName", resourceCulture);
            }
        }
        
        internal static string PropTypeBaseClassDesc {
            get {
                return ResourceManager.GetString("PropTypeBaseClassDesc", resourceCulture);
            }
        }
        
        internal static string PropTypeBaseClassName {
            get {
                return ResourceManager.GetString("PropTypeBaseClassName", resourceCulture);
            }
        }
        
        internal static string PropTypeClassDesc {
            get {
                return ResourceManager.GetString("PropTypeClassDesc", resourceCulture);
            }
        }
        
        internal static string PropTypeClassName {
            get {
                return ResourceManager.GetString("PropTypeClassName", resourceCulture);
            }
        }
        
        internal static string PropTypeTemplateDesc {
            get {
                return ResourceManager.GetString("PropTypeTemplateDesc", resourceCulture);
            }
        }
        
        internal static string PropTypeTemplateName {
            get {
                return ResourceManager.GetString("PropTypeTemplateName", resourceCulture);
            }
        }
        
        internal static string PropUpDownControlDesc {
            get {
                return ResourceManager.GetString("PropUpDownControlDesc", resourceCulture);
            }
        }
        
        internal static string PropUpDownControlName {
            get {
                return ResourceManager.GetString("PropUpDownControlName", resourceCulture);
            }
        }
        
        internal static string PropUseDefaultTreeAlwaysDesc {
            get {
                return ResourceManager.GetString("PropUseDefaultTreeAlwaysDesc", resourceCulture);
            }
        }
        
        internal static string PropUseDefaultTreeAlwaysName {
            get {
                return ResourceManager.GetString("PropUseDefaultTreeAlwaysName", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SheetControlPageName {
            get {
                return ResourceManager.GetString("SheetControlPageName", resourceCulture);
            }
        }
        
        internal static string SheetDesignerAddPage {
            get {
                return ResourceManager.GetString("SheetDesignerAddPage", resourceCulture);
            }
        }
        
        internal static string SheetDesignerRemovePage {
            get {
                return ResourceManager.GetString("SheetDesignerRemovePage", resourceCulture);
            }
        }
        
        internal static string SRAcadColorComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRAcadColorComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRAccessPrivilegeListControlDesc {
            get {
                return ResourceManager.GetString("SRAccessPrivilegeListControlDesc", resourceCulture);
            }
        }
        
        internal static string SRAdditionalPropertyCategory {
            get {
                return ResourceManager.GetString("SRAdditionalPropertyCategory", resourceCulture);
            }
        }
        
        internal static string SRAppearanceCategory {
            get {
                return ResourceManager.GetString("SRAppearanceCategory", resourceCulture);
            }
        }
        
        internal static string SRAttributeListControlDesc {
            get {
                return ResourceManager.GetString("SRAttributeListControlDesc", resourceCulture);
            }
        }
        
        internal static string SRAutoEditControlDesc {
            get {
                return ResourceManager.GetString("SRAutoEditControlDesc", resourceCulture);
            }
        }
        
        internal static string SRBehaviourCategory {
            get {
                return ResourceManager.GetString("SRBehaviourCategory", resourceCulture);
            }
        }
        
        internal static string SRBlobControlDesc {
            get {
                return ResourceManager.GetString("SRBlobControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCadButtonControlDesc {
            get {
                return ResourceManager.GetString("SRCadButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCadDatatypeComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRCadDatatypeComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCadIdControlDesc {
            get {
                return ResourceManager.GetString("SRCadIdControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCatalogControlDesc {
            get {
                return ResourceManager.GetString("SRCatalogControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCheckBoxControlDesc {
            get {
                return ResourceManager.GetString("SRCheckBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRClassComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRClassComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRControlAdditionalPropertiesDesc {
            get {
                return ResourceManager.GetString("SRControlAdditionalPropertiesDesc", resourceCulture);
            }
        }
        
        internal static string SRControlAdditionalPropertiesName {
            get {
                return ResourceManager.GetString("SRControlAdditionalPropertiesName", resourceCulture);
            }
        }
        
        internal static string SRControlAttributeDesc {
            get {
                return ResourceManager.GetString("SRControlAttributeDesc", resourceCulture);
            }
        }
        
        internal static string SRControlAttributeName {
            get {
                return ResourceManager.GetString("SRControlAttributeName", resourceCulture);
            }
        }
        
        internal static string SRControlDescriptorDesc {
            get {
                return ResourceManager.GetString("SRControlDescriptorDesc", resourceCulture);
            }
        }
        
        internal static string SRControlDescriptorName {
            get {
                return ResourceManager.GetString("SRControlDescriptorName", resourceCulture);
            }
        }
        
        internal static string SRControlDisplayedTextDesc {
            get {
                return ResourceManager.GetString("SRControlDisplayedTextDesc", resourceCulture);
            }
        }
        
        internal static string SRControlDisplayedTextName {
            get {
                return ResourceManager.GetString("SRControlDisplayedTextName", resourceCulture);
            }
        }
        
        internal static string SRControlMainControlDesc {
            get {
                return ResourceManager.GetString("SRControlMainControlDesc", resourceCulture);
            }
        }
        
        internal static string SRControlMainControlName {
            get {
                return ResourceManager.GetString("SRControlMainControlName", resourceCulture);
            }
        }
        
        internal static string SRControlNeededDesc {
            get {
                return ResourceManager.GetString("SRControlNeededDesc", resourceCulture);
            }
        }
        
        internal static string SRControlNeededName {
            get {
                return ResourceManager.GetString("SRControlNeededName", resourceCulture);
            }
        }
        
        internal static string SRControlOnlyReadDesc {
            get {
                return ResourceManager.GetString("SRControlOnlyReadDesc", resourceCulture);
            }
        }
        
        internal static string SRControlOnlyReadName {
            get {
                return ResourceManager.GetString("SRControlOnlyReadName", resourceCulture);
            }
        }
        
        internal static string SRControlPositionDesc {
            get {
                return ResourceManager.GetString("SRControlPositionDesc", resourceCulture);
            }
        }
        
        internal static string SRControlPositionName {
            get {
                return ResourceManager.GetString("SRControlPositionName", resourceCulture);
            }
        }
        
        internal static string SRControlPropPageDesc {
            get {
                return ResourceManager.GetString("SRControlPropPageDesc", resourceCulture);
            }
        }
        
        internal static string SRControlPropPageName {
            get {
                return ResourceManager.GetString("SRControlPropPageName", resourceCulture);
            }
        }
        
        internal static string SRControlTabPositionDesc {
            get {
                return ResourceManager.GetString("SRControlTabPositionDesc", resourceCulture);
            }
        }
        
        internal static string SRControlTabPositionName {
            get {
                return ResourceManager.GetString("SRControlTabPositionName", resourceCulture);
            }
        }
        
        internal static string SRControlTooltipDesc {
            get {
                return ResourceManager.GetString("SRControlTooltipDesc", resourceCulture);
            }
        }
        
        internal static string SRControlTooltipName {
            get {
                return ResourceManager.GetString("SRControlTooltipName", resourceCulture);
            }
        }
        
        internal static string SRControltypeComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRControltypeComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRControlTypeDesc {
            get {
                return ResourceManager.GetString("SRControlTypeDesc", resourceCulture);
            }
        }
        
        internal static string SRControlTypeName {
            get {
                return ResourceManager.GetString("SRControlTypeName", resourceCulture);
            }
        }
        
        internal static string SRControlUnitDesc {
            get {
                return ResourceManager.GetString("SRControlUnitDesc", resourceCulture);
            }
        }
        
        internal static string SRControlUnitName {
            get {
                return ResourceManager.GetString("SRControlUnitName", resourceCulture);
            }
        }
        
        internal static string SRControlVisibelDesc {
            get {
                return ResourceManager.GetString("SRControlVisibelDesc", resourceCulture);
            }
        }
        
        internal static string SRControlVisibelName {
            get {
                return ResourceManager.GetString("SRControlVisibelName", resourceCulture);
            }
        }
        
        internal static string SRCrystalReportButtonControlDesc {
            get {
                return ResourceManager.GetString("SRCrystalReportButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRCrystalReportControlDesc {
            get {
                return ResourceManager.GetString("SRCrystalReportControlDesc", resourceCulture);
            }
        }
        
        internal static string SRDatatypeComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRDatatypeComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRDbmsComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRDbmsComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRDeleteSemanticComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRDeleteSemanticComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRDocumentDesc {
            get {
                return ResourceManager.GetString("SRDocumentDesc", resourceCulture);
            }
        }
        
        internal static string SRDwgViewerControlDesc {
            get {
                return ResourceManager.GetString("SRDwgViewerControlDesc", resourceCulture);
            }
        }
        
        internal static string SRDynamicAttributeListControlDesc {
            get {
                return ResourceManager.GetString("SRDynamicAttributeListControlDesc", resourceCulture);
            }
        }
        
        internal static string SREditComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SREditComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SREditControlDesc {
            get {
                return ResourceManager.GetString("SREditControlDesc", resourceCulture);
            }
        }
        
        internal static string SREMailControlDesc {
            get {
                return ResourceManager.GetString("SREMailControlDesc", resourceCulture);
            }
        }
        
        internal static string SREntityIdEditControlDesc {
            get {
                return ResourceManager.GetString("SREntityIdEditControlDesc", resourceCulture);
            }
        }
        
        internal static string SRExecButtonControlDesc {
            get {
                return ResourceManager.GetString("SRExecButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRFilterListControlDesc {
            get {
                return ResourceManager.GetString("SRFilterListControlDesc", resourceCulture);
            }
        }
        
        internal static string SRFolderControlDesc {
            get {
                return ResourceManager.GetString("SRFolderControlDesc", resourceCulture);
            }
        }
        
        internal static string SRFrameControlDesc {
            get {
                return ResourceManager.GetString("SRFrameControlDesc", resourceCulture);
            }
        }
        
        internal static string SRFunctionButtonControlDesc {
            get {
                return ResourceManager.GetString("SRFunctionButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRGenerallyCategory {
            get {
                return ResourceManager.GetString("SRGenerallyCategory", resourceCulture);
            }
        }
        
        internal static string SRHLineControlDesc {
            get {
                return ResourceManager.GetString("SRHLineControlDesc", resourceCulture);
            }
        }
        
        internal static string SRIconControlDesc {
            get {
                return ResourceManager.GetString("SRIconControlDesc", resourceCulture);
            }
        }
        
        internal static string SRLayoutCategory {
            get {
                return ResourceManager.GetString("SRLayoutCategory", resourceCulture);
            }
        }
        
        internal static string SRListControlDesc {
            get {
                return ResourceManager.GetString("SRListControlDesc", resourceCulture);
            }
        }
        
        internal static string SRMandantListButtonControlDesc {
            get {
                return ResourceManager.GetString("SRMandantListButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRMembershipCategory {
            get {
                return ResourceManager.GetString("SRMembershipCategory", resourceCulture);
            }
        }
        
        internal static string SRMToNListControlDesc {
            get {
                return ResourceManager.GetString("SRMToNListControlDesc", resourceCulture);
            }
        }
        
        internal static string SRMultiLineEditControlDesc {
            get {
                return ResourceManager.GetString("SRMultiLineEditControlDesc", resourceCulture);
            }
        }
        
        internal static string SRPasswordEditControlDesc {
            get {
                return ResourceManager.GetString("SRPasswordEditControlDesc", resourceCulture);
            }
        }
        
        internal static string SRPhoneNumberControlDesc {
            get {
                return ResourceManager.GetString("SRPhoneNumberControlDesc", resourceCulture);
            }
        }
        
        internal static string SRPrivilegeButtonControlDesc {
            get {
                return ResourceManager.GetString("SRPrivilegeButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageDescriptorDesc {
            get {
                return ResourceManager.GetString("SRPropPageDescriptorDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageDescriptorName {
            get {
                return ResourceManager.GetString("SRPropPageDescriptorName", resourceCulture);
            }
        }
        
        internal static string SRPropPageNameDesc {
            get {
                return ResourceManager.GetString("SRPropPageNameDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageNameName {
            get {
                return ResourceManager.GetString("SRPropPageNameName", resourceCulture);
            }
        }
        
        internal static string SRPropPageParentPageDesc {
            get {
                return ResourceManager.GetString("SRPropPageParentPageDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageParentPageName {
            get {
                return ResourceManager.GetString("SRPropPageParentPageName", resourceCulture);
            }
        }
        
        internal static string SRPropPageSheetDesc {
            get {
                return ResourceManager.GetString("SRPropPageSheetDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageSheetName {
            get {
                return ResourceManager.GetString("SRPropPageSheetName", resourceCulture);
            }
        }
        
        internal static string SRPropPageTabPositionDesc {
            get {
                return ResourceManager.GetString("SRPropPageTabPositionDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageTabPositionName {
            get {
                return ResourceManager.GetString("SRPropPageTabPositionName", resourceCulture);
            }
        }
        
        internal static string SRPropPageTextDesc {
            get {
                return ResourceManager.GetString("SRPropPageTextDesc", resourceCulture);
            }
        }
        
        internal static string SRPropPageTextName {
            get {
                return ResourceManager.GetString("SRPropPageTextName", resourceCulture);
            }
        }
        
        internal static string SRRasterImageControlDesc {
            get {
                return ResourceManager.GetString("SRRasterImageControlDesc", resourceCulture);
            }
        }
        
        internal static string SRRectangleControlDesc {
            get {
                return ResourceManager.GetString("SRRectangleControlDesc", resourceCulture);
            }
        }
        
        internal static string SRReferenceControlDesc {
            get {
                return ResourceManager.GetString("SRReferenceControlDesc", resourceCulture);
            }
        }
        
        internal static string SRStaticTextControlDesc {
            get {
                return ResourceManager.GetString("SRStaticTextControlDesc", resourceCulture);
            }
        }
        
        internal static string SRTimeCtrlControlDesc {
            get {
                return ResourceManager.GetString("SRTimeCtrlControlDesc", resourceCulture);
            }
        }
        
        internal static string SRToolboxAllowNestedTabsChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxAllowNestedTabsChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxAllowNestedTabsDescr {
            get {
                return ResourceManager.GetString("SRToolboxAllowNestedTabsDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxAllowToolboxItemsChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxAllowToolboxItemsChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxAllowToolboxItemsDescr {
            get {
                return ResourceManager.GetString("SRToolboxAllowToolboxItemsDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxAppearanceCategory {
            get {
                return ResourceManager.GetString("SRToolboxAppearanceCategory", resourceCulture);
            }
        }
        
        internal static string SRToolboxAutoScrollChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxAutoScrollChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxAutoScrollDescr {
            get {
                return ResourceManager.GetString("SRToolboxAutoScrollDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxBackColorGradientEndChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxBackColorGradientEndChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxBackColorGradientEndDescr {
            get {
                return ResourceManager.GetString("SRToolboxBackColorGradientEndDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxBackColorGradientStartChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxBackColorGradientStartChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxBackColorGradientStartDescr {
            get {
                return ResourceManager.GetString("SRToolboxBackColorGradientStartDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxBorderStyleDescr {
            get {
                return ResourceManager.GetString("SRToolboxBorderStyleDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxCategoriesDescr {
            get {
                return ResourceManager.GetString("SRToolboxCategoriesDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxCategory {
            get {
                return ResourceManager.GetString("SRToolboxCategory", resourceCulture);
            }
        }
        
        internal static string SRToolboxDescription {
            get {
                return ResourceManager.GetString("SRToolboxDescription", resourceCulture);
            }
        }
        
        internal static string SRToolboxDrawTabLevelChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxDrawTabLevelChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxDrawTabLevelDescr {
            get {
                return ResourceManager.GetString("SRToolboxDrawTabLevelDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemHeightChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemHeightChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemHeightDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemHeightDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemHoverColorChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemHoverColorChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemHoverColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemHoverColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemMenuDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemMenuDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemsDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemsDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelectBorderColorChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemSelectBorderColorChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelectBorderColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemSelectBorderColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelectColorChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemSelectColorChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelectColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemSelectColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelHoverColorChanged {
            get {
                return ResourceManager.GetString("SRToolboxItemSelHoverColorChanged", resourceCulture);
            }
        }
        
        internal static string SRToolboxItemSelHoverColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxItemSelHoverColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxScrollDescr {
            get {
                return ResourceManager.GetString("SRToolboxScrollDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxSelectItemDescr {
            get {
                return ResourceManager.GetString("SRToolboxSelectItemDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowAllChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowAllChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowAllDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowAllDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowIconsChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowIconsChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowIconsDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowIconsDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowPointerChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowPointerChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxShowPointerDescr {
            get {
                return ResourceManager.GetString("SRToolboxShowPointerDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabColorGradientEndDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabColorGradientEndDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabColorGradientStartDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabColorGradientStartDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabColorStyleChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabColorStyleChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabColorStyleDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabColorStyleDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabFontChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabFontChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabFontDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabFontDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabHeightChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabHeightChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabHeightDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabHeightDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabMenuDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabMenuDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabSelectBorderColorChangedDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabSelectBorderColorChangedDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabSelectBorderColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabSelectBorderColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabSelectColorChanged {
            get {
                return ResourceManager.GetString("SRToolboxTabSelectColorChanged", resourceCulture);
            }
        }
        
        internal static string SRToolboxTabSelectColorDescr {
            get {
                return ResourceManager.GetString("SRToolboxTabSelectColorDescr", resourceCulture);
            }
        }
        
        internal static string SRToolboxToolboxCategory {
            get {
                return ResourceManager.GetString("SRToolboxToolboxCategory", resourceCulture);
            }
        }
        
        internal static string SRTreeControlDesc {
            get {
                return ResourceManager.GetString("SRTreeControlDesc", resourceCulture);
            }
        }
        
        internal static string SRTristateCheckBoxControlDesc {
            get {
                return ResourceManager.GetString("SRTristateCheckBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRUnitComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRUnitComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRUnitEditControlDesc {
            get {
                return ResourceManager.GetString("SRUnitEditControlDesc", resourceCulture);
            }
        }
        
        internal static string SRUserGroupComboBoxControlDesc {
            get {
                return ResourceManager.GetString("SRUserGroupComboBoxControlDesc", resourceCulture);
            }
        }
        
        internal static string SRUsergroupListButtonControlDesc {
            get {
                return ResourceManager.GetString("SRUsergroupListButtonControlDesc", resourceCulture);
            }
        }
        
        internal static string SRVdiImageControlDesc {
            get {
                return ResourceManager.GetString("SRVdiImageControlDesc", resourceCulture);
            }
        }
        
        internal static string SRViewerControlDesc {
            get {
                return ResourceManager.GetString("SRViewerControlDesc", resourceCulture);
            }
        }
        
        internal static string SRVLineControlDesc {
            get {
                return ResourceManager.GetString("SRVLineControlDesc", resourceCulture);
            }
        }
        
        internal static string SRWebControlDesc {
            get {
                return ResourceManager.GetString("SRWebControlDesc", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryAllControls {
            get {
                return ResourceManager.GetString("ToolboxCategoryAllControls", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryButton {
            get {
                return ResourceManager.GetString("ToolboxCategoryButton", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryCheckbox {
            get {
                return ResourceManager.GetString("ToolboxCategoryCheckbox", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryCombobox {
            get {
                return ResourceManager.GetString("ToolboxCategoryCombobox", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryCristalReport {
            get {
                return ResourceManager.GetString("ToolboxCategoryCristalReport", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryEdit {
            get {
                return ResourceManager.GetString("ToolboxCategoryEdit", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryImage {
            get {
                return ResourceManager.GetString("ToolboxCategoryImage", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryList {
            get {
                return ResourceManager.GetString("ToolboxCategoryList", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryRectangle {
            get {
                return ResourceManager.GetString("ToolboxCategoryRectangle", resourceCulture);
            }
        }
        
        internal static string ToolboxCategoryReference {
            get {
                return ResourceManager.GetString("ToolboxCategoryReference", resourceCulture);
            }
        }
        
        internal static string ToolboxDeleteNonTabbedItem {
            get {
                return ResourceManager.GetString("ToolboxDeleteNonTabbedItem", resourceCulture);
            }
        }
        
        internal static string ToolboxEmptyTextMessage {
            get {
                return ResourceManager.GetString("ToolboxEmptyTextMessage", resourceCulture);
            }
        }
        
        internal static string ToolboxExceptionItemHasOtherOwner {
            get {
                return ResourceManager.GetString("ToolboxExceptionItemHasOtherOwner", resourceCulture);
            }
        }
        
        internal static string ToolboxExceptionItemIsInCollection {
            get {
                return ResourceManager.GetString("ToolboxExceptionItemIsInCollection", resourceCulture);
            }
        }
        
        internal static string ToolboxExceptionTabAddSelf {
            get {
                return ResourceManager.GetString("ToolboxExceptionTabAddSelf", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuAddTab {
            get {
                return ResourceManager.GetString("ToolboxMenuAddTab", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuCopy {
            get {
                return ResourceManager.GetString("ToolboxMenuCopy", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuCut {
            get {
                return ResourceManager.GetString("ToolboxMenuCut", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuDelete {
            get {
                return ResourceManager.GetString("ToolboxMenuDelete", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuMoveDown {
            get {
                return ResourceManager.GetString("ToolboxMenuMoveDown", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuMoveUp {
            get {
                return ResourceManager.GetString("ToolboxMenuMoveUp", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuPaste {
            get {
                return ResourceManager.GetString("ToolboxMenuPaste", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuRenameItem {
            get {
                return ResourceManager.GetString("ToolboxMenuRenameItem", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuRenameTab {
            get {
                return ResourceManager.GetString("ToolboxMenuRenameTab", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuResetToolbox {
            get {
                return ResourceManager.GetString("ToolboxMenuResetToolbox", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuSaveToolbox {
            get {
                return ResourceManager.GetString("ToolboxMenuSaveToolbox", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuShowAll {
            get {
                return ResourceManager.GetString("ToolboxMenuShowAll", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuSortAlphabetically {
            get {
                return ResourceManager.GetString("ToolboxMenuSortAlphabetically", resourceCulture);
            }
        }
        
        internal static string ToolboxMenuTabDelete {
            get {
                return ResourceManager.GetString("ToolboxMenuTabDelete", resourceCulture);
            }
        }
        
        internal static string ToolboxPointerItem {
            get {
                return ResourceManager.GetString("ToolboxPointerItem", resourceCulture);
            }
        }
        
        internal static string ToolboxRenamerNothingToRename {
            get {
                return ResourceManager.GetString("ToolboxRenamerNothingToRename", resourceCulture);
            }
        }
        
        internal static string ToolboxRenamerNotItemNorTab {
            get {
                return ResourceManager.GetString("ToolboxRenamerNotItemNorTab", resourceCulture);
            }
        }
        
        internal static string ToolboxSelectDisabledItem {
            get {
                return ResourceManager.GetString("ToolboxSelectDisabledItem", resourceCulture);
            }
        }
        
        internal static string ToolboxSelectNonVisibleTool {
            get {
                return ResourceManager.GetString("ToolboxSelectNonVisibleTool", resourceCulture);
            }
        }
        
        internal static string ToolboxTabDefaultName {
            get {
                return ResourceManager.GetString("ToolboxTabDefaultName", resourceCulture);
            }
        }
        
        internal static string ToolboxTabNoItemsText {
            get {
                return ResourceManager.GetString("ToolboxTabNoItemsText", resourceCulture);
            }
        }
        
        internal static string ToolboxTabPasteItem {
            get {
                return ResourceManager.GetString("ToolboxTabPasteItem", resourceCulture);
            }
        }
        
        internal static string ToolboxUpdateVersionCaption {
            get {
                return ResourceManager.GetString("ToolboxUpdateVersionCaption", resourceCulture);
            }
        }
        
        internal static string ToolboxUpdateVersionMsg {
            get {
                return ResourceManager.GetString("ToolboxUpdateVersionMsg", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewAttribute {
            get {
                object obj = ResourceManager.GetObject("TreeviewAttribute", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewClass {
            get {
                object obj = ResourceManager.GetObject("TreeviewClass", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewFloat {
            get {
                object obj = ResourceManager.GetObject("TreeviewFloat", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewFolder {
            get {
                object obj = ResourceManager.GetObject("TreeviewFolder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewList {
            get {
                object obj = ResourceManager.GetObject("TreeviewList", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewNumber {
            get {
                object obj = ResourceManager.GetObject("TreeviewNumber", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewSheet {
            get {
                object obj = ResourceManager.GetObject("TreeviewSheet", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TreeviewString {
            get {
                object obj = ResourceManager.GetObject("TreeviewString", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
