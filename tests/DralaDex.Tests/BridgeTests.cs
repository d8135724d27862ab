using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DralaDex.L10n;
using Xunit;

public unsafe class BridgeTests
{
    // A fresh native block for each model, so that no two tests share a model's log.
    private static T* NewModel<T>() where T : unmanaged
    {
        return (T*)Marshal.AllocHGlobal(sizeof(T));
    }

    private static List<string> Raised(ViewModelBase viewModel)
    {
        var raised = new List<string>();
        viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
        return raised;
    }

    [Fact]
    public void InitResolvesAnAssemblyFromBasePathByItsSimpleName()
    {
        string basePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(basePath);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "BlendStandIn.dll"), Path.Combine(basePath, "BlendStandIn.dll"));

        ObrerenWpfApiImpl.Init(basePath);

        Assert.Same(AppDomain.CurrentDomain, Globals.currentDomain);
        var resolved = Globals.resolveEventHandler(null, new ResolveEventArgs("BlendStandIn, Version=1.0.0.0, Culture=neutral"));
        Assert.Equal("BlendStandIn", resolved.GetName().Name);
        Assert.Null(Globals.resolveEventHandler(null, new ResolveEventArgs("NotInBasePath")));
    }

    [Fact]
    public void FixtureCommandsReachTheModel()
    {
        Fixture* model = NewModel<Fixture>();
        var viewModel = new FixtureViewModel(model);

        viewModel.UpdatePreviewCommand.Execute(null);
        viewModel.CreateFixtureCommand.Execute(null);
        viewModel.EditLayoutCommand.Execute(null);

        Assert.Equal(new[] { "UpdatePreview", "CreateGeometry", "EditLayout" }, Module1.ActionsOf(model));
    }

    [Fact]
    public void EachCreateEdgesActionReachesTheModelWithControlsDisabledMeanwhile()
    {
        CreateEdges* model = NewModel<CreateEdges>();
        var viewModel = new EdgesViewModel(model);
        var enabledStates = new List<bool>();
        viewModel.PropertyChanged += (sender, e) =>
        {
            if (e.PropertyName == "ControlsAreEnabled")
                enabledStates.Add(viewModel.ControlsAreEnabled);
        };
        Assert.True(viewModel.ControlsAreEnabled);

        viewModel.CreateEdgesCommand.Execute(null);
        viewModel.DefaultCommand.Execute(null);
        viewModel.UndoCommand.Execute(null);
        viewModel.RedoCommand.Execute(null);

        Assert.Equal(new[] { "CreateEdges", "Default", "Undo", "Redo" }, Module1.ActionsOf(model));
        Assert.Equal(new[] { false, true, false, true, false, true, false, true }, enabledStates);
    }

    [Fact]
    public void PickingATrimToolSetsItAndTellsTheView()
    {
        TrimEditor* model = NewModel<TrimEditor>();
        var viewModel = new TrimEditorViewModel(model);
        List<string> raised = Raised(viewModel);
        Assert.Equal(TrimEditor.Mode.SelectionMode, viewModel.CurrentMode);

        viewModel.RemovePointCommand.Execute(null);

        Assert.Equal(TrimEditor.CmdType.RemovePoint, viewModel.CurrentCmdType);
        Assert.Equal(TrimEditor.Mode.EditionMode, viewModel.CurrentMode);
        Assert.Equal(L10n.TrimEditor_CurrentTool_DeletePoint_Desc, viewModel.ToolDescription);
        Assert.Contains("CurrentCmdType", raised);
        Assert.Contains("ToolDescription", raised);
        Assert.Contains("CurrentMode", raised);
    }

    [Fact]
    public void TrimApplyAndUndoReachTheModelAndApplyEndsEditing()
    {
        TrimEditor* model = NewModel<TrimEditor>();
        var viewModel = new TrimEditorViewModel(model);
        viewModel.MoveMultiPointCommand.Execute(null);
        List<string> raised = Raised(viewModel);

        viewModel.ApplyChangesCommand.Execute(null);
        Assert.Equal(TrimEditor.Mode.SelectionMode, viewModel.CurrentMode);
        Assert.Contains("CurrentMode", raised);
        viewModel.UndoCommand.Execute(null);

        Assert.Equal(new[] { "ApplyChanges", "Undo" }, Module1.ActionsOf(model));
    }

    [Fact]
    public void RelayCommandRefusesANullAction()
    {
        Assert.Throws<ArgumentNullException>(() => new RelayCommand(null, null));
    }
}
