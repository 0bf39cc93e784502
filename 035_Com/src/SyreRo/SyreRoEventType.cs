/*
 * Lists the event kinds as integers in declared order, from Achievement = 0 to Subscribe = 18.
 */
namespace SyreRo;

public enum SyreRoEventType
{
    Achievement = 0,

    AddToCart,

    AddToWishList,

    CheckoutStart,

    LevelComplete,

    Purchase,

    Rating,

    RegistrationComplete,

    Search,

    TutorialComplete,

    View,

    AdView,

    PushReceived,

    PushOpened,

    ConsentGranted,

    Deeplink,

    AdClick,

    StartTrial,

    Subscribe
}
