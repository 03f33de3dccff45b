// Binding types the generated ThreatMetrix sources name but no source file declares; written in the generator's style, with only the members the binding uses.
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {

	/// <summary>
	/// Config, like the other wrappers here that declare only the handle constructor, is never
	/// built in C#; it comes back from a Java call, and passing it to Init or to an abstract member
	/// hands its Handle back to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/Config", DoNotGenerateAcw=true)]
	public class Config : global::Java.Lang.Object {
		protected Config (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ProfilingOptions", DoNotGenerateAcw=true)]
	public class ProfilingOptions : global::Java.Lang.Object {
		protected ProfilingOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/Profile", DoNotGenerateAcw=true)]
	public class Profile : global::Java.Lang.Object {

		/// <summary>
		/// The third Register argument names the invoker type the runtime uses to wrap a Java
		/// object implementing Profile$Handle as IHandle, which is what GetObject&lt;IHandle&gt; in
		/// the DoProfileRequest overloads relies on.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/Profile$Handle", "", "Com.Threatmetrix.TrustDefender.Profile/IHandleInvoker")]
		public interface IHandle : IJavaObject {
		}

		/// <summary>
		/// The $ in the registered name is JNI's spelling of a class nested inside Profile.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/Profile$Result", DoNotGenerateAcw=true)]
		public class Result : global::Java.Lang.Object {
			protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kkxkxx", DoNotGenerateAcw=true)]
	public class Kkxkxx : global::Java.Lang.Object {

		/// <summary>
		/// Registered as kkxkxx$kkkxxx, a class nested in kkxkxx; it is the argument type of two
		/// abstract members of Dddgdg.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kkxkxx$kkkxxx", DoNotGenerateAcw=true)]
		public class Kkkxxx : global::Java.Lang.Object {
			protected Kkkxxx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected Kkxkxx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ddgggg", DoNotGenerateAcw=true)]
	public class Ddgggg : global::Java.Lang.Object {
		protected Ddgggg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kkkkxx", DoNotGenerateAcw=true)]
	public class Kkkkxx : global::Java.Lang.Object {
		protected Kkkkxx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// The base of TrustDefender: its four obfuscated members (overridden by DddgdgInvoker and TrustDefender) and the
	// IDdgggd members TrustDefender does not declare itself.
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/dddgdg", DoNotGenerateAcw=true)]
	public abstract class Dddgdg : global::Java.Lang.Object {

		/// <summary>
		/// All method ID lookups below go through class_ref, so FindClass resolves dddgdg once and
		/// every later read returns the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/dddgdg", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding base that this wrapper stands for
		/// dddgdg and for Dddgdg when it resolves members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Dddgdg); }
		}

		protected Dddgdg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature takes a kkxkxx$kkkxxx and returns an xxxkkk, surfaced here as
		/// Kkxkxx.Kkkxxx and Xxxkkk; being abstract, each subclass supplies the body.
		/// </summary>
		[Register ("b044Bы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)Lcom/threatmetrix/TrustDefender/xxxkkk;", "GetB044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
		public abstract global::Com.Threatmetrix.TrustDefender.Xxxkkk B044Bы044Bы044B044B044B (global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx p0);

		[Register ("b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", "GetB044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
		public abstract void B044Bыыы044B044B044B (global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx p0);

		/// <summary>
		/// Takes a Config and returns a ddgggg wrapped as Ddgggg; the next member has the same
		/// argument but returns void, so the two are told apart only by their signatures.
		/// </summary>
		[Register ("bы044Bыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)Lcom/threatmetrix/TrustDefender/ddgggg;", "GetBы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
		public abstract global::Com.Threatmetrix.TrustDefender.Ddgggg Bы044Bыы044B044B044B (global::Com.Threatmetrix.TrustDefender.Config p0);

		[Register ("bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V", "GetBыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
		public abstract void Bыы044Bы044B044B044B (global::Com.Threatmetrix.TrustDefender.Config p0);

		/// <summary>
		/// Each id_ field caches one jmethodID; IntPtr.Zero means it has not been looked up yet,
		/// and each overload has its own field because JNI tells overloads apart only by signature.
		/// </summary>
		static IntPtr id_doPackageScan;
		[Register ("doPackageScan", "()Z", "GetDoPackageScanHandler")]
		public virtual unsafe bool DoPackageScan ()
		{
			// The ID is looked up on dddgdg rather than on the object's runtime class, but
			// CallBooleanMethod dispatches virtually, so an override in a Java subclass still
			// runs.
			if (id_doPackageScan == IntPtr.Zero)
				id_doPackageScan = JNIEnv.GetMethodID (class_ref, "doPackageScan", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_doPackageScan);
		}

		static IntPtr id_doPackageScan_ILjava_util_concurrent_TimeUnit_;
		[Register ("doPackageScan", "(ILjava/util/concurrent/TimeUnit;)Z", "GetDoPackageScan_ILjava_util_concurrent_TimeUnit_Handler")]
		public virtual unsafe bool DoPackageScan (int p0, global::Java.Util.Concurrent.TimeUnit p1)
		{
			// This cache uses the two-argument signature "(ILjava/util/concurrent/TimeUnit;)Z";
			// sharing the field with the no-argument overload would call the wrong method.
			if (id_doPackageScan_ILjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
				id_doPackageScan_ILjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID (class_ref, "doPackageScan", "(ILjava/util/concurrent/TimeUnit;)Z");
			try {
				// The argument array is stack memory that lives only for this call, which is
				// enough because JNI reads it synchronously.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_doPackageScan_ILjava_util_concurrent_TimeUnit_, __args);
			} finally {
				// KeepAlive keeps p1's managed wrapper reachable until the Java call returns, so
				// the collector cannot release its handle while Java is still using it; p0 is an
				// int and needs nothing.
				global::System.GC.KeepAlive (p1);
			}
		}

		static IntPtr id_doProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_;
		[Register ("doProfileRequest", "(Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Profile.IHandle DoProfileRequest (global::Com.Threatmetrix.TrustDefender.IEndNotifier p0)
		{
			if (id_doProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
				id_doProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID (class_ref, "doProfileRequest", "(Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// GetObject with TransferLocalRef takes ownership of the returned local reference,
				// so the wrapper is responsible for releasing it and the caller must not delete it
				// again.
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Profile.IHandle> (JNIEnv.CallObjectMethod (Handle, id_doProfileRequest_Lcom_threatmetrix_TrustDefender_EndNotifier_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// FingerPrintSDK uses the string overload below, not this one.
		/// </summary>
		static IntPtr id_doProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_;
		[Register ("doProfileRequest", "(Lcom/threatmetrix/TrustDefender/ProfilingOptions;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Profile.IHandle DoProfileRequest (global::Com.Threatmetrix.TrustDefender.ProfilingOptions p0, global::Com.Threatmetrix.TrustDefender.IEndNotifier p1)
		{
			if (id_doProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
				id_doProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID (class_ref, "doProfileRequest", "(Lcom/threatmetrix/TrustDefender/ProfilingOptions;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The returned Profile$Handle is wrapped the same way as in the single-argument
				// overload; p0 and p1 are both kept alive in the finally block because both are
				// Java-backed wrappers.
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Profile.IHandle> (JNIEnv.CallObjectMethod (Handle, id_doProfileRequest_Lcom_threatmetrix_TrustDefender_ProfilingOptions_Lcom_threatmetrix_TrustDefender_EndNotifier_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static IntPtr id_doProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_;
		[Register ("doProfileRequest", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;", "GetDoProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Profile.IHandle DoProfileRequest (string p0, global::Com.Threatmetrix.TrustDefender.IEndNotifier p1)
		{
			if (id_doProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
				id_doProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID (class_ref, "doProfileRequest", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/EndNotifier;)Lcom/threatmetrix/TrustDefender/Profile$Handle;");
			// The managed string is copied into a new Java string local reference; FingerPrintSDK
			// passes a Guid in "N" format here, 32 hex digits, together with a null notifier.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Profile.IHandle> (JNIEnv.CallObjectMethod (Handle, id_doProfileRequest_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_EndNotifier_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference in finally frees the Java string whether the call
				// returns normally or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static IntPtr id_init_Lcom_threatmetrix_TrustDefender_Config_;
		[Register ("init", "(Lcom/threatmetrix/TrustDefender/Config;)V", "GetInit_Lcom_threatmetrix_TrustDefender_Config_Handler")]
		public virtual unsafe void Init (global::Com.Threatmetrix.TrustDefender.Config p0)
		{
			// Init follows the same pattern, cached ID and then a void call, but takes only the
			// Config wrapper, which is kept alive until the call returns.
			if (id_init_Lcom_threatmetrix_TrustDefender_Config_ == IntPtr.Zero)
				id_init_Lcom_threatmetrix_TrustDefender_Config_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/threatmetrix/TrustDefender/Config;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_init_Lcom_threatmetrix_TrustDefender_Config_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static IntPtr id_pauseLocationServices_Z;
		[Register ("pauseLocationServices", "(Z)V", "GetPauseLocationServices_ZHandler")]
		public virtual unsafe void PauseLocationServices (bool p0)
		{
			// The bool argument is a value type, so this method has no try/finally and no
			// KeepAlive, unlike the methods above that take object arguments.
			if (id_pauseLocationServices_Z == IntPtr.Zero)
				id_pauseLocationServices_Z = JNIEnv.GetMethodID (class_ref, "pauseLocationServices", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_pauseLocationServices_Z, __args);
		}
	}
}
