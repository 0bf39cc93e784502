using System.Threading.Tasks;
using Cylera.Social.Model;

namespace CyleRa.Social.Services
{
    public interface IObscenityFilterService
    {
        /// <summary>Counts the listed words in text; a null or empty text passes.</summary>
        Task<ObscenityFilterResult> EvaluateText(string text);
    }
}
