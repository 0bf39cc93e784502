/*
 * Loads the word list from an embedded resource on the first call and keeps it in a field. Later
 * calls return that same list without reading the resource again.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Social.Services;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// Reads the refused words from the app's embedded word list, one word per line; lines starting
    /// with '#' are comments. The list is read once.
    /// </summary>
    public class ObsceneWordsProvider : IObsceneWordListProvider
    {
        public const string WordListResourceName = "ObsceneWords.txt";

        private IEnumerable<string> words;

        public async Task<IEnumerable<string>> GetObsceneWordsAsync()
        {
            if (words != null)
            {
                return words;
            }

            var list = new List<string>();
            using (var stream = new Library.ResourceLoader.ResourceLoader().GetResourceStream(WordListResourceName))
            {
                // A missing resource yields an empty list, and that empty list is cached too, so
                // the resource is not looked up again.
                if (stream != null)
                {
                    using var reader = new StreamReader(stream);
                    string line;
                    while ((line = await reader.ReadLineAsync()) != null)
                    {
                        line = line.Trim();
                        if (line.Length > 0 && !line.StartsWith("#"))
                        {
                            list.Add(line);
                        }
                    }
                }
            }

            // Lines are trimmed before the duplicate check, so "word" and " word " count once. The
            // check is case-sensitive, so "Word" and "word" are both kept.
            words = list.Distinct().ToList();
            return words;
        }
    }
}
