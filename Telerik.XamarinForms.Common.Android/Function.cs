/*
 * Adapts a managed Func to the Java IFunction interface. Apply JavaCasts the incoming object to T
 * and returns the delegate's result to the Java caller.
 */
using System;

using Com.Telerik.Android.Common;
using Java.Lang;
using Android.Runtime;

namespace Telerik.XamarinForms.Common.Android
{
	internal class Function<T,TResult> : Java.Lang.Object, IFunction
	 where T : Java.Lang.Object
	 where TResult : Java.Lang.Object
	{
		readonly Func<T,TResult> function;

		public Function(Func<T,TResult> function)
		{
			this.function = function;
		}

		public Java.Lang.Object Apply(Java.Lang.Object parameter)
		{
			return function(parameter.JavaCast<T>()); 
		}
	}
}
