/*
 * Bridges native objects to WPF data binding. Each view model holds a raw pointer to a native
 * struct and wraps `Module1` calls on that pointer in `RelayCommand` instances. After a call it
 * raises `PropertyChanged` by name, so bound controls read their values again. The `msclr.interop`
 * types and the handle classes tie native or unmanaged memory to `IDisposable`, and the handle
 * classes also free that memory from a finalizer. `ModuleUninitializer` keeps a stack of handlers
 * that run under a lock when the domain unloads or the process exits. The fixed-size structs at
 * the end only reserve native byte sizes so that pointers to them can be passed around.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using DralaDex;
using DralaDex.L10n;
using System.Windows;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Windows.Interop;
using System.ComponentModel;

#pragma warning disable 1591, 0628, 0108

/// <summary>
/// Base for the view models below. Every change notification goes through `OnPropertyChanged` and
/// then `raise_PropertyChanged`, so a subclass can override either step to change how changes are
/// announced.
/// </summary>
public class ViewModelBase : INotifyPropertyChanged, IViewModelBase
{
    public virtual event PropertyChangedEventHandler PropertyChanged;

    public void VerifyPropertyName(string propertyName)
    {
    }

    /// <summary>
    /// The `(object, EventArgs)` signature lets this method be attached directly as an event
    /// handler. The base does nothing, and derived classes may override it.
    /// </summary>
    public virtual void Exit(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Property names are plain strings. Renaming a bound property means updating each string that
    /// refers to it, or bindings stop refreshing without any error.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Copying the delegate to a local first means the null test and the invocation see the
        // same handler list, even if a handler unsubscribes in between.
        PropertyChangedEventHandler eventHandler = PropertyChanged;
        if (eventHandler != null)
            eventHandler.Invoke(sender, e);
    }
}

/// <summary>
/// Adapts two delegates to `ICommand`. The command parameter from the binding is ignored in both
/// `CanExecute` and `Execute`.
/// </summary>
public class RelayCommand : ICommand
{
    private  System.Action execute;
    /// <summary>
    /// Optional predicate. When it is null the command always reports that it can execute.
    /// </summary>
    private  System.Func<bool> canExecute;

    /// <summary>
    /// Subscriptions are forwarded to `CommandManager.RequerySuggested` only when a predicate
    /// exists. With a null predicate the answer never changes, so handlers are simply not stored.
    /// </summary>
    public virtual event EventHandler CanExecuteChanged
    {
        add
        {
            if (canExecute != null)
                CommandManager.RequerySuggested += value;
        }
        remove
        {
            // This tests the same field as `add`, and that field is set only in the constructor,
            // so every handler that was added is also removed.
            if (canExecute != null)
                CommandManager.RequerySuggested -= value;
        }
    }

    /// <summary>
    /// A null `execute` throws `ArgumentNullException` at construction rather than failing later
    /// when the command runs.
    /// </summary>
    public RelayCommand(System.Action execute, System.Func<bool> canExecute)
    {
        if (execute == null)
        {
            throw new ArgumentNullException("execute");
        }

        this.execute = execute;
        this.canExecute = canExecute;
    }

    public virtual bool CanExecute(object parameter)
    {
        return canExecute == null ? true : canExecute();
    }

    public virtual void Execute(object parameter)
    {
        // Runs the delegate synchronously on the caller's thread. Any exception it throws
        // propagates to whoever invoked the command.
        execute();
    }
}
/// <summary>
/// View model over a native `Fixture`. Its three commands are built once in the constructor and
/// returned unchanged by their properties.
/// </summary>
public class FixtureViewModel : ViewModelBase
{
    private ICommand updatePreviewCommand;
    private ICommand createGeometryCommand;
    private ICommand editLayoutCommand;
    private Enum isLockMaskVisible;
    /// <summary>
    /// Borrowed pointer: no code here frees it. The native object must outlive every command that
    /// can still run.
    /// </summary>
    private unsafe Fixture* m_model;
    private unsafe FixtureUI* m_ui;

    public unsafe FixtureViewModel(Fixture* model)
    {
        m_model = model;
        // The lambdas capture `this` and read `m_model` when they run, not when they are created.
        updatePreviewCommand = new RelayCommand(() => Module1.Fixture_UpdatePreview(m_model), null);
        createGeometryCommand = new RelayCommand(() => Module1.Fixture_CreateGeometry(m_model), null);
        editLayoutCommand = new RelayCommand(() => Module1.Fixture_EditLayout(m_model), null);
    }

    public  ICommand UpdatePreviewCommand
    {
        get
        {
            return updatePreviewCommand;
        }
    }

    /// <summary>
    /// The bound name is `CreateFixtureCommand`, but the command it returns calls
    /// `Fixture_CreateGeometry`.
    /// </summary>
    public  ICommand CreateFixtureCommand
    {
        get
        {
            return createGeometryCommand;
        }
    }

    public  ICommand EditLayoutCommand
    {
        get
        {
            return editLayoutCommand;
        }
    }

    public Enum IsLockMaskVisible
    {
        get
        {
            return isLockMaskVisible;
        }
        // Raises the notification on every assignment, even when the new value equals the old one.
        set
        {
            isLockMaskVisible = value;
            OnPropertyChanged("IsLockMaskVisible");
        }
    }
}
public partial class EdgesViewModel : ViewModelBase
{
    /// <summary>
    /// These commands are created lazily on the first read of each property, and later reads return
    /// the same instance.
    /// </summary>
    private ICommand createEdgesCommand;
    private ICommand undoCommand;
    private ICommand redoCommand;
    private ICommand defaultCommand;
    private unsafe CreateEdges* m_model;
    private unsafe CreateEdgesUI* m_ui;
    /// <summary>
    /// Starts as true in the constructor. It goes false for the duration of each model call and
    /// true again afterwards.
    /// </summary>
    private bool controlsAreEnabled;

    public unsafe EdgesViewModel(CreateEdges* model)
    {
        m_model = model;
        controlsAreEnabled = true;
    }

    public  ICommand CreateEdgesCommand
    {
        get
        {
            if (createEdgesCommand == null)
                createEdgesCommand = new RelayCommand(CreateEdges, null);
            return createEdgesCommand;
        }
    }

    public  ICommand UndoCommand
    {
        get
        {
            if (undoCommand == null)
                undoCommand = new RelayCommand(Undo, null);
            return undoCommand;
        }
    }

    public  ICommand RedoCommand
    {
        get
        {
            if (redoCommand == null)
                redoCommand = new RelayCommand(Redo, null);
            return redoCommand;
        }
    }

    public  ICommand DefaultCommand
    {
        get
        {
            if (defaultCommand == null)
                defaultCommand = new RelayCommand(Default, null);

            return defaultCommand;
        }
    }

    public bool ControlsAreEnabled
    {
        get
        {
            return controlsAreEnabled;
        }
        set
        {
            // The equality test means that setting the same value twice raises only one
            // notification.
            if (value != controlsAreEnabled)
            {
                controlsAreEnabled = value;
                OnPropertyChanged("ControlsAreEnabled");
            }
        }
    }

    /// <summary>
    /// Goes through the property rather than the field so that bindings see controls disabled while
    /// the native call runs.
    /// </summary>
    protected void PreModelActionCall()
    {
        ControlsAreEnabled = false;
    }

    /// <summary>
    /// After a model call the undo and redo stacks may have changed, so `NbUndos` and `NbRedos` are
    /// announced for bound counters to re-read.
    /// </summary>
    protected void PostModelActionCall()
    {
        ControlsAreEnabled = true;
        OnPropertyChanged("NbUndos");
        OnPropertyChanged("NbRedos");
    }

    /// <summary>
    /// Each action follows the same order: disable controls, call `Module1`, then re-enable and
    /// refresh counts. There is no `try`/`finally`, so an exception from the native call leaves
    /// `ControlsAreEnabled` false.
    /// </summary>
    protected unsafe void CreateEdges()
    {
        PreModelActionCall();
        Module1.CreateEdges_CreateEdges(m_model);
        PostModelActionCall();
    }

    protected unsafe void Undo()
    {
        PreModelActionCall();
        Module1.CreateEdges_Undo(m_model);
        PostModelActionCall();
    }

    protected unsafe void Redo()
    {
        PreModelActionCall();
        Module1.CreateEdges_Redo(m_model);
        PostModelActionCall();
    }

    protected unsafe void Default()
    {
        PreModelActionCall();
        Module1.CreateEdges_Default(m_model);
        PostModelActionCall();
    }
}
public partial class TrimEditorViewModel : ViewModelBase
{
    private ICommand smartEditCommand;
    private ICommand movePointCommand;
    private ICommand insertPointCommand;
    private ICommand removePointCommand;
    private ICommand removeLoopCommand;
    private ICommand mergeSplitLoopsCommand;
    private ICommand toggleCornerCommand;
    private ICommand setArcStraightCommand;
    private ICommand moveMultiPointCommand;
    private ICommand doCornersCommand;
    private ICommand deleteCornersCommand;
    private ICommand repaintGraphicsCommand;
    private ICommand cancelChangesCommand;
    private ICommand applyChangesCommand;
    private ICommand undoCommand;
    private ICommand redoCommand;
    /// <summary>
    /// Borrowed pointer to the native editor. Every property read and command goes through it, so
    /// it must stay valid for the life of this view model.
    /// </summary>
    private unsafe TrimEditor* m_model;
    private unsafe TrimEditorUI* m_ui;

    /// <summary>
    /// The eight tool commands only change `CurrentCmdType`. Undo, Redo, DoCorners and
    /// DeleteCorners call `ModelChanged` to refresh the counts. Cancel and Apply call
    /// `CurrentModeChanged`, because they can change the mode as well. Repaint raises no
    /// notification.
    /// </summary>
    public unsafe TrimEditorViewModel(TrimEditor* model)
    {
        m_model = model;
        movePointCommand = new RelayCommand(SetMovePointCommand, null);
        insertPointCommand = new RelayCommand(SetInsertPointCommand, null);
        removePointCommand = new RelayCommand(SetRemovePointCommand, null);
        removeLoopCommand = new RelayCommand(SetRemoveLoopCommand, null);
        mergeSplitLoopsCommand = new RelayCommand(SetMergeSplitLoopsCommand, null);
        toggleCornerCommand = new RelayCommand(SetToggleCornerCommand, null);
        setArcStraightCommand = new RelayCommand(SetSetArcStraightCommand, null);
        moveMultiPointCommand = new RelayCommand(SetMoveMultiPointCommand, null);
        doCornersCommand = new RelayCommand(() => { Module1.TrimEditor_DoCorners(m_model); ModelChanged(); }, null);
        deleteCornersCommand = new RelayCommand(() => { Module1.TrimEditor_DeleteCorners(m_model); ModelChanged(); }, null);
        repaintGraphicsCommand = new RelayCommand(() => Module1.TrimEditor_RepaintGraphics(m_model), null);
        cancelChangesCommand = new RelayCommand(() => { Module1.TrimEditor_CancelChanges(m_model); CurrentModeChanged(); }, null);
        applyChangesCommand = new RelayCommand(() => { Module1.TrimEditor_ApplyChanges(m_model); CurrentModeChanged(); }, null);
        undoCommand = new RelayCommand(() => { Module1.TrimEditor_Undo(m_model); ModelChanged(); }, null);
        redoCommand = new RelayCommand(() => { Module1.TrimEditor_Redo(m_model); ModelChanged(); }, null);
    }

    /// <summary>
    /// No managed copy of this value exists: each get asks the native editor. The setter announces
    /// `CurrentCmdType`, `ToolDescription`, `CurrentMode`, `NbUndos` and `NbRedos`, even if the
    /// value did not change.
    /// </summary>
    public unsafe TrimEditor.CmdType CurrentCmdType
    {
        get
        {
            return Module1.TrimEditor_GetCmdType(m_model);
        }
        set
        {
            Module1.TrimEditor_SetCmdType(m_model, value);
            CurrentCmdTypeChanged();
            CurrentModeChanged();
        }
    }

    /// <summary>
    /// Read-only here. Changes reach bindings only when some path calls `CurrentModeChanged`.
    /// </summary>
    public unsafe TrimEditor.Mode CurrentMode
    {
        get
        {
            return Module1.TrimEditor_GetMode(m_model);
        }
    }

    /// <summary>
    /// Computed from `CurrentCmdType` on each read. For example, `RemovePoint` yields
    /// `TrimEditor_CurrentTool_DeletePoint_Desc`. Any value outside the seven listed cases falls
    /// through to the move-multi text.
    /// </summary>
    public string ToolDescription
    {
        get
        {
            switch (CurrentCmdType)
            {
                case TrimEditor.CmdType.MovePoint: return L10n.TrimEditor_CurrentTool_MovePoint_Desc;
                case TrimEditor.CmdType.InsertPoint: return L10n.TrimEditor_CurrentTool_InsertPoint_Desc;
                case TrimEditor.CmdType.RemovePoint: return L10n.TrimEditor_CurrentTool_DeletePoint_Desc;
                case TrimEditor.CmdType.RemoveLoop: return L10n.TrimEditor_CurrentTool_DeleteLoop_Desc;
                case TrimEditor.CmdType.MergeSplitLoops: return L10n.TrimEditor_CurrentTool_MergeLoop_Desc;
                case TrimEditor.CmdType.ToggleCorner: return L10n.TrimEditor_CurrentTool_EditControlPoint_Desc;
                case TrimEditor.CmdType.SetArcStraight: return L10n.TrimEditor_CurrentTool_Straight_Desc;
                default: return L10n.TrimEditor_CurrentTool_MoveMulti_Desc; // MoveMultiPoint
            }
        }
    }

    public  ICommand MovePointCommand
    {
        get
        {
            return movePointCommand;
        }
    }

    public  ICommand InsertPointCommand
    {
        get
        {
            return insertPointCommand;
        }
    }

    public  ICommand RemovePointCommand
    {
        get
        {
            return removePointCommand;
        }
    }

    public  ICommand RemoveLoopCommand
    {
        get
        {
            return removeLoopCommand;
        }
    }

    public  ICommand MergeSplitLoopsCommand
    {
        get
        {
            return mergeSplitLoopsCommand;
        }
    }

    public  ICommand ToggleCornerCommand
    {
        get
        {
            return toggleCornerCommand;
        }
    }

    public  ICommand SetArcStraightCommand
    {
        get
        {
            return setArcStraightCommand;
        }
    }

    public  ICommand MoveMultiPointCommand
    {
        get
        {
            return moveMultiPointCommand;
        }
    }

    public  ICommand DoCornersCommand
    {
        get
        {
            return doCornersCommand;
        }
    }

    public  ICommand DeleteCornersCommand
    {
        get
        {
            return deleteCornersCommand;
        }
    }

    public  ICommand RepaintGraphicsCommand
    {
        get
        {
            return repaintGraphicsCommand;
        }
    }

    public  ICommand CancelChangesCommand
    {
        get
        {
            return cancelChangesCommand;
        }
    }

    public  ICommand ApplyChangesCommand
    {
        get
        {
            return applyChangesCommand;
        }
    }

    public ICommand UndoCommand
    {
        get
        {
            return undoCommand;
        }
    }

    public ICommand RedoCommand
    {
        get
        {
            return redoCommand;
        }
    }

    /// <summary>
    /// Announces both counters together. Undo and redo availability move as a pair whenever the
    /// model changes.
    /// </summary>
    public void UpdateUndoRedoCount()
    {
        OnPropertyChanged("NbUndos");
        OnPropertyChanged("NbRedos");
    }

    public void ModelChanged()
    {
        UpdateUndoRedoCount();
    }

    /// <summary>
    /// A mode change also announces the counts, because cancelling or applying changes can alter
    /// the undo history.
    /// </summary>
    public void CurrentModeChanged()
    {
        OnPropertyChanged("CurrentMode");
        UpdateUndoRedoCount();
    }

    /// <summary>
    /// `ToolDescription` has no setter of its own. It must be announced whenever the command type
    /// changes, or the displayed text goes stale.
    /// </summary>
    public void CurrentCmdTypeChanged()
    {
        OnPropertyChanged("CurrentCmdType");
        OnPropertyChanged("ToolDescription");
    }

    public Visibility IsDebug
    {
        get
        {
            // Constant value that never raises a change, so anything bound to it stays hidden.
            return Visibility.Hidden;
        }
    }

    /// <summary>
    /// Each of these setters goes through the `CurrentCmdType` property, so the native write and
    /// the notifications always happen together.
    /// </summary>
    protected void SetMovePointCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.MovePoint;
    }

    protected void SetInsertPointCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.InsertPoint;
    }

    protected void SetRemovePointCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.RemovePoint;
    }

    protected void SetRemoveLoopCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.RemoveLoop;
    }

    protected void SetMergeSplitLoopsCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.MergeSplitLoops;
    }

    protected void SetToggleCornerCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.ToggleCorner;
    }

    protected void SetSetArcStraightCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.SetArcStraight;
    }

    protected void SetMoveMultiPointCommand()
    {
        CurrentCmdType = TrimEditor.CmdType.MoveMultiPoint;
    }
}
namespace msclr.interop
{
    /// <summary>
    /// Common base for the unmanaged-memory handles below. The static flag is shared by every
    /// subclass.
    /// </summary>
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
        public context_node_base() { }
    }

    /// <summary>
    /// Owns a list of objects and disposes each `IDisposable` one when the context is disposed.
    /// Other entries are skipped.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// This field is internal, so code outside the class adds the entries that must be released
        /// with the context.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list=new LinkedList<object>();

        private void CleanUp()
        {
            // Items are released in list order, front to back.
            foreach (object item in _clean_up_list)
            {
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Only the disposing path cleans up. No finalizer is declared, so items are released only
        /// when `Dispose()` is called.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                CleanUp();
        }

        public marshal_context() { }
        public void Dispose()
        {
            Dispose(true);
            // Follows the standard dispose pattern: the work is done once here, and finalization
            // is then suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
/// <summary>
/// Ties one native block to this object's lifetime. It is freed through `Module1.FreeNativeBlock`
/// on `Dispose` or at finalization.
/// </summary>
internal class NativeBufferHandle : msclr.interop.context_node_base, IDisposable
{
    private unsafe sbyte* _ptr;

    private unsafe void DestroyBuffer()
    {
        Module1.FreeNativeBlock(_ptr);
    }

    private unsafe void ReleaseBuffer()
    {
        Module1.FreeNativeBlock(_ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the same pointer. The `disposing` flag only chooses which private
        // helper runs.
        if (disposing)
            DestroyBuffer();
        else
            ReleaseBuffer();
    }

    /// <summary>
    /// Covers the case where `Dispose` was never called. After an explicit `Dispose`,
    /// `SuppressFinalize` keeps this finalizer from freeing the block a second time.
    /// </summary>
    ~NativeBufferHandle()
    {
        Dispose(false);
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Copies a managed string into unmanaged memory as UTF-16 with a terminating null. The pointer
/// handed back stays valid until this handle is disposed or finalized.
/// </summary>
internal class UnicodeStringHandle : msclr.interop.context_node_base, IDisposable
{
    private IntPtr _ip;

    /// <summary>
    /// `_to_object` must point to writable storage for a `char*`, which receives the address. A
    /// null string makes `StringToHGlobalUni` return `IntPtr.Zero`, so the caller receives a null
    /// pointer.
    /// </summary>
    public unsafe UnicodeStringHandle(char** _to_object, string _from_object)
    {
        _ip = Marshal.StringToHGlobalUni(_from_object);
        *_to_object = (char*) _ip.ToPointer();
    }

    private void DestroyString()
    {
        ReleaseString();
    }

    private void ReleaseString()
    {
        // This guard skips the free for the zero pointer produced from a null input string.
        if (_ip != IntPtr.Zero)
            Marshal.FreeHGlobal(_ip);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyString();
        else
            ReleaseString();
    }

    /// <summary>
    /// Frees the unmanaged copy if the owner never called `Dispose`.
    /// </summary>
    ~UnicodeStringHandle()
    {
        Dispose(false);
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Static fields that share single instances across the module. Anything stored here stays
/// reachable until it is reset to null.
/// </summary>
internal class Globals
{
    public static FixtureView fixtureView;
    public static EdgesView edgesView;
    public static TrimEditorView trimEditorView;
    public static TrimEditorViewModel trimEditorViewModel;
    public static AppDomain currentDomain;
    public static ResolveEventHandler resolveEventHandler;
    public static string basePath;
}
/// <summary>
/// `Size` makes the type occupy exactly 32 bytes, and the single private field is never read here.
/// Pointers to the type therefore carry the native byte count without exposing any fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock32
{
    private long data;
    /// <summary>
    /// Releasing the block is left entirely to `Module1.ReleaseNativeString`, and the arguments are
    /// passed through as given.
    /// </summary>
    public static unsafe void DestroyNative(OpaqueBlock32* block)
    {
        Module1.ReleaseNativeString(block, true, 0UL);
    }
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct OpaqueBlock80
{
    private long data;
    /// <summary>
    /// Copying goes through `Module1` rather than a managed struct assignment. Both pointers must
    /// refer to 80-byte blocks.
    /// </summary>
    public static unsafe void AssignNative(OpaqueBlock80* target, OpaqueBlock80* source)
    {
        Module1.CopyNativeBlock(target, source);
    }
}
namespace ModuleLoading
{
    /// <summary>
    /// Base exception for failures while the module loads. `Nested` is a message prefix for
    /// failures that occur while the first one is being handled.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Needed for `[Serializable]` exceptions, so that instances can be rebuilt from
        /// `SerializationInfo`.
        /// </summary>
        protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }
}
namespace ModuleLoading
{
    /// <summary>
    /// Carries two failures: `InnerException` holds the primary one and `NestedException` holds the
    /// one raised while handling it.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception nestedEx;

        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The key read here must match the one written in `GetObjectData`, or deserialization
            // throws.
            NestedException = (Exception) info.GetValue("NestedException", typeof (Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return nestedEx;
            }
            set
            {
                nestedEx = value;
            }
        }

        /// <summary>
        /// Null parts become empty strings, so the section markers always appear. For example, with
        /// no nested exception the nested section is printed empty between its start and end lines.
        /// </summary>
        public override string ToString()
        {
            string inner = InnerException != null ? InnerException.ToString() : string.Empty;
            string nested = NestedException != null ? NestedException.ToString() : string.Empty;
            return string.Format(formatString, GetType(), Message ?? string.Empty, inner, nested);
        }

        [SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof (Exception));
        }
    }
}
namespace ModuleLoading
{
    /// <summary>
    /// Singleton stack of `EventHandler`s that run at domain unload or process exit. Registration
    /// and execution share one lock.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // `Monitor.Enter` sets `lockTaken` only once the lock is actually held, so `finally`
            // releases it only in that case.
            bool lockTaken = false;
            // Marks the following `try` as a constrained execution region, so its `finally` is
            // prepared before the protected code runs.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate now so it can run inside the constrained region at unload
                // without needing preparation then.
                RuntimeHelpers.PrepareDelegate(handler);
                // Being a stack, the last handler added runs first. If A is added and then B, B
                // runs before A.
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock must exist before the instance is created, because the instance's
            // `AddHandler` and unload callback both lock on it.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate is attached to both events. Nothing pops the stack, so each raise of
            // either event runs every registered handler again.
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Handlers run while the lock is held. Another thread calling `AddHandler` waits
                // until all of them have finished.
                foreach (EventHandler handler in this)
                    handler(source, arguments);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }
    }
}
/// <summary>
/// Another size-only block, 133 bytes. This and the similar structs that follow differ only in
/// `Size`, which is the byte count their pointers carry.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 133)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock133
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 30)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock30
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock32B
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 33)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock33
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock35
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock36A
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock38
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock39
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock40
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock41
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 45)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock45
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 46)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock46
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 49)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock49
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 50)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock50
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 51)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock51
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock56
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 71)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock71
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 74)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock74
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 75)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlock75
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 94)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlock94
{
    private long data;
}
/// <summary>
/// These blocks use an `int` placeholder instead of a `long`. `Size` still sets the full byte
/// count.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
internal struct OpaqueBlock60A
{
    private int data;

}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct OpaqueBlock20
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct OpaqueBlock28
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct OpaqueBlock36B
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct OpaqueBlock44
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
internal struct OpaqueBlock60B
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct OpaqueBlock12
{
    private int data;
}
/// <summary>
/// Like the blocks above, the type's name matches a native type, but managed code sees only its
/// size, 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct AFX_MSGMAP
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
internal struct CArchive
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct CDumpContext
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 376)]
[NativeCppClass]
internal struct CMelneZoApp
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CObject
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 376)]
[NativeCppClass]
internal struct CWinApp
{
    private long data;
}
/// <summary>
/// Public, like `Fixture` and `TrimEditor`, because public view-model constructors take pointers to
/// it. C# requires a parameter type to be at least as accessible as its member.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CreateEdges
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct CreateEdgesUI
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct CreateEdgesUIImpl
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct Fixture
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 144)]
[NativeCppClass]
[UnsafeValueType]
internal struct FixtureCfg
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct FixtureUI
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct FixtureUIImpl
{
    private long data;
}
/// <summary>
/// Four bytes here, so a block of this type has a different size from the 8-byte blocks around it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private long data;
}

/// <summary>
/// The nested `WPFParameters` block is declared inside this struct and is reached through its name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ObrerenWPFAPI
{
    private long data;
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [UnsafeValueType]
    [CLSCompliant(false)]
    [NativeCppClass]
    public struct WPFParameters
    {
        private long data;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public partial struct ObrerenWpfApiImpl
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct PostDllMain
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
public partial struct TrimEditor
{
    private long data;
}
/// <summary>
/// The 48-byte UI block, matching the size used for `FixtureUI` and `CreateEdgesUI`.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct TrimEditorUI
{
    private long data;
}
