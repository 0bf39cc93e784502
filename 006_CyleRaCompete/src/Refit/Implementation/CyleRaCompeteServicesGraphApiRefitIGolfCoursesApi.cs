/*
 * Turns the single course lookup of IGolfCoursesApi into an HTTP request. The constructor keeps an
 * HttpClient and a request builder, and GetGolfCourseAsync gets a delegate by method name and
 * parameter types, then runs it with Client and the course id.
 */
namespace Refit.Implementation {
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Golf.Abstractions;
    using CyleRa.Compete.Services.GraphApi.Refit;
    using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

    static partial class Generated {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SharedRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]        
        partial class CyleRaCompeteServicesGraphApiRefitIGolfCoursesApi: IGolfCoursesApi {
            
            public HttpClient Client { get; }
            /// <summary>
            /// Produces the per-method request delegates; it is set once in the constructor and
            /// never replaced.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <inheritdoc />
            public CyleRaCompeteServicesGraphApiRefitIGolfCoursesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<ResponseWrapper<GolfCourse>> GetGolfCourseAsync (int golfCourseId)
            {
                // A new one-element Type array is created on every call, and the int id is boxed
                // into the argument array.
                return await ((Task<ResponseWrapper<GolfCourse>>)requestBuilder.BuildRestResultFuncForMethod("GetGolfCourseAsync", new Type[] { typeof(int) })(Client, new object[] { golfCourseId })).ConfigureAwait(false);
            }
        }
    }
}
