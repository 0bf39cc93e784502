using Android.OS;
using Android.Runtime;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Activities;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The personal profile's own activity (028's ProfileScreenActivity): it picks and crops the
    /// profile photo for the screen and hosts the edit screens the profile pushes.
    /// </summary>
    [Register("cylera/compete/droid/PersonalProfileActivity")]
    public class PersonalProfileActivity : ProfileScreenActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            PushFragment(new PersonalProfileScreen());
        }
    }
}
