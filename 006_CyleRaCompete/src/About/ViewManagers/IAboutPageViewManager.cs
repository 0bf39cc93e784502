using System.Collections.Generic;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.About.ViewManagers
{
    /// <summary>
    /// View Manager provides the visual interface to manipulate the About Content
    /// </summary>
    public interface IAboutPageViewManager : IBaseViewManager
    {
        /// <summary>
        /// List of Items containing info about the app
        /// </summary>
        IList<ViewItem> Items { get; }

        /// <summary>
        /// Load the Settings items into the view
        /// </summary>
        /// <param name="items">About Items</param>
        void LoadItems(IList<ViewItem> items);

        /// <summary>
        /// Navigate to another page with the specified title and items
        /// </summary>
        /// <param name="title">Title of the destination page</param>
        /// <param name="items">items of the destination page</param>
        void PushItems(string title, IList<ViewItem> items);

        /// <summary>
        /// Open the URL
        /// </summary>
        /// <param name="title">Title of the web view to be pushed in navigation</param>
        /// <param name="url">Url of the web site to be loaded</param>
        void OpenUrl(string title, string url);
    }
}
