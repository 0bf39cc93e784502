/*
 * Setup row that groups other setup rows into one card through its list of child ViewItems.
 */
using System.Collections.Generic;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupCardGroupItem : ViewItem
    {
        public IList<ViewItem> CompSetupItems { get; set; }
    }
}
