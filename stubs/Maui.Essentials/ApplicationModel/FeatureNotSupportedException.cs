// Stands in for Microsoft.Maui.ApplicationModel.FeatureNotSupportedException: thrown for a device feature this device lacks.
using System;

namespace Microsoft.Maui.ApplicationModel
{
    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }

        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }
}
