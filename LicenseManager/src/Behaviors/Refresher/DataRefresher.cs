/*
 * Raises RefreshViewModel on a five-minute DispatcherTimer that runs on the dispatcher of the
 * thread that builds the object. Every refresh, whether from the timer tick or a direct Refresh
 * call, raises the event and then restarts the countdown. ExternalRefreshOccurred only restarts
 * the countdown.
 */
using System;
using System.Windows.Threading;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;

namespace LicenseManager.Behaviors.Refresher
{
    public class DataRefresher : IDataRefresher
    {
        public event EventHandler RefreshViewModel;
        private readonly TimeSpan _refreshInterval = new TimeSpan(0, 5, 0);
        private readonly DispatcherTimer _dispatchTimer;

        public DataRefresher()
        {
            _dispatchTimer = new DispatcherTimer(_refreshInterval, DispatcherPriority.Background, DispatchRefresh,
                Dispatcher.CurrentDispatcher);
        }

        private void DispatchRefresh(object sender, EventArgs e)
        {
            Refresh();
        }

        public void Refresh()
        {
            RefreshViewModel?.Raise(this, new EventArgs());
            ExternalRefreshOccurred();
        }
        public void ExternalRefreshOccurred()
        {
            // Stopping before resetting the interval and restarting makes the next tick a full
            // five minutes from now.
            _dispatchTimer.Stop();
            _dispatchTimer.Interval = _refreshInterval;
            _dispatchTimer.Start();
        }
    }
}
