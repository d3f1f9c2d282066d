/*
 * View model for installing, listing and removing network licenses through an ILicenseClient,
 * reporting outcomes through an IMessageBox. The three commands are the entry points: adding reads
 * license lines from a file the user picks and installs each one, removing uninstalls the
 * sub-licenses selected across all listed licenses, and refreshing reloads the list. After
 * installing or removing, RefreshLicenses rebuilds the private _licenses collection under
 * _licensesLocker, while the UI binds to a read-only wrapper over it. A client error during
 * refresh empties the list and disconnects the client, so the user must reconnect before managing
 * licenses again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;
using LicenseManager.Models;
using License = LicenseManager.Models.License;
using LicenseClient;
using Microsoft.Win32;
using System.Windows.Data;
using System.Windows;
using System.IO;
using LicenseManager.Properties;

namespace LicenseManager.ViewModels
{
    public sealed class ManageViewModel : INotifyPropertyChanged, IIsBusy
    {
        private readonly ILicenseClient _licenseClient;
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Only this class changes this backing store; the UI sees it through the read-only
        /// Licenses wrapper built over it in the constructor.
        /// </summary>
        private readonly ThreadAffineObservableCollection<License> _licenses;

        /// <summary>
        /// This lock is registered with WPF for Licenses. Every change to _licenses must hold it so
        /// that bindings on the UI thread read a consistent list.
        /// </summary>
        private readonly object _licensesLocker = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageViewModel"/> class.
        /// </summary>
        /// <param name="licenseClient">The license client.</param>
        /// <param name="messageBox"></param>
        public ManageViewModel(ILicenseClient licenseClient, IMessageBox messageBox)
        {
            _licenseClient = licenseClient;
            _messageBox = messageBox;

            _licenses = new ThreadAffineObservableCollection<License>();

            Licenses = new ThreadAffineReadOnlyObservableCollection<License>(_licenses);
            AddLicenseCommand = new RelayCommand(HandleAddLicense);
            // Remove is enabled only while at least one sub-license is selected, as
            // CanRemoveSelectedLicense decides.
            RemoveLicenseCommand = new RelayCommand(HandleRemoveLicense, CanRemoveSelectedLicense);
            RefreshLicenseCommand = new RelayCommand(HandleRefreshLicenseChanges);

            // Enable synchronization between the UI thread and this thread
            BindingOperations.EnableCollectionSynchronization(Licenses, _licensesLocker);
        }

        public ICommand AddLicenseCommand { get; }

        public ICommand RemoveLicenseCommand { get; }

        public ICommand RefreshLicenseCommand { get; }

        public ThreadAffineReadOnlyObservableCollection<License> Licenses { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _busy;

        public bool IsBusy
        {
            get { return _busy; }
            set
            {
                // Returning early on an equal value keeps bindings from getting a change notice
                // when the busy state has not changed.
                if (_busy == value)
                    return;

                _busy = value;
                OnPropertyChanged();
            }
        }

        private void HandleAddLicense(object parameter)
        {
            var dialog = new OpenFileDialog { Filter = "All files (*.*)|*.*" };
            bool? result = dialog.ShowDialog();

            // A cancelled or closed dialog gives false or null, and both end the handler here with
            // nothing installed.
            if (!result.GetValueOrDefault())
                return;

            // Blank lines are dropped, so a file holding only blank lines ends the handler without
            // a refresh.
            var lines = File.ReadLines(dialog.FileName).Where(line => !string.IsNullOrEmpty(line)).ToList();

            if (lines.Count == 0)
                return;

            // Compared by reference below, so a line equal to the final line but earlier in the
            // file still gets the prompt that can stop.
            string lastLine = lines.Last();

            foreach (string line in lines)
            {
                try
                {
                    // Each line goes to the client whole, as one license. A success message is
                    // shown for each line, so a file with five good lines shows five messages.
                    _licenseClient.InstallNetworkLicense(line);
                    _messageBox.Show("The license has been added", "Add License", MessageBoxButton.OK);
                }
                catch (LicenseClientException ex)
                {
                    // On the last line there is nothing left to continue, so the prompt is a plain
                    // OK and the loop ends on its own. On an earlier line, a No answer stops the
                    // loop.
                    bool isLastLine = ReferenceEquals(line, lastLine);

                    if (_messageBox.Show("There was an error adding the license" + Environment.NewLine +
                                        _messageBox.ConstructExceptionMessage(ex) +
                                        (isLastLine ? "" : "Continue adding remaining licenses?"), "Add License",
                                        isLastLine ? MessageBoxButton.OK : MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.No)
                    {
                        break;
                    }
                }
            }

            // This runs even after a break, so licenses installed before the failure appear in the
            // list.
            RefreshLicenses();
        }

        private void HandleRemoveLicense(object selectedLicenseFeatures)
        {
            // Nothing is uninstalled unless the user answers Yes.
            if (_messageBox.Show("Are you sure you want to delete the selected license(s)?", "Remove License", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            // A set is used, so the same error text from several sub-licenses is listed only once
            // in the final message.
            var errorList = new HashSet<string>();

            foreach (var subLicense in GetSelectedItems())
            {
                try
                {
                    // Failures are collected instead of shown one at a time, so one bad
                    // sub-license does not stop the others from being removed.
                    _licenseClient.UninstallNetworkLicense(subLicense.FeatureName, subLicense.PrivateVendorInfo,
                                                           subLicense.LicenseHash);
                }
                catch (LicenseClientException ex)
                {
                    errorList.Add(_messageBox.ConstructExceptionMessage(ex));
                }
            }

            if (errorList.Count > 0)
            {
                string message = "The following error(s) occurred while attempting to remove the license(s):" + Environment.NewLine;

                // Each distinct error goes on its own line after the heading. With errors A and B,
                // the body is the heading and a newline, then a newline and A, then a newline and
                // B.
                message = errorList.Aggregate(message, (current, errStr) => current + (Environment.NewLine + errStr));

                _messageBox.Show(message, "Remove License", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // The refresh runs whether or not anything failed, so the list matches what the server
            // still holds.
            RefreshLicenses();
        }

        private bool CanRemoveSelectedLicense(object selectedLicenseFeatures)
        {
            return GetSelectedItems().Count > 0;
        }

        private IList<SubLicense> GetSelectedItems()
        {
            var list = new List<SubLicense>();

            foreach (var feature in Licenses)
            {
                // Licenses with no selection report null and are skipped; selections from all
                // licenses are merged into one list.
                if (feature.SelectedSubLicenses != null)
                    list.AddRange(feature.SelectedSubLicenses.Cast<object>().Select(item => item as SubLicense));
            }

            return list;
        }

        private void HandleRefreshLicenseChanges(object obj)
        {
            RefreshLicenses();
        }

        private void RefreshLicenses()
        {
            try
            {
                lock (_licensesLocker)
                {
                    // When the client is disconnected, the list is emptied instead of queried.
                    if (_licenseClient.IsConnected)
                        _licenses.Populate(GetCompleteFeatureInfo());
                    else
                        _licenses.Clear();
                }
            }
            catch (LicenseClientException ex)
            {
                lock (_licensesLocker)
                {
                    // The lock is taken again because the first one was released when the
                    // exception left its block.
                    _licenses.Clear();
                }
                _messageBox.Show("There was an error retrieving the license information. You will need to re-connect to manage your licenses." + Environment.NewLine +
                                 _messageBox.ConstructExceptionMessage(ex), "Refresh License", MessageBoxButton.OK, MessageBoxImage.Error);

                // Disconnecting forces the reconnect that the message above asks for.
                _licenseClient.Disconnect();
            }
        }

        private IEnumerable<License> GetCompleteFeatureInfo()
        {
            // The IsBusySetter scope covers only the server queries, not the list rebuild that
            // Populate does after this returns.
            using (new IsBusySetter(this))
            {
                // Get license features and licenses (nested licenses of a feature)
                return _licenseClient.GetNetworkFeatures()
                    .Select(f => new License(f, _licenseClient.GetNetworkLicenses(f.FeatureName))).ToList();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
