/*
 * Converts arbitrary objects to primitive types, enums or non-empty strings, with a fallback
 * value. Each numeric, boolean and char method calls the matching Convert method. On any exception
 * it returns the given default, and with no default it rethrows the original exception. The enum
 * method returns its default on any failure.
 */
using System;

namespace Golf.Helpers
{
    public static class ObjectConverterHelper
    {
        /// <summary>
        /// Parses obj.ToString() ignoring case; a null obj throws inside the try and so yields
        /// defaultValue, as does a TEnum that is not an enum. A numeric string such as "3" also
        /// parses, to the value 3 whether or not a member is named for it.
        /// </summary>
        public static TEnum SafeConvertToEnum<TEnum>(this object obj, TEnum defaultValue) where TEnum : struct
        {
            try
            {
                var allowedPresUnitsSet = Enum.TryParse(obj.ToString(), true, out TEnum result);
                if (allowedPresUnitsSet)
                {
                    return result;
                }
            }
            catch { }

            return defaultValue;
        }

        public static bool SafeConvertToBoolean(this object obj, bool? defaultValue = default(bool?))
        {
            try
            {
                // Convert.ToBoolean accepts "true" or "false" in any case and treats nonzero
                // numbers as true, and null gives false. Text such as "yes" throws FormatException
                // and goes to the catch.
                return Convert.ToBoolean(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                // A bare throw keeps the original exception type and stack trace, so the caller
                // sees the FormatException, InvalidCastException or OverflowException that Convert
                // raised.
                throw;
            }
        }

        public static byte SafeConvertToByte(this object obj, byte? defaultValue = default(byte?))
        {
            try
            {
                // Out-of-range values throw OverflowException: 300 with defaultValue 0 returns 0,
                // and 300 with no default rethrows.
                return Convert.ToByte(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static char SafeConvertToChar(this object obj, char? defaultValue = default(char?))
        {
            try
            {
                // A string must be exactly one character long, so "ab" throws FormatException.
                return Convert.ToChar(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static decimal SafeConvertToDecimal(this object obj, decimal? defaultValue = default(decimal?))
        {
            try
            {
                return Convert.ToDecimal(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static double SafeConvertToDouble(this object obj, double? defaultValue = default(double?))
        {
            try
            {
                return Convert.ToDouble(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static float SafeConvertToFloat(this object obj, float? defaultValue = default(float?))
        {
            try
            {
                return Convert.ToSingle(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static short SafeConvertToInt16(this object obj, short? defaultValue = default(short?))
        {
            try
            {
                return Convert.ToInt16(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static int SafeConvertToInt32(this object obj, int? defaultValue = default(int?))
        {
            try
            {
                // Floating-point input is rounded to the nearest integer with ties to even, so 2.5
                // gives 2 and 3.5 gives 4. Null gives 0 without reaching the catch.
                return Convert.ToInt32(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static long SafeConvertToInt64(this object obj, long? defaultValue = default(long?))
        {
            try
            {
                return Convert.ToInt64(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static string SafeConvertToNonEmptyString(this object obj, string defaultValue)
        {
            // A null obj and an empty ToString result both return defaultValue, while
            // whitespace-only text is returned as is.
            var toStr = obj?.ToString();
            return string.IsNullOrEmpty(toStr) ? defaultValue : toStr;
        }

        public static sbyte SafeConvertToSByte(this object obj, sbyte? defaultValue = default(sbyte?))
        {
            try
            {
                return Convert.ToSByte(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static ushort SafeConvertToUnsignedInt16(this object obj, ushort? defaultValue = default(ushort?))
        {
            try
            {
                return Convert.ToUInt16(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static uint SafeConvertToUnsignedInt32(this object obj, uint? defaultValue = default(uint?))
        {
            try
            {
                // Negative input such as -1 is out of range and throws OverflowException before
                // the default applies.
                return Convert.ToUInt32(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

        public static ulong SafeConvertToUnsignedInt64(this object obj, ulong? defaultValue = default(ulong?))
        {
            try
            {
                return Convert.ToUInt64(obj);
            }
            catch (Exception)
            {
                if (defaultValue != null)
                {
                    return defaultValue.Value;
                }

                throw;
            }
        }

    }
}
