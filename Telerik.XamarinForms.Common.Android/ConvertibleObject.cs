/*
 * Wraps a managed instance in a Java object so it can be handed to the Java side, holding the
 * instance only through a weak reference. Once the instance is collected, Instance returns
 * default(O). The notifying subclass adds a PropertyChanged event, raised with the caller's member
 * name.
 */
using System;
using Java.Lang;

namespace Telerik.XamarinForms.Common.Android
{
	public class ConvertibleObject<O> : Java.Lang.Object, IConvertibleObject<O>
	{
		public ConvertibleObject (O instance)
		{
			this.instance = new System.WeakReference(instance);
		}

		private readonly System.WeakReference instance;
		public O Instance 
		{
			get 
			{
				if (instance.IsAlive)
				{
					return (O)instance.Target;
				}
				return default(O);
			}
		}

	}

	public class ConvertibleObjectNotify<O> : ConvertibleObject<O>, System.ComponentModel.INotifyPropertyChanged
	{
		public ConvertibleObjectNotify (O instance) : base(instance)
		{
			
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyCanged([System.Runtime.CompilerServices.CallerMemberNameAttribute] string propertyName = null)
		{
			// Copying the handler first stops an unsubscribe on another thread from nulling it
			// between the check and the call.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}

		}

	}
}
