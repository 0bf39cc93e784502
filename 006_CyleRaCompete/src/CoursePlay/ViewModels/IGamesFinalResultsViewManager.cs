/*
 * Obsolete final results view, so any use draws a compiler warning; it only refreshes and
 * navigates back.
 */
using System;
namespace CyleRa.Compete.CoursePlay.ViewModels
{
    [Obsolete("Final Results screen was replaced by new Confirmation screen")]
    public interface IGamesFinalResultsViewManager
    {
        void UpdateUi();
        void NavigateBack();
    }
}
