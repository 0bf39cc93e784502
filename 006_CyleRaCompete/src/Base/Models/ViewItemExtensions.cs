namespace CyleRa.Compete.Base.Models
{
    /// <summary>
    /// Each setter returns the same item, typed as the caller's type, so calls can be chained after
    /// a factory call.
    /// </summary>
    public static class ViewItemExtensions
    {
        /// <summary>
        /// Extension method for ViewItem to define whether the row is clickable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <param name="clickable"></param>
        /// <returns></returns>
        public static T SetClickable<T>(this T item, bool clickable) where T : ViewItem
        {
            // This mutates the item in place; the returned value is the same instance, not a copy.
            item.Clickable = clickable;
            return item;
        }

        /// <summary>
        /// Extension method for ViewItem to clear any decoration
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T ClearDecoration<T>(this T item) where T : ViewItem
        {
            // Each decoration setter overwrites the previous style, so in a chain the last call
            // wins.
            item.Decoration = ViewItem.DecorationStyle.None;
            return item;
        }

        /// <summary>
        /// Extension method for ViewItem to set detail decoration
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T SetDetailDecoration<T>(this T item) where T : ViewItem
        {
            // Detail is the decoration that CreateForList applies to every list row.
            item.Decoration = ViewItem.DecorationStyle.Detail;
            return item;
        }

        /// <summary>
        /// Extension method for ViewItem to set Informative decoration
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T SetInfoDecoration<T>(this T item) where T : ViewItem
        {
            // This replaces any Detail or Checked style already set on the item.
            item.Decoration = ViewItem.DecorationStyle.Informative;
            return item;
        }

        /// <summary>
        /// Extension method for ViewItem to set Checked decoration
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T SetCheckedDecoration<T>(this T item, bool isChecked) where T : ViewItem
        {
            // A single boolean chooses between the two exclusive styles, so an item can never be
            // both checked and unchecked.
            item.Decoration = isChecked ? ViewItem.DecorationStyle.Checked : ViewItem.DecorationStyle.Unchecked;
            return item;
        }

        /// <summary>
        /// Extension method for ViewItem to set Swipe
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T SetSwipeDecoration<T>(this T item) where T : ViewItem
        {
            // Swipe replaces any other decoration, because an item holds only one style.
            item.Decoration = ViewItem.DecorationStyle.Swipe;
            return item;
        }
    }
}
