/*
 * Lists the email addresses whose customers should be looked up.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Requests.Customer
{
    public class GetCustomersByEmailRequest
    {
        public List<string> EmailAddresses { get; set; }
    }
}
