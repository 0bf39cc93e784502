// Part of the stand-in for the CyleRa social backend: the reservations booked outside the app (the booking
// system is not part of it) and their play invites, read at start from the JSON file that the setting
// CYLERA_RESERVATIONS_FILE names (default: Data/reservations.json next to the stand-in). Its golfers are
// the reservations' owners (social profiles only: they do not sign in here); its invites go to e-mail
// addresses, and reach the golfer who signs up with that address.
using System.Text.Json;
using Cylera.Social.Model;

namespace CyleRaApi
{
    public static partial class SocialEndpoints
    {
        private sealed class ReservationData
        {
            public List<DataGolfer> Golfers { get; set; } = new();
            public List<DataReservation> Reservations { get; set; } = new();
        }

        private sealed class DataGolfer
        {
            public string CustomerId { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string City { get; set; }
            public string State { get; set; }
        }

        private sealed class DataReservation
        {
            public long ReservationId { get; set; }
            public string Owner { get; set; }
            public FacilityDetail Facility { get; set; }
            /// <summary>The tee time is this many days from the stand-in's start, at <see cref="TeeTime"/>.</summary>
            public int DaysAhead { get; set; }
            public TimeSpan TeeTime { get; set; }
            public int Players { get; set; }
            public bool SplitPayment { get; set; }
            public List<string> Invites { get; set; } = new();
        }

        private static void LoadReservations(WebApplication app, Store store)
        {
            var file = app.Configuration["CYLERA_RESERVATIONS_FILE"];
            file = string.IsNullOrWhiteSpace(file) ? Path.Combine(AppContext.BaseDirectory, "Data", "reservations.json") : file;
            if (!File.Exists(file)) return;
            var data = JsonSerializer.Deserialize<ReservationData>(File.ReadAllText(file), Json);
            foreach (var golfer in data.Golfers)
            {
                long id = store.NextId++;
                store.Profiles[id] = new Profile
                {
                    CustomerId = golfer.CustomerId,
                    Details = new ProfileDetails
                    {
                        ProfileId = id, ProfileType = ProfileType.Customer, ReferenceId = id, ProfileStatus = ProfileStatus.Active,
                        Email = golfer.Email, FirstName = golfer.FirstName, LastName = golfer.LastName, Name = $"{golfer.FirstName} {golfer.LastName}",
                        Location = new Location { City = golfer.City, State = golfer.State }, ProfileAttributes = new List<ProfileAttribute>()
                    }
                };
            }
            foreach (var booked in data.Reservations)
            {
                var owner = store.Profiles.Values.Single(p => string.Equals(p.Details.Email, booked.Owner, StringComparison.OrdinalIgnoreCase));
                var reservation = new Reservation
                {
                    ReservationId = booked.ReservationId, OwnerCustomerId = owner.CustomerId,
                    Detail = new ReservationDetail
                    {
                        ReservationID = (int)booked.ReservationId, Players = booked.Players, IsGroupReservation = booked.SplitPayment,
                        Time = DateTime.Today.AddDays(booked.DaysAhead) + booked.TeeTime, FacilityDetail = booked.Facility
                    }
                };
                store.Reservations[reservation.ReservationId] = reservation;
                var invite = new Invite { InviteId = store.NextId++, RequestorId = owner.Details.ProfileId, ReservationId = reservation.ReservationId };
                invite.Details.AddRange(booked.Invites.Select(email => NewDetail(store, invite, reservation, null, email)));
                store.Invites.Add(invite);
            }
        }
    }
}
