// Stand-in for the CyleRa backend's customer account service (called by 016's ICyleRaAuthenticationApiRefit
// and ICyleRaEmailOptInApiRefit): user-info lookups, customer and guest tokens, create/read/update a customer,
// password policy, forgot-password e-mails and the e-mail opt-in. Customers live in memory per host; a refused
// request answers the FaultContract JSON ({"ErrorCode":n,"Message":"..."}) that 002 decodes.
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Models.WebFaults;

namespace CyleRaApi
{
    public static class CustomerEndpoints
    {
        /// <summary>
        /// How the app's Refit clients write and read JSON (camelCase, enums by name).
        /// </summary>
        internal static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };

        /// <summary>
        /// How answers are written: enums as numbers, which both the app's Refit settings (no string-enum converter) and
        /// Refit's defaults read.
        /// </summary>
        internal static readonly JsonSerializerOptions JsonOut = new(JsonSerializerDefaults.Web);

        private static readonly PasswordPolicyRegex[] PasswordPolicy =
        {
            new() { PolicyDescription = "At least 8 characters", PolicyRegularExpression = "^.{8,}$" },
            new() { PolicyDescription = "At least one letter", PolicyRegularExpression = "[A-Za-z]" },
            new() { PolicyDescription = "At least one number", PolicyRegularExpression = "[0-9]" },
        };

        private sealed class Customer
        {
            public CustomerProfileResponse Profile;
            public string Password;
        }

        private sealed class Token
        {
            public string Email;
            public Customer Customer;
            public DateTime Expires;
        }

        /// <summary>
        /// One host's customers and tokens.
        /// </summary>
        private sealed class Store
        {
            public readonly List<Customer> Customers = new();
            public readonly Dictionary<string, Token> Tokens = new();

            public Customer ByEmail(string email) => Customers.FirstOrDefault(c => string.Equals(c.Profile.EmailAddress, email?.Trim(), StringComparison.OrdinalIgnoreCase));
            public Customer ByUsername(string name) => string.IsNullOrWhiteSpace(name) ? null : Customers.FirstOrDefault(c => string.Equals(c.Profile.Username, name.Trim(), StringComparison.OrdinalIgnoreCase));

            public string Issue(string email, Customer customer, int minutes)
            {
                var value = Guid.NewGuid().ToString("N");
                Tokens[value] = new Token { Email = email, Customer = customer, Expires = DateTime.UtcNow.AddMinutes(minutes > 0 ? minutes : 60) };
                return value;
            }

            public Token Find(string value) => value != null && Tokens.TryGetValue(value, out var token) && token.Expires > DateTime.UtcNow ? token : null;
        }

        private const string StoreKey = "CyleRaApi.Customers";

        /// <summary>
        /// The customer whose token the request carries in the CustomerToken header, or null (for other areas
        /// that need to know who calls).
        /// </summary>
        public static CustomerProfileResponse GetSignedInCustomer(HttpContext context)
        {
            if (context.Items[StoreKey] is not Store store)
            {
                return null;
            }
            lock (store)
            {
                return store.Find(context.Request.Headers["CustomerToken"].FirstOrDefault())?.Customer?.Profile;
            }
        }

        /// <summary>
        /// The first registered customer that <paramref name="match"/> accepts, or null (for other areas that look
        /// customers up by id or e-mail).
        /// </summary>
        public static CustomerProfileResponse FindCustomer(HttpContext context, Func<CustomerProfileResponse, bool> match)
        {
            if (context.Items[StoreKey] is not Store store)
            {
                return null;
            }
            lock (store)
            {
                return store.Customers.FirstOrDefault(c => match(c.Profile))?.Profile;
            }
        }

        /// <summary>
        /// Every registered customer (for other areas that list customers, e.g. friend suggestions).
        /// </summary>
        public static List<CustomerProfileResponse> Customers(HttpContext context)
        {
            if (context.Items[StoreKey] is not Store store)
            {
                return new List<CustomerProfileResponse>();
            }
            lock (store)
            {
                return store.Customers.Select(c => c.Profile).ToList();
            }
        }

        public static void MapCustomers(this WebApplication app)
        {
            var store = new Store();
            app.Use(async (context, next) =>
            {
                context.Items[StoreKey] = store;
                await next();
            });

            app.MapGet("/rest/customers/user-info", (string q, string email, string id) =>
            {
                lock (store)
                {
                    var customer = q == "username" ? store.ByUsername(id) : store.ByEmail(email);
                    return Results.Json(new UserInfo { IsRegistered = customer != null, EmailAddress = customer?.Profile.EmailAddress, Username = customer?.Profile.Username }, Json);
                }
            });

            app.MapPost("/rest/customers/{email}/authentication-token", async (HttpContext context, string email, int? timeout) =>
            {
                var credentials = await Read<CustomerCredentials>(context);
                lock (store)
                {
                    var customer = store.ByEmail(email);
                    if (customer == null || credentials?.Password != customer.Password)
                    {
                        return Fault(StatusCodes.Status403Forbidden, ErrorCode.UserInvalidCredentials, "Invalid e-mail address or password.");
                    }
                    return Results.Json(store.Issue(customer.Profile.EmailAddress, customer, timeout ?? 60), Json);
                }
            });

            app.MapPost("/rest/customers/{email}/authentication-token/validate", async (HttpContext context, string email) =>
            {
                var value = (await new StreamReader(context.Request.Body).ReadToEndAsync()).Trim().Trim('"');
                lock (store)
                {
                    var token = store.Find(value);
                    return Results.Json(token != null && string.Equals(token.Email, email, StringComparison.OrdinalIgnoreCase), Json);
                }
            });

            app.MapPost("/rest/customers/{email}/guest-token", (string email, int? timeout, HttpRequest request) =>
            {
                var errorIfExists = !string.Equals(request.Query["error-if-exists"], "false", StringComparison.OrdinalIgnoreCase);
                lock (store)
                {
                    if (!IsEmail(email))
                    {
                        return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A valid email address is required.");
                    }
                    if (errorIfExists && store.ByEmail(email) != null)
                    {
                        return Fault(StatusCodes.Status400BadRequest, ErrorCode.ValueAlreadyExist, "The email address belongs to a registered customer; please log in.");
                    }
                    return Results.Json(store.Issue(email.Trim(), null, timeout ?? 60), Json);
                }
            });

            app.MapPut("/rest/customers", async (HttpContext context) =>
            {
                var input = await Read<CustomerProfileNew>(context);
                lock (store)
                {
                    var refused = CheckNewCustomer(store, input);
                    if (refused != null)
                    {
                        return refused;
                    }
                    store.Customers.Add(new Customer
                    {
                        Password = input.Password,
                        Profile = new CustomerProfileResponse
                        {
                            CustomerID = Guid.NewGuid().ToString(),
                            EmailAddress = input.EmailAddress.Trim(),
                            Username = input.Username,
                            FirstName = input.FirstName,
                            LastName = input.LastName,
                            Gender = input.Gender,
                            DateOfBirth = input.DateOfBirth,
                            PhoneNumber = input.PhoneNumber,
                            Address = input.Address
                        }
                    });
                    return Results.StatusCode(StatusCodes.Status201Created);
                }
            });

            app.MapGet("/rest/customers/{email}", (HttpContext context, string email) =>
            {
                lock (store)
                {
                    var token = store.Find(context.Request.Headers["CustomerToken"].FirstOrDefault());
                    if (token?.Customer == null || !string.Equals(token.Customer.Profile.EmailAddress, email, StringComparison.OrdinalIgnoreCase))
                    {
                        return Fault(StatusCodes.Status403Forbidden, ErrorCode.CustomerTokenInvalid, "The customer token is invalid or expired.");
                    }
                    return Results.Json(token.Customer.Profile, JsonOut);
                }
            });

            // The customer is the token's; the e-mail in the path may be the new one.
            app.MapPost("/rest/customers/{email}", async (HttpContext context, string email) =>
            {
                var update = await Read<CustomerProfileResponse>(context);
                lock (store)
                {
                    var customer = store.Find(context.Request.Headers["CustomerToken"].FirstOrDefault())?.Customer;
                    if (customer == null)
                    {
                        return Fault(StatusCodes.Status403Forbidden, ErrorCode.CustomerTokenInvalid, "The customer token is invalid or expired.");
                    }
                    var refused = CheckProfile(store, update, customer);
                    if (refused != null)
                    {
                        return refused;
                    }
                    update.CustomerID = customer.Profile.CustomerID;
                    update.EmailAddress = update.EmailAddress.Trim();
                    customer.Profile = update;
                    return Results.NoContent();
                }
            });

            app.MapGet("/rest/lookups/password-policy/regex", () => Results.Json(PasswordPolicy, Json));

            // No e-mail leaves this machine: a known customer is simply acknowledged.
            app.MapPost("/rest/customers/{email}/forgot-password-emails", (string email) =>
            {
                lock (store)
                {
                    return store.ByEmail(email) == null
                        ? Fault(StatusCodes.Status404NotFound, ErrorCode.RequestDataInvalid, "The customer does not exist or is inactive.")
                        : Results.NoContent();
                }
            });

            app.MapPost("/rest/customers/email-opt-ins", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                return IsEmail(form["EmailAddress"])
                    ? Results.NoContent()
                    : Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A valid email address is required.");
            });
        }

        /// <summary>
        /// A fault as 002's FaultContractUtil reads it: PascalCase names, the code as a number.
        /// </summary>
        internal static IResult Fault(int status, ErrorCode code, string message) =>
            Results.Json(new FaultContract { ErrorCode = code, Message = message }, new JsonSerializerOptions(), statusCode: status);

        /// <summary>
        /// The request body as <typeparamref name="T"/>, or the default when it is not JSON of that shape (for the other
        /// areas too).
        /// </summary>
        internal static async Task<T> Read<T>(HttpContext context)
        {
            try
            {
                return await JsonSerializer.DeserializeAsync<T>(context.Request.Body, Json);
            }
            catch (JsonException)
            {
                return default;
            }
        }

        private static bool IsEmail(string value) => value != null && Regex.IsMatch(value.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        private static IResult CheckNewCustomer(Store store, CustomerProfileNew input)
        {
            if (input == null || !IsEmail(input.EmailAddress))
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A valid email address is required.");
            }
            if (PasswordPolicy.Any(p => !Regex.IsMatch(input.Password ?? string.Empty, p.PolicyRegularExpression)))
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "The password does not meet the password policy.");
            }
            return CheckProfile(store, new CustomerProfileResponse { EmailAddress = input.EmailAddress, Username = input.Username, FirstName = input.FirstName, LastName = input.LastName }, null);
        }

        /// <summary>
        /// The rules a new or changed profile must meet; null when it does. Messages name the field the way
        /// 016's AccountValidationApiErrorService matches them.
        /// </summary>
        private static IResult CheckProfile(Store store, CustomerProfileResponse profile, Customer self)
        {
            if (profile == null || !IsEmail(profile.EmailAddress))
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A valid email address is required.");
            }
            var sameEmail = store.ByEmail(profile.EmailAddress);
            if (sameEmail != null && sameEmail != self)
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "The email address is already in use.");
            }
            if (!string.IsNullOrWhiteSpace(profile.Username))
            {
                if (profile.Username.Trim().Length < 5)
                {
                    return Fault(StatusCodes.Status400BadRequest, ErrorCode.FieldTooShort, "The username is too short.");
                }
                var sameName = store.ByUsername(profile.Username);
                if (sameName != null && sameName != self)
                {
                    return Fault(StatusCodes.Status400BadRequest, ErrorCode.ValueAlreadyExist, "The username is already in use.");
                }
            }
            if (string.IsNullOrWhiteSpace(profile.FirstName))
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A first name is required.");
            }
            if (string.IsNullOrWhiteSpace(profile.LastName))
            {
                return Fault(StatusCodes.Status400BadRequest, ErrorCode.RequestDataInvalid, "A last name is required.");
            }
            return null;
        }
    }
}
