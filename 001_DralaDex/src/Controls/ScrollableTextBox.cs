using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace DralaDex.Controls
{ 

	/// <summary>
	/// Custom <see cref="System.Windows.Controls.TextBox"/> handling keyboard buttons and mouse wheel input events in order to increase and decrease the value in it.
	/// </summary>
	// ReSharper disable once ClassNeverInstantiated.Global
	internal class ScrollableTextBox: TextBox
	{
		public event ChangedValueHandler ChangedValue;

		private double _step = 0.1;

		/// <summary>
		/// Normal step for changing(for example: by using arrows)
		/// </summary>
		public double Step
		{
			get
			{
				return _step;
			}
			set
			{
				_step = value;
			}
		}

		public ScrollableTextBox()
		{
            ChangedValue += ScrollableTextBox_ChangedValue;
			MouseWheel += ScrollableTextBox_MouseWheel;
			PreviewKeyDown += ScrollableTextBox_PreviewKeyDown;
			KeyUp += ScrollableTextBox_KeyUp;
			GotMouseCapture += ScrollableTextBox_GotMouseCapture;
			TextAlignment = TextAlignment.Right;
		}

		private void ScrollableTextBox_GotMouseCapture(object sender, System.Windows.Input.MouseEventArgs e)
		{
			SelectAll();
		}

		private void ScrollableTextBox_ChangedValue(object sender)
		{
			BindingExpression be = BindingOperations.GetBindingExpression(this, TextProperty);
			be?.UpdateSource();
		}

		private void ScrollableTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (!Text.EndsWith(".") && !(Text.EndsWith("0") && Text.Contains(".")))
				if (!(e.Key == Key.Left || e.Key == Key.Right))
					this.ChangedValue(this);
		}


		private void ScrollableTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{

			if (e.Key == Key.Up) RelativeMoveValue(_step);
			if (e.Key == Key.Down) RelativeMoveValue(-_step);
		}

		private void ScrollableTextBox_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			if (e.Delta > 0)
				RelativeMoveValue(_step);
			else
				RelativeMoveValue(-_step);
		}

		/// <summary>
		/// Changes the current <see cref="TextBox.Text"/> value byt the given step
		/// </summary>
		/// <param name="step">Summand</param>
		private void RelativeMoveValue(double step)
		{
			double temp;

			if (!double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out temp))
				return;

			temp += step;

			Text = temp.ToString(CultureInfo.InvariantCulture);
			ChangedValue(this);
		}
	}
}
