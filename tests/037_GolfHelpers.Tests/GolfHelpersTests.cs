/*
 * Covers the Golf.Helpers utilities: bounded parallel async mapping, fire-and-forget error
 * reporting, JSON HttpContent round trips, converters that fall back to defaults, enum
 * dictionaries, duplicate counting and string helpers that accept null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Golf.Helpers;

namespace Golf.Helpers.Tests
{
    public class GolfHelpersTests
    {
        private enum Club { Driver = 1, Putter = 7 }

        private class Card { public string Course { get; set; } public int Score { get; set; } }

        [Fact]
        public async Task ParallelInvoke_KeepsInputOrderAndTheParallelismCap()
        {
            int running = 0, peak = 0;
            // Eight items with a cap of 2; each task records how many run at once, and the results
            // are compared in input order.
            var results = await AsyncHelper.ParallelInvoke(Enumerable.Range(1, 8), async i =>
            {
                var now = Interlocked.Increment(ref running);
                // Increment gives each task its own count, but updating the maximum is a read and
                // a write, so it is locked.
                lock (this) { peak = Math.Max(peak, now); }
                await Task.Delay(10);
                Interlocked.Decrement(ref running);
                return i * 10;
            }, 2, CancellationToken.None);
            Assert.Equal(Enumerable.Range(1, 8).Select(i => i * 10), results);
            Assert.True(peak <= 2);

            var failed = new TaskCompletionSource<Exception>();
            // FireAndForget hands the thrown exception to the handler; the TaskCompletionSource
            // lets the test await that handler.
            AsyncHelper.FireAndForget(() => throw new InvalidOperationException("x"), e => failed.SetResult(e));
            Assert.IsType<InvalidOperationException>(await failed.Task);
        }

        [Fact]
        public async Task Json_RoundTripsThroughHttpContent()
        {
            var content = HttpClientHelper.SerializeToJsonHttpContent(new Card { Course = "Pebble", Score = 72 });
            var card = await content.DeserializeAsync<Card>();
            Assert.Equal("Pebble", card.Course);
            Assert.Equal(72, card.Score);
            // A null object gives null content rather than a JSON body.
            Assert.Null(HttpClientHelper.SerializeToJsonHttpContent(null));
        }

        [Fact]
        public void Converters_FallBackToDefaults()
        {
            // Text that does not parse returns the given default: "abc" gives 5 and the unknown
            // "Wedge" gives Driver.
            Assert.Equal(12, "12".SafeConvertToInt32());
            Assert.Equal(5, "abc".SafeConvertToInt32(5));
            Assert.Equal(Club.Putter, "Putter".SafeConvertToEnum(Club.Driver));
            Assert.Equal(Club.Driver, "Wedge".SafeConvertToEnum(Club.Driver));
            Assert.Equal("n/a", ((object)"").SafeConvertToNonEmptyString("n/a"));
            // ToDictionary keys the enum's numbers to names (7 to Putter); ToDictionaryStringKey
            // keys names to numbers.
            Assert.Equal("Putter", EnumHelper.ToDictionary<Club>()[7]);
            Assert.Equal(1, EnumHelper.ToDictionaryStringKey<Club>()["Driver"]);
        }

        [Fact]
        public void Duplicates_AreCountedAndStringsCompareSafely()
        {
            Assert.True(new[] { "a", "b", "a" }.HasDuplicates());
            // A null sequence has no duplicates; Duplicates yields each repeated item once with
            // its total count, so "a" appears 3 times.
            Assert.False(((IEnumerable<int>)null).HasDuplicates());
            Assert.Equal(new KeyValuePair<string, int>("a", 3), new[] { "a", "b", "a", "a" }.Duplicates().Single());
            Assert.Equal("abc", "abc".SubstringSafe(1, 2));
            Assert.Equal("ab", "abcd".SubstringSafe(0, 2));
            Assert.True(StringHelper.StartsWith(null, ""));
            Assert.False(StringHelper.Contains("", "x"));
            Assert.True(StringHelper.EndsWith("golf", "lf"));
        }
    }
}
