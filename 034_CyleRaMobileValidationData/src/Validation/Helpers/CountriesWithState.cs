/*
 * Country codes whose states may be checked; StateValidator accepts any state once a code parses
 * to NONE.
 */
namespace Cylera.Mobile.Validation.Data.Validation.Helpers
{
#region Enumerations (1) 

    public enum CountriesWithState
    {
#region Values (19) 

      NONE, AU, BM, CA, CW, CZ, ENG, GB, HN, IE, JM, MX, NIR, NX, PR, SK, SCT, US, WLS

#endregion Values 
    }

#endregion Enumerations 
}
