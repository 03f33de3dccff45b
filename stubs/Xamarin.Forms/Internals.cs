// Stand-in for Xamarin.Forms: Xamarin.Forms.Internals (name scopes, DynamicResource, Log, dialogs waiting for an answer) and NameScopeExtensions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms.Internals
{
	public interface INameScope
	{
		object FindByName(string name);
		void RegisterName(string name, object scopedElement);
		void UnregisterName(string name);
	}

	public class NameScope : INameScope
	{
		public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);
		readonly Dictionary<string, object> _names = new Dictionary<string, object>();

		public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);
		public static void SetNameScope(BindableObject bindable, INameScope value) => bindable.SetValue(NameScopeProperty, value);

		public object FindByName(string name) => name != null && _names.TryGetValue(name, out var o) ? o : null;

		public void RegisterName(string name, object scopedElement)
		{
			if (string.IsNullOrWhiteSpace(name)) throw new ArgumentNullException(nameof(name));
			if (_names.ContainsKey(name)) throw new ArgumentException($"An element with the name \"{name}\" already exists in this NameScope", nameof(name));
			_names[name] = scopedElement;
		}

		public void UnregisterName(string name) => _names.Remove(name);
	}

	/// <summary>The value of a Setter that follows a resource key (Setter.Value = new DynamicResource("key")).</summary>
	public class DynamicResource
	{
		public DynamicResource(string key) { Key = key; }
		public string Key { get; }
	}

	public static class EnumerableExtensions
	{
		public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
		{
			foreach (T item in enumeration) action(item);
		}
	}

	public static class Log
	{
		public static void Warning(string category, string message) => System.Diagnostics.Debug.WriteLine($"{category}: {message}");
	}

	public class EvalRequested : EventArgs
	{
		public EvalRequested(string script) { Script = script; }
		public string Script { get; }
	}

	public delegate Task<string> EvaluateJavaScriptDelegate(string script);

	/// <summary>An alert shown by Page.DisplayAlert; whoever drives the app answers it with SetResult.</summary>
	public class AlertArguments
	{
		public AlertArguments(string title, string message, string accept, string cancel) { Title = title; Message = message; Accept = accept; Cancel = cancel; }
		public string Title { get; }
		public string Message { get; }
		public string Accept { get; }
		public string Cancel { get; }
		public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>();
		public void SetResult(bool result) => Result.TrySetResult(result);
	}

	/// <summary>An action sheet shown by Page.DisplayActionSheet; answered with the text of the chosen button (or Cancel/Destruction).</summary>
	public class ActionSheetArguments
	{
		public ActionSheetArguments(string title, string cancel, string destruction, IEnumerable<string> buttons) { Title = title; Cancel = cancel; Destruction = destruction; Buttons = buttons; }
		public string Title { get; }
		public string Cancel { get; }
		public string Destruction { get; }
		public IEnumerable<string> Buttons { get; }
		public TaskCompletionSource<string> Result { get; } = new TaskCompletionSource<string>();
		public void SetResult(string result) => Result.TrySetResult(result);
	}

	/// <summary>Dialogs on screen, oldest first: a test or a run takes one (TryDequeue) and answers it (SetResult); Shown fires for each new one.</summary>
	public static class Dialogs
	{
		public static readonly ConcurrentQueue<object> Pending = new ConcurrentQueue<object>();
		public static event Action<object> Shown;
		public static void Show(object dialog) { Pending.Enqueue(dialog); Shown?.Invoke(dialog); }
	}
}

namespace Xamarin.Forms
{
	public static class NameScopeExtensions
	{
		public static T FindByName<T>(this Element element, string name) => (T)element.FindByName(name);
	}
}
