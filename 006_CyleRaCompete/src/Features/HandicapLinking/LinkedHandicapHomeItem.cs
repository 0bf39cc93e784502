using System;

namespace CyleRa.Compete.Features.HandicapLinking
{
    /// <summary>
    /// Represents a single <see cref="LinkedHandicapHomeView"/> item tile
    /// </summary>
    public class LinkedHandicapHomeItem
    {
        /// <summary>
        /// Action to execute on item tile click
        /// </summary>
        public Action ClickAction { get; set; }

        /// <summary>
        /// Home item type (<see cref="LinkedHandicapHomeType"/>)
        /// </summary>
        public LinkedHandicapHomeType HandicapHomeType { get; set; }

        /// <summary>
        /// Home icon name
        /// </summary>
        public string ItemIcon { get; set; }

        /// <summary>
        /// Home item label
        /// </summary>
        public string ItemText { get; set; }

    }
}
