namespace DralaDex.L10n {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class L10n {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal L10n() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DralaDex.L10n.L10n", typeof(L10n).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        public static string CreateEdges_Buttons_Apply {
            get {
                return ResourceManager.GetString("CreateEdges_Buttons_Apply", resourceCulture);
            }
        }
        
        public static string CreateEdges_Buttons_Close {
            get {
                return ResourceManager.GetString("CreateEdges_Buttons_Close", resourceCulture);
            }
        }
        
        public static string CreateEdges_Buttons_Default {
            get {
                return ResourceManager.GetString("CreateEdges_Buttons_Default", resourceCulture);
            }
        }
        
        public static string CreateEdges_Buttons_Redo {
            get {
                return ResourceManager.GetString("CreateEdges_Buttons_Redo", resourceCulture);
            }
        }
        
        public static string CreateEdges_Buttons_Undo {
            get {
                return ResourceManager.GetString("CreateEdges_Buttons_Undo", resourceCulture);
            }
        }
        
        public static string CreateEdges_Create_AllEdges {
            get {
                return ResourceManager.GetString("CreateEdges_Create_AllEdges", resourceCulture);
            }
        }
        
        public static string CreateEdges_Create_OpenEdgesOnly {
            get {
                return ResourceManager.GetString("CreateEdges_Create_OpenEdgesOnly", resourceCulture);
            }
        }
        
        public static string CreateEdges_Create_Title {
            get {
                return ResourceManager.GetString("CreateEdges_Create_Title", resourceCulture);
            }
        }
        
        public static string CreateEdges_CreateEdgesAs_Lines {
            get {
                return ResourceManager.GetString("CreateEdges_CreateEdgesAs_Lines", resourceCulture);
            }
        }
        
        public static string CreateEdges_CreateEdgesAs_LinesAndArcs {
            get {
                return ResourceManager.GetString("CreateEdges_CreateEdgesAs_LinesAndArcs", resourceCulture);
            }
        }
        
        public static string CreateEdges_CreateEdgesAs_Splines {
            get {
                return ResourceManager.GetString("CreateEdges_CreateEdgesAs_Splines", resourceCulture);
            }
        }
        
        public static string CreateEdges_CreateEdgesAs_Title {
            get {
                return ResourceManager.GetString("CreateEdges_CreateEdgesAs_Title", resourceCulture);
            }
        }
        
        public static string CreateEdges_Mode_Create2DEdgesOntoCP {
            get {
                return ResourceManager.GetString("CreateEdges_Mode_Create2DEdgesOntoCP", resourceCulture);
            }
        }
        
        public static string CreateEdges_Mode_Create3DEdges {
            get {
                return ResourceManager.GetString("CreateEdges_Mode_Create3DEdges", resourceCulture);
            }
        }
        
        public static string CreateEdges_Mode_Title {
            get {
                return ResourceManager.GetString("CreateEdges_Mode_Title", resourceCulture);
            }
        }
        
        public static string CreateEdges_Perimeter_Selection {
            get {
                return ResourceManager.GetString("CreateEdges_Perimeter_Selection", resourceCulture);
            }
        }
        
        public static string CreateEdges_Perimeter_Title {
            get {
                return ResourceManager.GetString("CreateEdges_Perimeter_Title", resourceCulture);
            }
        }
        
        public static string CreateEdges_Perimeter_WholePart {
            get {
                return ResourceManager.GetString("CreateEdges_Perimeter_WholePart", resourceCulture);
            }
        }
        
        public static string CreateEdges_Tolerances_ChordalTol {
            get {
                return ResourceManager.GetString("CreateEdges_Tolerances_ChordalTol", resourceCulture);
            }
        }
        
        public static string CreateEdges_Tolerances_Title {
            get {
                return ResourceManager.GetString("CreateEdges_Tolerances_Title", resourceCulture);
            }
        }
        
        public static string CreateEdges_Tolerances_TolBetweenSurfaces {
            get {
                return ResourceManager.GetString("CreateEdges_Tolerances_TolBetweenSurfaces", resourceCulture);
            }
        }
        
        public static string Feedback_Buttons_Close {
            get {
                return ResourceManager.GetString("Feedback_Buttons_Close", resourceCulture);
            }
        }
        
        public static string Feedback_Buttons_Next {
            get {
                return ResourceManager.GetString("Feedback_Buttons_Next", resourceCulture);
            }
        }
        
        public static string Feedback_Buttons_Previous {
            get {
                return ResourceManager.GetString("Feedback_Buttons_Previous", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category_BugReport {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category_BugReport", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category_Choose {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category_Choose", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category_DesignRequest {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category_DesignRequest", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category_FeatureRequest {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category_FeatureRequest", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Category_Other {
            get {
                return ResourceManager.GetString("Feedback_Step1_Category_Other", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_EnglishOnly {
            get {
                return ResourceManager.GetString("Feedback_Step1_EnglishOnly", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_HeaderMessage {
            get {
                return ResourceManager.GetString("Feedback_Step1_HeaderMessage", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_MailAddress {
            get {
                return ResourceManager.GetString("Feedback_Step1_MailAddress", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_MailAddress_OptionnalMessage {
            get {
                return ResourceManager.GetString("Feedback_Step1_MailAddress_OptionnalMessage", resourceCulture);
            }
        }
        
        public static string Feedback_Step1_Step1to3 {
            get {
                return ResourceManager.GetString("Feedback_Step1_Step1to3", resourceCulture);
            }
        }
        
        public static string Feedback_Step2_AddFile {
            get {
                return ResourceManager.GetString("Feedback_Step2_AddFile", resourceCulture);
            }
        }
        
        public static string Feedback_Step2_Browse {
            get {
                return ResourceManager.GetString("Feedback_Step2_Browse", resourceCulture);
            }
        }
        
        public static string Feedback_Step2_Details {
            get {
                return ResourceManager.GetString("Feedback_Step2_Details", resourceCulture);
            }
        }
        
        public static string Feedback_Step2_SendingFeedback {
            get {
                return ResourceManager.GetString("Feedback_Step2_SendingFeedback", resourceCulture);
            }
        }
        
        public static string Feedback_Step2_Step2to3 {
            get {
                return ResourceManager.GetString("Feedback_Step2_Step2to3", resourceCulture);
            }
        }
        
        public static string Feedback_Step3_ThankYou {
            get {
                return ResourceManager.GetString("Feedback_Step3_ThankYou", resourceCulture);
            }
        }
        
        public static string Feedback_Step3_ThankYou_Sub {
            get {
                return ResourceManager.GetString("Feedback_Step3_ThankYou_Sub", resourceCulture);
            }
        }
        
        public static string Fixture_LayoutTab_SelectLayoutError {
            get {
                return ResourceManager.GetString("Fixture_LayoutTab_SelectLayoutError", resourceCulture);
            }
        }
        
        public static string Fixture_LayoutTab_SelectLayoutLineBtn {
            get {
                return ResourceManager.GetString("Fixture_LayoutTab_SelectLayoutLineBtn", resourceCulture);
            }
        }
        
        public static string Fixture_LayoutTab_TabDescription {
            get {
                return ResourceManager.GetString("Fixture_LayoutTab_TabDescription", resourceCulture);
            }
        }
        
        public static string Fixture_LayoutTab_TabTitle {
            get {
                return ResourceManager.GetString("Fixture_LayoutTab_TabTitle", resourceCulture);
            }
        }
        
        public static string Fixture_Mask_SelectionPendingMessage {
            get {
                return ResourceManager.GetString("Fixture_Mask_SelectionPendingMessage", resourceCulture);
            }
        }
        
        public static string Fixture_OutputTab_AssemblyChk {
            get {
                return ResourceManager.GetString("Fixture_OutputTab_AssemblyChk", resourceCulture);
            }
        }
        
        public static string Fixture_OutputTab_CreateGeometryBtn {
            get {
                return ResourceManager.GetString("Fixture_OutputTab_CreateGeometryBtn", resourceCulture);
            }
        }
        
        public static string Fixture_OutputTab_NestingChk {
            get {
                return ResourceManager.GetString("Fixture_OutputTab_NestingChk", resourceCulture);
            }
        }
        
        public static string Fixture_OutputTab_StackedHoldersChk {
            get {
                return ResourceManager.GetString("Fixture_OutputTab_StackedHoldersChk", resourceCulture);
            }
        }
        
        public static string Fixture_OutputTab_TabTitle {
            get {
                return ResourceManager.GetString("Fixture_OutputTab_TabTitle", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_ChamferTab {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_ChamferTab", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_ChamferTab_DistanceToBorder {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_ChamferTab_DistanceToBorder", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_ChamferTab_DistanceToFloor {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_ChamferTab_DistanceToFloor", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_ChamferTab_EnabledChk {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_ChamferTab_EnabledChk", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab_Angle {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab_Angle", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab_EnabledChk {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab_EnabledChk", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab_Height {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab_Height", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab_Radius {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab_Radius", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_FreeSpaceTab_Width {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_FreeSpaceTab_Width", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SettingsTab {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SettingsTab", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SettingsTab_GapTolerance {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SettingsTab_GapTolerance", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SlotTab {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SlotTab", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SlotTab_InvertSlotsChk {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SlotTab_InvertSlotsChk", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SlotTab_PlateThickness {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SlotTab_PlateThickness", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SlotTab_SlotFitOffset {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SlotTab_SlotFitOffset", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_SlotTab_SlotHeight {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_SlotTab_SlotHeight", resourceCulture);
            }
        }
        
        public static string Fixture_SettingsTab_TabTitle {
            get {
                return ResourceManager.GetString("Fixture_SettingsTab_TabTitle", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_AutoRefreshChk {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_AutoRefreshChk", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_LayoutBtn {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_LayoutBtn", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_ManuallyRefreshBtn {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_ManuallyRefreshBtn", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_OutputBtn {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_OutputBtn", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_SettingsBtn {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_SettingsBtn", resourceCulture);
            }
        }
        
        public static string Fixture_Sidebar_ShowOutlineChk {
            get {
                return ResourceManager.GetString("Fixture_Sidebar_ShowOutlineChk", resourceCulture);
            }
        }
        
        public static string PeltalixGeneral_WindowTitleBar_SendFeedback {
            get {
                return ResourceManager.GetString("PeltalixGeneral_WindowTitleBar_SendFeedback", resourceCulture);
            }
        }
        
        public static string PeltalixGeneral_WindowTitleBar_SendFeedback_Desc {
            get {
                return ResourceManager.GetString("PeltalixGeneral_WindowTitleBar_SendFeedback_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_Buttons_Apply {
            get {
                return ResourceManager.GetString("TrimEditor_Buttons_Apply", resourceCulture);
            }
        }
        
        public static string TrimEditor_Buttons_Cancel {
            get {
                return ResourceManager.GetString("TrimEditor_Buttons_Cancel", resourceCulture);
            }
        }
        
        public static string TrimEditor_Buttons_Close {
            get {
                return ResourceManager.GetString("TrimEditor_Buttons_Close", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_DeleteLoop_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_DeleteLoop_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_DeleteLoop_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_DeleteLoop_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_DeletePoint_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_DeletePoint_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_DeletePoint_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_DeletePoint_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_EditControlPoint_CreateCPointAtCorners {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_EditControlPoint_CreateCPointAtCorners", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_EditControlPoint_DeleteAllCPoints {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_EditControlPoint_DeleteAllCPoints", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_EditControlPoint_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_EditControlPoint_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_EditControlPoint_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_EditControlPoint_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_InsertPoint_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_InsertPoint_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_InsertPoint_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_InsertPoint_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MergeLoop_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MergeLoop_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MergeLoop_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MergeLoop_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MoveMulti_AdaptedTesselationMode {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MoveMulti_AdaptedTesselationMode", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MoveMulti_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MoveMulti_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MoveMulti_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MoveMulti_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MovePoint_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MovePoint_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_MovePoint_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_MovePoint_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_Straight_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_Straight_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_Straight_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_Straight_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_CurrentTool_Title {
            get {
                return ResourceManager.GetString("TrimEditor_CurrentTool_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_Options_DrawBasesurf {
            get {
                return ResourceManager.GetString("TrimEditor_Options_DrawBasesurf", resourceCulture);
            }
        }
        
        public static string TrimEditor_Options_ShowOnlySelected {
            get {
                return ResourceManager.GetString("TrimEditor_Options_ShowOnlySelected", resourceCulture);
            }
        }
        
        public static string TrimEditor_Options_Title {
            get {
                return ResourceManager.GetString("TrimEditor_Options_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_Tools_ControlPointsManipulations {
            get {
                return ResourceManager.GetString("TrimEditor_Tools_ControlPointsManipulations", resourceCulture);
            }
        }
        
        public static string TrimEditor_Tools_LoopEdition {
            get {
                return ResourceManager.GetString("TrimEditor_Tools_LoopEdition", resourceCulture);
            }
        }
        
        public static string TrimEditor_Tools_PointEdition {
            get {
                return ResourceManager.GetString("TrimEditor_Tools_PointEdition", resourceCulture);
            }
        }
        
        public static string TrimEditor_Tools_ShowKeyboardShortcuts {
            get {
                return ResourceManager.GetString("TrimEditor_Tools_ShowKeyboardShortcuts", resourceCulture);
            }
        }
        
        public static string TrimEditor_Tools_Title {
            get {
                return ResourceManager.GetString("TrimEditor_Tools_Title", resourceCulture);
            }
        }
        
        public static string TrimEditor_WaitingSurface_Desc {
            get {
                return ResourceManager.GetString("TrimEditor_WaitingSurface_Desc", resourceCulture);
            }
        }
        
        public static string TrimEditor_WaitingSurface_Title {
            get {
                return ResourceManager.GetString("TrimEditor_WaitingSurface_Title", resourceCulture);
            }
        }
    }
}
