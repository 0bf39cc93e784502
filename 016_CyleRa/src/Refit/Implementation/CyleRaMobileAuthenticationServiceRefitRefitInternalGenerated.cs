/*
 * Implements two HTTP API interfaces, ICyleRaAuthenticationApiRefit and ICyleRaEmailOptInApiRefit,
 * without writing any request code by hand. Each method packs its arguments into an object array
 * in declaration order. It then asks the injected IRequestBuilder for a function keyed by method
 * name and parameter types, calls that function with the shared HttpClient, and awaits the
 * returned task cast to the method's result type. Routes, serialization and HTTP error handling
 * all live behind that function, not here. The ModuleInitializer, the DynamicDependency and the
 * local Preserve attribute at the bottom keep these classes from being trimmed, because nothing in
 * this file constructs them.
 */
#pragma warning disable


namespace Refit.Implementation {
    /// <summary>
    /// Excludes the container from coverage, keeps the debugger from stepping into it as user code,
    /// and hides it from IntelliSense. The Preserve attribute used here is the sealed one declared
    /// at the end of this file, not the public one in AuthenticationServiceRefit.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [CyleRa.Mobile.Services.AuthenticationServiceRefitRefitInternalGenerated.Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <summary>
        /// The runtime runs a ModuleInitializer once, when the module loads. The body is empty, so
        /// the useful part is the DynamicDependency, which tells the trimmer to keep all members of
        /// Generated, including both nested client classes.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(Generated))]
        public static void Initialize()
        {
            
        }
        /// <summary>
        /// Implements ICyleRaAuthenticationApiRefit. Each member exists twice, as a public method
        /// and as an explicit interface method. Calls made through the interface always reach the
        /// explicit one, so changes must be made in both.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [CyleRa.Mobile.Services.AuthenticationServiceRefitRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaMobileServicesAuthenticationServiceRefitICyleRaAuthenticationApiRefit : CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit
        {
            /// <summary>
            /// Parameter types of GetCustomerUserInfoByEmailAsync, passed with the method name so
            /// the builder can tell overloads apart. The order must match the parameters. It is
            /// static readonly, so the array is built once per class and shared by every call.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(string) };
            
            /// <summary>
            /// Supplies the per-method request functions. The constructor does no null check, so a
            /// null builder only fails when the first method runs.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Handed unchanged to every request function, so whatever configuration this client
            /// carries applies to all calls made through this object.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies exactly as given and makes no HTTP call, so constructing
            /// the client never touches the network.
            /// </summary>
            public CyleRaMobileServicesAuthenticationServiceRefitICyleRaAuthenticationApiRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            public async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo> GetCustomerUserInfoByEmailAsync(string customeremail)
            {
                // Arguments are boxed positionally; the request function reads them by index, so
                // this order must match both the parameter list and the type array.
                object[] ______arguments = new object[] { customeremail };
                // Looked up on every call. The string must equal the interface method name
                // exactly, so renaming the method without changing this literal breaks the lookup.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerUserInfoByEmailAsync", ______typeParameters);
                // The function returns object, and the cast assumes the builder produced a Task of
                // UserInfo; any other result type throws InvalidCastException here.
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context.
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Two entries, string and string array, matching GetCustomerAsync(customeremail,
            /// options). The numeric suffixes only keep the static field names distinct.
            /// </summary>
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(string), typeof(string[]) };
            
            /// <summary>
            /// options goes into the argument array as the array reference itself, null included;
            /// how it is encoded in the request is up to the builder's function.
            /// </summary>
            public async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse> GetCustomerAsync(string customeremail, string[] options)
            {
                object[] ______arguments = new object[] { customeremail, options };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerAsync", ______typeParameters0);
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// profile is keyed by its declared type, CustomerProfileResponse, whatever runtime
            /// object the caller passes.
            /// </summary>
            private static readonly System.Type[] ______typeParameters1 = new System.Type[] { typeof(string), typeof(CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse) };
            
            /// <summary>
            /// Returns a plain Task: the request is awaited for completion and exceptions only, and
            /// no response value is read.
            /// </summary>
            public async System.Threading.Tasks.Task UpdateCustomerProfileAsync(string customeremail, CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse profile)
            {
                object[] ______arguments = new object[] { customeremail, profile };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateCustomerProfileAsync", ______typeParameters1);
                // The cast is to non-generic Task; awaiting it rethrows any failure from the
                // request function to the caller.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Four types; timeout and errorIfUserExist are value types, so they are boxed when
            /// placed in the argument array.
            /// </summary>
            private static readonly System.Type[] ______typeParameters2 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.GuestCredentials), typeof(bool) };
            
            /// <summary>
            /// No range or null checks happen here; a timeout of 0 or -1 and a null credentials
            /// object reach the request function unchanged.
            /// </summary>
            public async System.Threading.Tasks.Task<string> GetGuestTokenAsync(string email, int timeout, CyleRa.Mobile.Models.DataContracts.GuestCredentials credentials, bool errorIfUserExist)
            {
                object[] ______arguments = new object[] { email, timeout, credentials, errorIfUserExist };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestTokenAsync", ______typeParameters2);
                return await ((System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Same shape as the guest token key minus the trailing bool: string, int,
            /// CustomerCredentials.
            /// </summary>
            private static readonly System.Type[] ______typeParameters3 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.CustomerCredentials) };
            
            /// <summary>
            /// Returns whatever token string the request function yields; an empty or null result
            /// is passed back as is.
            /// </summary>
            public async System.Threading.Tasks.Task<string> GetCustomerTokenAsync(string customeremail, int timeout, CyleRa.Mobile.Models.DataContracts.CustomerCredentials credentials)
            {
                object[] ______arguments = new object[] { customeremail, timeout, credentials };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerTokenAsync", ______typeParameters3);
                return await ((System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Both parameters are strings, so swapping customeremail and token in the argument
            /// array would still pass the type lookup. Positional order is the only thing that
            /// keeps them apart.
            /// </summary>
            private static readonly System.Type[] ______typeParameters4 = new System.Type[] { typeof(string), typeof(string) };
            
            /// <summary>
            /// The bool comes entirely from the request function; this method adds no logic of its
            /// own.
            /// </summary>
            public async System.Threading.Tasks.Task<bool> ValidateCustomerTokenAsync(string customeremail, string token)
            {
                object[] ______arguments = new object[] { customeremail, token };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateCustomerTokenAsync", ______typeParameters4);
                return await ((System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Here the profile object comes first and the int second, unlike the methods keyed on
            /// an email string.
            /// </summary>
            private static readonly System.Type[] ______typeParameters5 = new System.Type[] { typeof(CyleRa.Mobile.Models.DataContracts.CustomerProfileNew), typeof(int) };
            
            /// <summary>
            /// Completes with no value, so success means only that the awaited task finished
            /// without throwing.
            /// </summary>
            public async System.Threading.Tasks.Task CreateNewCustomer(CyleRa.Mobile.Models.DataContracts.CustomerProfileNew input, int channelid)
            {
                object[] ______arguments = new object[] { input, channelid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateNewCustomer", ______typeParameters5);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Takes no parameters, so no static type array is declared for it.
            /// </summary>
            public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CyleRa.Mobile.Models.DataContracts.PasswordPolicyRegex>> GetPasswordPolicyRegexes()
            {
                // Array.Empty returns a cached zero-length array, so parameterless calls allocate
                // no argument array.
                object[] ______arguments = System.Array.Empty<object>();
                // An empty type array selects the parameterless method named
                // GetPasswordPolicyRegexes.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPasswordPolicyRegexes", System.Array.Empty<System.Type>());
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CyleRa.Mobile.Models.DataContracts.PasswordPolicyRegex>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Same contents as the array for the email lookup, but each method keeps its own
            /// field.
            /// </summary>
            private static readonly System.Type[] ______typeParameters6 = new System.Type[] { typeof(string) };
            
            /// <summary>
            /// Looks a user up by username instead of email and returns the same UserInfo type as
            /// the email lookup.
            /// </summary>
            public async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo> GetCustomerUserInfoByUserNameAsync(string username)
            {
                object[] ______arguments = new object[] { username };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerUserInfoByUserNameAsync", ______typeParameters6);
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Three types in parameter order: email string, int channel id, and the request body
            /// type.
            /// </summary>
            private static readonly System.Type[] ______typeParameters7 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.SendForgotPasswordEmailRequest) };
            
            /// <summary>
            /// Sends the email, channel id and request object together; like the other Task-only
            /// methods, it reports failure only by throwing.
            /// </summary>
            public async System.Threading.Tasks.Task SendForgotPasswordRequest(string customeremail, int channelid, CyleRa.Mobile.Models.DataContracts.SendForgotPasswordEmailRequest forgotPasswordRequest)
            {
                object[] ______arguments = new object[] { customeremail, channelid, forgotPasswordRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendForgotPasswordRequest", ______typeParameters7);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// The arrays numbered 8 through 16 belong to the explicit interface methods, in the
            /// same order as the public ones. GetPasswordPolicyRegexes has none, so 14 is followed
            /// by 15 for the username lookup.
            /// </summary>
            private static readonly System.Type[] ______typeParameters8 = new System.Type[] { typeof(string) };
            
            /// <summary>
            /// This is the explicit interface path that callers through
            /// ICyleRaAuthenticationApiRefit take. It holds its own type array with the same
            /// types as the public method, and both must stay in step.
            /// </summary>
            async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetCustomerUserInfoByEmailAsync(string customeremail)
            {
                object[] ______arguments = new object[] { customeremail };
                // It uses the same name string and the same types as the public method, so both
                // paths resolve to the same request function and send identical requests.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerUserInfoByEmailAsync", ______typeParameters8);
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters0 for the explicit GetCustomerAsync.
            /// </summary>
            private static readonly System.Type[] ______typeParameters9 = new System.Type[] { typeof(string), typeof(string[]) };
            
            async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetCustomerAsync(string customeremail, string[] options)
            {
                object[] ______arguments = new object[] { customeremail, options };
                // The lookup uses the method name only, not the qualified interface name, so it
                // matches the same interface member as the public path.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerAsync", ______typeParameters9);
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters1 for the explicit UpdateCustomerProfileAsync.
            /// </summary>
            private static readonly System.Type[] ______typeParameters10 = new System.Type[] { typeof(string), typeof(CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse) };
            
            async System.Threading.Tasks.Task global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.UpdateCustomerProfileAsync(string customeremail, CyleRa.Mobile.Models.DataContracts.CustomerProfileResponse profile)
            {
                object[] ______arguments = new object[] { customeremail, profile };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateCustomerProfileAsync", ______typeParameters10);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters2; timeout and errorIfUserExist are boxed here as well.
            /// </summary>
            private static readonly System.Type[] ______typeParameters11 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.GuestCredentials), typeof(bool) };
            
            async System.Threading.Tasks.Task<string> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetGuestTokenAsync(string email, int timeout, CyleRa.Mobile.Models.DataContracts.GuestCredentials credentials, bool errorIfUserExist)
            {
                object[] ______arguments = new object[] { email, timeout, credentials, errorIfUserExist };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestTokenAsync", ______typeParameters11);
                return await ((System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters3 for the explicit GetCustomerTokenAsync.
            /// </summary>
            private static readonly System.Type[] ______typeParameters12 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.CustomerCredentials) };
            
            async System.Threading.Tasks.Task<string> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetCustomerTokenAsync(string customeremail, int timeout, CyleRa.Mobile.Models.DataContracts.CustomerCredentials credentials)
            {
                object[] ______arguments = new object[] { customeremail, timeout, credentials };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerTokenAsync", ______typeParameters12);
                return await ((System.Threading.Tasks.Task<string>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Two string types; as in the public path, only argument order tells email and token
            /// apart.
            /// </summary>
            private static readonly System.Type[] ______typeParameters13 = new System.Type[] { typeof(string), typeof(string) };
            
            async System.Threading.Tasks.Task<bool> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.ValidateCustomerTokenAsync(string customeremail, string token)
            {
                object[] ______arguments = new object[] { customeremail, token };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateCustomerTokenAsync", ______typeParameters13);
                return await ((System.Threading.Tasks.Task<bool>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters5, with the profile first and the channel id second.
            /// </summary>
            private static readonly System.Type[] ______typeParameters14 = new System.Type[] { typeof(CyleRa.Mobile.Models.DataContracts.CustomerProfileNew), typeof(int) };
            
            async System.Threading.Tasks.Task global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.CreateNewCustomer(CyleRa.Mobile.Models.DataContracts.CustomerProfileNew input, int channelid)
            {
                object[] ______arguments = new object[] { input, channelid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateNewCustomer", ______typeParameters14);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// The explicit parameterless method also uses Array.Empty for both arguments and
            /// types, with no field of its own.
            /// </summary>
            async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CyleRa.Mobile.Models.DataContracts.PasswordPolicyRegex>> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetPasswordPolicyRegexes()
            {
                object[] ______arguments = System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPasswordPolicyRegexes", System.Array.Empty<System.Type>());
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CyleRa.Mobile.Models.DataContracts.PasswordPolicyRegex>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Mirrors ______typeParameters6 for the username lookup.
            /// </summary>
            private static readonly System.Type[] ______typeParameters15 = new System.Type[] { typeof(string) };
            
            async System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo> global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.GetCustomerUserInfoByUserNameAsync(string username)
            {
                object[] ______arguments = new object[] { username };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerUserInfoByUserNameAsync", ______typeParameters15);
                return await ((System.Threading.Tasks.Task<CyleRa.Mobile.Models.DataContracts.UserInfo>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// Last array of the authentication client; mirrors ______typeParameters7.
            /// </summary>
            private static readonly System.Type[] ______typeParameters16 = new System.Type[] { typeof(string), typeof(int), typeof(CyleRa.Mobile.Models.DataContracts.SendForgotPasswordEmailRequest) };
            
            async System.Threading.Tasks.Task global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaAuthenticationApiRefit.SendForgotPasswordRequest(string customeremail, int channelid, CyleRa.Mobile.Models.DataContracts.SendForgotPasswordEmailRequest forgotPasswordRequest)
            {
                object[] ______arguments = new object[] { customeremail, channelid, forgotPasswordRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendForgotPasswordRequest", ______typeParameters16);
                // Awaited for completion only; an exception from the request function reaches the
                // caller through the interface.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Implements ICyleRaEmailOptInApiRefit with the same public-plus-explicit pattern as the
        /// authentication client.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [CyleRa.Mobile.Services.AuthenticationServiceRefitRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        class CyleRaMobileServicesAuthenticationServiceRefitICyleRaEmailOptInApiRefit : CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaEmailOptInApiRefit
        {
            /// <summary>
            /// A single parameter type: the opt-in body class from the AuthenticationServiceRefit
            /// namespace.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(CyleRa.Mobile.Services.AuthenticationServiceRefit.CustomerEmailOptInBody) };
            
            /// <summary>
            /// Injected the same way as in the authentication client, with no null check.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores the client and builder as given; nothing is sent until CreateCustomerOptIn
            /// runs.
            /// </summary>
            public CyleRaMobileServicesAuthenticationServiceRefitICyleRaEmailOptInApiRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <summary>
            /// Passes body as the only argument and completes without a value; a null body still
            /// reaches the request function.
            /// </summary>
            public async System.Threading.Tasks.Task CreateCustomerOptIn(CyleRa.Mobile.Services.AuthenticationServiceRefit.CustomerEmailOptInBody body)
            {
                object[] ______arguments = new object[] { body };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateCustomerOptIn", ______typeParameters);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            
            /// <summary>
            /// A separate array with the same single type, used by the explicit interface method.
            /// </summary>
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(CyleRa.Mobile.Services.AuthenticationServiceRefit.CustomerEmailOptInBody) };
            
            /// <summary>
            /// Callers holding ICyleRaEmailOptInApiRefit land here; it builds the same lookup as
            /// the public method.
            /// </summary>
            async System.Threading.Tasks.Task global::CyleRa.Mobile.Services.AuthenticationServiceRefit.ICyleRaEmailOptInApiRefit.CreateCustomerOptIn(CyleRa.Mobile.Services.AuthenticationServiceRefit.CustomerEmailOptInBody body)
            {
                object[] ______arguments = new object[] { body };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateCustomerOptIn", ______typeParameters0);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
        }
    }
}

namespace CyleRa.Mobile.Services.AuthenticationServiceRefitRefitInternalGenerated
{
    /// <summary>
    /// Has no access modifier, so it is internal, and it is sealed. Its targets omit assemblies,
    /// modules, parameters, return values and generic parameters, unlike the AttributeTargets.All
    /// marker in AuthenticationServiceRefit.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
    sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// A public field rather than a property, so it can still be set as a named argument. It
        /// defaults to false, and none of the uses above set it.
        /// </summary>
        public bool AllMembers;
        /// <summary>
        /// Like AllMembers, this defaults to false and is not set anywhere in this file.
        /// </summary>
        public bool Conditional;
    }
}
#pragma warning restore
