using System.Threading.Tasks;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Registration;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.MarketingCloud;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The marketing contact of this device in the marketing-cloud SDK (036): the contact key and each
    /// attribute go to the SDK's registration manager through its editor (the key also to the device
    /// info); there is no advertising id.
    /// </summary>
    public class SFMCDataUpdater : ISFMCDataUpdater
    {
        /// <summary>
        /// The Java class of the SDK's registration manager. The bindings offer no call that hands out
        /// the SDK's manager, so the program takes an object of that class, as the bindings' tests do.
        /// </summary>
        public const string RegistrationManagerClass = "com/salesforce/marketingcloud/registration/RegistrationManager";

        /// <summary>
        /// What Android reports for the advertising id when none may be used.
        /// </summary>
        internal const string NoAdvertisingId = "00000000-0000-0000-0000-000000000000";

        private readonly IRegistrationManager registrationManager =
            Java.Lang.Object.GetObject<IRegistrationManager>(JNIEnv.AllocObject(RegistrationManagerClass), JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Sends the signed-in golfer's contact data (the core's ContactDataUpdater) at start and after
        /// each log-in.
        /// </summary>
        public static void Start()
        {
            var authentication = Locator.Get<IAuthenticationService>();
            authentication.AuthenticationSuccess += (sender, args) => ContactDataUpdater.UpdateContactData();
            _ = Task.Run(async () =>
            {
                if (await authentication.IsAuthenticated())
                {
                    await ContactDataUpdater.UpdateContactDataAsync();
                }
            });
        }

        public Task<string> GetIDFAAsync() => Task.FromResult(NoAdvertisingId);

        public void SetContactKey(string contactKey)
        {
            var deviceInfo = Locator.Get<IDeviceInfoService>() as BaseDeviceInfoService;
            if (deviceInfo != null)
            {
                deviceInfo.SFMCContactKey = contactKey;
            }

            var editor = registrationManager.Edit();
            editor.SetContactKey(contactKey);
            editor.Commit();
        }

        public void SetAttribute(string attributeName, string value)
        {
            var editor = registrationManager.Edit();
            editor.SetAttribute(attributeName, value);
            editor.Commit();
        }
    }
}
