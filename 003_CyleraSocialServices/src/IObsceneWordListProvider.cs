using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Supplies the words the obscenity filter refuses.
    /// </summary>
    public interface IObsceneWordListProvider
    {
        Task<IEnumerable<string>> GetObsceneWordsAsync();
    }
}
