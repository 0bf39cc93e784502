/*
 * Scans every loaded assembly for concrete classes assignable to the given type. Any exception
 * during the scan, such as a type-load failure, yields null instead of a list.
 */
using System.Reflection;

namespace CyleRa.Mobile.AppTheme.Core
{
    static class AssembliesUtil {
        internal static IList<Type>? GetObjectTypes(Type type)
        {
            try {
                return AppDomain.CurrentDomain.GetAssemblies()
                    ?.SelectMany(x => x.GetTypes())
                    ?.Where(x => type.IsAssignableFrom(x) && !x.IsInterface && !x.IsAbstract)
                    ?.ToList();
            } catch {
                return null;
            }
        }
    }
}
