using System;

namespace Cylera.Mobile.Services.Common.MessageHandler
{
    /// <summary>
    /// A request that could not be sent because the device has no internet connection.
    /// </summary>
    public class NoInternetException : Exception
    {
    }
}
