/*
 * Turns calls on four Refit interfaces into HTTP requests by handing each call to Refit's
 * IRequestBuilder. Every method puts its arguments into an object array in declaration order. It
 * then asks the builder for a request function keyed by the interface method's name and a static
 * array of its parameter types (an empty array when there are none), calls that function with the
 * instance's HttpClient, and awaits the returned Task cast to its own result type. Each instance
 * gets its client and builder once through the constructor and shares them across all of its
 * calls, while the static type arrays are shared by all instances of a class. No nested class is
 * constructed anywhere in Generated, so they can only be created through reflection.
 */
#pragma warning disable
#nullable disable

namespace Refit.Implementation
{
    /// <summary>
    /// These attributes keep the container out of coverage reports, make the debugger step over its
    /// code, and hide it from editor completion. The same set is repeated on each nested class, so
    /// each one is treated the same way on its own.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [Providers.RefitRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <summary>
        /// Runs once when the module loads, and its empty body does nothing at run time. The
        /// attribute pair matters: DynamicDependency with All tells the trimmer to keep every
        /// member of Generated, including the private nested classes and their constructors, which
        /// no code here references. Without it, a trimmed build could drop those classes, and
        /// anything that looks them up by name would not find them.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(Generated))]
        public static void Initialize()
        {
        }

        /// <summary>
        /// Implements the friendship interface. Each of its nine methods is written twice, once as
        /// a public member and once as an explicit interface member. Each copy has its own static
        /// type array, giving eighteen arrays in all. Both copies of a method pass the same name
        /// string and equal type lists, so they build the same request.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Providers.RefitRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraSocialProvidersRefitISocialFriendshipApiProviderRefit : Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit
        {
            /// <summary>
            /// Assigned only in the constructor and never replaced. Every method asks this builder
            /// for its request function, so the builder alone decides how each interface method
            /// becomes an HTTP request and how the response is read back.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Get-only, so the client given at construction is the one every method passes to its
            /// request function. Anything configured on that client, such as default headers or its
            /// base address, therefore applies to every request this instance sends.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies without checking them. A null client or builder is accepted
            /// here, and any failure shows up only when a method first uses it.
            /// </summary>
            public CyleraSocialProvidersRefitISocialFriendshipApiProviderRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                // The this qualifier is needed because the constructor parameter has the same name
                // as the field and would otherwise shadow it.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest> SendFriendRequestAsync(Cylera.Social.Model.FriendRequestCreate request)
            {
                // The array order must match the parameter list, because the request function
                // reads arguments by position against the type array passed on the next line. Here
                // the array holds just the body object, exactly as the caller supplied it.
                object[] ______arguments = new object[] { request };
                // Finds the interface method by its name and the types in ______typeParameters,
                // which lists only FriendRequestCreate. The name is a plain string, so renaming
                // the interface method without changing this literal breaks the lookup. The null
                // last argument supplies no generic type arguments, since this method has none.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SendFriendRequestAsync", ______typeParameters, null);
                // The request function returns object, so its result is cast to
                // Task<FriendRequest>. A task of any other type makes the cast throw
                // InvalidCastException. ConfigureAwait(false) lets the continuation run on any
                // thread instead of resuming on the caller's synchronization context.
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest> GetFriendRequestByTokenAsync(string token)
            {
                // A null token goes into the array unchanged. This method and the previous one are
                // told apart by name and by their single parameter type, string versus
                // FriendRequestCreate.
                object[] ______arguments = new object[] { token };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestByTokenAsync", ______typeParameters0, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest> GetFriendRequestSentToOrFromProfileAsync(long profileId)
            {
                // The long is boxed into the array. For profileId 42 the array is { 42L }, which
                // lines up with ______typeParameters1 = { long }.
                object[] ______arguments = new object[] { profileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestSentToOrFromProfileAsync", ______typeParameters1, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.FriendRequest>> GetFriendRequestsSentToProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                // Three values in signature order, so a call with (42, 2, 25) builds { 42L, 2, 25
                // }. The values carry no names, so swapping pageNumber and resultsPerPage here
                // would bind each to the other's parameter.
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsSentToProfileAsync", ______typeParameters2, null);
                // pageNumber and resultsPerPage are not validated here, so zero or negative values
                // reach the request function exactly as given. The deserialized page wrapper is
                // returned to the caller as is.
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.FriendRequest>> GetFriendRequestsSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                // Differs from the previous method only in its name string and its own array
                // ______typeParameters3, which has the same { long, int, int } contents. The name
                // alone picks the interface method, and with it the request that is built.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsSentByProfileAsync", ______typeParameters3, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task ApproveFriendRequestAsync(long friendRequestId)
            {
                object[] ______arguments = new object[] { friendRequestId };
                // ______typeParameters4 and ______typeParameters5 both hold { long }, so the
                // builder tells approve and reject apart by the method name string alone.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("ApproveFriendRequestAsync", ______typeParameters4, null);
                // Awaits a plain Task, so the method completes with no value once the request
                // function's task completes. Any exception that task ends with is rethrown to the
                // caller.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task RejectFriendRequestAsync(long friendRequestId)
            {
                object[] ______arguments = new object[] { friendRequestId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RejectFriendRequestAsync", ______typeParameters5, null);
                // Same shape as the approve call: one boxed id in the array and no result. Only
                // the method name passed to the builder differs.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>> GetFriendsForProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                // Takes the same three paging arguments as the two request listings above, but
                // casts to a plain IList of ProfileDetails rather than a page wrapper. The cast
                // must match the interface's declared return type exactly.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendsForProfileAsync", ______typeParameters6, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task DeleteFriendForProfileAsync(long profileId, long friendIdToDelete)
            {
                // Two longs in order: (7, 9) builds { 7L, 9L } against ______typeParameters7 = {
                // long, long }. Passing them reversed would use the friend id as the profile id,
                // because nothing in the array names them.
                object[] ______arguments = new object[] { profileId, friendIdToDelete };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteFriendForProfileAsync", ______typeParameters7, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// A call made through ISocialFriendshipApiProviderRefit binds to this explicit member,
            /// because an explicit implementation takes precedence over a public member with the
            /// same signature for interface calls. It repeats the public method's steps with
            /// ______typeParameters8, so a change to one copy should be mirrored in the other.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.SendFriendRequestAsync(global::Cylera.Social.Model.FriendRequestCreate request)
            {
                object[] ______arguments = new object[] { request };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SendFriendRequestAsync", ______typeParameters8, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound twin of the token lookup. It uses ______typeParameters9, whose
            /// single string entry matches the one used by the public copy.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.GetFriendRequestByTokenAsync(string token)
            {
                object[] ______arguments = new object[] { token };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestByTokenAsync", ______typeParameters9, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound twin of the single-profile request lookup. For profileId 5 it passes
            /// { 5L } with ______typeParameters10 = { long }.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.GetFriendRequestSentToOrFromProfileAsync(long profileId)
            {
                object[] ______arguments = new object[] { profileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestSentToOrFromProfileAsync", ______typeParameters10, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.FriendRequest>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound paging call. It keeps the profileId, pageNumber, resultsPerPage
            /// order that ______typeParameters11 describes.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.FriendRequest>> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.GetFriendRequestsSentToProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsSentToProfileAsync", ______typeParameters11, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same paging shape as the previous member but selected by a different name string.
            /// Its own array, ______typeParameters12, is equal in content to the previous one.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.FriendRequest>> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.GetFriendRequestsSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendRequestsSentByProfileAsync", ______typeParameters12, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.FriendRequest>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound approve. It awaits a non-generic Task, so a failed request reaches
            /// the caller only as an exception.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.ApproveFriendRequestAsync(long friendRequestId)
            {
                object[] ______arguments = new object[] { friendRequestId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("ApproveFriendRequestAsync", ______typeParameters13, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound reject. Apart from the name string and ______typeParameters14, it is
            /// identical to the approve member above.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.RejectFriendRequestAsync(long friendRequestId)
            {
                object[] ______arguments = new object[] { friendRequestId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RejectFriendRequestAsync", ______typeParameters14, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound friends list. The cast target must stay the IList type declared by
            /// the interface, or the await throws before any result is returned.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.GetFriendsForProfileAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendsForProfileAsync", ______typeParameters15, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound delete. The profile id comes first and the friend id second,
            /// matching ______typeParameters16 = { long, long }.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit.DeleteFriendForProfileAsync(long profileId, long friendIdToDelete)
            {
                object[] ______arguments = new object[] { profileId, friendIdToDelete };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteFriendForProfileAsync", ______typeParameters16, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// One array per method copy. Each is static and readonly, so it is built once per
            /// class rather than on every call. readonly fixes only the reference, so writing into
            /// an element would change every later lookup that uses it.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(Cylera.Social.Model.FriendRequestCreate) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(long) };
            /// <summary>
            /// { long, int, int } stands for profileId, pageNumber, resultsPerPage. The same
            /// contents recur in several arrays because several methods share that signature.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            /// <summary>
            /// Two longs for the delete call. A method that gains or loses a parameter needs this
            /// array, the argument array, and the twin array for the interface member all changed
            /// together.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(long), typeof(long) };
            /// <summary>
            /// From here the arrays serve the explicit interface members, each equal in content to
            /// its public counterpart nine entries earlier: 8 pairs with the unnumbered one, 9 with
            /// 0, and so on.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(Cylera.Social.Model.FriendRequestCreate) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            /// <summary>
            /// Last array, used by the interface-bound delete. Its { long, long } matches
            /// ______typeParameters7.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(long), typeof(long) };
        }

        /// <summary>
        /// Implements the privacy-settings interface: three methods, each written as a public
        /// member and an explicit interface member. The parameterless method uses empty arrays
        /// instead of a stored one, so only four static type arrays are needed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Providers.RefitRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraSocialProvidersRefitISocialPrivacySettingsApiProviderRefit : Cylera.Social.Providers.Refit.ISocialPrivacySettingsApiProviderRefit
        {
            /// <summary>
            /// Holds the same builder role as in the other classes. It is set once in the
            /// constructor and consulted on every call.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Client shared by the three methods. Whatever is configured on it applies to each
            /// privacy request.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Accepts the client and builder as given, with no null checks.
            /// </summary>
            public CyleraSocialProvidersRefitISocialPrivacySettingsApiProviderRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.PrivacySetting>> GetPrivacySettingsAsync()
            {
                // Array.Empty returns a shared zero-length array, so the parameterless call
                // allocates no argument array.
                object[] ______arguments = System.Array.Empty<object>();
                // An empty type array identifies the overload that has no parameters. Passing a
                // non-empty array here would make the lookup look for a method with parameters.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetPrivacySettingsAsync", global::System.Array.Empty<global::System.Type>(), null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.PrivacySetting>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfilePrivacySetting>> GetPrivacySettingsForProfileAsync(long profileId)
            {
                object[] ______arguments = new object[] { profileId };
                // One long is boxed for profileId and matched against ______typeParameters = {
                // long }.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetPrivacySettingsForProfileAsync", ______typeParameters, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfilePrivacySetting>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task UpdatePrivacySettingsForProfileAsync(long profileId, System.Collections.Generic.IList<Cylera.Social.Model.ProfilePrivacySettingForUpdate> settings)
            {
                // profileId first, then the settings list. The type array lists the declared
                // IList<ProfilePrivacySettingForUpdate>, not whatever list class the caller
                // passes, because lookup is by the interface's parameter types.
                object[] ______arguments = new object[] { profileId, settings };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePrivacySettingsForProfileAsync", ______typeParameters0, null);
                // Completes with no value. Only an exception from the request function's task
                // tells the caller the update did not succeed.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound parameterless call. Like its public twin, it builds its empty arrays
            /// inline, so no static field backs it.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.PrivacySetting>> Cylera.Social.Providers.Refit.ISocialPrivacySettingsApiProviderRefit.GetPrivacySettingsAsync()
            {
                object[] ______arguments = System.Array.Empty<object>();
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetPrivacySettingsAsync", global::System.Array.Empty<global::System.Type>(), null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.PrivacySetting>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound profile lookup, with ______typeParameters1 holding the single long.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfilePrivacySetting>> Cylera.Social.Providers.Refit.ISocialPrivacySettingsApiProviderRefit.GetPrivacySettingsForProfileAsync(long profileId)
            {
                object[] ______arguments = new object[] { profileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetPrivacySettingsForProfileAsync", ______typeParameters1, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfilePrivacySetting>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound update. ______typeParameters2 must keep the same two types, in the
            /// same order, as ______typeParameters0.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialPrivacySettingsApiProviderRefit.UpdatePrivacySettingsForProfileAsync(long profileId, global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfilePrivacySettingForUpdate> settings)
            {
                object[] ______arguments = new object[] { profileId, settings };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePrivacySettingsForProfileAsync", ______typeParameters2, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Four arrays in all. The first two back the public members and the last two back the
            /// interface members.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(long), typeof(System.Collections.Generic.IList<Cylera.Social.Model.ProfilePrivacySettingForUpdate>) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(long), typeof(System.Collections.Generic.IList<Cylera.Social.Model.ProfilePrivacySettingForUpdate>) };
        }

        /// <summary>
        /// Implements the reservation-invite interface: eleven methods, each written twice, with
        /// twenty-two static type arrays. Several methods take nullable values, and their arrays
        /// must name the nullable types explicitly.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Providers.RefitRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraSocialProvidersRefitISocialReservationApiProviderRefit : Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit
        {
            /// <summary>
            /// Builder used by all eleven method pairs. It is fixed at construction.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Every reservation call is sent through this same client.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores its two arguments without validation.
            /// </summary>
            public CyleraSocialProvidersRefitISocialReservationApiProviderRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>> GetReservationInvitesReceivedByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId, string reservationInviteStatus, System.DateTime? startDate, string hideDismissed)
            {
                // Seven values in signature order. Boxing a long? holding 15 puts a plain boxed
                // long in the array, while a null reservationId or startDate puts a null reference
                // there. hideDismissed is a string and is placed as given.
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage, reservationId, reservationInviteStatus, startDate, hideDismissed };
                // The boxed values cannot show whether a parameter was declared nullable, because
                // a boxed long? is just a long or null. So ______typeParameters spells out long?
                // and DateTime? to match the interface method.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInvitesReceivedByProfileAsync", ______typeParameters, null);
                // The page wrapper type must match the interface's declared return type exactly,
                // or the cast fails.
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>> GetReservationInvitesSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId, string reservationInviteStatus, System.DateTime? startDate)
            {
                // Same list as the received-invites call minus the trailing hideDismissed string,
                // six values against the six types in ______typeParameters0.
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage, reservationId, reservationInviteStatus, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInvitesSentByProfileAsync", ______typeParameters0, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<long> CreateReservationInviteAsync(Cylera.Social.Model.ReservationInviteCreationInfo reservationInviteCreationInfo)
            {
                object[] ______arguments = new object[] { reservationInviteCreationInfo };
                // One body object, matched by ______typeParameters1 = {
                // ReservationInviteCreationInfo }.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("CreateReservationInviteAsync", ______typeParameters1, null);
                // The cast requires the builder's task to be exactly Task<long>. A Task<int> or
                // Task<object> would not convert, so the interface return type and this cast must
                // agree.
                return await ((System.Threading.Tasks.Task<long>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task AcceptReservationInviteAsync(long inviteId)
            {
                object[] ______arguments = new object[] { inviteId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptReservationInviteAsync", ______typeParameters2, null);
                // Awaited for completion only. The invite id is the whole payload handed to the
                // request function.
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task RejectReservationInviteAsync(long inviteId)
            {
                object[] ______arguments = new object[] { inviteId };
                // Reject uses ______typeParameters3 = { long }, identical in content to accept's
                // array, so the name string is what separates the two calls.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RejectReservationInviteAsync", ______typeParameters3, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task SetReservationInviteDismissedAsync(long inviteId, Cylera.Social.Model.ReservationInviteDismissInfo reservationInviteDismissInfo)
            {
                // An id followed by a body object, matching ______typeParameters4 = { long,
                // ReservationInviteDismissInfo }.
                object[] ______arguments = new object[] { inviteId, reservationInviteDismissInfo };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SetReservationInviteDismissedAsync", ______typeParameters4, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task RevokeReservationInviteByProfileIdAsync(long inviteId, long friendId)
            {
                object[] ______arguments = new object[] { inviteId, friendId };
                // inviteId then friendId, for example (3, 8) gives { 3L, 8L }. The next method has
                // the same { long, long } shape, so only the name string keeps them apart.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RevokeReservationInviteByProfileIdAsync", ______typeParameters5, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task RevokeReservationInviteByDetailIdAsync(long inviteId, long inviteDetailId)
            {
                object[] ______arguments = new object[] { inviteId, inviteDetailId };
                // Same two-long layout as the profile-based revoke, here inviteId then
                // inviteDetailId.
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RevokeReservationInviteByDetailIdAsync", ______typeParameters6, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>> GetReservationInviteDetailsAsync(long inviteId, int pageNumber, int resultsPerPage, string reservationInviteStatus)
            {
                // Four values: id, two paging integers, then the status string, which passes
                // through even when null.
                object[] ______arguments = new object[] { inviteId, pageNumber, resultsPerPage, reservationInviteStatus };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInviteDetailsAsync", ______typeParameters7, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<global::CyleRa.Mobile.Models.DataContracts.ReservationDetailSanitized> GetReservationDetailAsync(long reservationid)
            {
                // The lower-case parameter name does not affect lookup, which uses the name string
                // and the type array, not parameter names.
                object[] ______arguments = new object[] { reservationid };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationDetailAsync", ______typeParameters8, null);
                // The result type comes from a different namespace than the other models, and the
                // cast must name it exactly as the interface does.
                return await ((System.Threading.Tasks.Task<global::CyleRa.Mobile.Models.DataContracts.ReservationDetailSanitized>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.ReservationInviteDetailBase> GetReservationInviteByReservationAsync(long reservationId)
            {
                object[] ______arguments = new object[] { reservationId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInviteByReservationAsync", ______typeParameters9, null);
                // Cast to the base detail type declared by the interface, not to
                // ReservationInviteDetail.
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.ReservationInviteDetailBase>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound received-invites query. ______typeParameters10 repeats the seven
            /// declared types, nullable ones included.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.GetReservationInvitesReceivedByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId, string reservationInviteStatus, global::System.DateTime? startDate, string hideDismissed)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage, reservationId, reservationInviteStatus, startDate, hideDismissed };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInvitesReceivedByProfileAsync", ______typeParameters10, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound sent-invites query, with six types in ______typeParameters11.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.GetReservationInvitesSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId, string reservationInviteStatus, global::System.DateTime? startDate)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage, reservationId, reservationInviteStatus, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInvitesSentByProfileAsync", ______typeParameters11, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound invite creation. It returns the long produced by the request
            /// function's task.
            /// </summary>
            async System.Threading.Tasks.Task<long> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.CreateReservationInviteAsync(global::Cylera.Social.Model.ReservationInviteCreationInfo reservationInviteCreationInfo)
            {
                object[] ______arguments = new object[] { reservationInviteCreationInfo };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("CreateReservationInviteAsync", ______typeParameters12, null);
                return await ((System.Threading.Tasks.Task<long>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound accept, keyed by name and ______typeParameters13.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.AcceptReservationInviteAsync(long inviteId)
            {
                object[] ______arguments = new object[] { inviteId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptReservationInviteAsync", ______typeParameters13, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound reject, which differs from accept only in its name string and its
            /// array.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.RejectReservationInviteAsync(long inviteId)
            {
                object[] ______arguments = new object[] { inviteId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RejectReservationInviteAsync", ______typeParameters14, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound dismiss. It passes the id and the dismiss info in that order.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.SetReservationInviteDismissedAsync(long inviteId, global::Cylera.Social.Model.ReservationInviteDismissInfo reservationInviteDismissInfo)
            {
                object[] ______arguments = new object[] { inviteId, reservationInviteDismissInfo };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SetReservationInviteDismissedAsync", ______typeParameters15, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound revoke by profile, with ______typeParameters16 = { long, long }.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.RevokeReservationInviteByProfileIdAsync(long inviteId, long friendId)
            {
                object[] ______arguments = new object[] { inviteId, friendId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RevokeReservationInviteByProfileIdAsync", ______typeParameters16, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound revoke by detail id. Argument order must stay inviteId, then
            /// inviteDetailId.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.RevokeReservationInviteByDetailIdAsync(long inviteId, long inviteDetailId)
            {
                object[] ______arguments = new object[] { inviteId, inviteDetailId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("RevokeReservationInviteByDetailIdAsync", ______typeParameters17, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound invite-detail paging call, with four values in declared order.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.GetReservationInviteDetailsAsync(long inviteId, int pageNumber, int resultsPerPage, string reservationInviteStatus)
            {
                object[] ______arguments = new object[] { inviteId, pageNumber, resultsPerPage, reservationInviteStatus };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInviteDetailsAsync", ______typeParameters18, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ReservationInviteDetail>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound reservation detail lookup, with one boxed long.
            /// </summary>
            async System.Threading.Tasks.Task<global::CyleRa.Mobile.Models.DataContracts.ReservationDetailSanitized> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.GetReservationDetailAsync(long reservationid)
            {
                object[] ______arguments = new object[] { reservationid };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationDetailAsync", ______typeParameters19, null);
                return await ((System.Threading.Tasks.Task<global::CyleRa.Mobile.Models.DataContracts.ReservationDetailSanitized>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound lookup by reservation. It returns the base detail type.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.ReservationInviteDetailBase> Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit.GetReservationInviteByReservationAsync(long reservationId)
            {
                object[] ______arguments = new object[] { reservationId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetReservationInviteByReservationAsync", ______typeParameters20, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.ReservationInviteDetailBase>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Arrays for the public reservation members come first, up to ______typeParameters9.
            /// Each holds the declared parameter types in order, including long? and DateTime?.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(long?), typeof(string), typeof(System.DateTime?), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(long?), typeof(string), typeof(System.DateTime?) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(Cylera.Social.Model.ReservationInviteCreationInfo) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(long), typeof(Cylera.Social.Model.ReservationInviteDismissInfo) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(long) };
            /// <summary>
            /// From here the arrays back the interface members. This one matches the first array,
            /// with the DateTime? type written with a global qualifier that names the same type.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(long?), typeof(string), typeof(global::System.DateTime?), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(long?), typeof(string), typeof(global::System.DateTime?) };
            private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(Cylera.Social.Model.ReservationInviteCreationInfo) };
            private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(long) };
            private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(long), typeof(global::Cylera.Social.Model.ReservationInviteDismissInfo) };
            private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(long), typeof(int), typeof(int), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(long) };
            /// <summary>
            /// Last reservation array, a single long for the interface-bound lookup by reservation.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(long) };
        }

        /// <summary>
        /// Implements the user-profile interface: twelve methods, each written twice, backed by
        /// twenty-four static type arrays. Some searches put the search text first, so argument
        /// order varies from method to method.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Providers.RefitRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleraSocialProvidersRefitISocialUserProfileApiProviderRefit : Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit
        {
            /// <summary>
            /// Builder shared by every profile call. It is fixed once constructed.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// The HttpClient every profile request goes through.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Takes the client and builder as they are, with no checks.
            /// </summary>
            public CyleraSocialProvidersRefitISocialUserProfileApiProviderRefit(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails> GetProfileByTypeAndReferenceIdAsync(long typeId, long referenceId)
            {
                // typeId then referenceId, for example (2, 77) gives { 2L, 77L } against { long,
                // long }.
                object[] ______arguments = new object[] { typeId, referenceId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByTypeAndReferenceIdAsync", ______typeParameters, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>> GetProfilesByIdsAsync(string ids)
            {
                // ids is one string, passed as the caller built it. Any separator between ids is
                // for the caller to supply.
                object[] ______arguments = new object[] { ids };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfilesByIdsAsync", ______typeParameters0, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task AddProfileAsync(Cylera.Social.Model.ProfileCreationInfo profile)
            {
                // A single creation body. The task carries no result, so a created profile's id is
                // not returned by this call.
                object[] ______arguments = new object[] { profile };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("AddProfileAsync", ______typeParameters1, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task UpdateProfileAsync(long profileId, Cylera.Social.Model.ProfileUpdateInfo profile)
            {
                // profileId followed by the update body, matching ______typeParameters2.
                object[] ______arguments = new object[] { profileId, profile };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateProfileAsync", ______typeParameters2, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails> GetProfileByIdAsync(long profileId, string[] options, string startDate)
            {
                // options is stored as one element holding the whole string[], not spread into the
                // array, so the array has exactly three entries. startDate is a string here, not a
                // DateTime.
                object[] ______arguments = new object[] { profileId, options, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByIdAsync", ______typeParameters3, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails> GetProfileByCustomerIdAsync(string customerId, string[] options, string startDate)
            {
                // Same layout as the lookup by id, but with a string customer id in first place,
                // so ______typeParameters4 starts with string.
                object[] ______arguments = new object[] { customerId, options, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByCustomerIdAsync", ______typeParameters4, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>> SearchProfilesByCustomerIdAsync(string searchText, int pageNumber, int resultsPerPage, string customerId)
            {
                // Search text comes first, then paging, then the customer id: four entries
                // matching { string, int, int, string }.
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage, customerId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesByCustomerIdAsync", ______typeParameters5, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>> SearchProfilesBySocialProfileIdAsync(string searchText, int pageNumber, int resultsPerPage, long profileId)
            {
                // Same order as the previous search, but the last value is a long profileId.
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage, profileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesBySocialProfileIdAsync", ______typeParameters6, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage)
            {
                // Three values: text and the two paging integers. This search and the two before
                // it return plain lists, not page wrappers.
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesAsync", ______typeParameters7, null);
                return await ((System.Threading.Tasks.Task<System.Collections.Generic.IList<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ProfileDetails>> GetFriendSuggestionsByProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                // Profile-first paging call returning a page wrapper. For (42, 1, 10) the array is
                // { 42L, 1, 10 }.
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendSuggestionsByProfileIdAsync", ______typeParameters8, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task DeleteFriendSuggestionByProfileIdAsync(long profileId, long rejectedProfileId)
            {
                // profileId then rejectedProfileId. Reversing them would pass the profiles in the
                // wrong roles.
                object[] ______arguments = new object[] { profileId, rejectedProfileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteFriendSuggestionByProfileIdAsync", ______typeParameters9, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ProfileDetails>> GetFriendListBySocialProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                // Same arguments and wrapper as the suggestions call, selected by a different name
                // string.
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendListBySocialProfileIdAsync", ______typeParameters10, null);
                return await ((System.Threading.Tasks.Task<Cylera.Social.Model.PaginationWrapper<Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// From here each member is the interface-bound twin of a public method above, each
            /// with its own type array numbered from 11.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetProfileByTypeAndReferenceIdAsync(long typeId, long referenceId)
            {
                object[] ______arguments = new object[] { typeId, referenceId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByTypeAndReferenceIdAsync", ______typeParameters11, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound lookup by id string, with ______typeParameters12 = { string }.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetProfilesByIdsAsync(string ids)
            {
                object[] ______arguments = new object[] { ids };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfilesByIdsAsync", ______typeParameters12, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound profile creation. It awaits completion only.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.AddProfileAsync(global::Cylera.Social.Model.ProfileCreationInfo profile)
            {
                object[] ______arguments = new object[] { profile };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("AddProfileAsync", ______typeParameters13, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound profile update, with the id before the body.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.UpdateProfileAsync(long profileId, global::Cylera.Social.Model.ProfileUpdateInfo profile)
            {
                object[] ______arguments = new object[] { profileId, profile };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateProfileAsync", ______typeParameters14, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound lookup by id. options still occupies a single slot of the argument
            /// array.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetProfileByIdAsync(long profileId, string[] options, string startDate)
            {
                object[] ______arguments = new object[] { profileId, options, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByIdAsync", ______typeParameters15, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound lookup by customer id, typed { string, string[], string }.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetProfileByCustomerIdAsync(string customerId, string[] options, string startDate)
            {
                object[] ______arguments = new object[] { customerId, options, startDate };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileByCustomerIdAsync", ______typeParameters16, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.ProfileDetails>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound customer search. It keeps the text, paging, customer id order.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.SearchProfilesByCustomerIdAsync(string searchText, int pageNumber, int resultsPerPage, string customerId)
            {
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage, customerId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesByCustomerIdAsync", ______typeParameters17, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound profile-scoped search, ending with the long profileId.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.SearchProfilesBySocialProfileIdAsync(string searchText, int pageNumber, int resultsPerPage, long profileId)
            {
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage, profileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesBySocialProfileIdAsync", ______typeParameters18, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound plain search with three values.
            /// </summary>
            async System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { searchText, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("SearchProfilesAsync", ______typeParameters19, null);
                return await ((System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound friend suggestions. It casts to the profile page wrapper.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetFriendSuggestionsByProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendSuggestionsByProfileIdAsync", ______typeParameters20, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound suggestion removal, with two longs in declared order.
            /// </summary>
            async System.Threading.Tasks.Task Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.DeleteFriendSuggestionByProfileIdAsync(long profileId, long rejectedProfileId)
            {
                object[] ______arguments = new object[] { profileId, rejectedProfileId };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteFriendSuggestionByProfileIdAsync", ______typeParameters21, null);
                await ((System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-bound friend list. This is the last member to consult the builder.
            /// </summary>
            async System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ProfileDetails>> Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit.GetFriendListBySocialProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
            {
                object[] ______arguments = new object[] { profileId, pageNumber, resultsPerPage };
                System.Func<System.Net.Http.HttpClient, object[], object> ______func = requestBuilder.BuildRestResultFuncForMethod("GetFriendListBySocialProfileIdAsync", ______typeParameters22, null);
                return await ((System.Threading.Tasks.Task<global::Cylera.Social.Model.PaginationWrapper<global::Cylera.Social.Model.ProfileDetails>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Profile arrays: the unnumbered one and 0 through 10 back the public members, and 11
            /// through 22 back the interface members, each equal to its counterpart twelve entries
            /// earlier.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(Cylera.Social.Model.ProfileCreationInfo) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(long), typeof(Cylera.Social.Model.ProfileUpdateInfo) };
            /// <summary>
            /// string[] is listed as its own parameter type, so the lookup expects an array
            /// parameter in that position.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(long), typeof(string[]), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(string), typeof(string[]), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(string), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(long), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(string) };
            private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(Cylera.Social.Model.ProfileCreationInfo) };
            private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(long), typeof(Cylera.Social.Model.ProfileUpdateInfo) };
            private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(long), typeof(string[]), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(string), typeof(string[]), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(string) };
            private static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(string), typeof(int), typeof(int), typeof(long) };
            private static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(string), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
            private static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(long), typeof(long) };
            /// <summary>
            /// Last profile array, { long, int, int } for the interface-bound friend list.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(long), typeof(int), typeof(int) };
        }
    }
}
#pragma warning restore
