/*
 * Card brands; Unsupported is pinned at -1, so AMEX onward count up from 0.
 */
namespace CyleRa.Mobile.Validation.Data.Helpers
{
    public enum CreditCardType
    {
        Unsupported = -1, AMEX, Discover, Laser, MasterCard, Visa, VisaElectron, JCB, CARD
    }
}
