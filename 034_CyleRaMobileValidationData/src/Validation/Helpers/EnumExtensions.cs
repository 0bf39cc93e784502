using System;

namespace Cylera.Mobile.Validation.Data.Validation.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Parses a name (case-insensitive) into <typeparamref name="T"/>; an unknown or empty name gives the enum's default.
        /// </summary>
        public static T ParseEnum<T>(string value) where T : struct, Enum
        {
            return Enum.TryParse(value, true, out T result) ? result : default(T);
        }
    }
}
