/*
 * A non-visual element that runs its Triggered command once, after a countdown of NumberOfTicks
 * ticks of a 100 ms timer. Each call to UpCounterToMaximalValue restarts the countdown, so
 * repeated calls put the command off until they stop. The countdown advances only while DoTick is
 * true; null or false freezes it. The timer starts in the constructor and runs until Dispose.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace DralaDex.Controls
{
    public class AutoRefresher : FrameworkElement, IDisposable
    {
        public static readonly DependencyProperty TriggeredProperty =
            DependencyProperty.Register("Triggered", typeof(ICommand), typeof(AutoRefresher));

        public static readonly DependencyProperty DoTickProperty =
            DependencyProperty.Register("DoTick", typeof(Boolean?), typeof(AutoRefresher));

        // Used to put back the couter which is used to measure time between two trigs
        private int _decrementalCounter;

        public ICommand Triggered
        {
            get { return (ICommand)GetValue(TriggeredProperty); }
            set { SetValue(TriggeredProperty, value); }
        }

        public Boolean? DoTick
        {
            get { return (Boolean?)GetValue(DoTickProperty); }
            set { SetValue(DoTickProperty, value); }
        }

        /// <summary>
        /// With 5, the counter goes 5, 4, 3, 2, 1 and the command runs on the fifth tick, about
        /// half a second later; 0 never fires and 1 fires on the next tick.
        /// </summary>
        public int NumberOfTicks { get; set; }

        // This timer will ask to refresh if autorefresher is set to true every tick
        private readonly DispatcherTimer _autoRefreshTimer = new DispatcherTimer();
        
        public AutoRefresher()
        {
            // Every tick, the counter is checked to refresh views of viewmodels
            _autoRefreshTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            _autoRefreshTimer.Tick += autoRefreshTimer_Tick;
            _autoRefreshTimer.Start();
        }


        /// <summary>
        /// The two branches exclude each other because the first sets the counter to 0, so the
        /// command runs at most once per restart.
        /// </summary>
        private void autoRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Only counts down while the counter is running and DoTick is true
            if (_decrementalCounter != 0 && DoTick == true)
            {
                if (_decrementalCounter == 1)
                {
                    // Tests if autorefreshing is enabled. Y: refreshes
                    Triggered.Execute(null);
                    _decrementalCounter = 0; // Put the counter back to 0 (no tick)
                }
                if (_decrementalCounter > 1)
                    _decrementalCounter--; // Decrement the counter
            }
        }

        /// <summary>
        /// Restarts from the full count even when a countdown is already running.
        /// </summary>
        public void UpCounterToMaximalValue()
        {
            _decrementalCounter = NumberOfTicks;
        }

        /// <summary>
        /// Nothing starts the timer again, so the element stays idle afterwards.
        /// </summary>
        public void Dispose()
        {
            _autoRefreshTimer.Stop();
        }
    }
}
