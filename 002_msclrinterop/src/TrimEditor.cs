/*
 * The trim editor's tools and modes, as the view model and the view name them.
 */
public partial struct TrimEditor
{
    public enum CmdType
    {
        MovePoint,
        InsertPoint,
        RemovePoint,
        RemoveLoop,
        MergeSplitLoops,
        ToggleCorner,
        SetArcStraight,
        MoveMultiPoint
    }

    // The state names of TrimEditorView's LockWindowGroup.
    public enum Mode
    {
        SelectionMode,
        EditionMode
    }
}
