/*
 * Drives online activation. HandleActivate, run by ActivateCommand, checks the key, gets the
 * server's computer code through the facade, sends both to the activation service through
 * EmsAdapter, and installs each licence string the service returns. Afterwards, on success or
 * failure alike, Refresh refills Features from the server and OnlineActivationRefreshHasOccurred
 * is raised. IsBusy stays true through each server or service call by means of IsBusySetter.
 * Failures reach the user through IMessageBox instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;
using LicenseClient;
using OnlineActivation.EMS;
using OnlineActivation.Model;

namespace OnlineActivation.ViewModel
{
    /// <summary>
    /// View model for online activation: sends an activation key to the activation service and
    /// installs the licences it returns on the connected server.
    /// </summary>
    public sealed class ActivationViewModel : INotifyPropertyChanged, IIsBusy, IDisposable
    {
        private readonly LicenseClientFacade _licenseClientFacade;
        private readonly IMessageBox _messageBox;
        private readonly EmsAdapter _emsAdapter;
        /// <summary>
        /// Matched with Contains, so a name must equal FeatureName exactly. The caller's list is
        /// held, not copied, so later edits to it change the filter.
        /// </summary>
        private readonly List<string> _featureNames;
        private readonly ThreadAffineObservableCollection<FeatureInfo> _features;

        /// <param name="featureNames">The features shown; all of them when empty.</param>
        public ActivationViewModel(LicenseClientFacade licenseClientFacade, IMessageBox messageBox,
                                   EmsAdapter emsAdapter, List<string> featureNames)
        {
            _licenseClientFacade = licenseClientFacade;
            _messageBox = messageBox;
            _emsAdapter = emsAdapter;
            _featureNames = featureNames;

            _features = new ThreadAffineObservableCollection<FeatureInfo>();
            // The view gets only the read-only wrapper, so the Populate and Clear calls in this
            // class are the only changes it sees.
            Features = new ThreadAffineReadOnlyObservableCollection<FeatureInfo>(_features);
            // There is no can-execute function, so the command is always enabled; an empty key is
            // caught in HandleActivate.
            ActivateCommand = new RelayCommand(HandleActivate);
        }

        /// <summary>
        /// Raised after an activation has refreshed the features.
        /// </summary>
        public event EventHandler OnlineActivationRefreshHasOccurred;

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand ActivateCommand { get; }

        public ThreadAffineReadOnlyObservableCollection<FeatureInfo> Features { get; }

        private string _activationKey;

        public string ActivationKey
        {
            get { return _activationKey; }
            set
            {
                // Ordinal comparison: only a real change raises PropertyChanged, and setting null
                // over null raises nothing.
                if (string.Equals(_activationKey, value, StringComparison.Ordinal))
                    return;

                _activationKey = value;
                OnPropertyChanged();
            }
        }

        private bool _busy;

        public bool IsBusy
        {
            get { return _busy; }
            set
            {
                if (_busy == value)
                    return;

                _busy = value;
                OnPropertyChanged();
            }
        }

        public void Refresh()
        {
            try
            {
                // Disposing the setter clears IsBusy before the catch below runs, even when
                // GetFeatures throws.
                using (new IsBusySetter(this))
                {
                    // When disconnected, the list is emptied without a server call, which would
                    // throw LCC_NO_SERVER_RUNNING. When connected, an empty name list keeps every
                    // feature, while ["A"] keeps only features named "A".
                    if (_licenseClientFacade.IsConnected)
                        _features.Populate(_licenseClientFacade.GetFeatures()
                            .Where(f => _featureNames.Count == 0 || _featureNames.Contains(f.FeatureName)));
                    else
                        _features.Clear();
                }
            }
            catch (LicenseClientException ex)
            {
                // Only LicenseClientException lands here, and the list is emptied so that no stale
                // features stay on show after the error.
                _features.Clear();
                _messageBox.Show("There was an error retrieving the license information." + Environment.NewLine +
                                 _messageBox.ConstructExceptionMessage(ex), "Online Activation", MessageBoxButton.OK,
                                 MessageBoxImage.Error);
            }
        }

        private void HandleActivate(object parameter)
        {
            // A null, empty or blank key stops here, before IsBusy is set, before any call, and
            // before the refresh at the end.
            if (string.IsNullOrWhiteSpace(ActivationKey))
            {
                _messageBox.Show("Please specify an activation key", "Online Activation", MessageBoxButton.OK,
                                 MessageBoxImage.Warning);
                return;
            }

            try
            {
                using (new IsBusySetter(this))
                {
                    var computerCode = _licenseClientFacade.GetComputerCode().ToString();
                    // Licences are installed in the order the service returns them; if the third
                    // install throws, the first two stay installed.
                    foreach (var licenseString in _emsAdapter.Activate(ActivationKey, computerCode))
                        _licenseClientFacade.InstallLicense(licenseString);
                }
                // Shown after IsBusy is cleared, and only when no exception was thrown.
                _messageBox.Show("The licenses have been activated", "Online Activation", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                // Catches any exception, so refusals from the service and LicenseClientExceptions
                // from the server end the same way.
                _messageBox.Show("The activation failed." + Environment.NewLine +
                                 _messageBox.ConstructExceptionMessage(ex), "Online Activation", MessageBoxButton.OK,
                                 MessageBoxImage.Error);
            }

            // Licences installed before a failure show up too.
            Refresh();
            // Raised after Refresh, whether the activation worked or failed.
            OnlineActivationRefreshHasOccurred?.Raise(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Disposes the adapter that was passed in, and with it the adapter's client.
            _emsAdapter.Dispose();
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
