/*
 * Carries the MELRONIX auth token used to link that account.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX
{
    public class LinkMELRONIXAccountRequest
    {
        public string MELRONIXAuthToken { get; set; }
    }
}
