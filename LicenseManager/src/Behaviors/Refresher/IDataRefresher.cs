/*
 * Contract for a refresh source: a refresh event, a manual trigger and a timer reset.
 */
using System;

namespace LicenseManager.Behaviors.Refresher
{
    public interface IDataRefresher
    {
        event EventHandler RefreshViewModel;
        void Refresh();
        void ExternalRefreshOccurred();
    }
}
