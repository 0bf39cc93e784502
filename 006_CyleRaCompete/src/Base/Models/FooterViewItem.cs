namespace CyleRa.Compete.Base.Models
{
    /// <summary>
    /// A view item that carries only a height, used to size the footer row.
    /// </summary>
    public class FooterViewItem : ViewItem
    {
        /// <summary>
        /// Height of the footer view
        /// </summary>
        public int Height { get; set; }
    }
}
