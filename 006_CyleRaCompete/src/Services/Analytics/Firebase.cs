/*
 * Firebase analytics event and parameter names as snake_case strings, split into EventName and
 * ParameterName. Every member is a static readonly string, so values are read at run time rather
 * than inlined and cannot serve as switch labels or attribute arguments. A caller hands on the
 * value; the field name only helps find it, and renaming a field leaves the value unchanged.
 */
namespace CyleRa.Compete.Services.Analytics
{

    /// <summary>
    /// Firebase event and parameter names
    /// </summary>
    public static class Firebase
    {
        #region Event Names

        /// <summary>
        /// Specific event names for analytics
        /// </summary>
        public static class EventName
        {
            //recommended
            public static readonly string AddPaymentInfo = "add_payment_info";
            /// <summary>
            /// Event fields are in alphabetical order by name from AddPaymentInfo to
            /// ViewSearchResults; keep new ones in that order.
            /// </summary>
            public static readonly string AddToCart = "add_to_cart";
            public static readonly string AddToWishlist = "add_to_wishlist";
            public static readonly string AppOpen = "app_open";
            public static readonly string BeginCheckout = "begin_checkout";
            public static readonly string CampaignDetails = "campaign_details";
            public static readonly string CheckoutProgress = "checkout_progress";
            public static readonly string EarnVirtualCurrency = "earn_virtual_currency";
            public static readonly string EcommercePurchase = "ecommerce_purchase";
            public static readonly string GenerateLead = "generate_lead";
            public static readonly string JoinGroup = "join_group";
            /// <summary>
            /// LevelEnd, LevelStart and LevelUp are three separate values; level_up does not stand
            /// in for level_end.
            /// </summary>
            public static readonly string LevelEnd = "level_end";
            public static readonly string LevelStart = "level_start";
            public static readonly string LevelUp = "level_up";
            public static readonly string Login = "login";
            public static readonly string PostScore = "post_score";
            public static readonly string PresentOffer = "present_offer";
            public static readonly string PurchaseRefund = "purchase_refund";
            public static readonly string RemoveFromCart = "remove_from_cart";
            public static readonly string Search = "search";
            public static readonly string SelectContent = "select_content";
            public static readonly string SetCheckoutOption = "set_checkout_option";
            public static readonly string Share = "share";
            public static readonly string SignUp = "sign_up";
            public static readonly string SpendVirtualCurrency = "spend_virtual_currency";
            public static readonly string TutorialBegin = "tutorial_begin";
            public static readonly string TutorialComplete = "tutorial_complete";
            public static readonly string UnlockAchievement = "unlock_achievement";
            /// <summary>
            /// Inside EventName this string field shadows the name ViewItem, so code here that
            /// needs the Base.Models ViewItem type must qualify it.
            /// </summary>
            public static readonly string ViewItem = "view_item";
            /// <summary>
            /// This event value differs from the ItemList parameter value item_list by its view_
            /// prefix; the two are separate constants in separate classes.
            /// </summary>
            public static readonly string ViewItemList = "view_item_list";
            public static readonly string ViewSearchResults = "view_search_results";
        }

        #endregion

        #region Parameter Names

        /// <summary>
        /// Specific event parameter names for analytics
        /// </summary>
        public static class ParameterName
        {
            // recommended
            public static readonly string AchievementId = "achievement_id";
            /// <summary>
            /// The field name is spelled out but the value is the short form aclid, so the value
            /// cannot be derived from the field name.
            /// </summary>
            public static readonly string AdNetworkClickId = "aclid";
            public static readonly string Affiliation = "affiliation";
            public static readonly string Campaign = "campaign";
            public static readonly string Character = "character";
            /// <summary>
            /// The parameter value checkout_option is not the event value set_checkout_option; the
            /// two are distinct keys.
            /// </summary>
            public static readonly string CheckoutStep = "checkout_step";
            public static readonly string CheckoutOption = "checkout_option";
            public static readonly string Content = "content";
            public static readonly string ContentType = "content_type";
            public static readonly string Coupon = "coupon";
            public static readonly string Cp1 = "cp1"; //manual tracking
            public static readonly string CreativeName = "creative_name";
            public static readonly string CreativeSlot = "creative_slot";
            public static readonly string Currency = "currency";
            public static readonly string Destination = "destination";
            /// <summary>
            /// StartDate and EndDate are plain keys; nothing here fixes a date format, so that is
            /// up to the caller.
            /// </summary>
            public static readonly string EndDate = "end_date";
            public static readonly string ExtendSession = "extend_session";
            public static readonly string FlightNumber = "flight_number";
            public static readonly string GroupId = "group_id";
            public static readonly string Index = "index";
            public static readonly string ItemBrand = "item_brand";
            public static readonly string ItemCategory = "item_category";
            public static readonly string ItemId = "item_id";
            public static readonly string ItemLocationId = "item_location_id";
            public static readonly string ItemName = "item_name";
            /// <summary>
            /// ItemList follows ItemName, and CheckoutStep precedes CheckoutOption, so this list is
            /// not alphabetical; look members up by name rather than position.
            /// </summary>
            public static readonly string ItemList = "item_list";
            public static readonly string ItemVariant = "item_variant";
            public static readonly string Level = "level";
            public static readonly string LevelName = "level_name";
            public static readonly string Location = "location";
            public static readonly string Medium = "medium";
            public static readonly string Method = "method";
            public static readonly string NumberOfNights = "number_of_nights";
            public static readonly string NumberOfPassengers = "number_of_passengers";
            public static readonly string NumberOfRooms = "number_of_rooms";
            public static readonly string Origin = "origin";
            public static readonly string Price = "price";
            public static readonly string Quantity = "quantity";
            /// <summary>
            /// The score parameter is a different string from the post_score event value.
            /// </summary>
            public static readonly string Score = "score";
            public static readonly string SearchTerm = "search_term";
            public static readonly string Shipping = "shipping";
            /// <summary>
            /// SignUpMethod (sign_up_method) and Method (method) are two separate keys that share
            /// no value.
            /// </summary>
            public static readonly string SignUpMethod = "sign_up_method";
            public static readonly string Source = "source";
            public static readonly string StartDate = "start_date";
            public static readonly string Success = "success";
            public static readonly string Tax = "tax";
            public static readonly string Term = "term";
            public static readonly string TransactionId = "transaction_id";
            public static readonly string TravelClass = "travel_class";
            /// <summary>
            /// Value and Currency are independent keys; nothing here ties an amount to its
            /// currency.
            /// </summary>
            public static readonly string Value = "value";
            public static readonly string VirtualCurrencyName = "virtual_currency_name";
        }

        #endregion
    }
}
