/*
 * Gives every subclass a string indexer that reads and writes its public instance properties by
 * name through reflection, with names matched regardless of case.
 */
using System;
using System.Reflection;

namespace GalroNex.Pantheon.Models.Models
{
    public abstract class Model
    {
        private const BindingFlags CONTROLLER_FLAGS = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance;

        public virtual object this[string propertyName]
        {
            get
            {
                // A blank name gets null, and so does a name that matches no property.
                if (string.IsNullOrWhiteSpace(propertyName))
                    return null;

                var propertyInfo = GetType().GetProperty(propertyName, CONTROLLER_FLAGS);

                return propertyInfo == null ? null : propertyInfo.GetValue(this);
            }
            set
            {
                var propertyInfo = GetType().GetProperty(propertyName, CONTROLLER_FLAGS);
                if (propertyInfo == null) return;

                // Nullable types are unwrapped so that Convert.ChangeType gets a real target type:
                // for an int? property, "5" becomes 5.
                var targetType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;

                propertyInfo.SetValue(this, value == null ? null : Convert.ChangeType(value, targetType));
            }
        }
    }
}
