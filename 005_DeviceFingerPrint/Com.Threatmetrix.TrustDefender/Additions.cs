/*
 * Declares C# interfaces that bind Java interfaces of an Android device-profiling library, so
 * managed code can call them through JNI. On each member, the Register attribute pairs the C#
 * method with a Java method name and a JNI signature. It also names a connector handler on the
 * matching Invoker type in the bindings assembly, and the runtime uses these strings to find the
 * Java method and to route Java calls into managed implementations. IDdgggd covers setup, package
 * scanning, profile requests and strong-auth message handling. Several of these calls take an
 * IEndNotifier, which receives the resulting Profile.Result, and IKkxxkk exposes one read-only
 * flag.
 */
using System;
using Android.Runtime;
using System.Runtime.CompilerServices;
using Java.Util.Concurrent;

namespace Com.Threatmetrix.TrustDefender
{
		// Refer https://developer.xamarin.com/guides/cross-platform/advanced/customizing_bindings/#Binding_Interface_Customizations
		[Register ("com/threatmetrix/TrustDefender/ddgggd", "", "Com.Threatmetrix.TrustDefender.IDdgggdInvoker")]
		public interface IDdgggd : IJavaObject
		{
			/// <summary>
			/// The signature "()Z" means no arguments and a Java boolean return, which maps to the
			/// C# bool.
			/// </summary>
			[Register ("doPackageScan", "()Z", "GetDoPackageScanHandler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			bool DoPackageScan ();

			/// <summary>
			/// This overload is told apart from the parameterless one only by its JNI signature
			/// string, an int followed by a java.util.concurrent.TimeUnit. The string must match
			/// the Java method exactly, or the method lookup fails at runtime.
			/// </summary>
			[Register ("doPackageScan", "(ILjava/util/concurrent/TimeUnit;)Z", "GetDoPackageScan_ILjava_util_concurrent_TimeUnit_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			bool DoPackageScan (int p0, Java.Util.Concurrent.TimeUnit p1);

			/// <summary>
			/// The "$" in Profile$Handle marks Handle as a nested type of Profile, which is why the
			/// C# return type is Profile.IHandle.
			/// </summary>
			[Register ("doProfileRequest", "(Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			Profile.IHandle DoProfileRequest (Com.Threatmetrix.TrustDefender.IEndNotifier p0);

			/// <summary>
			/// This is the same Java method name as the overload above, with a ProfilingOptions
			/// argument added in front of the notifier.
			/// </summary>
			[Register ("doProfileRequest", "(Lcom/threatmetrix/TrustDefender/ProfilingOptions;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			Profile.IHandle DoProfileRequest (Com.Threatmetrix.TrustDefender.ProfilingOptions p0, Com.Threatmetrix.TrustDefender.IEndNotifier p1);

			/// <summary>
			/// Ljava/lang/String; is marshalled to and from the C# string parameter.
			/// </summary>
			[Register ("doProfileRequest", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			Profile.IHandle DoProfileRequest (string p0, Com.Threatmetrix.TrustDefender.IEndNotifier p1);

			/// <summary>
			/// The V at the end of the signature is a void return.
			/// </summary>
			[Register ("init", "(Landroid/content/Context;Ljava/lang/String;)V", "GetInit_Landroid_content_Context_Ljava_lang_String_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			void Init (Android.Content.Context p0, string p1);

			[Register ("init", "(Lcom/threatmetrix/TrustDefender/Config;)V", "GetInit_Lcom_threatmetrix_TrustDefender_Config_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			void Init (Com.Threatmetrix.TrustDefender.Config p0);

			/// <summary>
			/// "(Z)V" takes a single boolean and returns nothing.
			/// </summary>
			[Register ("pauseLocationServices", "(Z)V", "GetPauseLocationServices_ZHandler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			void PauseLocationServices (bool p0);

			/// <summary>
			/// Returns a Java String, marshalled to a C# string.
			/// </summary>
			[Register ("processStrongAuthMessage", "(Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;", "GetProcessStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			string ProcessStrongAuthMessage (Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration p0, Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback p1, Com.Threatmetrix.TrustDefender.IEndNotifier p2);

			/// <summary>
			/// This overload accepts any Java.Lang.Object as its first argument. When the
			/// argument's static type is StrongAuthConfiguration, C# overload resolution picks the
			/// overload above instead.
			/// </summary>
			[Register ("processStrongAuthMessage", "(Ljava/lang/Object;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;", "GetProcessStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler:Com.Threatmetrix.TrustDefender.IDdgggdInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			string ProcessStrongAuthMessage (Java.Lang.Object p0, Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback p1, Com.Threatmetrix.TrustDefender.IEndNotifier p2);
		}
		
		// Refer https://developer.xamarin.com/guides/cross-platform/advanced/customizing_bindings/#Binding_Interface_Customizations
		[Register ("com/threatmetrix/TrustDefender/EndNotifier", "", "Com.Threatmetrix.TrustDefender.IEndNotifierInvoker")]
		public interface IEndNotifier : IJavaObject
		{
			/// <summary>
			/// A managed implementation of this callback must be reachable from Java, so it is
			/// invoked through the named GetComplete connector. In Xamarin, such an implementation
			/// normally derives from Java.Lang.Object.
			/// </summary>
			[global::Android.Runtime.Register ("complete", "(Lcom/threatmetrix/TrustDefender/Profile$Result;)V", "GetComplete_Lcom_threatmetrix_TrustDefender_Profile_Result_Handler:Com.Threatmetrix.TrustDefender.IEndNotifierInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			void Complete (Com.Threatmetrix.TrustDefender.Profile.Result p0);
		}

		
		// Refer https://developer.xamarin.com/guides/cross-platform/advanced/customizing_bindings/#Binding_Interface_Customizations
		[Register ("com/threatmetrix/TrustDefender/kkxxkk", "", "Com.Threatmetrix.TrustDefender.IKkxxkkInvoker")]
		public interface IKkxxkk : IJavaObject
		{
			bool IsCancelled {
				// Register goes on the getter, not the property, because Java exposes isCancelled
				// as a method.
				[Register ("isCancelled", "()Z", "GetIsCancelledHandler:Com.Threatmetrix.TrustDefender.IKkxxkkInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
				get;
			}
		}
}
