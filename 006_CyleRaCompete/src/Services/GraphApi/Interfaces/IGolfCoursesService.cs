/*
 * Searches golf courses and reads their data. IGolfCourseSearchService covers search: nearby or by
 * name, a validity check on a query, and cancelling the running search. IGolfCoursesService adds
 * reads of one course by integer id, as a summary GolfCourse, as a GolfCourseDetail optionally
 * shaped for GPA, or as HoleFeatures. Every search and read is asynchronous, while the query check
 * is not.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// The two SearchGolfCoursesAsync overloads differ only in query type, NearbyCourseSearch or
/// NamedCourseSearch, and both return paged DistanceSortSearchResult items. IsValidSearchQuery
/// takes a SearchQuery and answers synchronously, so it can be checked before an asynchronous
/// search starts. CancelCourseSearch takes no argument and so names no particular query.
/// </summary>
public interface IGolfCourseSearchService
{
	/// <summary>
	/// Searches golf courses near a specified location or within a specified distance of a specified location or sorted by distance from a specified location.
	/// </summary>
	/// <param name="searchQuery">Search query that includes location and cancellation token.</param>
	/// <returns> Search results that contain a page of golf courses, total number of results and the distance between location and each golf course.</returns>
	Task<PagingResult<DistanceSortSearchResult<GolfCourse>>> SearchGolfCoursesAsync(NearbyCourseSearch searchQuery);

	/// <summary>
	/// Searches golf courses around user location with specific name.
	/// </summary>
	/// <param name="searchQuery">Search query that includes location, search text and cancellation token.</param>
	/// <returns> Search results that contain a page of golf courses, total number of results and the distance between location and each golf course.</returns>
	Task<PagingResult<DistanceSortSearchResult<GolfCourse>>> SearchGolfCoursesAsync(NamedCourseSearch searchQuery);

	/// <summary>
	/// Check if the search query is valid by evaluating its semantic.
	/// </summary>
	/// <param name="searchQuery">Search query to be evaluated.</param>
	/// <returns>true if the search query is valid, false otherwise.</returns>
	bool IsValidSearchQuery(SearchQuery searchQuery);

	/// <summary>
	/// Cancels the current course search.
	/// </summary>
	void CancelCourseSearch();
}

/// <summary>
/// An IGolfCoursesService can stand wherever only IGolfCourseSearchService is needed, since it
/// inherits that interface. GetGolfCourseDetailAsync defaults fetchForGPA to false; as an optional
/// parameter, that default is compiled into each call site.
/// </summary>
public interface IGolfCoursesService : IGolfCourseSearchService
{
	/// <summary>
	/// Gets details for a specific golf course.
	/// </summary>
	/// <param name="golfCourseId">Golf course id</param>
	/// <returns>Course summary with summary data.</returns>
	/// <remarks>This endpoint uses ETag as an optimization. It is very important to persist ETag headers from responses to this endpoint and attach the ETags from the previous responses when making future calls to the same endpoint. If no change has happened to the course, and the same ETag is attached on subsequent calls, the response will contain content only once and subsequent calls will save network bandwidth. This optimization is cross-platform and is geared specifically toward frequently changed data on client applications.</remarks>
	Task<GolfCourse> GetGolfCourseAsync(int golfCourseId);
	
	/// <summary>
	/// Gets details for a specific golf course, including tee marker detail and hole feature image support.
	/// </summary>
	/// <param name="golfCourseId">Golf course id</param>
	/// <param name="fetchForGPA"> Set to `true if you want to fetch data specifically for GPA (Golf Pro Assistant). </param>
	/// <returns>Course details with additional extended data.</returns>
	/// <remarks>This endpoint uses ETag as an optimization. It is very important to persist ETag headers from responses to this endpoint and attach the ETags from the previous responses when making future calls to the same endpoint. If no change has happened to the course, and the same ETag is attached on subsequent calls, the response will contain content only once and subsequent calls will save network bandwidth. This optimization is cross-platform and is geared specifically toward frequently changed data on client applications.</remarks>
	Task<GolfCourseDetail> GetGolfCourseDetailAsync(int golfCourseId, bool fetchForGPA = false);

	/// <summary>
	/// Gets details for a specific golf course with hole feature images data.
	/// </summary>
	/// <param name="golfCourseId">Golf course id</param>
	/// <returns>HoleFeatures</returns>
	/// <remarks>This endpoint uses ETag as an optimization. It is very important to persist ETag headers from responses to this endpoint and attach the ETags from the previous responses when making future calls to the same endpoint. If no change has happened to the course, and the same ETag is attached on subsequent calls, the response will contain content only once and subsequent calls will save network bandwidth. This optimization is cross-platform and is geared specifically toward frequently changed data on client applications.</remarks>
	Task<HoleFeatures> GetGolfCourseHoleFeaturesAsync(int golfCourseId);
}
