/*
 * Identifies by email address the golfer whose access is requested.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer
{
    public class GolferAccessRequest
    {
        public string Email { get; set; }
    }
}
