// Stand-in for the CyleRa push notification server's device registration (006's IGNNotificationsAPI GET/POST
// /api/DeviceRegistration and ICompeteDevicesNotificationsRestApi DELETE /api/DeviceRegistration): per customer and
// app, the devices registered for push notifications, kept in memory. Not the real server.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;

namespace CyleRaApi
{
    public static class DeviceRegistrationEndpoints
    {
        /// <summary>
        /// A customer as the server keeps it (006's NotificationApi.User).
        /// </summary>
        private sealed class User
        {
            public Guid CustomerID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public List<AppSubscription> AppList { get; set; } = new();
        }

        /// <summary>
        /// One app of the customer with its devices (006's NotificationApi.AppSubscription); settings are kept as sent.
        /// </summary>
        private sealed class AppSubscription
        {
            public string AppID { get; set; }
            public List<PushDevice> DeviceList { get; set; } = new();
            public List<JsonElement> Settings { get; set; } = new();
            public DateTime CreatedOn { get; set; }
            public bool Active { get; set; } = true;
        }

        /// <summary>
        /// The body of a registration (006's DeviceRegistrationRequest).
        /// </summary>
        private sealed class Registration
        {
            public User Customer { get; set; }
            public PushDevice Device { get; set; }
        }

        public static void MapDeviceRegistration(this WebApplication app)
        {
            const string route = "/api/DeviceRegistration";
            var users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);

            // The signed-in customer with its devices; 404 before its first registration.
            app.MapGet(route, (HttpContext context, string appID) =>
            {
                var customer = CustomerEndpoints.GetSignedInCustomer(context);
                if (customer == null)
                {
                    return Results.Unauthorized();
                }
                lock (users)
                {
                    return users.TryGetValue(customer.CustomerID, out var user) ? Results.Json(user, CustomerEndpoints.JsonOut) : Results.NotFound();
                }
            });

            // Registers (or updates) the device for the signed-in customer and the app; answers the customer.
            app.MapPost(route, async (HttpContext context, string appID) =>
            {
                var input = await JsonSerializer.DeserializeAsync<Registration>(context.Request.Body, CustomerEndpoints.Json);
                var customer = CustomerEndpoints.GetSignedInCustomer(context);
                if (customer == null)
                {
                    return Results.Unauthorized();
                }
                if (input?.Device == null || input.Device.DeviceID == Guid.Empty || string.IsNullOrWhiteSpace(appID))
                {
                    return Results.BadRequest();
                }
                lock (users)
                {
                    if (!users.TryGetValue(customer.CustomerID, out var user))
                    {
                        users[customer.CustomerID] = user = new User { CustomerID = Guid.Parse(customer.CustomerID) };
                    }
                    user.FirstName = input.Customer?.FirstName ?? user.FirstName;
                    user.LastName = input.Customer?.LastName ?? user.LastName;
                    user.Email = input.Customer?.Email ?? user.Email;
                    var subscription = user.AppList.FirstOrDefault(a => a.AppID == appID);
                    if (subscription == null)
                    {
                        user.AppList.Add(subscription = new AppSubscription { AppID = appID, CreatedOn = DateTime.UtcNow });
                    }
                    subscription.DeviceList.RemoveAll(d => d.DeviceID == input.Device.DeviceID);
                    input.Device.LastUpdatedOnUtc = DateTime.UtcNow;
                    subscription.DeviceList.Add(input.Device);
                    return Results.Json(user, CustomerEndpoints.JsonOut);
                }
            });

            // Unregisters the device from the app for whoever registered it: it stays listed, inactive. Answers whether it was found.
            app.MapDelete(route, (string deviceID, string appID) =>
            {
                lock (users)
                {
                    var devices = users.Values.SelectMany(u => u.AppList).Where(a => a.AppID == appID).SelectMany(a => a.DeviceList)
                        .Where(d => Guid.TryParse(deviceID, out var id) && d.DeviceID == id).ToList();
                    foreach (var device in devices)
                    {
                        device.Active = false;
                        device.LastUpdatedOnUtc = DateTime.UtcNow;
                    }
                    return Results.Json(devices.Count > 0);
                }
            });
        }
    }
}
