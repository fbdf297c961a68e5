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

        // The assemblies that platform code (Telerik's TelerikForms.Init) scans.
        internal static Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }
    }
}
