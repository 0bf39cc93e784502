using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// A customer's full profile.
    /// </summary>
    public class CustomerProfileDetail : CustomerProfileSummary
    {
    }
}
