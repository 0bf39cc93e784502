/*
 * Checks the style kit's dialog fragments on an instrumented activity, and the bitmap image
 * service's caching against a local API host. The test class is itself the dialog listener, so the
 * last action and cancel callbacks land in its fields. Top always reads the newest window, which
 * is the dialog being shown. Views are found by walking the whole tree under that window.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Fragment.App;
using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.ImageServiceAkavache.Droid;
using CyleRaApi;
using Splat;

public class StyleKitTests : IDialogActionListener
{
    /// <summary>
    /// Null until a dialog reports; each report overwrites the previous one.
    /// </summary>
    private (int Code, DialogButtonType Button)? action;
    private int? cancelled;

    public void OnDialogAction(int dialogCode, DialogButtonType buttonType) => action = (dialogCode, buttonType);

    public void OnDialogCancel(int dialogCode) => cancelled = dialogCode;

    private static View Top(Instrumentation instrumentation) => instrumentation.Windows.Last().DecorView;

    // U14: the action dialog reports its code and button and closes; back cancels it; the HTML
    // dialog shows the text with tappable links; the web-view dialog loads the message.
    [Fact]
    public void U14_StyleKitDialogsShowAndReport()
    {
        var instrumentation = new Instrumentation("com.cylera.compete", "3.2.0");
        instrumentation.CallApplicationOnCreate(instrumentation.NewApplication(typeof(Application)));
        var activity = (FragmentActivity)instrumentation.StartActivitySync(new Intent(instrumentation.Application, typeof(FragmentActivity)));
        var fragments = activity.SupportFragmentManager;

        // The dialog is shown on the main thread with code 7, which comes back in the callback;
        // "Leave" is the positive button and "Stay" the negative.
        instrumentation.RunOnMainSync(() => ActionDialogFragment.NewInstance("Leave round?", "Scores are kept.", 7, "Leave", "Stay", listener: this).Show(fragments, "action"));
        Assert.Equal("Leave round?", Top(instrumentation).FindViewById<TextView>(Android.Resource.Id.Title).Text);
        // Button2 carries the negative label.
        Assert.Equal("Stay", Top(instrumentation).FindViewById<Button>(Android.Resource.Id.Button2).Text);
        instrumentation.RunOnMainSync(() => Top(instrumentation).FindViewById<Button>(Android.Resource.Id.Button2).PerformClick());
        Assert.Equal((7, DialogButtonType.Negative), action);
        // After the click only the activity's own window remains and the fragment manager is
        // empty, so the dialog dismissed itself.
        Assert.Single(instrumentation.Windows);
        Assert.Empty(fragments.Fragments);

        // This dialog has no title and a single OK button; the back key cancels it, reporting code
        // 8 through OnDialogCancel.
        instrumentation.RunOnMainSync(() => ActionDialogFragment.NewInstance(null, "Saved", 8, "OK", listener: this).Show(fragments, "action"));
        instrumentation.SendBackSync();
        Assert.Equal(8, cancelled);
        Assert.Single(instrumentation.Windows);

        instrumentation.RunOnMainSync(() => HtmlDialogFragment.NewInstance("Terms", "<p>Read the <a href=\"https://cylera.example/terms\">terms</a>.</p>", "Close").Show(fragments, "html"));
        // The markup is rendered to plain text and found as the one TextView with exactly that
        // text. LinkMovementMethod is what makes its link tappable.
        var html = FindText(Top(instrumentation), "Read the terms.");
        Assert.IsType<LinkMovementMethod>(html.MovementMethod);
        // Button1 is the dialog's only button, the close button.
        instrumentation.RunOnMainSync(() => Top(instrumentation).FindViewById<Button>(Android.Resource.Id.Button1).PerformClick());
        Assert.Single(instrumentation.Windows);

        instrumentation.RunOnMainSync(() => WebViewDialogFragment.NewInstance("News", "<h1>Season opens</h1>", 9, "OK").Show(fragments, "web"));
        var web = Find<WebView>(Top(instrumentation));
        // The web view holds the message markup exactly as it was passed.
        Assert.Equal("<h1>Season opens</h1>", web.LoadedData);
    }

    // U14: a remote image comes through 024's cache: the second load is the cached image unless
    // fetchAlways; a body under 64 bytes is refused.
    [Fact]
    public async Task U14_RemoteImagesComeThroughTheCache()
    {
        // A fresh temporary cache directory keeps images cached by earlier runs from answering
        // these loads.
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Directory.CreateTempSubdirectory("cylera-u14-").FullName);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        await using var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        using var http = new HttpClient();
        // EnsureSuccessStatusCode makes a failed upload throw at once, before any load is
        // attempted.
        async Task Put(string name, byte[] body) => (await http.PutAsync($"{url}/social/photos/{name}", new ByteArrayContent(body))).EnsureSuccessStatusCode();
        async Task<byte[]> Png(int w, int h)
        {
            using var stream = new MemoryStream();
            // Encodes a w by h bitmap as PNG with quality 1 into memory.
            await EncodedBitmapLoader.Instance.Create(w, h).Save(CompressedBitmapFormat.Png, 1, stream);
            return stream.ToArray();
        }

        var service = new BitmapImageService();
        await Put("me.png", await Png(16, 8));
        var first = (BitmapDrawable)await service.LoadNativeImageFromUrl($"{url}/social/photos/me.png");
        Assert.Equal((16, 8), (first.Bitmap.Width, first.Bitmap.Height));

        await Put("me.png", await Png(32, 32));
        // The image behind the URL is now 32 wide, but the cached 16-wide one is returned.
        Assert.Equal(16f, (await service.LoadImageFromUrl($"{url}/social/photos/me.png")).Width);
        // fetchAlways skips the cache and gets the new 32-wide image.
        Assert.Equal(32f, (await service.LoadImageFromUrl($"{url}/social/photos/me.png", fetchAlways: true)).Width);

        await Put("tiny.png", new byte[10]);
        // Ten bytes is under the 64-byte minimum, so the load throws InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(async () => await service.LoadImageFromUrl($"{url}/social/photos/tiny.png"));
    }

    /// <summary>
    /// Single throws unless exactly one TextView has that text.
    /// </summary>
    private static TextView FindText(View view, string text) => All(view).OfType<TextView>().Single(t => t.Text == text);

    private static T Find<T>(View view) where T : View => All(view).OfType<T>().Single();

    /// <summary>
    /// Yields the view itself, then all its descendants depth-first in child order, lazily as the
    /// caller enumerates.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<View> All(View view)
    {
        yield return view;
        if (view is ViewGroup group)
            for (var i = 0; i < group.ChildCount; i++)
                foreach (var child in All(group.GetChildAt(i)))
                    yield return child;
    }
}
