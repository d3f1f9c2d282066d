/*
 * Tests two LicenseManager helpers: DataErrorHandler, which gathers a model's validation messages
 * from data-annotation attributes, custom delegates and attributes added at run time, and
 * DataRefresher, whose Refresh raises RefreshViewModel.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using LicenseManager.Behaviors.Refresher;
using LicenseManager.Helpers;
using Xunit;

namespace Security.Tests
{
    public class HelperTests
    {
        private sealed class Model : INotifyPropertyChanged
        {
            [Required]
            public string Name { get; set; }

            public int Port { get; set; }

            /// <summary>
            /// The empty accessors mean the model never raises PropertyChanged, so the changes at
            /// the end of the first test show that the handler reads current property values each
            /// time it is asked.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
        }

        [Fact]
        public void DataErrorHandlerShowsTheAttributeErrorFirstAndRuntimeAttributesAlways()
        {
            var model = new Model();
            var handler = new DataErrorHandler<Model>(model);
            handler.AddCustomHandler(nameof(Model.Name), () => "custom name error");
            handler.AddCustomHandler(nameof(Model.Port), new RangeAttribute(1, 10) { ErrorMessage = "runtime port error" });
            handler.AddCustomHandler(nameof(Model.Name), new RequiredAttribute { ErrorMessage = "runtime name error" });

            // Name is null, so the declared [Required] message comes first, then the runtime
            // RequiredAttribute's. The custom delegate's message is left out while attribute
            // errors exist.
            Assert.Equal("The 'Name' field is required." + Environment.NewLine + "runtime name error", handler[nameof(Model.Name)]);
            // Port is 0, outside the runtime range 1..10.
            Assert.Equal("runtime port error", handler[nameof(Model.Port)]);
            // Error joins every property's messages with newlines, Name's before Port's.
            Assert.Equal("The 'Name' field is required." + Environment.NewLine + "runtime name error" + Environment.NewLine +
                         "runtime port error", handler.Error);

            model.Name = "server";
            model.Port = 5;
            // With Name set, both attribute checks pass, so only the custom delegate's message
            // remains. Port 5 is in range and adds nothing to Error.
            Assert.Equal("custom name error", handler[nameof(Model.Name)]);
            Assert.Equal("custom name error", handler.Error);
        }

        [Fact]
        public void DataRefresherRefreshRaisesRefreshViewModel()
        {
            var refresher = new DataRefresher();
            var raised = 0;
            refresher.RefreshViewModel += (sender, args) => raised++;

            refresher.Refresh();

            Assert.Equal(1, raised);
        }
    }
}
