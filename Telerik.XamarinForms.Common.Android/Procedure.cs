/*
 * Adapts a managed Action to the Java IProcedure interface. Apply JavaCasts the parameter to T and
 * runs the action.
 */
using System;

using Com.Telerik.Android.Common;
using Java.Lang;
using Android.Runtime;

namespace Telerik.XamarinForms.Common.Android
{
	internal class Procedure<T> : Java.Lang.Object, IProcedure
	 where T : Java.Lang.Object
	{
		readonly Action<T> action;

		public Procedure(Action<T> action)
		{
			this.action = action;
		}

		public void Apply(Java.Lang.Object parameter)
		{
			action(parameter.JavaCast<T>()); 
		}
	}
}
