/*
 * Exposes a Java enum's constants and static methods to C# through JNI, so managed code can read
 * status values produced on the Java side. Every member first resolves the Java class through
 * class_ref, then looks up a field or method ID once and keeps it in a static IntPtr that stays
 * zero until first use. Constant properties read a static field and wrap the returned local
 * reference as a managed THMStatusCode. Static methods call on the class, while Desc calls on the
 * Java object behind an existing wrapper.
 */
using Android.Runtime;

using Java.Lang;

using System;

namespace Com.Threatmetrix.TrustDefender
{
	/// <summary>
	/// The attribute ties this type to the named Java class, and DoNotGenerateAcw=true stops
	/// generation of an Android callable wrapper because the Java class already exists and is only
	/// being bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/THMStatusCode", DoNotGenerateAcw=true)]
	public sealed class THMStatusCode : global::Java.Lang.Enum {
		/// <summary>
		/// Each of these caches the JNI field ID of one enum constant; IntPtr.Zero means the getter
		/// has not yet looked it up.
		/// </summary>
		static IntPtr THM_Blocked_jfieldId;
		static IntPtr THM_Certificate_Mismatch_jfieldId;
		static IntPtr THM_ConfigurationError_jfieldId;
		static IntPtr THM_Connection_Error_jfieldId;
		static IntPtr THM_EndNotifier_NotFound_jfieldId;
		static IntPtr THM_HostNotFound_Error_jfieldId;
		static IntPtr THM_HostVerification_Error_jfieldId;
		static IntPtr THM_In_Quiet_Period_jfieldId;
		static IntPtr THM_Internal_Error_jfieldId;
		static IntPtr THM_Interrupted_Error_jfieldId;
		static IntPtr THM_NetworkTimeout_Error_jfieldId;
		static IntPtr THM_NotYet_jfieldId;
		static IntPtr THM_OK_jfieldId;
		static IntPtr THM_PartialProfile_jfieldId;
		static IntPtr THM_ProfileTimeout_Error_jfieldId;
		static IntPtr THM_StrongAuth_Cancelled_jfieldId;
		static IntPtr THM_StrongAuth_Failed_jfieldId;
		static IntPtr THM_StrongAuth_Unsupported_jfieldId;
		/// <summary>
		/// Filled in by JNIEnv.FindClass through its ref argument in class_ref, so the class lookup
		/// is done once and reused by every member.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The string in the attribute is the Java field name; the property name is only the
		/// managed spelling and can differ, as with ThmOk below.
		/// </summary>
		[Register ("THM_Blocked")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMBlocked {
			get {
				// The lookup runs only while the cached ID is zero; the type signature must match
				// the Java field's declared type exactly, or the field ID cannot be resolved.
				if (THM_Blocked_jfieldId == IntPtr.Zero)
					THM_Blocked_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_Blocked", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				// The field is read on every access rather than cached, so the call always crosses
				// into Java and returns a fresh local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_Blocked_jfieldId);
				// TransferLocalRef hands ownership of the local reference to the wrapper
				// machinery, so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy lookup, read and wrap sequence as THMBlocked, applied to the constant named in
		/// the attribute.
		/// </summary>
		[Register ("THM_Certificate_Mismatch")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMCertificateMismatch {
			get {
				if (THM_Certificate_Mismatch_jfieldId == IntPtr.Zero)
					THM_Certificate_Mismatch_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_Certificate_Mismatch", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_Certificate_Mismatch_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_ConfigurationError")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMConfigurationError {
			get {
				if (THM_ConfigurationError_jfieldId == IntPtr.Zero)
					THM_ConfigurationError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_ConfigurationError", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_ConfigurationError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_Connection_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMConnectionError {
			get {
				if (THM_Connection_Error_jfieldId == IntPtr.Zero)
					THM_Connection_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_Connection_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_Connection_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_EndNotifier_NotFound")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMEndNotifierNotFound {
			get {
				if (THM_EndNotifier_NotFound_jfieldId == IntPtr.Zero)
					THM_EndNotifier_NotFound_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_EndNotifier_NotFound", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_EndNotifier_NotFound_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern again; only the cached ID field and the Java field name change from one
		/// property to the next.
		/// </summary>
		[Register ("THM_HostNotFound_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMHostNotFoundError {
			get {
				if (THM_HostNotFound_Error_jfieldId == IntPtr.Zero)
					THM_HostNotFound_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_HostNotFound_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_HostNotFound_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_HostVerification_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMHostVerificationError {
			get {
				if (THM_HostVerification_Error_jfieldId == IntPtr.Zero)
					THM_HostVerification_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_HostVerification_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_HostVerification_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_In_Quiet_Period")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMInQuietPeriod {
			get {
				if (THM_In_Quiet_Period_jfieldId == IntPtr.Zero)
					THM_In_Quiet_Period_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_In_Quiet_Period", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_In_Quiet_Period_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_Internal_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMInternalError {
			get {
				if (THM_Internal_Error_jfieldId == IntPtr.Zero)
					THM_Internal_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_Internal_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_Internal_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_Interrupted_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMInterruptedError {
			get {
				if (THM_Interrupted_Error_jfieldId == IntPtr.Zero)
					THM_Interrupted_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_Interrupted_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_Interrupted_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_NetworkTimeout_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMNetworkTimeoutError {
			get {
				if (THM_NetworkTimeout_Error_jfieldId == IntPtr.Zero)
					THM_NetworkTimeout_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_NetworkTimeout_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_NetworkTimeout_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_NotYet")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMNotYet {
			get {
				if (THM_NotYet_jfieldId == IntPtr.Zero)
					THM_NotYet_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_NotYet", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_NotYet_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed name uses different casing from its neighbours, but binding goes by the
		/// registered Java field name, not by the property name.
		/// </summary>
		[Register ("THM_OK")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode ThmOk {
			get {
				// First access stores the field ID; later accesses skip straight to reading the
				// static field.
				if (THM_OK_jfieldId == IntPtr.Zero)
					THM_OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_OK", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_OK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_PartialProfile")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMPartialProfile {
			get {
				if (THM_PartialProfile_jfieldId == IntPtr.Zero)
					THM_PartialProfile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_PartialProfile", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_PartialProfile_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_ProfileTimeout_Error")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMProfileTimeoutError {
			get {
				if (THM_ProfileTimeout_Error_jfieldId == IntPtr.Zero)
					THM_ProfileTimeout_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_ProfileTimeout_Error", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_ProfileTimeout_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_StrongAuth_Cancelled")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMStrongAuthCancelled {
			get {
				if (THM_StrongAuth_Cancelled_jfieldId == IntPtr.Zero)
					THM_StrongAuth_Cancelled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_StrongAuth_Cancelled", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_StrongAuth_Cancelled_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("THM_StrongAuth_Failed")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMStrongAuthFailed {
			get {
				if (THM_StrongAuth_Failed_jfieldId == IntPtr.Zero)
					THM_StrongAuth_Failed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_StrongAuth_Failed", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_StrongAuth_Failed_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last of the constant properties; all of them share class_ref and differ only in their
		/// cached ID and field name.
		/// </summary>
		[Register ("THM_StrongAuth_Unsupported")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode THMStrongAuthUnsupported {
			get {
				if (THM_StrongAuth_Unsupported_jfieldId == IntPtr.Zero)
					THM_StrongAuth_Unsupported_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_StrongAuth_Unsupported", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_StrongAuth_Unsupported_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI path; because java_class_handle is passed by ref, the
		/// result is cached after the first lookup and every later call reuses it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/THMStatusCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// The binding base class compares against this class to decide how calls on this wrapper
		/// are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, naming this wrapper type so the base class can
		/// tell it apart from subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (THMStatusCode); }
		}

		/// <summary>
		/// Builds a wrapper around an existing Java reference; GetObject uses it when wrapping the
		/// values returned by the properties and methods here, with ownership as given by transfer.
		/// </summary>
		internal THMStatusCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the instance getter getDesc, looked up on first use of Desc.
		/// </summary>
		static IntPtr id_getDesc;
		/// <summary>
		/// Reads a string from the specific Java constant this wrapper points to, not from the
		/// class as a whole.
		/// </summary>
		public string Desc {
			[Register ("getDesc", "()Ljava/lang/String;", "")]
			get {
				if (id_getDesc == IntPtr.Zero)
					id_getDesc = JNIEnv.GetMethodID (class_ref, "getDesc", "()Ljava/lang/String;");
				try {
					// Handle is this wrapper's Java reference; GetString turns the returned Java
					// string into a managed string and, with TransferLocalRef, takes ownership of
					// the local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDesc), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_internalValueA;
		/// <summary>
		/// The attribute gives the Java name of a static method with signature ()I, meaning no
		/// arguments and an int result.
		/// </summary>
		[Register ("b044B044B044B044Bыы044B", "()I", "")]
		public static int InternalValueA ()
		{
			// The method ID is cached after the first lookup, just like the field IDs above.
			if (id_internalValueA == IntPtr.Zero)
				id_internalValueA = JNIEnv.GetStaticMethodID (class_ref, "b044B044B044B044Bыы044B", "()I");
			try {
				// The call is made on the class itself because the Java method is static, so no
				// instance Handle is needed.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_internalValueA);
			} finally {
			}
		}

		static IntPtr id_internalValueB;
		[Register ("b044Bыыы044Bы044B", "()I", "")]
		public static int InternalValueB ()
		{
			if (id_internalValueB == IntPtr.Zero)
				id_internalValueB = JNIEnv.GetStaticMethodID (class_ref, "b044Bыыы044Bы044B", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_internalValueB);
			} finally {
			}
		}

		/// <summary>
		/// Same shape again; only the registered Java name and the cached ID field differ.
		/// </summary>
		static IntPtr id_internalValueC;
		[Register ("bы044B044B044Bыы044B", "()I", "")]
		public static int InternalValueC ()
		{
			if (id_internalValueC == IntPtr.Zero)
				id_internalValueC = JNIEnv.GetStaticMethodID (class_ref, "bы044B044B044Bыы044B", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_internalValueC);
			} finally {
			}
		}

		/// <summary>
		/// Last of the four int-returning static calls, built the same way as the other three.
		/// </summary>
		static IntPtr id_internalValueD;
		[Register ("bыыыы044Bы044B", "()I", "")]
		public static int InternalValueD ()
		{
			if (id_internalValueD == IntPtr.Zero)
				id_internalValueD = JNIEnv.GetStaticMethodID (class_ref, "bыыыы044Bы044B", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_internalValueD);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the Java static valueOf(String), which looks up a constant by its exact
		/// Java name.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;", "")]
		public static unsafe Com.Threatmetrix.TrustDefender.THMStatusCode ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			// The managed string is copied into a new Java string, which gives a local reference
			// that this method owns and must release.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single JValue slot on the stack holds the one argument passed to the Java
				// method.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Java's enum valueOf rejects any name that does not match a constant exactly, for
				// example "THM_OK" rather than the managed "ThmOk".
				var __rm = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs whether the call returns or throws, so the local reference made for the
				// argument is always deleted.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the Java static values(), which returns every constant in declaration
		/// order.
		/// </summary>
		static IntPtr id_values_;
		[Register ("values", "()[Lcom/threatmetrix/TrustDefender/THMStatusCode;", "")]
		public static Com.Threatmetrix.TrustDefender.THMStatusCode[] Values ()
		{
			if (id_values_ == IntPtr.Zero)
				id_values_ = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			try {
				// GetArray turns the returned Java array into a managed array whose elements are
				// wrapped as THMStatusCode; the cast is needed because GetArray is typed to return
				// a plain Array.
				return (Com.Threatmetrix.TrustDefender.THMStatusCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values_), JniHandleOwnership.TransferLocalRef, typeof (Com.Threatmetrix.TrustDefender.THMStatusCode));
			} finally {
			}
		}

	}
}
