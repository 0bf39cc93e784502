using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX
{
    /// <summary>
    /// The customer's linked MELRONIX (pools) account.
    /// </summary>
    public class MELRONIXAccountInfo
    {
        public string MELRONIXUserId { get; set; }
        public string EmailAddress { get; set; }
    }
}
