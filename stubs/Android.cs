// Stand-in for the parts of Android (Xamarin.Android) that the OUYA app uses. Android itself is
// not rebuilt: an Activity is created and started by its host (see Instrumentation), and raw
// resources are read from Resources/raw/ beside the program, found by id through the app's
// generated Resource class as Android's resource table does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }

    /// <summary>What the Android host does to start an activity.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            activity.PerformCreate(icicle);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public Resources Resources
        {
            get { return new Resources(GetType().Assembly); }
        }
    }

    public static class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Landscape = 0,
        SensorLandscape = 6,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10,
        KeyboardHidden = 0x20,
        Orientation = 0x80,
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        private readonly Assembly app;

        internal Resources(Assembly app)
        {
            this.app = app;
        }

        /// <summary>
        /// An id with no matching constant in the generated Resource.Raw class makes First throw
        /// InvalidOperationException in this stub, unlike Android, which throws
        /// Resources.NotFoundException; if the constant exists but its file is absent,
        /// File.OpenRead throws FileNotFoundException instead.
        /// </summary>
        public Stream OpenRawResource(int id)
        {
            Type raw = app.GetTypes().First(t => t.Name == "Raw" && t.DeclaringType != null && t.DeclaringType.Name == "Resource");
            FieldInfo field = raw.GetFields().First(f => f.IsLiteral && (int)f.GetRawConstantValue() == id);
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Resources", "raw", field.Name));
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
}
