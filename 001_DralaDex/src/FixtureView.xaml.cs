using System.Windows;
using System.Windows.Controls;
using DralaDex.Classes;

namespace DralaDex
{
    // ReSharper disable once RedundantExtendsListEntry
	public partial class FixtureView: PeltalixWindow
	{
		public FixtureView(IViewModelBase viewModel) : base(viewModel)
		{
			InitializeComponent();
		}

		private void ValueChanged(object sender)
		{
			AutoRefreshController.UpCounterToMaximalValue();
		}

		private void CheckboxClickedSetUpdate(object sender, RoutedEventArgs e)
		{
			AutoRefreshController.UpCounterToMaximalValue();
		}
	}
}
