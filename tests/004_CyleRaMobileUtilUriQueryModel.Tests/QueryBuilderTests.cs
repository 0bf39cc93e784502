/*
 * Checks the query builders: SearchQuery builds from the same link and setters are equal and hash
 * alike, Build clamps, defaults and unescapes what it was given, and PromoQuery decodes its URLs
 * and fills a missing title.
 */
using System;
using CyleRa.Mobile.Util.UriQuery.Model;

namespace UriQueryModel.Tests
{
    public class QueryBuilderTests
    {
        [Fact]
        public void SearchQuery_EqualsAQueryBuiltFromTheSameLink()
        {
            SearchQuery Build() => new SearchQuery.Builder("gn://search").SetSort("date.name", "\\.").SetDate(new DateTime(2030, 1, 1)).Build();

            Assert.Equal(Build(), Build());
            Assert.Equal(Build().GetHashCode(), Build().GetHashCode());
        }

        [Fact]
        public void SearchQuery_NormalizesTheLinkValues()
        {
            // The assertions expect the following. Latitude 95 is out of range, so there is no
            // location filter. Radius 0 takes the default, 6 players reads 0 and 2 holes becomes
            // the 18-hole code. Prices 50 to 30 leave a maximum of 0. Times 30 to 10 keep 30 and
            // widen the maximum. The sort is split on the escaped dot, lower-cased and loses "x".
            // The text is trimmed and decoded with "+" as a space. The 2020 date is lifted to the
            // 2021 lower bound.
            var query = new SearchQuery.Builder("gn://search")
                .SetLatLon(95, 10).SetRadius(0).SetPlayers(6).SetHoles(2)
                .SetPriceRange(50, 30).SetTimeRange(30, 10)
                .SetSort("Date.NAME.x", "\\.").SetQuery(" Twin+Lakes%21 ")
                .SetDate(new DateTime(2020, 1, 1)).ConstrainDate(new DateTime(2021, 5, 1), null)
                .Build();

            Assert.Equal("gn://search", query.SourceUri);
            Assert.Equal(0, query.Latitude);
            Assert.False(query.HasLocationFilter());
            Assert.Equal(SearchQueryConst.RADIUS_DEFAULT, query.Radius);
            Assert.Equal(0, query.PlayerCount);
            Assert.Equal(SearchQueryConst.HOLE_COUNT_CODE_18, query.HoleCountCode);
            Assert.Equal(0, query.PriceMax);
            Assert.Equal(30, query.TimeMinCode);
            Assert.Equal(SearchQueryConst.TIME_CODE_MAX, query.TimeMaxCode);
            Assert.True(query.Sort.SetEquals(new[] { "date", "name" }));
            Assert.Equal("Twin Lakes!", query.Query);
            Assert.Equal(new DateTime(2021, 5, 1), query.Date);
            Assert.Equal("List", query.View);
        }

        [Fact]
        public void ConstrainTimeRange_StartsTodayAtTheCurrentHalfHour()
        {
            var query = new SearchQuery.Builder().SetDate(DateTime.Today).SetTimeRange(0, 1).ConstrainTimeRange().Build();
            var now = SearchQuery.Builder.GetTimeMinCodeFloor(DateTime.Now);
            // The floor is read again after the build, so the lower bound allows one step less in
            // case the clock crossed a step boundary between the two reads; Math.Max keeps that
            // bound from going below 0.
            Assert.InRange(query.TimeMinCode, Math.Max(now - 1, 0), now);
        }

        [Fact]
        public void PromoQuery_UnescapesAndDefaultsTheTitle()
        {
            // A null title falls back to the default, while "%2B" decodes to a literal "+" rather
            // than a space.
            var promo = new PromoQuery.Builder("gn://promo").SetPageTitle(null)
                .SetContentUrl("html%2Fpromo.html").SetPrimaryActionUrl("http%3A%2F%2Fa.b%2Fx%2By").Build();
            Assert.Equal(PromoQueryDefaults.PAGE_TITLE, promo.PageTitle);
            Assert.Equal("html/promo.html", promo.ContentUrl);
            Assert.Equal("http://a.b/x+y", promo.PrimaryActionUrl);
            Assert.Null(promo.PrimaryActionTitle);
            Assert.Equal("gn://x", new UriQuery.Builder("gn://x").Build().SourceUri);
        }
    }
}
