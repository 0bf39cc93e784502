/*
 * Counts how many of the provider's words occur in a text by building one case-insensitive regular
 * expression from them and keeping it for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cylera.Social.Model;
using CyleRa.Social.Services;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Counts whole-word, case-insensitive matches of the provider's words; the list is loaded once.
    /// </summary>
    public class ObscenityFilterService : IObscenityFilterService
    {
        protected readonly IObsceneWordListProvider wordListProvider;
        protected Regex wordsRegex;

        public ObscenityFilterService(IObsceneWordListProvider wordListProvider)
        {
            this.wordListProvider = wordListProvider ?? throw new ArgumentNullException(nameof(wordListProvider));
        }

        public virtual async Task<ObscenityFilterResult> EvaluateText(string text)
        {
            var result = new ObscenityFilterResult { Text = text };
            // Null or empty text returns a count of 0 without loading the list.
            if (string.IsNullOrEmpty(text)) return result;

            var regex = wordsRegex ??= await BuildRegexAsync();
            result.Count = regex?.Matches(text).Count ?? 0;
            return result;
        }

        protected virtual async Task<Regex> BuildRegexAsync()
        {
            var words = (await wordListProvider.GetObsceneWordsAsync() ?? Enumerable.Empty<string>())
                .Where(w => !string.IsNullOrWhiteSpace(w))
                .Select(w => Regex.Escape(w.Trim()))
                .ToList();
            // With no usable words there is no regex and the count is 0; wordsRegex stays null, so
            // the next call asks the provider again.
            if (words.Count == 0) return null;
            // The lookarounds require a non-word character or text edge on both sides, so escaped
            // words that begin or end in punctuation still match; with the word ab, text "Ab cab
            // ab." counts 2, skipping cab.
            return new Regex(@"(?<!\w)(" + string.Join("|", words) + @")(?!\w)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
    }
}
