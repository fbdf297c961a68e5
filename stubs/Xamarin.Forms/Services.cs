// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): messaging, dependency service and commands.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;

namespace Xamarin.Forms
{
    // Subscribers are held weakly; a callback that is a method of its subscriber is held through it,
    // any other callback (a closure) strongly.
    public static class MessagingCenter
    {
        private sealed class Subscription
        {
            public WeakReference Subscriber;
            public WeakReference Source;
            public string Message;
            public Type SenderType;
            public Delegate Callback;
            public MethodInfo Method;
        }

        private static readonly List<Subscription> subscriptions = new List<Subscription>();

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            if (subscriber == null)
                throw new ArgumentNullException(nameof(subscriber));
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            var subscription = new Subscription
            {
                Subscriber = new WeakReference(subscriber),
                Source = source == null ? null : new WeakReference(source),
                Message = message,
                SenderType = typeof(TSender)
            };
            if (ReferenceEquals(callback.Target, subscriber))
                subscription.Method = callback.Method;
            else
                subscription.Callback = callback;
            subscriptions.Add(subscription);
        }

        // Delivered at once to the subscriptions alive when it is sent (and still subscribed at their turn).
        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            if (sender == null)
                throw new ArgumentNullException(nameof(sender));
            subscriptions.RemoveAll(s => !s.Subscriber.IsAlive);
            foreach (var subscription in subscriptions.FindAll(s => s.Message == message && s.SenderType == typeof(TSender)))
            {
                var subscriber = subscription.Subscriber.Target;
                if (subscriber == null || !subscriptions.Contains(subscription))
                    continue;
                if (subscription.Source != null && !ReferenceEquals(subscription.Source.Target, sender))
                    continue;
                var callback = (Action<TSender>)(subscription.Callback
                    ?? Delegate.CreateDelegate(typeof(Action<TSender>), subscriber, subscription.Method));
                callback(sender);
            }
        }

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            subscriptions.RemoveAll(s => s.Message == message && s.SenderType == typeof(TSender)
                && (!s.Subscriber.IsAlive || ReferenceEquals(s.Subscriber.Target, subscriber)));
        }

        internal static void Reset()
        {
            subscriptions.Clear();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType)
        {
            Implementor = implementorType;
        }

        public Type Implementor { get; }
    }

    // Implementations named by [assembly: Dependency(typeof(X))] in the loaded assemblies; one instance each.
    public static class DependencyService
    {
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        /// <summary>
        /// Xamarin.Forms' Get takes an optional DependencyFetchTarget and can make a new instance.
        /// This stub has no such argument and always hands back the one cached instance per
        /// implementor, as the real default GlobalInstance does.
        /// </summary>
        public static T Get<T>() where T : class
        {
            foreach (var assembly in Device.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                foreach (DependencyAttribute attribute in assembly.GetCustomAttributes(typeof(DependencyAttribute), false))
                {
                    if (!typeof(T).IsAssignableFrom(attribute.Implementor))
                        continue;
                    object instance;
                    lock (instances)
                    {
                        if (!instances.TryGetValue(attribute.Implementor, out instance))
                            instances[attribute.Implementor] = instance = Activator.CreateInstance(attribute.Implementor);
                    }
                    return (T)instance;
                }
            }
            return null;
        }

        internal static void Reset()
        {
            lock (instances)
                instances.Clear();
        }
    }

    public class Command : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        /// <summary>
        /// A null canExecute is accepted here and means always executable; the two-argument Command
        /// constructor of Xamarin.Forms throws ArgumentNullException for it.
        /// </summary>
        public Command(Action execute, Func<bool> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }

        public void ChangeCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
