// Stands in for Microsoft.Maui.ApplicationModel.PermissionException: thrown for a permission the app lacks.
using System;

namespace Microsoft.Maui.ApplicationModel
{
    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException()
        {
        }

        public PermissionException(string message) : base(message)
        {
        }
    }
}
