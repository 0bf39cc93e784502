using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Util.UriQuery.Model
{
    /// <summary>
    /// Encapsulates logic for various Windows Uri (URL) Tee Time searches
    /// and/or tee time links on CyleRa
    /// </summary>
    public class SearchQuery : UriQuery
    {
        /// <summary>
        /// Set through the builder. No validation is applied.
        /// </summary>
        public bool HotDealsOnly { get; protected set; }
        public string FacilityId { get; protected set; }

        //whether to show only the private tee times
        public bool PrivateCoursesOnly { get; protected set; }
        public bool PromotedCampaignsOnly { get; protected set; }

        /// <summary>
        /// Latitude and longitude of 0 mean no coordinate. SetLatLon resets out-of-range values to
        /// 0, and HasLocationFilter treats a 0 component as no location.
        /// </summary>
        public double Latitude { get; protected set; }
        public double Longitude { get; protected set; }
        /// <summary>
        /// This is always positive after construction, because 0 or a negative radius is replaced
        /// by RADIUS_DEFAULT, which is 25.
        /// </summary>
        public int Radius { get; protected set; }

        /// <summary>
        /// The range is 0..PLAYER_COUNT_MAX, and 0 means any player count.
        /// </summary>
        public int PlayerCount { get; protected set; }
        /// <summary>
        /// This is one of HOLE_COUNT_CODE_ALL, _9 or _18. Any other input collapses to ALL, which
        /// is 0.
        /// </summary>
        public int HoleCountCode { get; protected set; }
        public int PriceMin { get; protected set; }
        public int PriceMax { get; protected set; }
        /// <summary>
        /// This holds a local date and is today's date when none was given.
        /// </summary>
        public DateTime Date { get; protected set; }
        /// <summary>
        /// Time codes are half-hour slots from 0 to 48. Code n is n/2 hours plus 30 minutes if n is
        /// odd, so code 15 is 7:30 and code 48 is midnight at the end of the day.
        /// </summary>
        public int TimeMinCode { get; protected set; }
        public int TimeMaxCode { get; protected set; }
        public string PromoCode { get; protected set; }

        public string View { get; protected set; }
        /// <summary>
        /// This is never null. A null set becomes an empty HashSet.
        /// </summary>
        public ISet<string> Sort { get; protected set; }
        public string Query { get; protected set; }
        public string MobileQuery { get; protected set; }

        protected SearchQuery(string source,
          bool hotDealsOnly,
          string facilityId,
          double latitude,
          double longitude,
          int radius,
          int playerCount,
          int holeCountCode,
          int priceMin,
          int priceMax,
          DateTime? date,
          int timeMinCode,
          int timeMaxCode,
          string promoCode,
          string view,
          ISet<string> sort,
          string query,
          string mobileQuery,
          bool privateCoursesOnly,
          bool promotedCampaignsOnly = false
          ) : base(source)
        {
            this.HotDealsOnly = hotDealsOnly;
            this.PrivateCoursesOnly = privateCoursesOnly;

            this.FacilityId = Trim(facilityId);

            this.PromotedCampaignsOnly = promotedCampaignsOnly;

            this.Latitude = latitude;
            this.Longitude = longitude;
            // Zero or a negative radius means unset, so it falls back to the default of 25 miles.
            this.Radius = radius <= 0 ? SearchQueryConst.RADIUS_DEFAULT : radius;

            // Over-large counts reset to 0, meaning any, rather than being clamped to 4. For
            // example, players=6 gives 0, and players=-2 gives 0 via the Math.Max below.
            if (playerCount > SearchQueryConst.PLAYER_COUNT_MAX)
            {
                playerCount = 0;
            }
            this.PlayerCount = Math.Max(playerCount, 0);
            if (holeCountCode != SearchQueryConst.HOLE_COUNT_CODE_9 &&
                holeCountCode != SearchQueryConst.HOLE_COUNT_CODE_18)
            {
                holeCountCode = SearchQueryConst.HOLE_COUNT_CODE_ALL;
            }
            this.HoleCountCode = holeCountCode;
            this.PriceMin = Math.Max(priceMin, 0);
            // This is compared with the raw priceMin, not the clamped one. When max is below min,
            // max becomes 0, which means unbounded. For example, (50, 30) gives a max of 0.
            this.PriceMax = priceMax < priceMin ? 0 : priceMax;
            this.Date = date ?? DateTime.Now.Date;
            timeMinCode = BoundTimeCode(timeMinCode);
            timeMaxCode = BoundTimeCode(timeMaxCode);
            // A start time of 48 would leave an empty window, so it widens to the whole day.
            if (timeMinCode == SearchQueryConst.TIME_CODE_MAX)
            {
                timeMinCode = SearchQueryConst.TIME_CODE_MIN;
            }
            // An inverted window, or an end time of 0, means no end limit. For example, (30, 10)
            // gives 30..48, and (5, 0) gives 5..48.
            if (timeMaxCode < timeMinCode || timeMaxCode == SearchQueryConst.TIME_CODE_MIN)
            {
                timeMaxCode = SearchQueryConst.TIME_CODE_MAX;
            }
            this.TimeMinCode = timeMinCode;
            this.TimeMaxCode = timeMaxCode;
            this.PromoCode = Trim(promoCode);
            // An empty or blank view defaults to "List".
            this.View = Trim(view, SearchQueryConst.VIEW_LIST);
            this.Sort = sort ?? new HashSet<string>();
            this.Query = Trim(query);
            this.MobileQuery = Trim(mobileQuery);
        }

        /// <summary>
        /// A facility id alone is enough. Coordinates count only when both components are non-zero
        /// within 1e-6, so a point on the equator or the prime meridian is treated as no location.
        /// </summary>
        public bool HasLocationFilter()
        {
            return
              !IsEmpty(FacilityId) ||
              (!Equals(Latitude, 0.0) && !Equals(Longitude, 0.0));
        }

        /// <summary>
        /// The default bounds 0 and 48 mean unconstrained, so only codes strictly inside them count
        /// as filters.
        /// </summary>
        public bool HasStartTimeFilter()
        {
            return TimeMinCode > SearchQueryConst.TIME_CODE_MIN;
        }

        public bool HasEndTimeFilter()
        {
            return TimeMaxCode < SearchQueryConst.TIME_CODE_MAX;
        }

        public DateTime GetStartTime()
        {
            return GetTimeCodeDate(TimeMinCode);
        }

        public DateTime GetEndTime()
        {
            return GetTimeCodeDate(TimeMaxCode);
        }

        /// <summary>
        /// PromotedCampaignsOnly is not compared or hashed, so queries that differ only in that
        /// flag are equal. Doubles are compared with the 1e-6 tolerance from
        /// UriQuery.Equals(double, double).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null || !GetType().Equals(obj.GetType()))
                return false;

            SearchQuery dto = obj as SearchQuery;
            if (!string.Equals(this.SourceUri, dto.SourceUri) ||
              !Equals(this.HotDealsOnly, dto.HotDealsOnly) ||
              !string.Equals(this.FacilityId, dto.FacilityId) ||
              !Equals(this.Latitude, dto.Latitude) ||
              !Equals(this.Longitude, dto.Longitude) ||
              !Equals(this.Radius, dto.Radius) ||
              !Equals(this.PlayerCount, dto.PlayerCount) ||
              !Equals(this.HoleCountCode, dto.HoleCountCode) ||
              !Equals(this.PriceMin, dto.PriceMin) ||
              !Equals(this.PriceMax, dto.PriceMax) ||
              !Equals(this.Date, dto.Date) ||
              !Equals(this.TimeMinCode, dto.TimeMinCode) ||
              !Equals(this.TimeMaxCode, dto.TimeMaxCode) ||
              !string.Equals(this.PromoCode, dto.PromoCode) ||
              !string.Equals(this.View, dto.View) ||
              !this.Sort.SetEquals(dto.Sort) ||
              !string.Equals(this.Query, dto.Query) ||
              !string.Equals(this.MobileQuery, dto.MobileQuery) ||
              !Equals(this.PrivateCoursesOnly, dto.PrivateCoursesOnly)
              )
            {
                return false;
            }

            return true;
        }
        public override int GetHashCode()
        {
            // SourceUri is hashed without a null guard, so a query built without a source URI
            // throws here.
            int code = SourceUri.GetHashCode();
            code = 31 * code + (HotDealsOnly ? 1 : 0);
            code = 31 * code + (FacilityId ?? string.Empty).GetHashCode();
            // Equal-within-tolerance doubles can still hash differently, because this hashes the
            // exact bits.
            code = 31 * code + GetHashCode(Latitude);
            code = 31 * code + GetHashCode(Longitude);
            code = 31 * code + Radius;
            code = 31 * code + PlayerCount;
            code = 31 * code + HoleCountCode;
            code = 31 * code + PriceMin;
            code = 31 * code + PriceMax;
            code = 31 * code + Date.GetHashCode();
            code = 31 * code + TimeMinCode;
            code = 31 * code + TimeMaxCode;
            code = 31 * code + (PromoCode ?? string.Empty).GetHashCode();
            code = 31 * code + (View ?? string.Empty).GetHashCode();
            // This is order-independent over the elements, which is consistent with the SetEquals check on Sort.
            code = 31 * code + (Sort?.Aggregate(0, (h, s) => h ^ (s ?? string.Empty).GetHashCode()) ?? 0);
            code = 31 * code + (Query ?? string.Empty).GetHashCode();
            code = 31 * code + (MobileQuery ?? string.Empty).GetHashCode();
            code = 31 * code + (PrivateCoursesOnly ? 1 : 0);
            return code;
        }

        private int BoundTimeCode(int timeCode)
        {
            return Math.Min(Math.Max(timeCode, SearchQueryConst.TIME_CODE_MIN), SearchQueryConst.TIME_CODE_MAX);
        }

        /// <summary>
        /// Code 48 yields midnight at the start of the next day. For example, code 15 gives 07:30
        /// and code 48 gives Date plus 24 hours.
        /// </summary>
        private DateTime GetTimeCodeDate(int timeCode)
        {
            int hours = timeCode / 2;
            int minutes = (timeCode % 2 == 1) ? 30 : 0;
            return new DateTime(Date.Year, Date.Month, Date.Day).AddHours(hours).AddMinutes(minutes);
        }

        /// <summary>
        /// Helper class to construct a SearchQuery for CyleRa
        /// <example>
        /// <code>
        /// SearchQuery query = new SearchQuery.Builder(uri)
        ///  .SetLatLon(34.0549, -118.2437)
        ///  .SetDate(new DateTime(2014,8, 23))
        ///  .ConstrainTimeRange()
        ///  .Build();
        /// // navigate to the query results
        /// 
        /// // to inform the HomeViewModel about the search criteria
        /// var lat = query.Latitude, lon = query.Longitude;
        /// var date = query.Date;
        /// var minDate = query.GetStartTime(), maxDate = query.GetEndTime();
        ///
        /// // inform the search results about type of content
        /// var view = query.View;
        /// if (view == "Map") { }
        /// </code>
        /// </example>
        /// </summary>
        public class Builder : UriQuery.GenericBuilder<SearchQuery>
        {
            protected bool mHotDealsOnly;
            protected bool mPrivateCoursesOnly;

            protected bool mPromotedCampaignsOnly;
            protected string mFacilityId;
            protected double mLatitude, mLongitude;
            protected int mRadius;
            protected int mPlayerCount;
            protected int mHoleCountCode;
            protected int mPriceMin, mPriceMax;
            protected DateTime? mDate;
            protected int mTimeMinCode, mTimeMaxCode;
            protected string mPromoCode;
            protected string mView;
            protected ISet<string> mSort;
            protected string mQuery;
            protected string mMobileQuery;

            public Builder() : base() { }

            public Builder(string sourceUri) : base(sourceUri) { }

            /// <summary>
            /// This runs from the base constructor before this class's field initialisers would
            /// matter, and it again runs on Reset. Every field added here must be reset.
            /// </summary>
            protected override void Initialize()
            {
                base.Initialize();
                mHotDealsOnly = false;
                mFacilityId = string.Empty;
                mLatitude = 0.0;
                mLongitude = 0.0;
                mRadius = 0;
                mPlayerCount = 0;
                mHoleCountCode = SearchQueryConst.HOLE_COUNT_CODE_ALL;
                mPriceMin = 0;
                mPriceMax = 0;
                mDate = null;
                mTimeMinCode = SearchQueryConst.TIME_CODE_MIN;
                mTimeMaxCode = SearchQueryConst.TIME_CODE_MAX;
                mPromoCode = string.Empty;
                // Empty values here are defaulted by the SearchQuery constructor, so "" becomes
                // "List" for the view.
                mView = string.Empty;
                mSort = new HashSet<string>();
                mQuery = string.Empty;
                mMobileQuery = string.Empty;
                mPrivateCoursesOnly = false;
                mPromotedCampaignsOnly = false;
            }

            public override SearchQuery Build()
            {
                return
                new SearchQuery(mSourceUri, mHotDealsOnly, mFacilityId,
                  mLatitude, mLongitude, mRadius,
                  mPlayerCount, mHoleCountCode,
                  mPriceMin, mPriceMax, mDate,
                  mTimeMinCode, mTimeMaxCode,
                  mPromoCode, mView, mSort, mQuery, mMobileQuery, mPrivateCoursesOnly, mPromotedCampaignsOnly);
            }

            /// <summary>
            /// Reads the <code>hotDealsOnly</code> query parameter if set. When set,
            /// restricts the results to only those teetimes that are promotional.
            /// <para>Optional: Defaults to false.</para>
            /// <para>For example</para>
            /// <para>../search?hotDealsOnly=true</para>
            /// </summary>
            public SearchQuery.Builder SetHotDealsOnly(bool flag)
            {
                mHotDealsOnly = flag;
                return this;
            }

            /// <summary>
            /// Reads the <code>facilityId</code> query parameter if set. When set,
            /// restricts the results to only those teetimes that belong to
            /// the specified facility. Referred as 'course Id' in client.
            /// <para>Optional: By default all course id's are searched</para>
            /// <para>For example</para>
            /// <para>../search?facilityId=12345</para>
            /// <para>../search?facilityid=12345</para>
            /// </summary>
            public SearchQuery.Builder SetFacilityId(string facilityId)
            {
                mFacilityId = Trim(facilityId);
                return this;
            }

            /// <summary>
            /// Reads the <code>promotedCampaignsOnly</code> query parameter to search courses that has any discount campaign running.
            /// <para>Optional: Defaults to false.</para>
            /// <para>For example</para>
            /// <para>../search?promotedCampaignsOnly=true</para>
            /// </summary>
            public SearchQuery.Builder SetPromotedCampaignsOnly(bool flag)
            {
                mPromotedCampaignsOnly = flag;
                return this;
            }

            /// <summary>
            /// Reads the <code>lat</code> and <code>lon</code> query parameters if set. When set,
            /// restricts the results to only those teetimes that are near
            /// the specified search geolocation.
            /// <para>Optional: Defaults to world coordinate [0, 0]</para>
            /// <para>For example</para>
            /// <para>../search?lat=12.3455&lon=108.039829</para>
            /// <para>../search?lat=34&lon=87</para>
            /// </summary>
            public SearchQuery.Builder SetLatLon(double latitude, double longitude)
            {
                // Out-of-range components are zeroed independently. For example, (95, 10) gives
                // (0, 10), which HasLocationFilter then treats as having no location.
                if (Math.Abs(latitude) > 90)
                {
                    latitude = 0;
                }
                if (Math.Abs(longitude) > 180)
                {
                    longitude = 0;
                }
                mLatitude = latitude;
                mLongitude = longitude;
                return this;
            }

            /// <summary>
            /// Reads the <code>radius</code> query parameter if set. When set,
            /// restricts the results to only those teetimes that are near
            /// the search geolocation and within <code>radius</code> miles.
            /// Ignored if no valid geolocation is set in the Uri. 
            /// <para>Optional: Defaults to 25 miles</para>
            /// <para>For example</para>
            /// <para>../search?radius=10</para>
            /// <para>../search?lat=58.34&lon=-10.345&radius=20</para>
            /// </summary>
            public SearchQuery.Builder SetRadius(int radius)
            {
                // No validation is done here. Values of 0 or below become the default in the
                // constructor.
                mRadius = radius;
                return this;
            }

            /// <summary>
            /// Reads the <code>players</code> query parameter if set. When set,
            /// restricts the results to only those teetimes that can
            /// accommodate that number of players.
            /// <para>Optional: Defaults to 0 which is equal to any number of players</para>
            /// <para>For example</para>
            /// <para>../search?players=2</para>
            /// </summary>
            public SearchQuery.Builder SetPlayers(int playerCount)
            {
                // No validation is done here. Values outside 0..4 become 0 in the constructor.
                mPlayerCount = playerCount;
                return this;
            }

            /// <summary>
            /// Reads the <code>holes</code> query parameter if set. When set,
            /// restricts the results to only those teetimes with the
            /// specified number of holes. Expects the value to be an
            /// HoleCountCode constant.
            /// <para>Optional: Defaults to 0 which is all of them</para>
            /// <para>For example</para>
            /// <para>../search?holes=1</para>
            /// </summary>
            public SearchQuery.Builder SetHoles(int holeCountCode)
            {
                mHoleCountCode = holeCountCode;
                return this;
            }

            /// <summary>
            /// Reads the <code>priceMin</code> and/or <code>priceMax</code> query parameters if set. When set,
            /// restricts the results to only those teetimes in the specified
            /// price range.
            /// <para>Optional: Defaults to 0 which is unbounded price range</para>
            /// <para>For example</para>
            /// <para>../search?priceMin=25.95</para>
            /// <para>../search?priceMax=255.95&priceMin=25.95</para>
            /// </summary>
            public SearchQuery.Builder SetPriceRange(int priceMin, int priceMax)
            {
                // No validation is done here. The constructor clamps the minimum at 0 and drops an
                // inverted maximum to 0.
                mPriceMin = priceMin;
                mPriceMax = priceMax;
                return this;
            }

            /// <summary>
            /// Reads the <code>date</code> query parameter if set. When set,
            /// restricts the results to only those teetimes that occur
            /// on the date and between the min and max start times.
            /// <para>Optional: Defaults to current date</para>
            /// <para>For example</para>
            /// <para>../search?date=12/21/2013</para>
            /// <para>../search?date=08/23/2013&startDate=7:30&endDate=13:30</para>
            /// </summary>
            public SearchQuery.Builder SetDate(DateTime? date)
            {
                mDate = date;
                return this;
            }
            /// <summary>
            /// Reads the <code>privateOnly</code> query parameter if set. When set to
            /// true, restricts the results to only those teetimes that private. 
            /// <para>Optional: Defaults to false</para>
            /// <para>For example</para>
            /// <para>../search?privateOnly=true</para>
            /// </summary>
            public Builder SetPrivateCoursesOnly(bool privateOnly)
            {
                mPrivateCoursesOnly = privateOnly;
                return this;
            }
            /// <summary>
            /// Constrains the date using the range of min and max date. Corrects the set date
            /// to minDate if it falls before it and to maxDate if it falls after it.
            /// The following are guaranteed
            /// mDate == null OR mDate >= minDate, if minDate != null
            /// mDate == null OR mDate <= maxDate, if maxDate != null
            /// </summary>
            /// <param name="minDate"></param>
            /// <param name="maxDate"></param>
            /// <returns></returns>
            public SearchQuery.Builder ConstrainDate(DateTime? minDate, DateTime? maxDate)
            {
                // An unset date stays null, so the today default applied later is never clamped by
                // this range.
                if (mDate != null)
                {
                    if (minDate != null && mDate < minDate)
                    {
                        mDate = minDate;
                    }
                    if (maxDate != null && mDate > maxDate)
                    {
                        mDate = maxDate;
                    }
                }
                return this;
            }
            /// <summary>
            /// Constrains the time range min and max based on 'now' if the query date falls on
            /// today. A range from 7 to 14 when current time is 11 will be constrained to a range
            /// from 11 to 14. Nothing is done if the query date is not 'today'
            /// </summary>
            public SearchQuery.Builder ConstrainTimeRange()
            {
                // This only applies when a date was explicitly set to today. It compares local
                // dates and should be called after SetDate and SetTimeRange, because those calls
                // overwrite the fields it adjusts.
                if (mDate != null && mDate.Value.Date == DateTime.Today)
                {
                    var now = DateTime.Now;
                    // This gives the current half-hour slot, rounded down. For example, 11:40
                    // gives 23, so a 14..28 range becomes 23..28.
                    var timeMinCode = GetTimeMinCodeFloor(now);
                    mTimeMinCode = Math.Max(mTimeMinCode, timeMinCode);
                    // If now is already past the end time, the window opens to the end of the day
                    // instead of becoming inverted.
                    if (mTimeMaxCode < mTimeMinCode)
                    {
                        mTimeMaxCode = SearchQueryConst.TIME_CODE_MAX;
                    }
                }
                return this;
            }

            /// <summary>
            /// Reads the <code>startTime</code> and/or <code>endTime</code> query parameters if set. When set,
            /// restricts the results to only those teetimes that occur
            /// in the specified timecode range.
            /// <para>Optional: Defaults timecode range [0, 48]</para>
            /// <para>For example</para>
            /// <para>../search?startTime=15</para>
            /// <para>../search?endTime=22&startTime=8</para>
            /// </summary>
            public SearchQuery.Builder SetTimeRange(int timeMinCode, int timeMaxCode)
            {
                // No validation is done here. The constructor bounds both values to 0..48 and
                // repairs inverted windows.
                mTimeMinCode = timeMinCode;
                mTimeMaxCode = timeMaxCode;
                return this;
            }

            /// <summary>
            /// Reads the <code>promoCode</code> query parameter if set. Used to decide
            /// the what banner will be displayed for the search criteria.
            /// <para>Optional: Defaults to empty.</para>
            /// <para>For example</para>
            /// <para>../search?promoCode=LOWSEASON</para>
            /// </summary>
            public SearchQuery.Builder SetPromoCode(string promoCode)
            {
                mPromoCode = Trim(promoCode);
                return this;
            }

            /// <summary>
            /// Reads the <code>view</code> query parameter if set. Used to decide
            /// which view of the results to display.
            /// <para>Optional: Defaults to List</para>
            /// <para>For example</para>
            /// <para>../search?view=List</para>
            /// </summary>
            public SearchQuery.Builder SetView(string view)
            {
                mView = Trim(view);
                return this;
            }

            /// <summary>
            /// Sets the <code>sort</code> param as a parsed set of string. Used to sort
            /// the list of teetimes in a particular order.
            /// <para>Optional: Defaults to an empty set</para>
            /// </summary>
            public SearchQuery.Builder SetSort(ISet<string> sort)
            {
                mSort = sort;
                return this;
            }

            /// <summary>
            /// Reads the <code>sort</code> query parameter if set. Used to sort
            /// the list of teetimes in a particular order.
            /// <para>Note: Each criteria in the sort uri string can be delimited by the
            /// given sortDelimiterRegex parameters value.</para>
            /// <para>For example</para>
            /// <para>If sortDelimiterRegex = "\\.") then</para>
            /// <para>../search?sort=date.name.rating.facilities.0</para>
            /// <para>Optional: Defaults to an empty set</para>
            /// </summary>
            public SearchQuery.Builder SetSort(string sort,
                string delimiterRegex = SearchQueryConst.DEFAULT_SORT_DELIMITER_REGEX)
            {
                ISet<string> sortSplit = GetSortSplit(sort, delimiterRegex);
                return this.SetSort(sortSplit);
            }

            /// <summary>
            /// Reads the <code>q</code> query parameter if set. 
            /// <para>Optional: Defaults to empty</para>
            /// <para>For example</para>
            /// <para>../search?q=TwinLakes</para>
            /// <para>../search?q=%22Twin+Lakes%22</para>
            /// </summary>
            public SearchQuery.Builder SetQuery(string query)
            {
                // The text is trimmed before unescaping, so an escaped space at an edge (%20)
                // survives, but a '+' becomes a space.
                mQuery = UnescapeDataString(Trim(query));
                return this;
            }

            /// <summary>
            /// Reads the <code>mobileq</code> query parameter if set. 
            /// <para>Optional: Defaults to empty</para>
            /// <para>For example</para>
            /// <para>../search?mobileq=(#searchDateStr#:#0001-01-01T00:00:00.0000001#,#searchEndTimeStr#:#00:00#,#searchGeographyID#:#null#,#searchMaxPrice#:#500#,#searchMinPrice#:#0#,#searchMyLocationDistance#:#125#,#searchMyLocationLatLong#:(#LatPoint#:(#lat#:37.61117803420087,#long#:-113.03878455077845)),#searchOptColumnA#:#True#,#searchOptColumnB#:#False#,#searchOptColumnC#:#False#,#searchOptTime#:#True#,#searchOptTime_BeforeSunrise#:#True#,#searchOptTime_Morning#:#True#,#searchOptTime_Afternoon#:#True#,#searchOptTime_Twilight#:#True#,#searchResultsTypeMap#:#False#,#searchResultsType#:#List#,#searchStartIndex#:-1,#searchStartTimeStr#:#00:00#,#searchTextQ#:#treasure#,#searchTimesAvailableMin#:1,#searchTimesAvailableMax#:4)</para>
            /// </summary>
            public SearchQuery.Builder SetMobileQuery(string mobileQuery)
            {
                mMobileQuery = UnescapeDataString(Trim(mobileQuery));
                return this;
            }

            /// <summary>
            /// Returns the floor of timecode from the time of the given
            /// date, in the range 0 to 47.
            /// </summary>
            /// <param name="date"></param>
            /// <returns></returns>
            public static int GetTimeMinCodeFloor(DateTime date)
            {
                // For example, 07:29 gives 14 and 07:30 gives 15. The result never reaches 48,
                // which is the end-of-day code.
                return date.Hour * 2 + (date.Minute < 30 ? 0 : 1);
            }

            /// <summary>
            /// Returns the parsed sort criteria as a set given the original
            /// uri string and the delimiter of sort criteria.
            /// </summary>
            /// <param name="sort"></param>
            /// <param name="delimiterRegex"></param>
            /// <returns></returns>
            public static ISet<string> GetSortSplit(string sort, string delimiterRegex)
            {
                // A null sort becomes "" and yields one empty token, which is filtered out. Tokens
                // are lowercased, anything not in SORT_ALL is dropped, and duplicates collapse.
                // For example, "Date.NAME.x.0" gives {date, name, 0}. Because the set is
                // unordered, the token order is not kept.
                string[] sorts = Regex.Split(Trim(sort), delimiterRegex);
                HashSet<string> actualSortSet = new HashSet<string>();
                foreach (var s in sorts)
                {
                    var lower = s.ToLower();
                    if (SearchQueryConst.SORT_ALL.Contains(lower))
                    {
                        actualSortSet.Add(lower);
                    }
                }
                return actualSortSet;
            }

        }
    }

    /// <summary>
    /// Contains constant params for a SearchQuery
    /// <para>Used by SearchQuery.Builder</para>
    /// </summary>
    public static class SearchQueryConst
    {

        public const int RADIUS_DEFAULT = 25;
        public const int TIME_CODE_MIN = 0;
        public const int TIME_CODE_MAX = 48;

        public const int PLAYER_COUNT_MAX = 4;

        public const int HOLE_COUNT_CODE_ALL = 0;
        public const int HOLE_COUNT_CODE_9 = 1;
        public const int HOLE_COUNT_CODE_18 = 2;

        public const string VIEW_LIST = "List";
        public const string VIEW_COURSE = "Course";
        public const string VIEW_MAP = "Map";

        /// The supported sort values for the search query.
        public const string SORT_FACILITY = "facilities";
        public const string SORT_WEIGHT = "weight";
        public const string SORT_NAME = "name";
        public const string SORT_RATING = "rating";
        public const string SORT_DISTANCE = "distance";
        public const string SORT_DATE = "date";
        public const string SORT_GREEN_FEE = "greensfees";
        public const string SORT_ASCENDING = "0";
        public const string SORT_DESCENDING = "1";
        public const string DEFAULT_SORT_DELIMITER_REGEX = "\\.";
        /// <summary>
        /// This set is static and mutable, so any change made to it affects every later
        /// GetSortSplit call.
        /// </summary>
        public static ISet<string> SORT_ALL = new HashSet<string>
    {
      SORT_FACILITY,
      SORT_WEIGHT,
      SORT_NAME,
      SORT_RATING,
      SORT_DISTANCE,
      SORT_DATE,
      SORT_GREEN_FEE,
      SORT_ASCENDING,
      SORT_DESCENDING
    };

    }
}
