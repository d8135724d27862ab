/*
 * Shows a window over a view model, through the base view-model constructor, and closes it on
 * ApplicationCommands.Close.
 */
using DralaDex.Classes;
using System.Windows;
using System.Windows.Input;

namespace DralaDex
{
    public partial class EdgesView : PeltalixWindow
    {
        public EdgesView(IViewModelBase viewModel): base(viewModel)
        {
            InitializeComponent();
        }


        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }        
    }    
}
