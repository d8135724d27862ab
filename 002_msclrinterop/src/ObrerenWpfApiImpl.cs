/*
 * The start that the CAD plug-in calls: Init once with the plug-in's folder, so that this code's
 * assemblies load from there, then one Show call for each tool window over its native model.
 */
using System;
using System.IO;
using System.Reflection;
using DralaDex;

public partial struct ObrerenWpfApiImpl
{
    public static void Init(string basePath)
    {
        Globals.basePath = basePath;
        Globals.currentDomain = AppDomain.CurrentDomain;
        Globals.resolveEventHandler = new ResolveEventHandler(ResolveFromBasePath);
        Globals.currentDomain.AssemblyResolve += Globals.resolveEventHandler;
    }

    // Loads the assembly of that simple name from basePath; null when no such file is there.
    private static Assembly ResolveFromBasePath(object sender, ResolveEventArgs args)
    {
        string path = Path.Combine(Globals.basePath, new AssemblyName(args.Name).Name + ".dll");
        return File.Exists(path) ? Assembly.LoadFrom(path) : null;
    }

    public static unsafe void ShowFixture(Fixture* model)
    {
        Globals.fixtureView = new FixtureView(new FixtureViewModel(model));
        Globals.fixtureView.Show();
    }

    public static unsafe void ShowEdges(CreateEdges* model)
    {
        Globals.edgesView = new EdgesView(new EdgesViewModel(model));
        Globals.edgesView.Show();
    }

    public static unsafe void ShowTrimEditor(TrimEditor* model)
    {
        Globals.trimEditorViewModel = new TrimEditorViewModel(model);
        Globals.trimEditorView = new TrimEditorView(Globals.trimEditorViewModel);
        Globals.trimEditorView.Show();
    }
}
