/*
 * Holds a player's identity and display details as plain settable properties, with gender and
 * customer type taken from the Graph customer models.
 */
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using System;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    public class PlayerProfile
    {
        /// <summary>
        /// Nullable, so a profile can exist without a linked customer.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhotoUri { get; set; }
        public string Email { get; set; }
        public Gender Gender { get; set; }
        public CustomerType CustomerType { get; set; }
    }
}
