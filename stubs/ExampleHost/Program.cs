/*
 * Example host, a stand-in for the CAD plug-in: starts the bridge from its own folder, opens the
 * three tool windows over stand-in models, and runs the application until the last one closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

internal static class Program
{
    [STAThread]
    private static unsafe void Main()
    {
        ObrerenWpfApiImpl.Init(AppDomain.CurrentDomain.BaseDirectory);
        var application = new Application();
        ObrerenWpfApiImpl.ShowFixture((Fixture*)Marshal.AllocHGlobal(sizeof(Fixture)));
        ObrerenWpfApiImpl.ShowEdges((CreateEdges*)Marshal.AllocHGlobal(sizeof(CreateEdges)));
        ObrerenWpfApiImpl.ShowTrimEditor((TrimEditor*)Marshal.AllocHGlobal(sizeof(TrimEditor)));
        application.Run();
    }
}
