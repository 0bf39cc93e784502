/*
 * Maps parameter names to UriParamConstraint values and adds no members of its own.
 */
using System.Collections.Generic;

namespace CyleRa.Compete.DeepLinking.Models
{
    public class UriParamConstraints : Dictionary<string, UriParamConstraint>
    {
    }
}
