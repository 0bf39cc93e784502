using System;

namespace SharedRefitInternalGenerated
{
    /// <summary>
    /// Marks the checked-in Refit clients (Refit/Implementation) so a linker keeps them: they are
    /// only reached through reflection, by <c>RestService.For</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    internal sealed class PreserveAttribute : Attribute
    {
    }
}
