/*
 * Row types for the location search results list. BaseSearchItem is the common type the list
 * holds; the subclasses are a section header, a competition hit, a place hit and a message shown
 * when nothing is found. LocationSearchViewModel builds and fills them.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class BaseSearchItem : ViewItem
    {
        public BaseSearchItem() : base()
        {
        }
    }

    public class SearchHeaderItem : BaseSearchItem
    {
        #region Properties

        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// LocationSearchViewModel sets only Title, so ActionText stays null in headers built
        /// there.
        /// </summary>
        public string ActionText
        {
            get;
            set;
        }
        #endregion Properties


    }

    public class SearchCompetitionItem : BaseSearchItem
    {
        #region Properties

        public string CompetitionName
        { 
            get;
            set; 
        }

        public string CourseName
        {
            get;
            set;
        }

        /// <summary>
        /// Formatted course address; it may be null when the competition has no course.
        /// </summary>
        public string Address
        {
            get;
            set;
        }

        #endregion Properties

    }

    public class SearchLocationItem : BaseSearchItem
    {
        #region Properties

        public string Title
        {
            get;
            set;
        }

        public string SubTitle
        {
            get;
            set;
        }

        #endregion Properties

    }

    /// <summary>
    /// LocationSearchViewModel builds this row disabled and not clickable.
    /// </summary>
    public class SearchEmptyItem : BaseSearchItem
    {
        public string Message
        {
            get;
            set;
        }
    }
}
