/*
 * Kinds of competition note, used as the keys of the CompetitionNotes dictionaries.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum CompetitionNoteType
    {
        Rules = 0,
        WhatUsersCanDo = 1,
    }
}
