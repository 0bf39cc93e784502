using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using CyleRa.Compete.Util;
using CyleRaMobileUtilUriQuery = CyleRa.Mobile.Util.UriQuery.Model.UriQuery;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Class which contains a sample of a URI pattern matching system
    /// </summary>
    /// <typeparam name="TRoute">The type of data to return for each matched route</typeparam>
    public class UriRouter<TRoute>
    {
        /// <summary>
        /// Gets the storage of all routes to match against
        /// </summary>
        public IDictionary<TRoute, Mapping> RouteMappings { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UriRouter{TRoute}"/> type
        /// </summary>
        public UriRouter()
        {
            // Routes are tried in dictionary enumeration order, so when two mappings can both
            // match a URI, which one wins is not guaranteed by registration order.
            RouteMappings = new Dictionary<TRoute, Mapping>();
        }

        /// <summary>
        /// Attempts to match a URI string to a stored <see cref="Mapping"/>
        /// </summary>
        /// <param name="uriString">Uri string to match</param>
        /// <param name="match">The matched route, or null</param>
        /// <returns>True if stored route mappings match the URI, else false</returns>
        public bool TryGetMatch(string uriString, out Route match)
        {
            // The Uri constructor throws on a relative or malformed string, so callers must pass
            // an absolute URI.
            var uri = new Uri(uriString);
            return TryGetMatch(uri, out match);
        }

        /// <summary>
        /// Attempts to match a URI string to a stored <see cref="Mapping"/>
        /// </summary>
        /// <param name="uri">URI to match</param>
        /// <param name="match">The matched route, or null</param>
        /// <returns>True if stored route mappings match the URI, else false</returns>
        public bool TryGetMatch(Uri uri, out Route match)
        {
            match = null;

            // The first mapping whose routes match wins; later mappings are not tried even if they
            // would also match.
            foreach (TRoute target in RouteMappings.Keys) {
                Mapping mapping = RouteMappings[target];
                // ProcessUri returns null when none of this mapping's routes match, which keeps
                // the loop going.
                match = Helper.ProcessUri(uri, mapping);

                if (match != null)
                    break;
            }

            return match != null;
        }

        /// <summary>
        /// Gets or creates a new <see cref="Mapping"/> instance to add route/constraint mappings
        /// </summary>
        /// <param name="target">The target object to return</param>
        /// <returns>The route <see cref="Mapping"/> object containing the target</returns>
        public Mapping Configure(TRoute target)
        {
            return GetRouteMapping(target);
        }

        /// <summary>
        /// Repeated calls with the same target return the same Mapping, so routes and constraints
        /// accumulate across calls.
        /// </summary>
        protected Mapping GetRouteMapping(TRoute target)
        {
            if (!RouteMappings.TryGetValue(target, out var routeMapping)) {
                routeMapping = new Mapping(target);
                RouteMappings.Add(target, routeMapping);
            }

            return routeMapping;
        }

        public class Mapping
        {
            public TRoute Target { get; }

            public ISet<string> Routes { get; }

            public UriParamConstraints Constraints { get; }

            public UriQueryBuilder QueryBuilder { get; protected set; }

            internal Mapping(TRoute target)
            {
                Target = target;
                // A set, so the same sanitized route added twice is stored once; matching order
                // among routes is not defined.
                Routes = new HashSet<string>();
                Constraints = new UriParamConstraints();
            }

            public Mapping AddRoute(string route)
            {
                // Routes are stored lowercased with one leading slash and no trailing slash, for
                // example " Competitions/{Id}/ " becomes "/competitions/{id}".
                route = Helper.GetSanitizedPath(route);
                if (!Routes.Contains(route))
                    Routes.Add(route);

                return this;
            }

            public Mapping AddConstraint(string pathVar, UriParamConstraint constraint)
            {
                // Variable names are lowercased to match the lowercased placeholders that AddRoute
                // stores.
                pathVar = Helper.GetSanitizedVar(pathVar);
                // Setting a constraint for an existing variable replaces the earlier one.
                Constraints[pathVar] = constraint;

                return this;
            }

            public Mapping SetQueryBuilder(UriQueryBuilder queryBuilder)
            {
                QueryBuilder = queryBuilder;
                return this;
            }
        }

        public class Route
        {
            public TRoute Target { get; internal set; }

            /// <summary>
            /// Null when the query builder in use returns null.
            /// </summary>
            public CyleRaMobileUtilUriQuery Query { get; internal set; } = null!;

            public UriParams PathVars { get; internal set; } = null!;
        }

        private static class Helper
        {
            public static string GetSanitizedPath(string path)
            {
                if (string.IsNullOrEmpty(path))
                    throw new ArgumentException("`path` must be a valid path");

                // Lowercasing also lowercases the incoming URI path, so captured path values reach
                // callers in lowercase.
                path = path.Trim(new[] { ' ', '/' }).ToLower();
                // An input made only of slashes or spaces still yields "/", which matches a route
                // registered as "/".
                return $"/{path}";
            }

            public static string GetSanitizedVar(string var)
            {
                if (string.IsNullOrEmpty(var))
                    throw new ArgumentException("`var` must be a valid variable name");

                return var.Trim().ToLower();
            }

            // create strings for AspDotNet-like path addresses
            private static string GetParamRegexString(string paramName, UriParamConstraint paramConstraint)
            {
                // The default class allows the range from '%' to '.', so it accepts percent
                // escapes, hyphens, dots and a few other punctuation marks, but never '/'; a
                // default placeholder spans exactly one path segment.
                return paramConstraint switch {
                    UriParamConstraint.Numeric => $"(?<{paramName}>[0-9]+)",
                    UriParamConstraint.Letters => $"(?<{paramName}>[a-zA-Z]+)",
                    UriParamConstraint.Alphanumeric => $"(?<{paramName}>[a-zA-Z0-9]+)",
                    _ => $@"(?<{paramName}>[a-zA-Z0-9%-.]+)",
                };
            }

            private static string GetRouteRegexString(string route, UriParamConstraints paramConstraints)
            {
                var paramRegexStrings = new Dictionary<string, string>();
                // Only letters and digits are recognised inside braces, and since routes are
                // lowercased the names seen here are lowercase.
                var matches = new Regex("{([a-zA-Z0-9]+)}").Matches(route);
                foreach (Match match in matches)  {
                    var placeholderName = match.Groups[1].Value;   // 'id'
                    var placeholderKey = match.Value;   // '{id}'

                    string paramRegexString = null;
                    // A placeholder repeated in one route is converted once, but Replace then
                    // inserts the same named group at every occurrence.
                    if (!paramRegexStrings.ContainsKey(placeholderKey))  {
                        if (paramConstraints.TryGetValue(placeholderName, out var paramConstraint))  {
                            paramRegexString = GetParamRegexString(placeholderName, paramConstraint);
                        }
                        else {
                            paramRegexString = GetParamRegexString(placeholderName, UriParamConstraint.Default);
                        }

                        paramRegexStrings.Add(placeholderKey, paramRegexString);
                    }
                }

                foreach (var placeholder in paramRegexStrings.Keys)  {
                    var paramRegexString = paramRegexStrings[placeholder];
                    route = route.Replace(placeholder, paramRegexString);
                }

                // Anchored at both ends, so the whole sanitized path must match, not a prefix.
                return $"^{route}$";
            }

#pragma warning disable S1121
            public static Route ProcessUri(Uri uri, Mapping mapping)
            {
                // The fragment is appended to the path, so "/my/profile#tabInvites" can be matched
                // by a route containing "#tabinvites"; the query string is not part of the match.
                var uriString = GetSanitizedPath(uri?.AbsolutePath + uri?.Fragment);

                foreach (var route in mapping.Routes)
                {
                    // The regex is rebuilt on every call rather than cached per route.
                    var regexString = GetRouteRegexString(route, mapping.Constraints);

                    var regex = new Regex(regexString);
                    var match = regex.Match(uriString);

                    if (match.Success) {
                        var target = mapping.Target;
                        var pathVars = GetPathVars(regex, match);

                        // A mapping without its own builder falls back to the static default,
                        // which keeps the raw absolute URI as the query.
                        var queryBuilder = mapping.QueryBuilder ?? UriQueryBuilder;
                        var query = queryBuilder?.Invoke(uri, pathVars);

                        return new Route {
                            Target = target,
                            Query = query,
                            PathVars = pathVars
                        };
                    }
                }

                return null;
            }
#pragma warning restore S1121

            private static UriParams GetPathVars(Regex regex, Match match)
            {
                var pathVars = new UriParams();

                var groups = match.Groups;
                // GetGroupNames includes the unnamed whole-match group "0", which has a non-empty
                // name and therefore also lands in the result.
                foreach (var groupName in regex.GetGroupNames()) {
                    if (!string.IsNullOrEmpty(groupName))  {
                        // Captured values are percent-decoded here, after matching against the
                        // still-encoded path.
                        var val = UriUtil.UnescapeDataString(groups[groupName].Value);
                        pathVars.Add(groupName, val);
                    }
                }

                return pathVars;
            }

            // by default, build a @see Uri with the raw query string
            // maintaining the ability to parse the @see CyleRaMobileUtilUriQuery in extensions or helpers
            // this leaves parsing logic in features where necessary, and keeps this class's focus on
            // a simple registration and routing solution.
            private static CyleRaMobileUtilUriQuery UriQueryBuilder(Uri sourceUri, UriParams _) =>
                new CyleRaMobileUtilUriQuery.Builder(sourceUri.AbsoluteUri).Build();
        }

        public delegate CyleRaMobileUtilUriQuery UriQueryBuilder(Uri sourceUri, UriParams pathVars);
    }
}
