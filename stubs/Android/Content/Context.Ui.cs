// Stands in for Android.Content.Context (Mono.Android), the UI half: resources, the package,
// starting activities (through the stand-in's Instrumentation).
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Content
{
    public abstract partial class Context
    {
        protected Context()
        {
        }

        public virtual Resources Resources => Resources.App;

        /// <summary>The application of the running program (this context when none is running).</summary>
        public virtual Context ApplicationContext => (Context)Instrumentation.Current?.Application ?? this;

        public virtual PackageManager PackageManager => Instrumentation.Current?.PackageManager;

        public virtual string PackageName => PackageManager?.PackageInfo.PackageName;

        /// <summary>Starts an app activity (an intent naming its type) or hands the intent to the
        /// device (a store or browser link), as the Instrumentation decides.</summary>
        public virtual void StartActivity(Intent intent)
        {
            (Instrumentation.Current ?? throw new ActivityNotFoundException("No program is running to start " + intent)).ExecStartActivity(this, intent);
        }

        public const string InputMethodService = "input_method";

        public const string VibratorService = "vibrator";

        public const string VibratorManagerService = "vibrator_manager";

        public const string SensorService = "sensor";

        public const string ClipboardService = "clipboard";

        public const string TelephonyService = "phone";

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>The app's cache folder (under the machine's temp folder, one per package).</summary>
        public Java.IO.File CacheDir
        {
            get
            {
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-cache", PackageName ?? "app");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        /// <summary>A system service by name (the keyboard, the vibrator, the motion sensors, the clipboard, telephony); null for one the stand-in's device lacks.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return name == InputMethodService ? Views.InputMethods.InputMethodManager.Instance
                : name == VibratorService ? Android.OS.Vibrator.Device
                : name == VibratorManagerService ? new Android.OS.VibratorManager()
                : name == SensorService ? Android.Hardware.SensorManager.Device
                : name == ClipboardService ? ClipboardManager.Device
                : name == TelephonyService ? Android.Telephony.TelephonyManager.Device
                : (Java.Lang.Object)null;
        }

        public string GetString(int resId) => Resources.GetString(resId);

        public Color GetColor(int id) => new Color(Resources.GetColor(id, null));

        public ColorStateList GetColorStateList(int id) => Resources.GetColorStateList(id, null);

        public Drawable GetDrawable(int id) => Resources.GetDrawable(id, null);
    }
}
