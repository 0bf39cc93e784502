// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the app
// head's resources for the existing screens' titles and the more menu's items
// (CyleRa.Compete.Droid/Resources/values/strings_screens.xml).
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class String
        {
            /// <summary>
            /// Fixed here. A real build assigns these ids when it compiles the resources, so code
            /// must use the names and not the numbers.
            /// </summary>
            public const int screen_account_edit = 0x7f0f7000;
            public const int screen_public_profile = 0x7f0f7001;
            public const int screen_friends = 0x7f0f7002;
            public const int screen_find_friends = 0x7f0f7003;
            public const int screen_privacy_settings = 0x7f0f7004;
            public const int screen_reservation = 0x7f0f7006;
            public const int feature_about = 0x7f0f7007;
            public const int feature_findfriends = 0x7f0f7008;
            public const int feature_linkedaccounts = 0x7f0f7009;
            public const int feature_mycompetitions = 0x7f0f700a;
            public const int feature_myhandicapindex = 0x7f0f700b;
            public const int feature_privacy = 0x7f0f700c;
            public const int feature_deleteaccount = 0x7f0f700d;
            public const int feature_developermode = 0x7f0f700e;
            public const int more_create_account = 0x7f0f700f;
        }
    }
}
