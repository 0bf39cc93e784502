/*
 * New name, capacity and entry fee for a division; capacity is a short.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition
{
    public class UpdateCompetitionDivisionRequest
    {
        public string Name { get; set; }
        public short Capacity { get; set; }
        public decimal EntryFee { get; set; }
    }
}
