/*
 * Enters a competition by sending its join code as the only field.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class EnterCompetitionRequest
    {
        public string JoinCode { get; set; }
    }
}
