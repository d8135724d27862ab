/*
 * Declares a view-model contract with an Exit handler, and a window that is built from such a view
 * model and closes itself on a routed event.
 */
using DralaDex.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DralaDex
{
    public interface IViewModelBase
    {
        void Exit(object sender, EventArgs e);
    }

    public partial class TrimEditorView : PeltalixWindow
    {
        /// <summary>
        /// The base constructor receives the view model before InitializeComponent loads the XAML
        /// content.
        /// </summary>
        public TrimEditorView(IViewModelBase viewModel) : base(viewModel) { InitializeComponent(); }

        private void ExitWindow(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
