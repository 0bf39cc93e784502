/*
 * Implements four HTTP client interfaces with private nested classes, each of which turns a method
 * call into a request through Refit. Every method packs its arguments into an object array in
 * declared order and asks the shared IRequestBuilder for a request delegate, passing the method's
 * name and a matching static Type array. It then invokes that delegate with the class's HttpClient
 * and casts the returned object to the interface's Task type before awaiting it. Each method name
 * appears twice in its class, once public and once as an explicit interface implementation, and
 * each copy has its own Type array with the same contents. The empty Initialize method carries the
 * attributes that run it at module load and keep the nested classes from being trimmed.
 */
namespace Refit.Implementation
{
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::SharedRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        /// <summary>
        /// Because of ModuleInitializer, this runs once when the module loads, before other code in
        /// the module first runs, and its body does nothing. DynamicDependency with
        /// DynamicallyAccessedMemberTypes.All tells the trimmer to keep every member of Generated,
        /// including the private nested client classes below. Outside code can reach those classes
        /// only by reflection because they are private, so removing this attribute could let a
        /// trimmed build strip them.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(global::Refit.Implementation.Generated))]
        public static void Initialize() { }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleRaActivityFeedClientRefitIActivityFeedServiceRefit : global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit
        {
            /// <summary>
            /// Produces the request delegate for each method. Every method below calls it on every
            /// invocation with its own name and Type array, so one builder serves all calls made
            /// through this instance.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Every request from this instance is sent through this client. Its base address,
            /// default headers and handlers come from whoever built it, not from this class.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores both arguments as given, with no null checks. A null builder surfaces as an
            /// exception at the first method call, and a null client is handed on unchanged to the
            /// request delegate.
            /// </summary>
            public CyleRaActivityFeedClientRefitIActivityFeedServiceRefit(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.ActivityFeedResponse> GetFeedActivities(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Refit binds this array to the method's parameters by position, so it must follow
                // the interface order. For example, feedType, "abc", offset 20 and limit 10 become
                // { feedType, "abc", 20, 10 }, with the enum and the ints boxed. Offset and limit
                // pass through unchanged with no range check, so negative values reach the request
                // as they are.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // The lookup finds the interface method by the name "GetFeedActivities" and by
                // ______typeParameters (ActivityStreamFeedType, string, int, int), and returns a
                // delegate that sends the request over Client. The null stands for the generic
                // argument types, as this method is not generic. The delegate returns object, so
                // the cast must match the interface's Task<ActivityFeedResponse>.
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.ActivityFeedResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedActivities", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse> GetFeedFollows(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Same four-argument layout as GetFeedActivities; only the method name, the Type
                // array and the result type differ.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // Looked up with ______typeParameters0. If the name string or the Type array
                // drifts from the interface declaration, the lookup no longer points at this
                // method.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedFollows", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters0, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse> GetFeedFollowers(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Same layout again: feed type, feed id, offset, limit.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // Also awaited as FollowsResponse; only the name string separates this call from
                // GetFeedFollows, because both Type arrays hold the same types.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedFollowers", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters1, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> FollowFeed(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType followFeedType, string followFeedId)
            {
                // Two feed type and id pairs in a row. Binding is by position, so swapping the
                // pairs in this array would swap which feed lands in which part of the request.
                object[] arguments = new object[]{ feedType, feedId, followFeedType, followFeedId };
                // ______typeParameters2 lists ActivityStreamFeedType, string,
                // ActivityStreamFeedType, string, matching the two pairs above.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("FollowFeed", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters2, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> UnfollowFeed(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType followFeedType, string followFeedId)
            {
                // Same two-pair layout as FollowFeed, in the same order.
                object[] arguments = new object[]{ feedType, feedId, followFeedType, followFeedId };
                // Uses ______typeParameters3, which has the same shape as FollowFeed's array; the
                // name string picks the method.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UnfollowFeed", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters3, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateFriendRequestActivity(global::CyleRa.ActivityFeed.Models.FriendRequestActivityRequest friendRequest)
            {
                // A single request object. How Refit places it in the request is decided by the
                // interface method's declaration, not by this body.
                object[] arguments = new object[]{ friendRequest };
                // Awaited as BaseResponse, like the other single-object create calls that follow.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateFriendRequestActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters4, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateReservationInviteActivity(global::CyleRa.ActivityFeed.Models.ReservationInviteActivityRequest reservationInvite)
            {
                // One ReservationInviteActivityRequest, passed on unchanged.
                object[] arguments = new object[]{ reservationInvite };
                // ______typeParameters5 holds only ReservationInviteActivityRequest, which is what
                // makes this signature match.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateReservationInviteActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters5, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateFacilityReviewActivity(global::CyleRa.ActivityFeed.Models.FacilityReviewActivityRequest facilityReview)
            {
                // One FacilityReviewActivityRequest, passed on unchanged.
                object[] arguments = new object[]{ facilityReview };
                // Looked up with ______typeParameters6.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateFacilityReviewActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters6, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateScoreActivity(global::CyleRa.ActivityFeed.Models.ScoreActivityRequest score)
            {
                // One ScoreActivityRequest, passed on unchanged.
                object[] arguments = new object[]{ score };
                // Looked up with ______typeParameters7.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateScoreActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters7, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateRewardActivity(global::CyleRa.ActivityFeed.Models.RewardActivityRequest reward)
            {
                // One RewardActivityRequest, passed on unchanged.
                object[] arguments = new object[]{ reward };
                // Looked up with ______typeParameters8.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateRewardActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters8, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> CreateReservationActivity(global::CyleRa.ActivityFeed.Models.ReservationActivityRequest reservation)
            {
                // One ReservationActivityRequest, passed on unchanged.
                object[] arguments = new object[]{ reservation };
                // Looked up with ______typeParameters9.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateReservationActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters9, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task DeleteActivity(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, string activityId)
            {
                // Three arguments ending with the activity id; ______typeParameters10 lists
                // ActivityStreamFeedType, string, string in that order.
                object[] arguments = new object[]{ feedType, feedId, activityId };
                // Cast to a plain Task because there is no result. Awaiting it only passes on
                // completion or any exception from the request.
                await ((global::System.Threading.Tasks.Task)requestBuilder.BuildRestResultFuncForMethod("DeleteActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters10, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.ActivityFeedResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.GetFeedActivities(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Calls made through an IActivityFeedServiceRefit reference land in this explicit
                // implementation, while calls on the concrete class type use the public method
                // above. The body is the same except for its own Type array.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // Uses ______typeParameters11, whose contents equal those of ______typeParameters.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.ActivityFeedResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedActivities", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters11, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.GetFeedFollows(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Interface-reference path for GetFeedFollows; the argument order matches the
                // public copy.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // Uses ______typeParameters12, with the same types as ______typeParameters0.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedFollows", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters12, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.GetFeedFollowers(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, int offset, int limit)
            {
                // Interface-reference path for GetFeedFollowers.
                object[] arguments = new object[]{ feedType, feedId, offset, limit };
                // Uses ______typeParameters13.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.FollowsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFeedFollowers", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters13, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.FollowFeed(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType followFeedType, string followFeedId)
            {
                // Interface-reference path for FollowFeed, keeping the two pairs in the same order
                // as the public copy.
                object[] arguments = new object[]{ feedType, feedId, followFeedType, followFeedId };
                // Uses ______typeParameters14.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("FollowFeed", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters14, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.UnfollowFeed(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType followFeedType, string followFeedId)
            {
                // Interface-reference path for UnfollowFeed.
                object[] arguments = new object[]{ feedType, feedId, followFeedType, followFeedId };
                // Uses ______typeParameters15.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UnfollowFeed", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters15, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateFriendRequestActivity(global::CyleRa.ActivityFeed.Models.FriendRequestActivityRequest friendRequest)
            {
                // Interface-reference path for CreateFriendRequestActivity.
                object[] arguments = new object[]{ friendRequest };
                // Uses ______typeParameters16.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateFriendRequestActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters16, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateReservationInviteActivity(global::CyleRa.ActivityFeed.Models.ReservationInviteActivityRequest reservationInvite)
            {
                // Interface-reference path for CreateReservationInviteActivity.
                object[] arguments = new object[]{ reservationInvite };
                // Uses ______typeParameters17.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateReservationInviteActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters17, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateFacilityReviewActivity(global::CyleRa.ActivityFeed.Models.FacilityReviewActivityRequest facilityReview)
            {
                // Interface-reference path for CreateFacilityReviewActivity.
                object[] arguments = new object[]{ facilityReview };
                // Uses ______typeParameters18.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateFacilityReviewActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters18, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateScoreActivity(global::CyleRa.ActivityFeed.Models.ScoreActivityRequest score)
            {
                // Interface-reference path for CreateScoreActivity.
                object[] arguments = new object[]{ score };
                // Uses ______typeParameters19.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateScoreActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters19, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateRewardActivity(global::CyleRa.ActivityFeed.Models.RewardActivityRequest reward)
            {
                // Interface-reference path for CreateRewardActivity.
                object[] arguments = new object[]{ reward };
                // Uses ______typeParameters20.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateRewardActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters20, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse> global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.CreateReservationActivity(global::CyleRa.ActivityFeed.Models.ReservationActivityRequest reservation)
            {
                // Interface-reference path for CreateReservationActivity.
                object[] arguments = new object[]{ reservation };
                // Uses ______typeParameters21.
                return await ((global::System.Threading.Tasks.Task<global::Shared.Features.ActivityFeed.Models.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateReservationActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters21, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task global::CyleRa.ActivityFeed.Client.Refit.IActivityFeedServiceRefit.DeleteActivity(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType feedType, string feedId, string activityId)
            {
                // Interface-reference path for DeleteActivity.
                object[] arguments = new object[]{ feedType, feedId, activityId };
                // Uses ______typeParameters22 and, like the public copy, awaits a plain Task.
                await ((global::System.Threading.Tasks.Task)requestBuilder.BuildRestResultFuncForMethod("DeleteActivity", global::Refit.Implementation.Generated.CyleRaActivityFeedClientRefitIActivityFeedServiceRefit.______typeParameters22, null)(Client, arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// One array per method body, each listing that method's parameter types in declared
            /// order. Being static readonly, each is built once per class rather than per call, and
            /// each must change together with the interface signature.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            /// <summary>
            /// FollowFeed's shape, repeated for UnfollowFeed on the next line.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string) };
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string) };
            /// <summary>
            /// The single-parameter arrays for the six create methods, in the same order as the
            /// methods above.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.FriendRequestActivityRequest) };
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ReservationInviteActivityRequest) };
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.FacilityReviewActivityRequest) };
            static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ScoreActivityRequest) };
            static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.RewardActivityRequest) };
            static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ReservationActivityRequest) };
            /// <summary>
            /// DeleteActivity's shape: feed type, feed id, activity id.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(string) };
            /// <summary>
            /// From here on, the arrays serve the explicit implementations and repeat, in order,
            /// the contents of ______typeParameters through ______typeParameters10.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(int), typeof(int) };
            static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string) };
            static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string) };
            static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.FriendRequestActivityRequest) };
            static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ReservationInviteActivityRequest) };
            static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.FacilityReviewActivityRequest) };
            static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ScoreActivityRequest) };
            static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.RewardActivityRequest) };
            static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ReservationActivityRequest) };
            /// <summary>
            /// Matches ______typeParameters10 for the explicit DeleteActivity.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(global::CyleRa.ActivityFeed.Models.ActivityStreamFeedType), typeof(string), typeof(string) };
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit : global::CyleRa.Compete.Services.AzureADB2C.ICompeteAzureADAuthApiRefit
        {
            /// <summary>
            /// Shared by both token methods of this class; it works as in the activity feed class.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Token requests go out through this client.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder as given, with no checks.
            /// </summary>
            public CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureAccessToken> GetMELRONIXCustomerTokenAsync(string username, string password, string grantType, string scope, string clientId, string responseType)
            {
                // All six values are strings, so the Type array cannot tell them apart. Only their
                // position keeps username, password, grantType, scope, clientId and responseType
                // where the interface expects them.
                object[] arguments = new object[]{ username, password, grantType, scope, clientId, responseType };
                // Awaited as AzureAccessToken; ______typeParameters holds six strings.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureAccessToken>)requestBuilder.BuildRestResultFuncForMethod("GetMELRONIXCustomerTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit.______typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureRefreshAccessToken> RefreshMELRONIXCustomerTokenAsync(string grantType, string responseType, string clientId, string resource, string refreshToken)
            {
                // Five strings in the order grantType, responseType, clientId, resource,
                // refreshToken. This order differs from the token method above, where grantType
                // follows the credentials.
                object[] arguments = new object[]{ grantType, responseType, clientId, resource, refreshToken };
                // Awaited as AzureRefreshAccessToken; ______typeParameters0 holds five strings.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureRefreshAccessToken>)requestBuilder.BuildRestResultFuncForMethod("RefreshMELRONIXCustomerTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit.______typeParameters0, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureAccessToken> global::CyleRa.Compete.Services.AzureADB2C.ICompeteAzureADAuthApiRefit.GetMELRONIXCustomerTokenAsync(string username, string password, string grantType, string scope, string clientId, string responseType)
            {
                // Interface-reference path for the token method; keep the argument order identical
                // to the public copy.
                object[] arguments = new object[]{ username, password, grantType, scope, clientId, responseType };
                // Uses ______typeParameters1, with the same six strings as ______typeParameters.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureAccessToken>)requestBuilder.BuildRestResultFuncForMethod("GetMELRONIXCustomerTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit.______typeParameters1, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureRefreshAccessToken> global::CyleRa.Compete.Services.AzureADB2C.ICompeteAzureADAuthApiRefit.RefreshMELRONIXCustomerTokenAsync(string grantType, string responseType, string clientId, string resource, string refreshToken)
            {
                // Interface-reference path for the refresh method.
                object[] arguments = new object[]{ grantType, responseType, clientId, resource, refreshToken };
                // Uses ______typeParameters2, with the same five strings as ______typeParameters0.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.AzureADB2C.AzureRefreshAccessToken>)requestBuilder.BuildRestResultFuncForMethod("RefreshMELRONIXCustomerTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesAzureADB2CICompeteAzureADAuthApiRefit.______typeParameters2, null)(Client, arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// The arrays differ only in length: six strings for the token methods and five for the
            /// refresh methods.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleRaCompeteServicesFacilitiesProvidersRefitRefitICompeteFacilityProviderRefit : global::CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit.ICompeteFacilityProviderRefit
        {
            /// <summary>
            /// Used only by the two GetFacilityDetailAsync bodies.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// The facility detail request goes out through this client.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder as given, with no checks.
            /// </summary>
            public CyleRaCompeteServicesFacilitiesProvidersRefitRefitICompeteFacilityProviderRefit(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.Facilities.Model.FacilityDetail> GetFacilityDetailAsync(int channel, long facility)
            {
                // channel is boxed as int and facility as long. Each boxed type must match the
                // declared parameter that Refit binds it to by position.
                object[] arguments = new object[]{ channel, facility };
                // ______typeParameters lists int then long. Writing typeof(int) for facility would
                // no longer match the long parameter in the lookup.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.Facilities.Model.FacilityDetail>)requestBuilder.BuildRestResultFuncForMethod("GetFacilityDetailAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesFacilitiesProvidersRefitRefitICompeteFacilityProviderRefit.______typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.Facilities.Model.FacilityDetail> global::CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit.ICompeteFacilityProviderRefit.GetFacilityDetailAsync(int channel, long facility)
            {
                // Interface-reference path for GetFacilityDetailAsync.
                object[] arguments = new object[]{ channel, facility };
                // Uses ______typeParameters0, with the same int and long entries.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.Facilities.Model.FacilityDetail>)requestBuilder.BuildRestResultFuncForMethod("GetFacilityDetailAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesFacilitiesProvidersRefitRefitICompeteFacilityProviderRefit.______typeParameters0, null)(Client, arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Parameter types of the public and explicit GetFacilityDetailAsync, in declared
            /// order.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int), typeof(long) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int), typeof(long) };
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class CyleRaCompeteServicesGolfIdServiceIGolfIdApi : global::CyleRa.Compete.Services.GolfIdService.IGolfIdApi
        {
            /// <summary>
            /// Used only by the two GetGolfIdPrivacyTokenAsync bodies.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// The privacy token request goes out through this client.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder as given, with no checks.
            /// </summary>
            public CyleRaCompeteServicesGolfIdServiceIGolfIdApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.GolfIdService.GolfIdResponse> GetGolfIdPrivacyTokenAsync(global::CyleRa.Compete.Services.GolfIdService.GolfIdRequest request)
            {
                // The single GolfIdRequest is passed on unchanged; how it is placed in the request
                // comes from the interface declaration.
                object[] arguments = new object[]{ request };
                // Awaited as GolfIdResponse after the lookup with ______typeParameters.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.GolfIdService.GolfIdResponse>)requestBuilder.BuildRestResultFuncForMethod("GetGolfIdPrivacyTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesGolfIdServiceIGolfIdApi.______typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.GolfIdService.GolfIdResponse> global::CyleRa.Compete.Services.GolfIdService.IGolfIdApi.GetGolfIdPrivacyTokenAsync(global::CyleRa.Compete.Services.GolfIdService.GolfIdRequest request)
            {
                // Interface-reference path for GetGolfIdPrivacyTokenAsync.
                object[] arguments = new object[]{ request };
                // Uses ______typeParameters0.
                return await ((global::System.Threading.Tasks.Task<global::CyleRa.Compete.Services.GolfIdService.GolfIdResponse>)requestBuilder.BuildRestResultFuncForMethod("GetGolfIdPrivacyTokenAsync", global::Refit.Implementation.Generated.CyleRaCompeteServicesGolfIdServiceIGolfIdApi.______typeParameters0, null)(Client, arguments)).ConfigureAwait(false);
            }
            /// <summary>
            /// Both arrays hold only GolfIdRequest, one for each method body.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::CyleRa.Compete.Services.GolfIdService.GolfIdRequest) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::CyleRa.Compete.Services.GolfIdService.GolfIdRequest) };
        }
    }
}
