/*
 * Exposes a side game template summary for display, adding a selection flag, a status and the
 * template's variant items.
 */
using CyleRa.Compete.Base.Models;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SideGameTemplateItem : ViewItem<SideGameTemplateSummary>
    {
        /// <summary>
        /// Missing Data gives id 0 and an empty name and description, but a null icon URL.
        /// </summary>
        public int TemplateId => Data?.SideGameTemplateId ?? 0;
        public string Name => Data?.Name ?? string.Empty;
        public string ShortDescription => Data?.Description ?? string.Empty;
        public string IconUrl => Data?.IconUrl;

        public bool Selected { get; set; }

        public SideGameItemStatus Status { get; set; }

        public List<SideGameTemplateVariantItem> Variants { get; set; }
    }
}
