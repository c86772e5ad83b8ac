using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Data.Validation
{
    /// <summary>
    /// A class that allows generic object validation.
    /// </summary>
    public class Validatable<T> : ObservableObject, IValidatable
    {
        /// <summary>
        /// Local rules check Value on every change; API rules only run through ValidateApi with a
        /// server response code.
        /// </summary>
        protected readonly List<IValidationRule<T>> _validationRules = [];
        protected readonly List<IApiValidationRule> _apiValidationRules = [];
        private List<string> _errors;
        private T _value;
        private bool _isValid;
        private bool _isDirty;
        private string _name;
        private string _placeholder;
        private string _description;

        public event EventHandler ValueChanged;

        public Validatable()
        {
            // A new field counts as valid with no errors until a rule is added or the value
            // changes.
            this._isValid = true;
            this._errors = [];
        }

        public List<IValidationRule<T>> ValidationRules => _validationRules;

        public List<IApiValidationRule> ApiValidationRules => _apiValidationRules;

        public List<string> Errors
        {
            get => _errors;
            set => SetProperty(ref _errors, value);
        }

        public virtual T Value
        {
            get => _value;
            set
            {
                // SetProperty returns false for an equal value, so assigning the same value
                // neither revalidates nor raises ValueChanged.
                if (SetProperty(ref _value, value))
                {
                    // Any API errors are dropped here, because Validate rebuilds Errors from local
                    // rules only.
                    this.Validate();

                    // Raised after validation, so handlers already see the updated IsValid and
                    // Errors.
                    this.ValueChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                SetProperty(ref _isValid, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        public bool IsDirty
        {
            get => _isDirty;
            set
            {
                SetProperty(ref _isDirty, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        /// <summary>
        /// Shown when Description is not blank and the field is valid or not yet dirty; an invalid,
        /// dirty field hides it.
        /// </summary>
        public bool IsDescriptionVisible => (IsValid || (!IsValid && !IsDirty)) && !string.IsNullOrWhiteSpace(Description);

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Placeholder
        {
            get => _placeholder;
            set => SetProperty(ref _placeholder, value);
        }

        public string Description
        {
            get => _description;
            set
            {
                SetProperty(ref _description, value);
                OnPropertyChanged(nameof(IsDescriptionVisible));
            }
        }

        /// <summary>
        /// Adds a validation rule to the <see cref="Validatable{T}"/> instance.
        /// </summary>
        /// <param name="rule">The validation rule to add. This can be of type <see cref="IValidationRule{T}"/> or <see cref="IApiValidationRule"/>.</param>
        /// <exception cref="NotSupportedException">Thrown when the provided rule is not of type <see cref="IValidationRule{T}"/> or <see cref="IApiValidationRule"/>.</exception>
        /// <remarks>
        /// <para>
        /// The method first attempts to cast the rule to <see cref="IValidationRule{T}"/>. If successful, the rule's owner is set to the current instance,
        /// and it is added to the validation rules collection. The validation process is then triggered.
        /// </para>
        /// <para>
        /// If the cast to <see cref="IValidationRule{T}"/> fails, the method attempts to cast the rule to <see cref="IApiValidationRule"/>. If successful, the rule is added to the API validation rules collection.
        /// </para>
        /// <para>
        /// If the rule is not of either supported type, a <see cref="NotSupportedException"/> is thrown.
        /// </para>
        /// </remarks>
        public void AddRule(IBaseValidationRule rule)
        {
            // Only local rules get an owner and an immediate Validate; API rules wait for
            // ValidateApi.
            if (rule is IValidationRule<T> validationRule)
            {
                validationRule.Owner = this;
                this._validationRules.Add(validationRule);
                this.Validate();
            }
            else if (rule is IApiValidationRule apiValidationRule)
            {
                this._apiValidationRules.Add(apiValidationRule);
            }
            else
            {
                // A null rule matches neither pattern, so GetType here throws
                // NullReferenceException instead.
                throw new NotSupportedException($"Rule type {rule.GetType()} is not supported by {nameof(Validatable<T>)}.");
            }
        }

        /// <summary>
        /// Adds multiple validation rules to the <see cref="Validatable{T}"/> instance.
        /// </summary>
        /// <param name="rules">An array of validation rules to add. Each rule can be of type <see cref="IValidationRule{T}"/> or <see cref="IApiValidationRule"/>.</param>
        /// <exception cref="NotSupportedException">Thrown when a provided rule is not of type <see cref="IValidationRule{T}"/> or <see cref="IApiValidationRule"/>.</exception>
        /// <remarks>
        /// For each rule in the provided array:
        /// - If the rule is an instance of <see cref="IValidationRule{T}"/>, its owner is set to the current instance, and it is added to the validation rules collection.
        /// - If the rule is an instance of <see cref="IApiValidationRule"/>, it is added to the API validation rules collection.
        /// - If the rule is of an unsupported type, a <see cref="NotSupportedException"/> is thrown.
        ///
        /// After all valid rules are added, the validation process is triggered.
        /// </remarks>
        public void AddRules(params IBaseValidationRule[] rules)
        {
            // If an unsupported rule throws, the rules before it stay added and Validate is not
            // run.
            foreach (var rule in rules)
            {
                if (rule is IValidationRule<T> validationRule)
                {
                    validationRule.Owner = this;
                    this._validationRules.Add(validationRule);
                }
                else if (rule is IApiValidationRule apiValidationRule)
                {
                    this._apiValidationRules.Add(apiValidationRule);
                }
                else
                {
                    throw new NotSupportedException($"Rule type {rule.GetType()} is not supported by {nameof(Validatable<T>)}.");
                }
            }

            // Runs once for the whole batch, even when only API rules were added.
            this.Validate();
        }

        /// <summary>
        /// Removes a specified validation rule from the <see cref="Validatable{T}"/> instance.
        /// </summary>
        /// <param name="rule">The validation rule to remove. This can be of type <see cref="IValidationRule{T}"/> or <see cref="IApiValidationRule"/>.</param>
        /// <remarks>
        /// If the rule is of type <see cref="IValidationRule{T}"/>, it is removed from the local validation rules collection and the validation process is triggered.
        /// If the rule is of type <see cref="IApiValidationRule"/>, it is removed from the API validation rules collection.
        /// </remarks>
        public void RemoveRule(IBaseValidationRule rule)
        {
            // Unsupported rule types are ignored here, unlike AddRule, and removing an absent rule
            // still revalidates.
            if (rule is IValidationRule<T> validationRule)
            {
                this._validationRules.Remove(validationRule);
                this.Validate();
            }
            else if (rule is IApiValidationRule apiValidationRule)
            {
                this._apiValidationRules.Remove(apiValidationRule);
            }
        }

        public virtual bool Validate()
        {
            // The old list is emptied in place before being replaced, so anyone holding the
            // previous Errors reference sees it empty.
            Errors.Clear();
            // Messages keep rule order; a failing rule with a null message adds a null entry.
            var errors = ValidationRules.Where(r => !r.Validate(this.Value)).Select(r => r?.ValidationMessage).ToList();
            this.Errors = errors;
            this.IsValid = this.Errors.Count == 0;
            return this.IsValid;
        }

        public virtual bool ValidateApi(int responseCode)
        {
            // Every API rule gets the same response code before any is evaluated.
            ApiValidationRules.ForEach(r => r.ResponseCode = responseCode);
            var errors = ApiValidationRules.Where(r => !r.Validate()).Select(r => r.ValidationMessage).ToList();
            // API messages go first, ahead of the current local rule messages; earlier API
            // messages are not carried over.
            errors.AddRange(ValidationRules.Where(r => !r.Validate(this.Value)).Select(r => r?.ValidationMessage));
            this.Errors = errors;
            this.IsValid = this.Errors.Count == 0;
            return this.IsValid;
        }
    }
}
