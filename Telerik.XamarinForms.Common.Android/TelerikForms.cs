/*
 * Startup entry that first initializes the type register. It then reflects over a Device method
 * named GetAssemblies, picks assemblies with the fixed name prefix, and invokes the static
 * non-public Load on every type named AndroidTypeMappingsExtensions.
 */
using System;
using System.Linq;
using Android.Runtime;
using Com.Telerik.Android.Common;
using Com.Telerik.Android.Common.Math;
using Java.Lang;
using Java.Math;
using Java.Util;
using Xamarin.Forms;
using System.Reflection;
using Telerik.XamarinForms.Common;
using System.Linq.Expressions;

namespace Telerik.XamarinForms.Common.Android
{
	public static class TelerikForms
	{
		public static void Init()
		{
			AndroidTypeRegister.Init ();

			// First() throws if Device has no method with that name. Invoking it with a null
			// target requires the method to be static.
			var currentAssemblyGetter = typeof(Device).GetRuntimeMethods().Where(c => c.Name == "GetAssemblies").First();

			var listOfAssemblies = currentAssemblyGetter.Invoke(null, null) as System.Reflection.Assembly[];

			foreach(var a in listOfAssemblies)
			{ 
				if(a.FullName.StartsWith("Telerik.XamarinForms"))
				{ 
					var types = a.GetTypes();
					foreach(var t in types)
					{
						if(t.Name == "AndroidTypeMappingsExtensions")
						{ 
							// Each matching type must declare a static, non-public, parameterless
							// Load, or GetMethod returns null and the call fails.
							var loadRenderersMethod = t.GetMethod("Load", BindingFlags.Static | BindingFlags.NonPublic); 
							loadRenderersMethod.Invoke(null, new object[]{} ); 
						}
					}
				}
			}
		}
	}
}
