// Stand-in for the CyleRa social backend that 039's Refit clients call (/social/...): profiles, search,
// friend requests, friends, friend suggestions, privacy settings and reservation invites, kept in memory.
// A profile's relationship is computed for the caller (the CustomerToken's customer, or the search's
// profileReference). Photos are kept as files in the folder the setting CYLERA_PHOTO_DIR names
// (default: a temporary folder) and served under /social/photos/{name}. Reservations and their play invites
// come from a data file (SocialReservationData.cs), or from AddReservation.
using System.Text.Json;
using Cylera.Social.Model;
using CyleRa.Mobile.Models.DataContracts;

namespace CyleRaApi
{
    public static partial class SocialEndpoints
    {
        private static readonly JsonSerializerOptions Json = CustomerEndpoints.Json;

        /// <summary>
        /// Answers carry enums as numbers, as the app's Refit settings (no string-enum converter) read them; requests are
        /// read with <see cref="Json"/>, which takes names or numbers.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOut = CustomerEndpoints.JsonOut;

        private sealed class Profile
        {
            public string CustomerId;
            public ProfileDetails Details;
            public readonly Dictionary<int, int> Privacy = new();
            public readonly HashSet<long> DismissedSuggestions = new();
        }

        /// <summary>
        /// A friend request's notice data: who asked whom.
        /// </summary>
        private static Cylera.Notifications.Model.CustomerNotificationFriendRequest FriendRequestNotice(Profile from, Profile to) => new()
        {
            Sender = new() { CustomerId = Guid.Parse(from.CustomerId), FirstName = from.Details.FirstName, LastName = from.Details.LastName, Avatar = from.Details.AvatarUrl },
            Recipient = new() { CustomerId = Guid.Parse(to.CustomerId), FirstName = to.Details.FirstName, LastName = to.Details.LastName, Avatar = to.Details.AvatarUrl, Email = to.Details.Email }
        };

        private sealed class Invite
        {
            public long InviteId;
            public long RequestorId;
            public long ReservationId;
            public readonly List<ReservationInviteDetail> Details = new();
            public readonly HashSet<int> Dismissed = new();
        }

        /// <summary>
        /// A reservation booked outside the app, as the invite screens read it.
        /// </summary>
        public sealed class Reservation
        {
            public long ReservationId;
            public string OwnerCustomerId;
            public ReservationDetail Detail;
        }

        private sealed class Store
        {
            public readonly Dictionary<long, Profile> Profiles = new();
            public readonly List<FriendRequest> Requests = new();
            public readonly HashSet<(long, long)> Friends = new();
            public readonly Dictionary<long, Reservation> Reservations = new();
            public readonly List<Invite> Invites = new();
            public long NextId = 1;

            public Profile ByCustomer(string customerId) => Profiles.Values.FirstOrDefault(p => string.Equals(p.CustomerId, customerId, StringComparison.OrdinalIgnoreCase));

            /// <summary>The customer's profile, made the first time it is needed.</summary>
            public Profile Ensure(CustomerProfileResponse customer)
            {
                var profile = ByCustomer(customer.CustomerID);
                if (profile != null) return profile;
                long id = NextId++;
                profile = new Profile
                {
                    CustomerId = customer.CustomerID,
                    Details = new ProfileDetails
                    {
                        ProfileId = id, ProfileType = ProfileType.Customer, ReferenceId = id, ProfileStatus = ProfileStatus.Active,
                        Email = customer.EmailAddress, FirstName = customer.FirstName, LastName = customer.LastName,
                        Name = $"{customer.FirstName} {customer.LastName}".Trim(), NickName = customer.Username,
                        Location = new Location { City = customer.Address?.City, State = customer.Address?.StateProvinceCode, Zip = customer.Address?.PostalCode },
                        ProfileAttributes = new List<ProfileAttribute>()
                    }
                };
                Profiles[id] = profile;
                // Invites sent to the customer's e-mail address before they signed up are theirs now.
                foreach (var detail in Invites.SelectMany(i => i.Details).Where(d => d.InviteeProfile == null && string.Equals(d.InviteeEmailAddress, customer.EmailAddress, StringComparison.OrdinalIgnoreCase)))
                {
                    detail.InviteeProfile = View(profile, null);
                }
                return profile;
            }

            public bool AreFriends(long a, long b) => Friends.Contains((Math.Min(a, b), Math.Max(a, b)));

            public FriendRequest Pending(long from, long to) => Requests.FirstOrDefault(r => r.Status == FriendRequestStatus.Pending && r.RequestorProfileId == from && r.InviteeProfileId == to);

            public ProfileRelationshipType Relationship(long? viewer, long profileId)
            {
                if (viewer == null || viewer == profileId) return ProfileRelationshipType.None;
                if (AreFriends(viewer.Value, profileId)) return ProfileRelationshipType.Friend;
                if (Pending(viewer.Value, profileId) != null) return ProfileRelationshipType.PendingInviteeConfirmation;
                if (Pending(profileId, viewer.Value) != null) return ProfileRelationshipType.PendingIncoming;
                return ProfileRelationshipType.None;
            }

            /// <summary>A copy of the profile as the viewer sees it.</summary>
            public ProfileDetails View(Profile profile, long? viewer)
            {
                var copy = JsonSerializer.Deserialize<ProfileDetails>(JsonSerializer.Serialize(profile.Details, Json), Json);
                copy.FriendCount = Friends.Count(f => f.Item1 == copy.ProfileId || f.Item2 == copy.ProfileId);
                copy.FriendRequestsAccepted = Setting(profile, PrivacySettingsEnum.AllowFriendRequests) != (int)PrivacySettingsOptionsEnum.Off;
                copy.Relationship = new ProfileRelationship { Type = Relationship(viewer, copy.ProfileId) };
                return copy;
            }

            public int Setting(Profile profile, PrivacySettingsEnum id) => profile.Privacy.TryGetValue((int)id, out var value) ? value : Catalogue.First(s => s.SettingId == (int)id).SettingDefaultValueId;

            public ProfileBase Base(long profileId) => Profiles.TryGetValue(profileId, out var p) ? JsonSerializer.Deserialize<ProfileBase>(JsonSerializer.Serialize(p.Details, Json), Json) : null;
        }

        /// <summary>
        /// The privacy settings offered: yes/no settings and visibility settings, those the app labels (041's, ids 1-13).
        /// </summary>
        private static readonly List<PrivacySetting> Catalogue = Enum.GetValues<PrivacySettingsEnum>().Where(id => id < PrivacySettingsEnum.FindMeSetting).Select(id =>
        {
            bool yesNo = id is PrivacySettingsEnum.AllowFriendRequests or PrivacySettingsEnum.SearchVisibility or PrivacySettingsEnum.ReceiveInvitesToPlay
                or PrivacySettingsEnum.ReceiveInvitesToBook or PrivacySettingsEnum.GroupScoringInvitesFromNonFriends;
            var options = yesNo
                ? new[] { PrivacySettingsOptionsEnum.On, PrivacySettingsOptionsEnum.Off }
                : new[] { PrivacySettingsOptionsEnum.Public, PrivacySettingsOptionsEnum.Friends, PrivacySettingsOptionsEnum.Private };
            return new PrivacySetting
            {
                SettingId = (int)id,
                Description = id.ToString(),
                SettingDataTypeId = yesNo ? 1 : 2,
                SettingDefaultValueId = (int)options[0],
                SettingOptions = options.Select(o => new PrivacySettingOption { SettingDataValueId = (int)o, DataValue = o.ToString(), SettingDataTypeId = yesNo ? 1 : 2 }).ToList()
            };
        }).ToList();

        /// <summary>
        /// Records a reservation booked outside the app (the booking system is not part of it), so it can be
        /// read and invited to.
        /// </summary>
        public static void AddReservation(WebApplication app, Reservation reservation)
        {
            if (!Stores.TryGetValue(app, out var store)) throw new InvalidOperationException("MapSocial has not run");
            lock (store) store.Reservations[reservation.ReservationId] = reservation;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebApplication, Store> Stores = new();

        private const string StoreKey = "CyleRaApi.Social";

        /// <summary>
        /// The social profile id of customer <paramref name="customerId"/> (made the first time it is asked for), or null for
        /// an unknown customer (for other areas that answer a customer's profile).
        /// </summary>
        public static int? ProfileIdOf(HttpContext context, Guid customerId)
        {
            var customer = CustomerEndpoints.FindCustomer(context, c => Guid.TryParse(c.CustomerID, out var id) && id == customerId);
            if (customer == null || context.Items[StoreKey] is not Store store) return null;
            lock (store) return (int)store.Ensure(customer).Details.ProfileId;
        }

        /// <summary>
        /// The friend requests profile <paramref name="profileId"/> sent or received, each with both sides' profiles (for the
        /// activity feed).
        /// </summary>
        internal static List<(FriendRequest Request, ProfileBase From, ProfileBase To)> FriendRequestsOf(HttpContext context, long profileId)
        {
            if (context.Items[StoreKey] is not Store store) return new();
            lock (store)
            {
                return store.Requests.Where(r => r.RequestorProfileId == profileId || r.InviteeProfileId == profileId)
                    .Select(r => (r, store.Base(r.RequestorProfileId), store.Base(r.InviteeProfileId))).ToList();
            }
        }

        public static void MapSocial(this WebApplication app)
        {
            var store = new Store();
            LoadReservations(app, store);
            Stores.Add(app, store);
            app.Use(async (context, next) =>
            {
                context.Items[StoreKey] = store;
                await next();
            });
            var photoDir = app.Configuration["CYLERA_PHOTO_DIR"];
            photoDir = string.IsNullOrWhiteSpace(photoDir) ? Path.Combine(Path.GetTempPath(), "cylera-photos-" + Guid.NewGuid().ToString("N")) : photoDir;

            long? Viewer(HttpContext context)
            {
                var customer = CustomerEndpoints.GetSignedInCustomer(context);
                return customer == null ? null : store.ByCustomer(customer.CustomerID)?.Details.ProfileId;
            }

            IResult One(long profileId, HttpContext context) => store.Profiles.TryGetValue(profileId, out var p) ? Results.Json(store.View(p, Viewer(context)), JsonOut) : Results.NotFound();

            PaginationWrapper<T> Page<T>(IEnumerable<T> all, int page, int perPage)
            {
                var list = all.ToList();
                page = Math.Max(page, 1);
                perPage = perPage <= 0 ? Math.Max(list.Count, 1) : perPage;
                return new PaginationWrapper<T> { Items = list.Skip((page - 1) * perPage).Take(perPage).ToList(), Page = page, TotalResults = list.Count, TotalPages = (list.Count + perPage - 1) / perPage };
            }

            // Profiles
            app.MapGet("/social/profiles/by/type/customer/{customerId}", (HttpContext context, string customerId) =>
            {
                lock (store)
                {
                    var profile = store.ByCustomer(customerId);
                    var caller = CustomerEndpoints.GetSignedInCustomer(context);
                    if (profile == null && caller != null && string.Equals(caller.CustomerID, customerId, StringComparison.OrdinalIgnoreCase))
                    {
                        // A customer's social profile is made the first time they ask for it.
                        profile = store.Ensure(caller);
                    }
                    return profile == null ? Results.NotFound() : Results.Json(store.View(profile, profile.Details.ProfileId), JsonOut);
                }
            });
            app.MapGet("/social/profiles/by/type/{typeId}/reference-id/{referenceId}", (HttpContext context, long typeId, long referenceId) =>
            {
                lock (store)
                {
                    var profile = store.Profiles.Values.FirstOrDefault(p => (long)p.Details.ProfileType == typeId && p.Details.ReferenceId == referenceId);
                    return profile == null ? Results.NotFound() : Results.Json(store.View(profile, Viewer(context)), JsonOut);
                }
            });
            app.MapGet("/social/profiles/search", (HttpContext context) =>
            {
                var q = context.Request.Query;
                string text = q["search-text"].FirstOrDefault()?.Trim() ?? string.Empty;
                int.TryParse(q["page"], out int page);
                int.TryParse(q["results-per-page"], out int perPage);
                lock (store)
                {
                    long? viewer = q["profileReferenceType"].FirstOrDefault() switch
                    {
                        "CustomerId" => store.ByCustomer(q["profileReference"])?.Details.ProfileId,
                        "ProfileId" => long.TryParse(q["profileReference"], out var id) ? id : null,
                        _ => null
                    };
                    var found = store.Profiles.Values
                        .Where(p => store.Setting(p, PrivacySettingsEnum.SearchVisibility) != (int)PrivacySettingsOptionsEnum.Off || p.Details.ProfileId == viewer)
                        .Where(p => $"{p.Details.FirstName} {p.Details.LastName} {p.Details.NickName} {p.Details.Email}".Contains(text, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(p => p.Details.LastName).ThenBy(p => p.Details.FirstName)
                        .Select(p => store.View(p, viewer));
                    return Results.Json(Page(found, page, perPage).Items, JsonOut);
                }
            });
            app.MapGet("/social/profiles", (HttpContext context, string ids) =>
            {
                lock (store)
                {
                    var wanted = (ids ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToHashSet();
                    return Results.Json(store.Profiles.Values.Where(p => wanted.Contains(p.Details.ProfileId)).Select(p => store.View(p, Viewer(context))).ToList(), JsonOut);
                }
            });
            app.MapGet("/social/profiles/{profileId:long}", (HttpContext context, long profileId) => { lock (store) return One(profileId, context); });
            app.MapPut("/social/profiles/{profileId:long}", async (HttpContext context, long profileId) =>
            {
                var update = await JsonSerializer.DeserializeAsync<ProfileUpdateInfo>(context.Request.Body, Json);
                lock (store)
                {
                    if (!store.Profiles.TryGetValue(profileId, out var profile)) return Results.NotFound();
                    if (Viewer(context) != profileId) return Results.StatusCode(403);
                    profile.Details.AvatarUrl = update.AvatarUrl;
                    profile.Details.Biography = update.Biography;
                    profile.Details.NickName = update.NickName ?? profile.Details.NickName;
                    profile.Details.ProfileAttributes = update.ProfileAttributes?.Select(a => new ProfileAttribute { Name = a.Name, Value = a.Value }).ToList() ?? new List<ProfileAttribute>();
                    return Results.Ok();
                }
            });

            // Friends and suggestions
            app.MapGet("/social/profiles/{profileId:long}/friends", (HttpContext context, long profileId, int page, [Microsoft.AspNetCore.Mvc.FromQuery(Name = "results-per-page")] int perPage) =>
            {
                lock (store)
                {
                    var viewer = Viewer(context);
                    var friends = store.Profiles.Values.Where(p => store.AreFriends(profileId, p.Details.ProfileId)).Select(p => store.View(p, viewer));
                    return Results.Json(Page(friends, page, perPage), JsonOut);
                }
            });
            app.MapDelete("/social/profiles/{profileId:long}/friends/{friendId:long}", (long profileId, long friendId) =>
            {
                lock (store) return store.Friends.Remove((Math.Min(profileId, friendId), Math.Max(profileId, friendId))) ? Results.Ok() : Results.NotFound();
            });
            app.MapGet("/social/profiles/{profileId:long}/friend-suggestions", (HttpContext context, long profileId, int page, [Microsoft.AspNetCore.Mvc.FromQuery(Name = "results-per-page")] int perPage) =>
            {
                lock (store)
                {
                    if (!store.Profiles.TryGetValue(profileId, out var me)) return Results.NotFound();
                    // Every golfer of the app (the data file's reservation owners are not) not yet a friend, not asked either way and
                    // not dismissed, the newest golfers first.
                    var suggestions = store.Profiles.Values
                        .Where(p => p.Details.ProfileId != profileId && !me.DismissedSuggestions.Contains(p.Details.ProfileId)
                                    && store.Relationship(profileId, p.Details.ProfileId) == ProfileRelationshipType.None
                                    && CustomerEndpoints.FindCustomer(context, c => c.CustomerID == p.CustomerId) != null)
                        .OrderByDescending(p => p.Details.ProfileId)
                        .Select(p => store.View(p, profileId));
                    return Results.Json(Page(suggestions, page, perPage), JsonOut);
                }
            });
            app.MapDelete("/social/profiles/{profileId:long}/friend-suggestions/{rejectedId:long}", (long profileId, long rejectedId) =>
            {
                lock (store)
                {
                    if (!store.Profiles.TryGetValue(profileId, out var me)) return Results.NotFound();
                    me.DismissedSuggestions.Add(rejectedId);
                    return Results.Ok();
                }
            });

            // Friend requests
            app.MapPost("/social/friend-requests", async (HttpContext context) =>
            {
                var create = await JsonSerializer.DeserializeAsync<FriendRequestCreate>(context.Request.Body, Json);
                lock (store)
                {
                    if (create?.Type != FriendRequestCreateTypeEnum.ProfileId || !long.TryParse(create.InviteeInfo, out long invitee)
                        || !store.Profiles.TryGetValue(invitee, out var inviteeProfile) || !store.Profiles.ContainsKey(create.InviterProfileId)
                        || Viewer(context) != create.InviterProfileId)
                    {
                        return Results.BadRequest();
                    }
                    if (store.Relationship(create.InviterProfileId, invitee) != ProfileRelationshipType.None
                        || store.Setting(inviteeProfile, PrivacySettingsEnum.AllowFriendRequests) == (int)PrivacySettingsOptionsEnum.Off)
                    {
                        return Results.BadRequest();
                    }
                    var request = new FriendRequest
                    {
                        FriendRequestId = store.NextId++, RequestorProfileId = create.InviterProfileId, InviteeProfileId = invitee,
                        InviterProfile = store.Base(create.InviterProfileId), InviteeProfile = store.Base(invitee),
                        Status = FriendRequestStatus.Pending, CreatedDate = DateTime.UtcNow, Token = Guid.NewGuid().ToString("N")
                    };
                    store.Requests.Add(request);
                    NotificationEndpoints.Notify(app, store.Profiles[invitee].CustomerId, Cylera.Notifications.Model.Enums.NotificationType.FriendRequestRecieved,
                        $"{request.InviterProfile.FirstName} {request.InviterProfile.LastName} sent you a friend request", store.Profiles[create.InviterProfileId].CustomerId,
                        FriendRequestNotice(store.Profiles[create.InviterProfileId], store.Profiles[invitee]));
                    return Results.Json(request, JsonOut);
                }
            });
            app.MapGet("/social/friend-requests/by/token/{token}", (string token) =>
            {
                lock (store)
                {
                    var request = store.Requests.FirstOrDefault(r => r.Token == token);
                    return request == null ? Results.NotFound() : Results.Json(request, JsonOut);
                }
            });
            app.MapGet("/social/profiles/{profileId:long}/friend-request", (HttpContext context, long profileId) =>
            {
                lock (store)
                {
                    var viewer = Viewer(context);
                    var request = viewer == null ? null : store.Pending(viewer.Value, profileId) ?? store.Pending(profileId, viewer.Value);
                    return request == null ? Results.NotFound() : Results.Json(request, JsonOut);
                }
            });
            app.MapGet("/social/profiles/{profileId:long}/friend-requests", (long profileId, string type, int page, [Microsoft.AspNetCore.Mvc.FromQuery(Name = "results-per-page")] int perPage) =>
            {
                lock (store)
                {
                    var open = store.Requests.Where(r => r.Status == FriendRequestStatus.Pending
                                                         && (type == "SentBy" ? r.RequestorProfileId == profileId : r.InviteeProfileId == profileId));
                    return Results.Json(Page(open.OrderByDescending(r => r.CreatedDate), page, perPage), JsonOut);
                }
            });
            app.MapPost("/social/friend-requests/{id:long}/{answer}", (HttpContext context, long id, string answer) =>
            {
                lock (store)
                {
                    var request = store.Requests.FirstOrDefault(r => r.FriendRequestId == id && r.Status == FriendRequestStatus.Pending);
                    if (request == null || (answer != "accept" && answer != "reject")) return Results.NotFound();
                    // The invitee answers; the sender may only withdraw (reject) its own request.
                    var viewer = Viewer(context);
                    if (viewer != request.InviteeProfileId && !(answer == "reject" && viewer == request.RequestorProfileId)) return Results.StatusCode(403);
                    request.Status = answer == "accept" ? FriendRequestStatus.Accepted : FriendRequestStatus.Rejected;
                    if (answer == "accept")
                    {
                        store.Friends.Add((Math.Min(request.RequestorProfileId, request.InviteeProfileId), Math.Max(request.RequestorProfileId, request.InviteeProfileId)));
                    }
                    return Results.Ok();
                }
            });

            // Privacy settings
            app.MapGet("/social/privacy-settings/options", () => Results.Json(Catalogue, JsonOut));
            app.MapGet("/social/profiles/{profileId:long}/privacy-settings", (long profileId) =>
            {
                lock (store)
                {
                    if (!store.Profiles.TryGetValue(profileId, out var profile)) return Results.NotFound();
                    return Results.Json(Catalogue.Select(s => new ProfilePrivacySetting { Id = s.SettingId, Value = store.Setting(profile, (PrivacySettingsEnum)s.SettingId) }).ToList(), JsonOut);
                }
            });
            app.MapPut("/social/profiles/{profileId:long}/privacy-settings", async (HttpContext context, long profileId) =>
            {
                var settings = await JsonSerializer.DeserializeAsync<List<ProfilePrivacySettingForUpdate>>(context.Request.Body, Json);
                lock (store)
                {
                    if (!store.Profiles.TryGetValue(profileId, out var profile)) return Results.NotFound();
                    if (Viewer(context) != profileId) return Results.StatusCode(403);
                    foreach (var setting in settings ?? new())
                    {
                        var offered = Catalogue.FirstOrDefault(s => s.SettingId == setting.SettingId);
                        if (offered?.SettingOptions.Any(o => o.SettingDataValueId == setting.SettingDataValueId) != true) return Results.BadRequest();
                        profile.Privacy[setting.SettingId] = setting.SettingDataValueId;
                    }
                    return Results.Ok();
                }
            });

            // Reservations and their invites
            app.MapGet("/rest/customers/reservations/{id:long}", (HttpContext context, long id) =>
            {
                lock (store)
                {
                    var caller = CustomerEndpoints.GetSignedInCustomer(context);
                    if (!store.Reservations.TryGetValue(id, out var r) || caller == null || !string.Equals(r.OwnerCustomerId, caller.CustomerID, StringComparison.OrdinalIgnoreCase)) return Results.NotFound();
                    return Results.Json(new ReservationDetailSanitized
                    {
                        ReservationID = r.ReservationId, FacilityID = r.Detail.FacilityDetail?.Id ?? 0, FacilityName = r.Detail.FacilityDetail?.Name,
                        Time = r.Detail.Time, PlayerCount = r.Detail.Players, IsSplitPayment = r.Detail.IsGroupReservation, CustomerEmailAddress = caller.EmailAddress
                    }, JsonOut);
                }
            });
            app.MapPost("/social/reservation-invites", async (HttpContext context) =>
            {
                var info = await JsonSerializer.DeserializeAsync<ReservationInviteCreationInfo>(context.Request.Body, Json);
                lock (store)
                {
                    if (info == null || !store.Reservations.TryGetValue(info.ReservationId, out var reservation) || Viewer(context) != info.RequestorId
                        || store.ByCustomer(reservation.OwnerCustomerId)?.Details.ProfileId != info.RequestorId)
                    {
                        return Results.BadRequest();
                    }
                    var invite = store.Invites.FirstOrDefault(i => i.ReservationId == info.ReservationId);
                    if (invite == null)
                    {
                        invite = new Invite { InviteId = store.NextId++, RequestorId = info.RequestorId, ReservationId = info.ReservationId };
                        store.Invites.Add(invite);
                    }
                    var open = invite.Details.Count(d => d.Status != ReservationInviteStatus.Rejected);
                    var friends = (info.Friends ?? new List<long>()).Where(f => store.Profiles.ContainsKey(f) && invite.Details.All(d => d.InviteeProfile?.ProfileId != f)).ToList();
                    var emails = (info.EmailAddresses ?? new List<string>()).Where(e => invite.Details.All(d => !string.Equals(d.InviteeEmailAddress, e, StringComparison.OrdinalIgnoreCase))).ToList();
                    if (open + friends.Count + emails.Count > Math.Max(reservation.Detail.Players - 1, 0)) return Results.BadRequest();
                    foreach (var friend in friends)
                    {
                        invite.Details.Add(NewDetail(store, invite, reservation, friend, null));
                    }
                    foreach (var email in emails)
                    {
                        invite.Details.Add(NewDetail(store, invite, reservation, null, email));
                    }
                    return Results.Json(invite.InviteId, JsonOut);
                }
            });
            app.MapGet("/social/reservation-invites/reservation-id/{reservationId:long}", (long reservationId) =>
            {
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.ReservationId == reservationId);
                    if (invite == null || !store.Reservations.TryGetValue(reservationId, out var reservation)) return Results.NotFound();
                    return Results.Json(new ReservationInviteDetailBase
                    {
                        InviteId = (int)invite.InviteId, InviterProfileId = (int)invite.RequestorId, ReservationId = (int)reservationId,
                        InviterProfile = store.View(store.Profiles[invite.RequestorId], null), ReservationDetail = reservation.Detail
                    }, JsonOut);
                }
            });
            app.MapGet("/social/profile/{profileId:long}/reservation-invites/{direction}", (HttpContext context, long profileId, string direction) =>
            {
                var q = context.Request.Query;
                int.TryParse(q["page"], out int page);
                int.TryParse(q["results-per-page"], out int perPage);
                long? reservationId = long.TryParse(q["reservation-id"], out var rid) ? rid : null;
                var statuses = (q["invite-status"].FirstOrDefault() ?? string.Empty).Split('|', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToHashSet();
                bool hideDismissed = string.Equals(q["hideDismissed"], "True", StringComparison.OrdinalIgnoreCase);
                lock (store)
                {
                    var details = store.Invites
                        .Where(i => reservationId == null || i.ReservationId == reservationId)
                        .SelectMany(i => i.Details.Select(d => (invite: i, detail: d)))
                        .Where(x => direction == "sent" ? x.invite.RequestorId == profileId : x.detail.InviteeProfile?.ProfileId == profileId)
                        .Where(x => statuses.Count == 0 || statuses.Contains((int)x.detail.Status))
                        .Where(x => !hideDismissed || !x.invite.Dismissed.Contains(x.detail.InviteDetailId))
                        .Select(x => x.detail);
                    return Results.Json(Page(details, page, perPage), JsonOut);
                }
            });
            app.MapGet("/social/reservation-invites/{inviteId:long}/details", (HttpContext context, long inviteId, int page, [Microsoft.AspNetCore.Mvc.FromQuery(Name = "results-per-page")] int perPage) =>
            {
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.InviteId == inviteId);
                    return invite == null ? Results.NotFound() : Results.Json(Page(invite.Details, page, perPage), JsonOut);
                }
            });
            app.MapPost("/social/reservation-invites/{inviteId:long}/{answer}", async (HttpContext context, long inviteId, string answer) =>
            {
                var dismiss = answer == "dismiss" ? await JsonSerializer.DeserializeAsync<ReservationInviteDismissInfo>(context.Request.Body, Json) : null;
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.InviteId == inviteId);
                    var viewer = Viewer(context);
                    var detail = invite?.Details.FirstOrDefault(d => d.InviteeProfile?.ProfileId == viewer);
                    if (detail == null) return Results.NotFound();
                    switch (answer)
                    {
                        case "accept": detail.Status = ReservationInviteStatus.Accepted; break;
                        case "reject": detail.Status = ReservationInviteStatus.Rejected; break;
                        case "dismiss":
                            if (dismiss?.DismissedStatus == false) invite.Dismissed.Remove(detail.InviteDetailId);
                            else invite.Dismissed.Add(detail.InviteDetailId);
                            break;
                        default: return Results.NotFound();
                    }
                    return Results.Ok();
                }
            });
            app.MapDelete("/social/reservation-invites/{inviteId:long}/revoke-by-profile/{friendId:long}", (long inviteId, long friendId) =>
            {
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.InviteId == inviteId);
                    return invite != null && invite.Details.RemoveAll(d => d.InviteeProfile?.ProfileId == friendId) > 0 ? Results.Ok() : Results.NotFound();
                }
            });
            app.MapDelete("/social/reservation-invites/{inviteId:long}/revoke-by-invite-detail/{detailId:long}", (long inviteId, long detailId) =>
            {
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.InviteId == inviteId);
                    return invite != null && invite.Details.RemoveAll(d => d.InviteDetailId == detailId) > 0 ? Results.Ok() : Results.NotFound();
                }
            });

            MapCustomerFriends(app, store);

            // Photos (the remote photo storage)
            app.MapPut("/social/photos/{name}", async (HttpContext context, string name) =>
            {
                if (name.Contains("..") || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return Results.BadRequest();
                Directory.CreateDirectory(photoDir);
                await using var file = File.Create(Path.Combine(photoDir, name));
                await context.Request.Body.CopyToAsync(file);
                return Results.Ok();
            });
            app.MapGet("/social/photos/{name}", (string name) =>
            {
                var path = Path.Combine(photoDir, Path.GetFileName(name));
                return File.Exists(path) ? Results.File(File.ReadAllBytes(path), "application/octet-stream") : Results.NotFound();
            });
            app.MapDelete("/social/photos/{name}", (string name) =>
            {
                var path = Path.Combine(photoDir, Path.GetFileName(name));
                if (!File.Exists(path)) return Results.NotFound();
                File.Delete(path);
                return Results.Ok();
            });
        }

        private static ReservationInviteDetail NewDetail(Store store, Invite invite, Reservation reservation, long? friend, string email) => new()
        {
            InviteId = (int)invite.InviteId,
            InviteDetailId = (int)store.NextId++,
            InviterProfileId = (int)invite.RequestorId,
            InviterProfile = store.View(store.Profiles[invite.RequestorId], null),
            ReservationId = (int)invite.ReservationId,
            ReservationDetail = reservation.Detail,
            InviteeProfile = friend == null ? null : store.View(store.Profiles[friend.Value], null),
            InviteeEmailAddress = email,
            Status = ReservationInviteStatus.Pending,
            InvitationSentDateProp = DateTime.UtcNow.ToString("o")
        };
    }
}
