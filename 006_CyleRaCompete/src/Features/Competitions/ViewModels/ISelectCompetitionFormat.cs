/*
 * Source of game-format rows, with a hook to refresh the round type.
 */
using CyleRa.Compete.Base.Models;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ISelectCompetitionFormat
    {
        void UpdateRoundType();
        List<ViewItem> GetGameFormatItems();
    }
}
