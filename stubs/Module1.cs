/*
 * Stand-in for the native side of the mixed module, compiled into WPFWrapper: the runtime helpers
 * that the bridge calls, and the CAD plug-in's models (Fixture, CreateEdges, TrimEditor), one
 * function <Model>_<Action> for each action a view model calls. The models' real work, geometry in
 * the CAD program, is not rebuilt: per model pointer this keeps the names of the actions received,
 * in order, and for the trim editor its tool and its mode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("DralaDex.Tests")]

internal static unsafe class Module1
{
    private static readonly object modelLock = new object();
    private static readonly Dictionary<IntPtr, List<string>> actions = new Dictionary<IntPtr, List<string>>();
    private static readonly Dictionary<IntPtr, TrimEditor.CmdType> cmdTypes = new Dictionary<IntPtr, TrimEditor.CmdType>();
    private static readonly Dictionary<IntPtr, TrimEditor.Mode> modes = new Dictionary<IntPtr, TrimEditor.Mode>();

    // Frees a native block.
    internal static void FreeNativeBlock(void* block)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    // Releases a native string block, which is left empty.
    internal static void ReleaseNativeString(OpaqueBlock32* block, bool built, ulong newSize)
    {
        *block = default(OpaqueBlock32);
    }

    // Copies an 80-byte block.
    internal static void CopyNativeBlock(OpaqueBlock80* target, OpaqueBlock80* source)
    {
        *target = *source;
    }

    /// <summary>
    /// The names of the actions that the model at this address received, oldest first.
    /// </summary>
    internal static string[] ActionsOf(void* model)
    {
        lock (modelLock)
        {
            List<string> received;
            return actions.TryGetValue((IntPtr)model, out received) ? received.ToArray() : new string[0];
        }
    }

    private static void Receive(void* model, string action)
    {
        lock (modelLock)
        {
            List<string> received;
            if (!actions.TryGetValue((IntPtr)model, out received))
                actions[(IntPtr)model] = received = new List<string>();
            received.Add(action);
        }
    }

    internal static void Fixture_UpdatePreview(Fixture* model) { Receive(model, "UpdatePreview"); }
    internal static void Fixture_CreateGeometry(Fixture* model) { Receive(model, "CreateGeometry"); }
    internal static void Fixture_EditLayout(Fixture* model) { Receive(model, "EditLayout"); }

    internal static void CreateEdges_CreateEdges(CreateEdges* model) { Receive(model, "CreateEdges"); }
    internal static void CreateEdges_Default(CreateEdges* model) { Receive(model, "Default"); }
    internal static void CreateEdges_Undo(CreateEdges* model) { Receive(model, "Undo"); }
    internal static void CreateEdges_Redo(CreateEdges* model) { Receive(model, "Redo"); }

    internal static void TrimEditor_DoCorners(TrimEditor* model) { Receive(model, "DoCorners"); }
    internal static void TrimEditor_DeleteCorners(TrimEditor* model) { Receive(model, "DeleteCorners"); }
    internal static void TrimEditor_RepaintGraphics(TrimEditor* model) { Receive(model, "RepaintGraphics"); }
    internal static void TrimEditor_Undo(TrimEditor* model) { Receive(model, "Undo"); }
    internal static void TrimEditor_Redo(TrimEditor* model) { Receive(model, "Redo"); }

    internal static void TrimEditor_CancelChanges(TrimEditor* model)
    {
        Receive(model, "CancelChanges");
        SetMode(model, TrimEditor.Mode.SelectionMode);
    }

    internal static void TrimEditor_ApplyChanges(TrimEditor* model)
    {
        Receive(model, "ApplyChanges");
        SetMode(model, TrimEditor.Mode.SelectionMode);
    }

    internal static TrimEditor.CmdType TrimEditor_GetCmdType(TrimEditor* model)
    {
        lock (modelLock)
        {
            TrimEditor.CmdType cmdType;
            return cmdTypes.TryGetValue((IntPtr)model, out cmdType) ? cmdType : default(TrimEditor.CmdType);
        }
    }

    // Picking a tool starts editing with it.
    internal static void TrimEditor_SetCmdType(TrimEditor* model, TrimEditor.CmdType cmdType)
    {
        lock (modelLock)
            cmdTypes[(IntPtr)model] = cmdType;
        SetMode(model, TrimEditor.Mode.EditionMode);
    }

    // A new model starts in SelectionMode.
    internal static TrimEditor.Mode TrimEditor_GetMode(TrimEditor* model)
    {
        lock (modelLock)
        {
            TrimEditor.Mode mode;
            return modes.TryGetValue((IntPtr)model, out mode) ? mode : TrimEditor.Mode.SelectionMode;
        }
    }

    private static void SetMode(TrimEditor* model, TrimEditor.Mode mode)
    {
        lock (modelLock)
            modes[(IntPtr)model] = mode;
    }
}
