// Stand-in for the Android libraries the head uses: AndroidX, Material, Firebase, Plugin.CurrentActivity, ZXing.Net.Mobile, Azure Mobile push, CarouselView's Android part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Newtonsoft.Json.Linq;

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : Android.Views.ViewGroup
	{
		public Toolbar(Context context) : base(context) { }
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Activity
	{
		public AndroidX.AppCompat.Widget.Toolbar SupportActionBar { get; private set; }
		/// <summary>
		/// SupportActionBar here is the toolbar object itself. In AndroidX it is an ActionBar that
		/// wraps the toolbar.
		/// </summary>
		public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { SupportActionBar = toolbar; }
	}
}

namespace AndroidX.Core.App
{
	public class NotificationCompat
	{
		public abstract class Style : Java.Lang.Object { internal string bigText; }

		public class BigTextStyle : Style
		{
			public BigTextStyle BigText(string cs) { bigText = cs; return this; }
		}

		public class Builder : Java.Lang.Object
		{
			readonly Notification.Builder builder;
			Android.Net.Uri sound;
			string ticker;
			public Builder(Context context) { builder = new Notification.Builder(context, null); }
			public Builder SetAutoCancel(bool autoCancel) { builder.SetAutoCancel(autoCancel); return this; }
			public Builder SetContentIntent(PendingIntent intent) { builder.SetContentIntent(intent); return this; }
			public Builder SetContentText(string text) { builder.SetContentText(text); return this; }
			public Builder SetContentTitle(string title) { builder.SetContentTitle(title); return this; }
			public Builder SetNumber(int number) { builder.SetNumber(number); return this; }
			public Builder SetSmallIcon(int icon) { builder.SetSmallIcon(icon); return this; }
			public Builder SetSound(Android.Net.Uri uri) { sound = uri; return this; }
			/// <summary>
			/// Every style is turned into a big-text style that carries only the big text. AndroidX
			/// applies the style that is passed in.
			/// </summary>
			public Builder SetStyle(Style style) { builder.SetStyle(new Notification.BigTextStyle().BigText(style?.bigText)); return this; }
			public Builder SetTicker(string text) { ticker = text; return this; }

			public Notification Build()
			{
				var n = builder.Build();
				n.Sound = sound;
				n.Ticker = ticker;
				return n;
			}
		}
	}
}

namespace AndroidX.Core.Content
{
	/// <summary>
	/// The URI here is the authority followed by the file's absolute path. AndroidX FileProvider
	/// instead maps the path through the provider's configured path names and throws for a file
	/// outside them.
	/// </summary>
	public class FileProvider : Java.Lang.Object
	{
		/// <summary>content://authority/path-of-the-file.</summary>
		public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse("content://" + authority + new Uri(System.IO.Path.GetFullPath(file.Path)).AbsolutePath);
	}
}

namespace Google.Android.Material.Tabs
{
	public class TabLayout : global::Android.Views.ViewGroup
	{
		public TabLayout(Context context) : base(context) { }
	}
}

namespace Firebase
{
	public class FirebaseOptions : Java.Lang.Object
	{
		public string GcmSenderId { get; set; }
	}

	public class FirebaseApp : Java.Lang.Object
	{
		static FirebaseApp instance;
		public FirebaseOptions Options { get; } = new FirebaseOptions();

		/// <summary>Starts Firebase once per process; Messaging's auto-init then gets the device its push token.</summary>
		public static FirebaseApp InitializeApp(Context context)
		{
			if (instance == null)
			{
				instance = new FirebaseApp();
				_ = Firebase.Iid.FirebaseInstanceId.Instance.Token;
			}
			return instance;
		}
	}
}

namespace Firebase.Iid
{
	public class FirebaseInstanceIdService : Service
	{
		public virtual void OnTokenRefresh() { }
	}

	/// <summary>The device's push token: made when first asked for, dropped by DeleteInstanceId; a new one reaches the messaging service's OnNewToken.</summary>
	public class FirebaseInstanceId : Java.Lang.Object
	{
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
		string token;

		/// <summary>
		/// This is never null here, because a missing token is made at once and reported to
		/// OnNewToken. In Firebase the getter can return null while the token is still being
		/// fetched.
		/// </summary>
		public string Token => token ?? NewToken();

		/// <summary>
		/// The sender and scope are ignored, so every call returns the one device token. Firebase
		/// issues a token for the given sender and scope.
		/// </summary>
		public string GetToken(string authorizedEntity, string scope) => Token;

		public void DeleteInstanceId() { token = null; }

		string NewToken()
		{
			token = Guid.NewGuid().ToString("N");
			Firebase.Messaging.FirebaseMessagingService.Create()?.OnNewToken(token);
			return token;
		}
	}
}

namespace Firebase.Messaging
{
	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage(IDictionary<string, string> data) { Data = data; }
		public IDictionary<string, string> Data { get; }
	}

	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived(RemoteMessage message) { }
		public virtual void OnNewToken(string token) { }

		/// <summary>The app's service declared with [IntentFilter("com.google.firebase.MESSAGING_EVENT")], created as Android does for each event.</summary>
		internal static FirebaseMessagingService Create()
		{
			var type = AndroidDevice.AppTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract
				&& t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT")));
			return type == null ? null : (FirebaseMessagingService)Activator.CreateInstance(type);
		}

		/// <summary>A push message reaching the device: the app's messaging service gets it in OnMessageReceived.</summary>
		public static void Deliver(IDictionary<string, string> data)
		{
			var service = Create() ?? throw new InvalidOperationException("The app declares no Firebase messaging service.");
			service.OnMessageReceived(new RemoteMessage(data));
		}
	}
}

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }
		void Init(Activity activity, Android.OS.Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		class CurrentActivity : ICurrentActivity
		{
			public Activity Activity { get; set; }
			/// <summary>
			/// Only the activity passed in is stored, and the bundle is ignored. The real plug-in
			/// also registers lifecycle callbacks, so later activities replace it on their own.
			/// </summary>
			public void Init(Activity activity, Android.OS.Bundle bundle) { Activity = activity; }
		}

		public static ICurrentActivity Current { get; } = new CurrentActivity();
	}
}

namespace CarouselView.FormsPlugin.Android
{
	public class CarouselViewRenderer
	{
		// Keeps the plug-in's assembly loaded; nothing to set up.
		public static void Init() { }
	}
}

namespace ZXing.Mobile
{
	using ZXing.Common;
	using ZXing.Rendering;

	public class BarcodeWriter : BarcodeWriter<Bitmap> { }

	/// <summary>Black modules on white.</summary>
	public class BitmapRenderer : IBarcodeRenderer<Bitmap>
	{
		public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

		public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
		{
			var bitmap = new Bitmap(matrix.Width, matrix.Height);
			for (int y = 0; y < matrix.Height; y++)
				for (int x = 0; x < matrix.Width; x++)
					bitmap.SetPixel(x, y, new Color(matrix[x, y] ? unchecked((int)0xFF000000) : -1));
			return bitmap;
		}
	}

	/// <summary>The camera scan: it reads what the driver of the run put in front of it (null: the user cancelled).</summary>
	public class MobileBarcodeScanner
	{
		public static string NextScanText { get; set; }

		public Task<Result> Scan()
		{
			var text = NextScanText;
			return Task.FromResult(text == null ? null : new Result(text, Encoding.UTF8.GetBytes(text), new ResultPoint[0], BarcodeFormat.QR_CODE));
		}
	}
}

namespace Microsoft.WindowsAzure.MobileServices
{
	public class MobileServiceInvalidOperationException : InvalidOperationException
	{
		public MobileServiceInvalidOperationException(string message) : base(message) { }
	}

	public class MobileServiceClient : IDisposable
	{
		internal readonly HttpClient http;

		public MobileServiceClient(string mobileAppUri)
		{
			http = new HttpClient { BaseAddress = new Uri(mobileAppUri.TrimEnd('/') + "/") };
			http.DefaultRequestHeaders.Add("ZUMO-API-VERSION", "2.0.0");
		}

		public void Dispose() => http.Dispose();
	}

	public static class MobileServiceClientExtensions
	{
		public static Push GetPush(this MobileServiceClient client) => new Push(client);
	}

	/// <summary>Registers this installation's push channel with the app back end (PUT push/installations/{id}).</summary>
	public class Push
	{
		readonly MobileServiceClient client;
		internal Push(MobileServiceClient client) { this.client = client; }

		/// <summary>One id per app install, kept in the app's files.</summary>
		public string InstallationId
		{
			get
			{
				var file = System.IO.Path.Combine(AndroidDevice.DataDir, "files", ".azure_installation_id");
				if (!File.Exists(file))
				{
					Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
					File.WriteAllText(file, Guid.NewGuid().ToString());
				}
				return File.ReadAllText(file);
			}
		}

		public async Task RegisterAsync(string registrationId, JObject templates)
		{
			var body = new JObject { ["pushChannel"] = registrationId, ["platform"] = "gcm", ["templates"] = templates };
			var response = await client.http.PutAsync("push/installations/" + InstallationId,
				new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
			if (!response.IsSuccessStatusCode)
				throw new MobileServiceInvalidOperationException($"Push registration failed: {(int)response.StatusCode} {response.ReasonPhrase}");
		}
	}
}
