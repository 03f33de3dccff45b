/*
 * Exposes Java classes from the com.threatmetrix.TrustDefender.RL package to managed code through
 * JNI. The two invoker classes wrap Java objects that implement the end-notifier and
 * connection-callback interfaces. Calls from C# look up a method ID once, pack the arguments into
 * a stack JValue array and call into Java. The static n_ methods do the reverse: Java calls them,
 * they find the managed peer with GetObject and forward the call. The HttpMethod wrapper reads
 * Java enum constants as static fields, and the response-code class can be built and subclassed
 * from C#; it picks virtual or nonvirtual dispatch by comparing the runtime type with
 * ThresholdType.
 */
using System;
using System.IO;
using Android.Runtime;
using Android.Views;
using Com.Threatmetrix.TrustDefender.RL;

namespace Com.Threatmetrix.TrustDefender.RL {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXEndNotifier", DoNotGenerateAcw = true)]
	internal partial class ITMXEndNotifierInvoker : global::Java.Lang.Object, global::Com.Threatmetrix.TrustDefender.RL.ITMXEndNotifier {
		/// <summary>
		/// Resolved once, when the type initializes, and used only by Validate to check incoming
		/// handles; method lookups use the per-object class_ref below instead.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/TMXEndNotifier");

		/// <summary>
		/// A global reference to the concrete runtime class of the wrapped Java object, so
		/// GetMethodID resolves against the real implementation; it is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass { get { return class_ref; }}

		protected override global::System.Type ThresholdType { get { return typeof (ITMXEndNotifierInvoker); }}

		/// <summary>
		/// Hides the base static GetObject so callers get the wrapper typed as the interface; the
		/// base call either reuses an existing peer or creates one.
		/// </summary>
		public static new ITMXEndNotifier? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITMXEndNotifier> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so a handle of the wrong Java type
		/// throws InvalidCastException before the base class takes ownership of it; the message
		/// names the actual Java class of the instance.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.threatmetrix.TrustDefender.RL.TMXEndNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose call skips DeleteGlobalRef instead
			// of freeing the same reference twice; base.Dispose then handles the instance handle
			// itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public unsafe ITMXEndNotifierInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local is freed at once to keep the
			// local reference table from filling.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and then reused, so every registration of the Java method shares
		/// one delegate.
		/// </summary>
		static Delegate? cb_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_;
#pragma warning disable 0169
		static Delegate GetComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_Handler ()
		{
			if (cb_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_ == null)
				cb_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_);
			return cb_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_;
		}

		/// <summary>
		/// Entry point Java uses to call complete on a managed implementation. Both handles belong
		/// to the Java caller, hence DoNotTransfer; the managed peer for the receiver and for the
		/// result argument is looked up and the call is forwarded unchanged.
		/// </summary>
		static void n_Complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ITMXEndNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.ITMXEndNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingHandleResult p0 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingHandleResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Complete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field rather than static, because the ID is looked up on this object's own
		/// class_ref, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_;
		public unsafe void Complete (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingHandleResult p0)
		{
			// The JNI signature takes a TMXProfilingHandle$Result and returns void; the ID is
			// resolved only on the first call through this wrapper.
			if (id_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_ == IntPtr.Zero)
				id_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_ = JNIEnv.GetMethodID (class_ref, "complete", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingHandle$Result;)V");
			// The one-slot argument array lives on the stack and is valid only for the duration of
			// this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_complete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_, __args);
		}
	}
}

namespace Com.Threatmetrix.TrustDefender.RL {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.HttpMethod']"
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod", DoNotGenerateAcw = true)]
	public sealed partial class TMXProfilingConnectionsInterfaceHttpMethod : global::Java.Lang.Enum {

		/// <summary>
		/// Cached JNI field ID for the GET constant, filled on first access to Get and never reset.
		/// </summary>
		static IntPtr GET_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.HttpMethod']/field[@name='GET']"
		[Register ("GET")]
		public static global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod Get {
			get {
				// Each read fetches the static field afresh; TransferLocalRef hands the returned
				// local reference to GetObject, which may reuse the peer already wrapping that
				// same Java constant.
				if (GET_jfieldId == IntPtr.Zero)
					GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GET_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached field ID for POST, filled the same lazy way as GET_jfieldId.
		/// </summary>
		static IntPtr POST_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.HttpMethod']/field[@name='POST']"
		[Register ("POST")]
		public static global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod Post {
			get {
				// Same pattern as Get: lazy field ID, fresh static read, ownership of the local
				// reference passed to the wrapper.
				if (POST_jfieldId == IntPtr.Zero)
					POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Holds the class handle that FindClass fills on the first class_ref read; later reads
		/// return the stored value without another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TMXProfilingConnectionsInterfaceHttpMethod); }
		}

		/// <summary>
		/// Only wraps an existing Java reference; enum constants cannot be created from C#, only
		/// obtained through Get, Post, ValueOf or Values.
		/// </summary>
		internal TMXProfilingConnectionsInterfaceHttpMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.HttpMethod']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;", "")]
		public static unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod ValueOf (string? p0)
		{
			// The static method ID is resolved once against the enum class.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;");
			// The managed string becomes a Java local string that must be freed; the finally block
			// deletes it even when valueOf throws, for example for a name that matches no
			// constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For example ValueOf("POST") asks Java's valueOf for the POST constant and
				// returns the same wrapper type that Post yields.
				global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.HttpMethod']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;", "")]
		public static unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod[] Values ()
		{
			// Lazily resolves values(), whose signature returns an array of the enum type.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;");
			try {
				// GetArray takes ownership of the returned Java array's local reference and
				// converts it into a managed array of wrappers, one per constant in declaration
				// order.
				return (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod));
			} finally {
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/interface[@name='TMXProfilingConnectionsInterface.TMXCallback']"
	[Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXCallback", "", typeof (global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallbackInvoker))]
	public partial interface ITMXProfilingConnectionsInterfaceTMXCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/interface[@name='TMXProfilingConnectionsInterface.TMXCallback']/method[@name='onComplete' and count(parameter)=2 and parameter[1][@type='com.threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterface.TMXHttpResponseCode'] and parameter[2][@type='java.io.InputStream']]"
		[Register ("onComplete", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXHttpResponseCode;Ljava/io/InputStream;)Z", "GetOnComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallbackInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		bool OnComplete (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode? p0, Stream? p1);

	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXCallback", DoNotGenerateAcw = true)]
	internal partial class ITMXProfilingConnectionsInterfaceTMXCallbackInvoker : global::Java.Lang.Object, global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallback {
		/// <summary>
		/// Used only by Validate; as in the end-notifier invoker, method lookups go through the
		/// per-object class_ref.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXCallback");

		/// <summary>
		/// Global reference to the wrapped object's concrete class, created in the constructor and
		/// deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass { get { return class_ref; }}

		protected override global::System.Type ThresholdType { get { return typeof (ITMXProfilingConnectionsInterfaceTMXCallbackInvoker); }}

		public static new ITMXProfilingConnectionsInterfaceTMXCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITMXProfilingConnectionsInterfaceTMXCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles that are not instances of TMXCallback before the base constructor
			// stores them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterface.TMXCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing keeps repeated Dispose calls from freeing the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public unsafe ITMXProfilingConnectionsInterfaceTMXCallbackInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// Same local-to-global promotion as in the end-notifier invoker, so the class
			// reference outlives the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_Handler ()
		{
			// Lazily creates the delegate for the PPLL_Z shape: environment, receiver, two object
			// arguments and a boolean result.
			if (cb_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_ == null)
				cb_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_OnComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_);
			return cb_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Called from Java. The response code may be null and is passed as such; the Java
		/// InputStream is wrapped as a managed Stream without taking ownership, and the managed
		/// bool goes back to Java as the method's boolean result.
		/// </summary>
		static bool n_OnComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ITMXProfilingConnectionsInterfaceTMXCallback __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode? p0 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream? p1 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnComplete (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, because the lookup uses this object's own class_ref.
		/// </summary>
		IntPtr id_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_;
		public unsafe bool OnComplete (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode? p0, global::System.IO.Stream? p1)
		{
			if (id_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_ == IntPtr.Zero)
				id_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXHttpResponseCode;Ljava/io/InputStream;)Z");
			// InputStreamAdapter turns the managed stream into a Java local reference, which is
			// deleted once the Java call returns.
			IntPtr native_p1 = InputStreamAdapter.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			// The response code wrapper is passed by its existing Java handle; only the stream
			// needs a new local reference.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __rm = JNIEnv.CallBooleanMethod (Handle, id_onComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode']"
	[Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXHttpResponseCode", DoNotGenerateAcw = true)]
	public partial class TMXProfilingConnectionsInterfaceTMXHttpResponseCode : global::Java.Lang.Object {
		/// <summary>
		/// Cached class handle filled lazily by the class_ref getter through FindClass.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXHttpResponseCode", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TMXProfilingConnectionsInterfaceTMXHttpResponseCode); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime and subclasses use it instead of
		/// creating a new Java instance.
		/// </summary>
		protected TMXProfilingConnectionsInterfaceTMXHttpResponseCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode']/constructor[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe TMXProfilingConnectionsInterfaceTMXHttpResponseCode (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and this constructor runs
			// for its managed peer; returning avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the Java instance is created from the Java class
				// generated for that subclass, so Java calls to the overridden methods come back
				// to C#.
				if (GetType () != typeof (TMXProfilingConnectionsInterfaceTMXHttpResponseCode)) {
					// StartCreateInstance only allocates; the handle is stored before
					// FinishCreateInstance runs the Java constructor, so callbacks made during
					// construction already find this managed peer.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
					return;
				}

				// For the exact type, the base Java class is created directly, with its int
				// constructor ID cached after the first use.
				if (id_ctor_I == IntPtr.Zero)
					id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
			} finally {
			}
		}

		static Delegate? cb_getHttpResponseCode;
#pragma warning disable 0169
		/// <summary>
		/// Delegate Java invokes for getHttpResponseCode on a managed subclass; created once and
		/// reused.
		/// </summary>
		static Delegate GetGetHttpResponseCodeHandler ()
		{
			if (cb_getHttpResponseCode == null)
				cb_getHttpResponseCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHttpResponseCode);
			return cb_getHttpResponseCode;
		}

		/// <summary>
		/// Routes Java's getter call to the managed property, so a C# override of HttpResponseCode
		/// is what Java sees.
		/// </summary>
		static int n_GetHttpResponseCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HttpResponseCode;
		}
#pragma warning restore 0169

		static Delegate? cb_setHttpResponseCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to setHttpResponseCode; built lazily like the getter's.
		/// </summary>
		static Delegate GetSetHttpResponseCode_IHandler ()
		{
			if (cb_setHttpResponseCode_I == null)
				cb_setHttpResponseCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHttpResponseCode_I);
			return cb_setHttpResponseCode_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter, where an override may intercept it.
		/// </summary>
		static void n_SetHttpResponseCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HttpResponseCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both IDs are resolved against the declared class and reused only on the virtual-call
		/// path.
		/// </summary>
		static IntPtr id_getHttpResponseCode;
		static IntPtr id_setHttpResponseCode_I;
		public virtual unsafe int HttpResponseCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode']/method[@name='getHttpResponseCode' and count(parameter)=0]"
			[Register ("getHttpResponseCode", "()I", "GetGetHttpResponseCodeHandler")]
			get {
				if (id_getHttpResponseCode == IntPtr.Zero)
					id_getHttpResponseCode = JNIEnv.GetMethodID (class_ref, "getHttpResponseCode", "()I");
				try {
					// A plain wrapper uses a normal virtual call. A managed subclass uses a
					// nonvirtual call to the Java base implementation, because a virtual call
					// would reach the generated Java override, come back into the C# override and
					// recurse. The nonvirtual branch looks up the method ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getHttpResponseCode);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpResponseCode", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode']/method[@name='setHttpResponseCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHttpResponseCode", "(I)V", "GetSetHttpResponseCode_IHandler")]
			set {
				if (id_setHttpResponseCode_I == IntPtr.Zero)
					id_setHttpResponseCode_I = JNIEnv.GetMethodID (class_ref, "setHttpResponseCode", "(I)V");
				try {
					// The value is packed into a one-slot stack array, and the same type test as
					// the getter picks virtual or nonvirtual dispatch.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setHttpResponseCode_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHttpResponseCode", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate? cb_succeeded;
#pragma warning disable 0169
		/// <summary>
		/// Lazily built delegate through which Java calls succeeded on a managed subclass.
		/// </summary>
		static Delegate GetSucceededHandler ()
		{
			if (cb_succeeded == null)
				cb_succeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Succeeded);
			return cb_succeeded;
		}

		/// <summary>
		/// Forwards Java's call to the managed Succeeded, so an override in C# decides the result
		/// Java receives.
		/// </summary>
		static bool n_Succeeded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Succeeded ();
		}
#pragma warning restore 0169

		static IntPtr id_succeeded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXProfilingConnectionsInterface.TMXHttpResponseCode']/method[@name='succeeded' and count(parameter)=0]"
		[Register ("succeeded", "()Z", "GetSucceededHandler")]
		public virtual unsafe bool Succeeded ()
		{
			// The cached ID serves only the virtual path; the nonvirtual branch below resolves
			// succeeded on ThresholdClass on each call.
			if (id_succeeded == IntPtr.Zero)
				id_succeeded = JNIEnv.GetMethodID (class_ref, "succeeded", "()Z");
			try {

				// Same dispatch rule as HttpResponseCode: a direct call for the exact wrapper
				// type, a nonvirtual call to the Java base implementation for subclasses, which
				// avoids calling back into the managed override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_succeeded);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "succeeded", "()Z"));
			} finally {
			}
		}

	}
}
