/*
 * Contract with one async string getter and setters for a contact key and for named string
 * attributes.
 */
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.MarketingCloud
{
    public interface ISFMCDataUpdater
    {
        Task<string> GetIDFAAsync();

        void SetContactKey(string contactKey);

        void SetAttribute(string attributeName, string value);
    }
}
