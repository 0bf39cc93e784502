/*
 * Implements the app-version HTTP interface by passing each call to a Refit request builder, which
 * maps the method name to a function that sends the request on the stored HttpClient and returns
 * the AppVersion result. The constructor stores the client and builder, and both the public method
 * and the explicit interface method look that function up on every call, passing an empty argument
 * array. A marker attribute type and an empty module initializer are also declared here.
 */
#nullable enable
namespace ProviderRefitInternalGenerated {
    /// <summary>
    /// Marker attribute applied to Generated and to the client class below; both flags are plain
    /// public fields that default to false.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute {
        //
        // Summary:
        //     Flag to indicate that the type's members should be preserved
        public bool AllMembers;
        //
        // Summary:
        //     Flag to indicate that the type may be removed if it is not referenced
        public bool Conditional;
    }
}
namespace Refit.Implementation {
    using global::ProviderRefitInternalGenerated;
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::ProviderRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <summary>
        /// Runs once when the module loads; the body is empty, so its only effect comes from
        /// DynamicDependency, which keeps every member of Generated from being trimmed away.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(global::Refit.Implementation.Generated))]
        public static void Initialize()
        {
        }
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::ProviderRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraMobileForceUpgradeProviderIAppVersionRefitApiProvider : global::Cylera.Mobile.Force.Upgrade.Provider.IAppVersionRefitApiProvider
        {
            /// <summary>
            /// Set once in the constructor and never replaced; every request function is obtained
            /// from it by interface method name.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// The <see cref="System.Net.Http.HttpClient"/> instance used by this generated client.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Initializes a new instance of the <see cref="global::Cylera.Mobile.Force.Upgrade.Provider.IAppVersionRefitApiProvider"/> class.
            /// </summary>
            /// <param name="client">The value to use for <see cref="System.Net.Http.HttpClient"/>.</param>
            /// <param name="requestBuilder">The value to use for <see cref="global::Refit.IRequestBuilder"/>.</param>
            public CyleraMobileForceUpgradeProviderIAppVersionRefitApiProvider(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Neither argument is checked for null, so a null builder only fails with a
                // NullReferenceException when a method is first called.
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Cylera.Mobile.Force.Upgrade.Model.AppVersion> GetAppVersionConfiguration()
            {
                // Empty because GetAppVersionConfiguration takes no parameters; its length must
                // match the empty Type array passed on the next line.
                var ______arguments = new object[] {  };
                // The name string must match the interface method exactly; null is passed for
                // generic arguments because the method is not generic.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAppVersionConfiguration", global::System.Array.Empty<global::System.Type>(), null);
                // The builder's function returns object, so the cast to Task of AppVersion throws
                // InvalidCastException if the interface's return type and this cast ever disagree;
                // ConfigureAwait(false) resumes without the caller's synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::Cylera.Mobile.Force.Upgrade.Model.AppVersion>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Calls made through an IAppVersionRefitApiProvider reference land here rather than on
            /// the public method, so any change to one body must be repeated in the other.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::Cylera.Mobile.Force.Upgrade.Model.AppVersion> global::Cylera.Mobile.Force.Upgrade.Provider.IAppVersionRefitApiProvider.GetAppVersionConfiguration()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAppVersionConfiguration", global::System.Array.Empty<global::System.Type>(), null);
                return await ((global::System.Threading.Tasks.Task<global::Cylera.Mobile.Force.Upgrade.Model.AppVersion>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

        }

    }

}
