// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): the platform the app runs on.
using System;
using System.Reflection;

namespace Xamarin.Forms
{
    public enum TargetPlatform
    {
        Other,
        iOS,
        Android,
        WinPhone,
        Windows
    }

    public static partial class Device
    {
        public static TargetPlatform OS { get; internal set; }

        // Runs the action later on the main thread.
        public static void BeginInvokeOnMainThread(Action action)
        {
            Forms.Post(action);
        }

        // The platform opens it (here: it is recorded in Forms.OpenedUris).
        public static void OpenUri(Uri uri)
        {
            Forms.OpenUri(uri);
        }

        // The assemblies that platform code (Telerik's TelerikForms.Init) scans.
        internal static Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }
    }
}
