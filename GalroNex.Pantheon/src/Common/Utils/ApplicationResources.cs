/*
 * Reads typed values from the application-wide resource dictionary. It returns default(T) when the
 * key is missing or when the stored value cannot be turned into T.
 */
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Utils
{
    using Application = Xamarin.Forms.Application;

    public static class ApplicationResources
    {
        public static T GetValue<T>(string key)
        {
            if (!Application.Current.Resources.TryGetValue(key, out var value))
            {
                return default;
            }

            return CastTo<T>(value);
        }

        private static T CastTo<T>(object value)
        {
            Type baseType = typeof(T);
            Type t = value.GetType();
            
            if (baseType.IsAssignableFrom(t))
            {
                return (T)value;
            }

            // A value stored as OnPlatform<T> goes through its implicit conversion to T, which
            // yields the current platform's value.
            if (value is OnPlatform<T> onPlatform)
            {
                return onPlatform;
            }

            return default;
        }
    }
}
