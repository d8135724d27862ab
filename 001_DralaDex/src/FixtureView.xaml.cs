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
			// Stops the countdown timer, so that no refresh reaches the model once the window is closed.
			Closed += (sender, e) => AutoRefreshController.Dispose();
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
