/*
 * Names by id the player round to submit to a competition entry.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class SubmitPlayerRoundToCompetitionEntryRequest
    {
        public int PlayerRoundId { get; set; }
    }
}
