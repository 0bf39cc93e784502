// Stands in for Microsoft.Maui.ApplicationModel.FeatureNotEnabledException: thrown for a device feature that is switched off.
using System;

namespace Microsoft.Maui.ApplicationModel
{
    public class FeatureNotEnabledException : InvalidOperationException
    {
        public FeatureNotEnabledException()
        {
        }

        public FeatureNotEnabledException(string message) : base(message)
        {
        }
    }
}
