using GalroNex.Pantheon.Models.Validation.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Validation
{
    /// <summary>
    /// The base implementation for the <see cref="IValidatable"/> interface, to be further subclassed for concrete implementations.
    /// </summary>
    public class Validatable<T> : ObservableObject, IValidatable
    {
        /// <summary>
        /// The private values holder for the <see cref="Value"/> property.
        /// </summary>
        private T _value;

        /// <summary>
        /// The initial value set through <see cref="InitValue"/>, compared against <see cref="_value"/> to detect changes
        /// </summary>
        private T _changeObserver;

        /// <summary>
        /// The private backing field holding all <see cref="IValidationRule{T}"/> instances on this instance to perform validation with
        /// </summary>
        protected readonly List<IValidationRule<T>> _validationRules;

        /// <summary>
        /// The private backing field holding all <see cref="IApiValidationRule"/> instances on this instance to perform validation with
        /// </summary>
        protected readonly List<IApiValidationRule> _apiValidationRules;

        /// <summary>
        /// The private backing field holding the messages for the <see cref="Errors"/> property
        /// </summary>
        private List<string> _errors;

        /// <summary>
        /// The private backing field holding the <see cref="IValidatable.Name"/> property
        /// </summary>
        private string _name;

        /// <summary>
        /// The private backing field for the <see cref="IValidatable.Placeholder"/> property
        /// </summary>
        private string _placeholder;

        /// <summary>
        /// The private backing field for the <see cref="IValidatable.Description"/> property
        /// </summary>
        private string description;

        /// <summary>
        /// The private backing field holding the <see cref="IValidatable.IsValid"/> property
        /// </summary>
        private bool _isValid;

        /// <summary>
        /// The private backing field holding the <see cref="IValidatable.IsDirty"/> property
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Initializes the class
        /// </summary>
        public Validatable()
        {
            // A new field starts valid with no errors, even before any rule has run.
            _isValid = true;
            _errors = new List<string>();
            _validationRules = new List<IValidationRule<T>>();
            _apiValidationRules = new List<IApiValidationRule>();
        }

        /// <summary>
        /// Raised when the <see cref="Value"/> changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// The enumeration of <see cref="IValidationRule{T}"/> for the <see cref="Errors"/> property
        /// </summary>
        public List<IValidationRule<T>> ValidationRules
        {
            get => _validationRules;
        }
        /// <summary>
        /// The enumeration of <see cref="IApiValidationRule"/> for the <see cref="Errors"/> property
        /// </summary>
        public List<IApiValidationRule> ApiValidationRules
        {
            get => _apiValidationRules;
        }

        /// <summary>
        /// The list of validation error messages
        /// </summary>
        public List<string> Errors
        {
            get { return _errors; }
            set { SetProperty(ref _errors, value); }
        }

        /// <summary>
        /// Holds the actual value to be validated
        /// <remarks>If the backing field is different from the value when it changes, the property triggers a validation process</remarks>
        /// </summary>
        public virtual T Value
        {
            get { return _value; }
            set
            {
                // Validation and ValueChanged run only when SetProperty reports a real change, so
                // assigning an equal value triggers neither.
                if (SetProperty(ref _value, value))
                {
                    Validate();
                    ValueChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets/Sets the Validatable.IsValid property
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                SetProperty(ref _isValid, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        /// <summary>
        /// Gets/Sets if the current state of the <see cref="Value"/> is the result of an user action
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                SetProperty(ref _isDirty, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        /// <summary>
        /// Gets whether the validation results or description text should be visible
        /// </summary>
        public bool IsDescriptionVisible
        {
            get
            {
                // Simplifies to IsValid || !IsDirty, so the description hides only for an invalid
                // dirty field, and always hides when Description is blank.
                return (IsValid || !IsValid && !IsDirty) && !string.IsNullOrWhiteSpace(Description);
            }
        }

        public bool HasChange
        {
            get
            {
                // True whenever Value differs from the value given to InitValue; without an
                // InitValue call the baseline is default(T), e.g. null for strings.
                return !EqualityComparer<T>.Default.Equals(_value, _changeObserver);
            }
        }

        /// <summary>
        /// Gets or sets the value of the field that will be presented to the user in validation messages
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Gets or sets the placeholder value for the Entry
        /// </summary>
        public string Placeholder
        {
            get { return _placeholder; }
            set { SetProperty(ref _placeholder, value); }
        }

        /// <summary>
        /// Gets or sets the Validatable.Description value
        /// </summary>
        public string Description
        {
            get { return description; }
            set
            {
                SetProperty(ref description, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        /// <summary>
        /// Sets the initial value used for change tracking and assigns it to <see cref="Value"/>
        /// </summary>
        /// <param name="value">The initial value</param>
        public void InitValue(T value)
        {
            // The baseline is stored before Value is assigned, so HasChange is already false by
            // the time ValueChanged fires.
            _changeObserver = value;
            Value = value;
        }

        /// <summary>
        /// Adds the rule to <see cref="ValidationRules"/> or <see cref="ApiValidationRules"/>
        /// </summary>
        /// <param name="rule">The rule to add</param>
        public void AddRule(IBaseValidationRule rule)
        {
            // Local rules take ownership and revalidate immediately; API rules wait for
            // ValidateApi with a response code.
            if (rule is IValidationRule<T> validationRule_)
            {
                validationRule_.Owner = this;
                _validationRules.Add(validationRule_);
                Validate();
                return;
            }

            if (rule is IApiValidationRule apiValidationRule_)
            {
                _apiValidationRules.Add(apiValidationRule_);
                return;
            }

            // Rules matching neither interface are rejected rather than silently ignored.
            throw new NotSupportedException(
                $"The {nameof(Validatable<T>)} class doesn't support rules of type {rule.GetType()}");
        }

        /// <summary>
        /// Adds the rules to <see cref="ValidationRules"/> or <see cref="ApiValidationRules"/>
        /// </summary>
        /// <param name="rules">The rules to add</param>
        public void AddRules(params IBaseValidationRule[] rules)
        {
            // Unlike AddRule, validation runs once after the whole batch, so an unsupported rule
            // midway throws after earlier rules were added and before any revalidation.
            foreach (var rule in rules)
            {
                if (rule is IValidationRule<T> validationRule_)
                {
                    validationRule_.Owner = this;
                    _validationRules.Add(validationRule_);
                    continue;
                }

                if (rule is IApiValidationRule apiValidationRule_)
                {
                    _apiValidationRules.Add(apiValidationRule_);
                    continue;
                }

                throw new NotSupportedException(
                    $"The {nameof(Validatable<T>)} class doesn't support rules of type {rule.GetType()}");
            }

            Validate();
        }

        /// <summary>
        /// Removes the rule from <see cref="ValidationRules"/> or <see cref="ApiValidationRules"/>
        /// </summary>
        /// <param name="rule">The rule to remove</param>
        public void RemoveRule(IBaseValidationRule rule)
        {
            // Removing a rule that is not present leaves the lists unchanged; unsupported rule
            // types are ignored here instead of throwing.
            if (rule is IValidationRule<T> validationRule_)
            {
                _validationRules.Remove(validationRule_);
                Validate();
                return;
            }

            if (rule is IApiValidationRule apiValidationRule_)
            {
                _apiValidationRules.Remove(apiValidationRule_);
                return;
            }
        }

        /// <summary>
        /// Validates the current <see cref="Value"/> against all <see cref="IValidationRule{T}.Validate"/> functions
        /// </summary>
        public virtual bool Validate()
        {
            // Clears the current list in place before a new list replaces it, so anyone holding
            // the old Errors reference sees it emptied.
            Errors.Clear();

            // One message per failing rule in rule order; a rule with a null message still counts
            // as an error.
            var errorMessages = ValidationRules
                .Where(x => !x.Validate(Value))
                .Select(x => x?.ValidationMessage)
                .ToList();

            // Assigning a new list raises the Errors change notification, which in-place edits
            // alone would not.
            Errors = errorMessages;
            IsValid = Errors.Count == 0;

            return IsValid;
        }

        /// <summary>
        /// Validates the given API response code against all <see cref="ApiValidationRules"/>
        /// </summary>
        public virtual bool ValidateApi(int responseCode)
        {
            // Every API rule receives the same code before any is evaluated.
            ApiValidationRules.ForEach(x => x.ResponseCode = responseCode);

            var errorMessages = ApiValidationRules
                .Where(x => !x.Validate())
                .Select(x => x.ValidationMessage)
                .ToList();

            // API messages come first, then the local rules' messages for the current Value, so
            // an earlier server answer never lingers in Errors.
            errorMessages.AddRange(ValidationRules.Where(x => !x.Validate(Value)).Select(x => x?.ValidationMessage));
            Errors = errorMessages;

            IsValid = Errors.Count == 0;

            return IsValid;
        }
    }
}
