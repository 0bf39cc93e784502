/*
 * Reads the first attribute of the requested type from the enum field that matches the value's
 * name, returning null when the field has none.
 */
using System.Reflection;

namespace CyleRa.Mobile.AppTheme.Core
{
    internal static class EnumAttributeUtil
    {
        public static T? GetAttributeOfType<T>(this Enum enum_) where T : Attribute
        {
            Type type = enum_.GetType();
            MemberInfo[] memInfo = type.GetMember(enum_.ToString());
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0
                ? default(T)
                : (T)attributes[0];
        }
    }
}
