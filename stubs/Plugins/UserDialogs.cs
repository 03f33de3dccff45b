// Stand-in for Acr.UserDialogs: alerts and confirms join the Forms stand-in's pending dialogs (answered by whoever drives the app); toasts and open loadings are kept.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Acr.UserDialogs
{
	public enum MaskType { Black, Gradient, Clear, None }

	public interface IProgressDialog : IDisposable
	{
	}

	public interface IUserDialogs
	{
		IDisposable Alert(string message, string title = null, string okText = null);
		Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
		Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
		IDisposable Toast(string title, TimeSpan? dismissTimer = null);
		IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
		void ShowLoading(string title = null, MaskType? maskType = null);
		void HideLoading();
	}

	public static class UserDialogs
	{
		public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();

		// The Android build's Init(Func<Activity>): nothing is drawn here, so the top activity is not needed.
		public static void Init(Func<object> topActivityFactory)
		{
		}
	}

	public class UserDialogsImpl : IUserDialogs
	{
		sealed class Open : IProgressDialog
		{
			readonly Action close;
			public Open(string title, Action close) { Title = title; this.close = close; }
			public string Title { get; }
			public void Dispose() => close();
		}

		readonly List<string> toasts = new List<string>();
		readonly List<Open> loadings = new List<Open>();
		IProgressDialog shown;

		/// <summary>The toasts shown, oldest first.</summary>
		public IReadOnlyList<string> Toasts { get { lock (toasts) return toasts.ToList(); } }

		/// <summary>The titles of the loadings still open.</summary>
		public IReadOnlyList<string> Loadings { get { lock (loadings) return loadings.Select(l => l.Title).ToList(); } }

		public IDisposable Alert(string message, string title = null, string okText = null)
		{
			AlertArguments alert = Show(message, title, okText, null, null);
			return new Open(title, () => alert.SetResult(true));
		}

		public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null) =>
			Show(message, title, okText, null, cancelToken).Result.Task;

		public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null) =>
			Show(message, title, okText, cancelText ?? "Cancel", cancelToken).Result.Task;

		AlertArguments Show(string message, string title, string okText, string cancelText, CancellationToken? cancelToken)
		{
			var alert = new AlertArguments(title, message, okText ?? "Ok", cancelText);
			cancelToken?.Register(() => alert.Result.TrySetCanceled());
			Dialogs.Show(alert);
			return alert;
		}

		/// <summary>
		/// Nothing is shown and dismissTimer is ignored: the title is only recorded in Toasts, and
		/// disposing the result does nothing, whereas Acr.UserDialogs shows a toast that goes away
		/// by itself.
		/// </summary>
		public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
		{
			lock (toasts)
				toasts.Add(title);
			return new Open(title, () => { });
		}

		/// <summary>
		/// No dialog is drawn, so onCancel, cancelText and maskType are never used, and a loading
		/// made with show false is never listed. The returned dialog can only be disposed, while
		/// the library's can also be shown, hidden and retitled.
		/// </summary>
		public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
		{
			Open loading = null;
			loading = new Open(title, () => { lock (loadings) loadings.Remove(loading); });
			if (show)
				lock (loadings)
					loadings.Add(loading);
			return loading;
		}

		public void ShowLoading(string title = null, MaskType? maskType = null)
		{
			HideLoading();
			shown = Loading(title, null, null, true, maskType);
		}

		public void HideLoading()
		{
			shown?.Dispose();
			shown = null;
		}
	}
}
