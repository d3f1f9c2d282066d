/*
 * Supplies IDataErrorInfo validation for a model through reflection. The indexer first gathers a
 * property's errors from a nested IDataErrorInfo value or from the ValidationAttribute annotations
 * on the property. If that finds nothing, it asks a registered Func handler. It then always runs
 * any attributes registered at runtime through AddCustomHandler. Error combines the indexer
 * results for every public property of TModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace LicenseManager.Helpers
{
    internal class DataErrorHandler<TModel> : IDataErrorInfo where TModel : class, INotifyPropertyChanged
    {
        private readonly TModel _model;
        private readonly Dictionary<string, Func<string>> _customHandlers =
              new Dictionary<string, Func<string>>();
        private readonly Dictionary<string, List<ValidationAttribute>> _validationAttributes =
              new Dictionary<string, List<ValidationAttribute>>();

        public DataErrorHandler(TModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            _model = model;
        }

        public string this[string propertyName]
        {
            get
            {
                var property = _model.GetType().GetProperty(propertyName);
                var errors = new List<string>();
                var validationAtttributes = property.GetCustomAttributes(false);
                if (typeof(IDataErrorInfo).IsAssignableFrom(property.PropertyType))
                {
                    var valueAsIDataErrorInfo =
                      (IDataErrorInfo)property.GetValue(_model, null);
                    errors.Add(valueAsIDataErrorInfo.Error);
                }
                else if (validationAtttributes.Any())
                {
                    var attributes = validationAtttributes.OfType<ValidationAttribute>();
                    ProcessValidationAttributes(attributes, property, errors);
                }

                // The Func handler is consulted only when the reflection pass found nothing, so it
                // never adds to an existing message; a null or empty result is dropped.
                if (!errors.Any() && _customHandlers.ContainsKey(propertyName))
                {
                    var errorMessage = _customHandlers[propertyName].Invoke();
                    if (!string.IsNullOrEmpty(errorMessage))
                        errors.Add(errorMessage);
                }

                // Runtime-registered attributes run whatever came before, so one failing
                // annotation plus one failing runtime attribute yields two lines joined by
                // Environment.NewLine.
                if (_validationAttributes.ContainsKey(propertyName))
                    ProcessValidationAttributes(_validationAttributes[propertyName], property, errors);

                return string.Join(Environment.NewLine, errors);
            }
        }

        /// <summary>
        /// Runs the indexer for each public property of TModel and joins the results with newlines;
        /// Trim removes the leading and trailing blank lines left by properties that have no
        /// errors.
        /// </summary>
        public string Error => string.Join(Environment.NewLine, EnumeratePropertyErrors()).Trim();

        /// <summary>
        /// This overload appends a ValidationAttribute to the property's runtime list, creating the
        /// list on first use, so repeated calls accumulate attributes.
        /// </summary>
        public void AddCustomHandler(
          string propertyName,
          ValidationAttribute validationAttribute)
        {
            if (_validationAttributes.ContainsKey(propertyName))
                _validationAttributes[propertyName].Add(validationAttribute);
            else
                _validationAttributes.Add(propertyName, new List<ValidationAttribute> { validationAttribute });
        }

        public void AddCustomHandler(string propertyName, Func<string> errorHandler)
        {
            // Only one Func per property: Dictionary.Add throws ArgumentException on a second
            // registration under the same name.
            _customHandlers.Add(propertyName, errorHandler);
        }

        private void ProcessValidationAttributes(
          IEnumerable<ValidationAttribute> validationAtttributes,
          PropertyInfo property,
          ICollection<string> errors)
        {
            foreach (var validationAttribute in validationAtttributes)
            {
                var error = ProcessValidationAttribute(property, validationAttribute);
                if (error != null)
                    errors.Add(error);
            }
        }
        private IEnumerable<string> EnumeratePropertyErrors()
        {
            foreach (var property in typeof(TModel).GetProperties())
                yield return this[property.Name];
        }


        /// <summary>
        /// Returns null when the value passes; otherwise it builds a message with the property's
        /// display name.
        /// </summary>
        private string ProcessValidationAttribute(
          PropertyInfo property,
          ValidationAttribute validationAttribute)
        {
            string errorMessage = null;
            var value = property.GetValue(_model, null);
            if (!validationAttribute.IsValid(value))
            {
                // Falls back to the property name when there is no DisplayNameAttribute or its
                // DisplayName is null.
                var propertyDisplayName = property.GetCustomAttributes(false)
                                            .OfType<DisplayNameAttribute>()
                                            .SingleOrDefault()?.DisplayName ?? property.Name;

                // Wraps the name in quotes, e.g. Seats becomes 'Seats', so the attribute's
                // formatted message shows it quoted; an empty display name stays unquoted.
                if (propertyDisplayName != string.Empty)
                    propertyDisplayName = $"'{propertyDisplayName}'";
                try
                {
                    var validationContext = new ValidationContext(_model, null, null)
                    {
                        DisplayName = propertyDisplayName,
                        MemberName = property.Name
                    };
                    // GetValidationResult returns null on success, so errorMessage can still end
                    // up null. A ValidationException thrown by the attribute becomes the message
                    // instead of propagating.
                    var validationResult = validationAttribute.GetValidationResult(value, validationContext);
                    errorMessage = validationResult?.ErrorMessage;
                }
                catch (ValidationException ex)
                {
                    errorMessage = ex.Message;
                }
            }
            return errorMessage;
        }
    }
}
