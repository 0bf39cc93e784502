using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// A row of the competition detail and close-competition lists.
    /// </summary>
    public class BaseCompDetailItem : ViewItem
    {
    }
}
