/*
 * Kinds of external account a golfer can link, numbered from 0.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    public enum ConnectedAccountsType
    {
        USGA = 0,
        MELRONIX = 1,
    }
}
