/*
 * Implements INotificationApiProviderRefit for Refit. Each method packs its arguments into an
 * object array in parameter order and asks the IRequestBuilder for the function that matches the
 * method's name and parameter types. It then invokes that function with the shared HttpClient and
 * awaits the result, cast to the declared return type. The builder reads the route attributes,
 * fills the path and query, sends the request, and deserializes the response or throws, so
 * argument order here must match the interface exactly. Each interface method appears twice, once
 * as a public method and once as an explicit implementation, with identical bodies.
 */
namespace Refit.Implementation
{
    /// <summary>
    /// These attributes keep the holder out of coverage, out of the debugger's user code and out of
    /// IntelliSense, and mark it with the Preserve linker hint; none of them change the requests it
    /// makes.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    
    [Cylera.Mobile.Notification.Service.RefitRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <summary>
        /// ModuleInitializer makes the runtime call this empty method when the assembly loads.
        /// DynamicDependency tells the trimmer to keep every member of Generated, including the
        /// private client class that nothing here constructs directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializerAttribute]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
            global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All,
            typeof(global::Refit.Implementation.Generated))]
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// Nothing shown constructs this class; because it is private, callers reach it only
        /// through the interface.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        
        [Cylera.Mobile.Notification.Service.RefitRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraMobileNotificationServiceRefitINotificationApiProviderRefit : Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Supplies each method with the function that builds and sends its request. It is set
            /// once and shared by every method.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
        
            /// <summary>
            /// Neither argument is checked for null; a null builder fails on the first method call,
            /// not here.
            /// </summary>
            public CyleraMobileNotificationServiceRefitINotificationApiProviderRefit(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificaitonsAsync(global::System.String, global::System.String, global::System.Int32, global::System.Int32)" />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Notifications.Model.CustomerNotificationResponse>> GetNotificaitonsAsync(string appName, string fromId, int offset, int limit)
            {
                // Order must match the interface parameters (appName, fromId, offset, limit). Only
                // a positional array reaches the builder, so swapping offset and limit would send
                // each other's values with no error.
                var arguments = new object[] { appName, fromId, offset, limit };
                // The name plus the parameter types identify the interface method, so a same-named
                // overload would still resolve correctly. This function is requested anew on every
                // call.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificaitonsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::System.String), typeof(global::System.Int32), typeof(global::System.Int32) });
                // The builder returns object, so the cast must name the exact Task type the
                // interface declares. ConfigureAwait(false) keeps this method's continuation off
                // the captured synchronization context. A non-success response faults the task
                // with ApiException, which reaches NotificationResponseUtil unchanged.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Notifications.Model.CustomerNotificationResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificationCountAsync(global::System.String)" />
            public async global::System.Threading.Tasks.Task<global::Cylera.Notifications.Model.CustomerNotificationCountResponse> GetNotificationCountAsync(string appName)
            {
                // Single-element array, since appName is the only parameter; this endpoint has no
                // query and no body.
                var arguments = new object[] { appName };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificationCountAsync", new global::System.Type[] { typeof(global::System.String) });
                // Returns the deserialized count; this layer does not convert it.
                return await ((global::System.Threading.Tasks.Task<global::Cylera.Notifications.Model.CustomerNotificationCountResponse>)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllReadNotificationsAsync(global::System.String)" />
            public async global::System.Threading.Tasks.Task MarkAllReadNotificationsAsync(string appName)
            {
                var arguments = new object[] { appName };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkAllReadNotificationsAsync", new global::System.Type[] { typeof(global::System.String) });
                // Non-generic Task cast: any response body is discarded, and only success or an
                // exception reaches the caller.
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllSeenNotificationsAsync(global::System.String)" />
            public async global::System.Threading.Tasks.Task MarkAllSeenNotificationsAsync(string appName)
            {
                var arguments = new object[] { appName };
                // Same shape as mark-all-read; only the method-name string differs, and it must
                // equal the interface method name exactly, so a rename there must be repeated
                // here.
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkAllSeenNotificationsAsync", new global::System.Type[] { typeof(global::System.String) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkSeenNotificationSetByIdsAsync(global::System.String, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest)" />
            public async global::System.Threading.Tasks.Task MarkSeenNotificationSetByIdsAsync(string appName, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest)
            {
                // The marker request is the second element, matching its [Body] parameter, so the
                // builder serializes it as the POST body. A null request goes into the array as it
                // is.
                var arguments = new object[] { appName, customerNotificationMarkerRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkSeenNotificationSetByIdsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkReadNotificationSetByIdsAsync(global::System.String, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest)" />
            public async global::System.Threading.Tasks.Task MarkReadNotificationSetByIdsAsync(string appName, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest)
            {
                // Same layout as mark-seen; the two differ only in the method-name string and so
                // in the route.
                var arguments = new object[] { appName, customerNotificationMarkerRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkReadNotificationSetByIdsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.DeleteNotificationByIdAsync(global::System.String, global::System.String)" />
            public async global::System.Threading.Tasks.Task DeleteNotificationByIdAsync(string appName, string notificationId)
            {
                // Both values fill route segments; NotificationApiProvider has already formatted
                // notificationId.
                var arguments = new object[] { appName, notificationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteNotificationByIdAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::System.String) });
                // Awaited only for completion; a failed delete surfaces as an exception, not a
                // return value.
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificaitonsAsync(global::System.String, global::System.String, global::System.Int32, global::System.Int32)" />
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Notifications.Model.CustomerNotificationResponse>> global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificaitonsAsync(string appName, string fromId, int offset, int limit)
            {
                // Explicit implementation, bound when the object is called through
                // INotificationApiProviderRefit, which is the only way to reach this private
                // class. It repeats the public body, so a change to one must be made to both.
                var arguments = new object[] { appName, fromId, offset, limit };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificaitonsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::System.String), typeof(global::System.Int32), typeof(global::System.Int32) });
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Notifications.Model.CustomerNotificationResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificationCountAsync(global::System.String)" />
            async global::System.Threading.Tasks.Task<global::Cylera.Notifications.Model.CustomerNotificationCountResponse> global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.GetNotificationCountAsync(string appName)
            {
                // Interface-bound counterpart of GetNotificationCountAsync above, with the same
                // single argument.
                var arguments = new object[] { appName };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificationCountAsync", new global::System.Type[] { typeof(global::System.String) });
                return await ((global::System.Threading.Tasks.Task<global::Cylera.Notifications.Model.CustomerNotificationCountResponse>)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllReadNotificationsAsync(global::System.String)" />
            async global::System.Threading.Tasks.Task global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllReadNotificationsAsync(string appName)
            {
                // Interface-bound counterpart of mark-all-read: same builder lookup, and the body
                // is discarded.
                var arguments = new object[] { appName };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkAllReadNotificationsAsync", new global::System.Type[] { typeof(global::System.String) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllSeenNotificationsAsync(global::System.String)" />
            async global::System.Threading.Tasks.Task global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkAllSeenNotificationsAsync(string appName)
            {
                // Interface-bound counterpart of mark-all-seen.
                var arguments = new object[] { appName };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkAllSeenNotificationsAsync", new global::System.Type[] { typeof(global::System.String) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkSeenNotificationSetByIdsAsync(global::System.String, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest)" />
            async global::System.Threading.Tasks.Task global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkSeenNotificationSetByIdsAsync(string appName, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest)
            {
                // Interface-bound counterpart of mark-seen; the body object is still the second
                // array element.
                var arguments = new object[] { appName, customerNotificationMarkerRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkSeenNotificationSetByIdsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkReadNotificationSetByIdsAsync(global::System.String, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest)" />
            async global::System.Threading.Tasks.Task global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.MarkReadNotificationSetByIdsAsync(string appName, global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest)
            {
                // Interface-bound counterpart of mark-read.
                var arguments = new object[] { appName, customerNotificationMarkerRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("MarkReadNotificationSetByIdsAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest) });
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        
            /// <inheritdoc cref="global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.DeleteNotificationByIdAsync(global::System.String, global::System.String)" />
            async global::System.Threading.Tasks.Task global::Cylera.Mobile.Notification.Service.Refit.INotificationApiProviderRefit.DeleteNotificationByIdAsync(string appName, string notificationId)
            {
                // Interface-bound counterpart of delete; both values remain path segments.
                var arguments = new object[] { appName, notificationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteNotificationByIdAsync", new global::System.Type[] { typeof(global::System.String), typeof(global::System.String) });
                // ConfigureAwait(false) affects only this method's continuation; a caller awaiting
                // the returned task still resumes on its own context.
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
