/*
 * Pairs a customer record with the push device to register for that customer.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;

namespace CyleRa.Compete.Services.NotificationApi
{
    public class DeviceRegistrationRequest
    {
        public User Customer { get; set; }
        public PushDevice Device { get; set; }
    }
}
