// A plain stand-in for the Android platform (Mono.Android) and Google Mobile Ads, so that the app
// runs off a device: only the types and members that the app calls. It draws nothing and loads no ad.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        private readonly Dictionary<int, View> views = new Dictionary<int, View>();

        public ScreenOrientation RequestedOrientation { get; set; }
        public Window Window { get; } = new Window();

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public void RequestWindowFeature(WindowFeatures featureId) { }

        // Inflates the layout file named by the Resource.Layout field of this id, as Android does.
        public void SetContentView(int layoutResID)
        {
            var resource = GetType().Assembly.GetTypes().Where(t => t.DeclaringType?.Name == "Resource").ToList();
            Type ids = resource.First(t => t.Name == "Id");
            string layout = resource.First(t => t.Name == "Layout").GetFields().First(f => (int)f.GetValue(null) == layoutResID).Name;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", layout + ".xml");
            XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (var element in XDocument.Load(file).Descendants().Where(e => e.Attribute(android + "id") != null))
            {
                string name = element.Attribute(android + "id").Value.Split('/').Last();
                int id = (int)ids.GetField(name).GetValue(null);
                Type type = typeof(View).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName.Split('.').Last());
                views[id] = (View)Activator.CreateInstance(type);
            }
            Window.CurrentFocus = views.Values.OfType<Widget.EditText>().FirstOrDefault();
        }

        public T FindViewById<T>(int id) where T : View => views.GetValueOrDefault(id) as T;

        /// <summary>
        /// Real Android returns a service object for many names, but this stub returns one only for
        /// InputMethodService and null for every other name.
        /// </summary>
        public object GetSystemService(string name) => name == InputMethodService ? new Views.InputMethods.InputMethodManager() : null;
    }

    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
    }

    public class AlertDialog
    {
        private string title, buttonText;

        public void SetTitle(string title) => this.title = title;

        /// <summary>
        /// The handler is dropped, so tapping the dialog button does nothing here, unlike Android,
        /// which calls the handler on click.
        /// </summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttonText = text;

        // Off a device the dialog is shown on standard output.
        public void Show() => Console.WriteLine($"{title} [{buttonText}]");

        public class Builder
        {
            public Builder(Context context) { }

            public AlertDialog Create() => new AlertDialog();
        }
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        public const string InputMethodService = "input_method";
    }

    public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    public enum SoftInput { AdjustNothing = 0x30 }

    public class View
    {
        public event EventHandler Click;

        /// <summary>
        /// Always null here, while on Android a view attached to a window has a token.
        /// </summary>
        public object WindowToken { get; }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class Window
    {
        public View CurrentFocus { get; set; }

        public void SetSoftInputMode(SoftInput mode) { }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    public class InputMethodManager
    {
        /// <summary>
        /// Does nothing here, while Android hides the soft keyboard.
        /// </summary>
        public void HideSoftInputFromWindow(object windowToken, HideSoftInputFlags flags) { }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public string Text { get; set; } = "";
    }

    public class EditText : TextView { }

    public class Button : TextView { }
}

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context, string applicationCode) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : Android.Views.View
    {
        /// <summary>
        /// Requests no ad, unlike the real AdView.
        /// </summary>
        public void LoadAd(AdRequest request) { }
    }
}
