/*
 * Exposes a Java enum to .NET code on Android as a sealed managed wrapper class. It has one static
 * property per enum constant, plus the enum's description getter and its valueOf and values
 * methods. Every member follows the same pattern. It looks up a JNI field or method ID once and
 * keeps it in a static IntPtr. It then makes the JNI call against the class handle from class_ref,
 * or against this instance's Handle, and wraps the returned local reference in a managed object.
 * Because class_ref resolves and caches the Java class handle itself, any member can be called
 * first without separate setup.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']"
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXStatusCode", DoNotGenerateAcw=true)]
	public sealed class TMXStatusCode : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for the Java static field TMX_Blocked. IntPtr.Zero means it has not
		/// been looked up yet, and every constant property below repeats this lazy pattern with its
		/// own ID field.
		/// </summary>
		static IntPtr TMX_Blocked_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_Blocked']"
		[global::Android.Runtime.Register ("TMX_Blocked")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXBlocked {
			// Only the field ID is cached, never the returned constant, so each read of this
			// property performs one JNI static field read.
			get {
				// The descriptor names the field's type in JNI form: 'L', then the slash-separated
				// class name, then ';'. Here that is the enum's own class, since each Java enum
				// constant is a static field of the enum type. A name or descriptor that does not
				// match the Java class fails at runtime, not at compile time.
				if (TMX_Blocked_jfieldId == IntPtr.Zero)
					TMX_Blocked_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_Blocked", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				// GetStaticObjectField hands back a JNI local reference to the constant object,
				// valid only on the current thread until released.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_Blocked_jfieldId);
				// TransferLocalRef gives that local reference to the wrapper lookup, which takes
				// over releasing it, so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertificateEncodingError. The C# property name drops the Java
		/// underscores, so TMX_CertificateEncodingError surfaces as TMXCertificateEncodingError.
		/// </summary>
		static IntPtr TMX_CertificateEncodingError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertificateEncodingError']"
		[global::Android.Runtime.Register ("TMX_CertificateEncodingError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateEncodingError {
			get {
				// The check-then-store on the static ID has no lock. Two threads reading first at
				// the same time may both look the ID up, and both store the same value.
				if (TMX_CertificateEncodingError_jfieldId == IntPtr.Zero)
					TMX_CertificateEncodingError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertificateEncodingError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertificateEncodingError_jfieldId);
				// Same ownership hand-off as the other constants: the runtime, not this getter,
				// releases the local reference.
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertificateError, filled on the first read of TMXCertificateError.
		/// </summary>
		static IntPtr TMX_CertificateError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertificateError']"
		[global::Android.Runtime.Register ("TMX_CertificateError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateError {
			get {
				if (TMX_CertificateError_jfieldId == IntPtr.Zero)
					TMX_CertificateError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertificateError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertificateError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertificateExpired, zero until the first read.
		/// </summary>
		static IntPtr TMX_CertificateExpired_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertificateExpired']"
		[global::Android.Runtime.Register ("TMX_CertificateExpired")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateExpired {
			get {
				if (TMX_CertificateExpired_jfieldId == IntPtr.Zero)
					TMX_CertificateExpired_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertificateExpired", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertificateExpired_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertificateNotYetValid, zero until the first read.
		/// </summary>
		static IntPtr TMX_CertificateNotYetValid_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertificateNotYetValid']"
		[global::Android.Runtime.Register ("TMX_CertificateNotYetValid")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateNotYetValid {
			get {
				if (TMX_CertificateNotYetValid_jfieldId == IntPtr.Zero)
					TMX_CertificateNotYetValid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertificateNotYetValid", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertificateNotYetValid_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertificateParsingError, zero until the first read.
		/// </summary>
		static IntPtr TMX_CertificateParsingError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertificateParsingError']"
		[global::Android.Runtime.Register ("TMX_CertificateParsingError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateParsingError {
			get {
				if (TMX_CertificateParsingError_jfieldId == IntPtr.Zero)
					TMX_CertificateParsingError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertificateParsingError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertificateParsingError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name TMX_Certificate_Mismatch keeps an inner underscore, while the property is
		/// TMXCertificateMismatch. The lookup below therefore spells the Java name with both
		/// underscores.
		/// </summary>
		static IntPtr TMX_Certificate_Mismatch_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_Certificate_Mismatch']"
		[global::Android.Runtime.Register ("TMX_Certificate_Mismatch")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertificateMismatch {
			get {
				if (TMX_Certificate_Mismatch_jfieldId == IntPtr.Zero)
					TMX_Certificate_Mismatch_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_Certificate_Mismatch", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_Certificate_Mismatch_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertPathBuilderError, cached after the first lookup.
		/// </summary>
		static IntPtr TMX_CertPathBuilderError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertPathBuilderError']"
		[global::Android.Runtime.Register ("TMX_CertPathBuilderError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertPathBuilderError {
			get {
				if (TMX_CertPathBuilderError_jfieldId == IntPtr.Zero)
					TMX_CertPathBuilderError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertPathBuilderError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertPathBuilderError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertPathValidatorError, cached after the first lookup.
		/// </summary>
		static IntPtr TMX_CertPathValidatorError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertPathValidatorError']"
		[global::Android.Runtime.Register ("TMX_CertPathValidatorError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertPathValidatorError {
			get {
				if (TMX_CertPathValidatorError_jfieldId == IntPtr.Zero)
					TMX_CertPathValidatorError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertPathValidatorError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertPathValidatorError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CertStoreError, cached after the first lookup.
		/// </summary>
		static IntPtr TMX_CertStoreError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CertStoreError']"
		[global::Android.Runtime.Register ("TMX_CertStoreError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCertStoreError {
			get {
				if (TMX_CertStoreError_jfieldId == IntPtr.Zero)
					TMX_CertStoreError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CertStoreError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CertStoreError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_ConfigurationError, cached after the first lookup.
		/// </summary>
		static IntPtr TMX_ConfigurationError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_ConfigurationError']"
		[global::Android.Runtime.Register ("TMX_ConfigurationError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXConfigurationError {
			get {
				if (TMX_ConfigurationError_jfieldId == IntPtr.Zero)
					TMX_ConfigurationError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_ConfigurationError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_ConfigurationError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_Connection_Error maps to the property TMXConnectionError; the
		/// underscore before Error is dropped only on the managed side.
		/// </summary>
		static IntPtr TMX_Connection_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_Connection_Error']"
		[global::Android.Runtime.Register ("TMX_Connection_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXConnectionError {
			get {
				if (TMX_Connection_Error_jfieldId == IntPtr.Zero)
					TMX_Connection_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_Connection_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_Connection_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_CRLError; the property keeps the all-capital CRL as TMXCRLError.
		/// </summary>
		static IntPtr TMX_CRLError_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_CRLError']"
		[global::Android.Runtime.Register ("TMX_CRLError")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXCRLError {
			get {
				if (TMX_CRLError_jfieldId == IntPtr.Zero)
					TMX_CRLError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_CRLError", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_CRLError_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_EndNotifier_NotFound becomes TMXEndNotifierNotFound.
		/// </summary>
		static IntPtr TMX_EndNotifier_NotFound_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_EndNotifier_NotFound']"
		[global::Android.Runtime.Register ("TMX_EndNotifier_NotFound")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXEndNotifierNotFound {
			get {
				if (TMX_EndNotifier_NotFound_jfieldId == IntPtr.Zero)
					TMX_EndNotifier_NotFound_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_EndNotifier_NotFound", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_EndNotifier_NotFound_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_HostNotFound_Error becomes TMXHostNotFoundError.
		/// </summary>
		static IntPtr TMX_HostNotFound_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_HostNotFound_Error']"
		[global::Android.Runtime.Register ("TMX_HostNotFound_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXHostNotFoundError {
			get {
				if (TMX_HostNotFound_Error_jfieldId == IntPtr.Zero)
					TMX_HostNotFound_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_HostNotFound_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_HostNotFound_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_HostVerification_Error becomes TMXHostVerificationError.
		/// </summary>
		static IntPtr TMX_HostVerification_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_HostVerification_Error']"
		[global::Android.Runtime.Register ("TMX_HostVerification_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXHostVerificationError {
			get {
				if (TMX_HostVerification_Error_jfieldId == IntPtr.Zero)
					TMX_HostVerification_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_HostVerification_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_HostVerification_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_Internal_Error becomes TMXInternalError.
		/// </summary>
		static IntPtr TMX_Internal_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_Internal_Error']"
		[global::Android.Runtime.Register ("TMX_Internal_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXInternalError {
			get {
				if (TMX_Internal_Error_jfieldId == IntPtr.Zero)
					TMX_Internal_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_Internal_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_Internal_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_Interrupted_Error becomes TMXInterruptedError.
		/// </summary>
		static IntPtr TMX_Interrupted_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_Interrupted_Error']"
		[global::Android.Runtime.Register ("TMX_Interrupted_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXInterruptedError {
			get {
				if (TMX_Interrupted_Error_jfieldId == IntPtr.Zero)
					TMX_Interrupted_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_Interrupted_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_Interrupted_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_In_Quiet_Period becomes TMXInQuietPeriod, with two underscores
		/// removed.
		/// </summary>
		static IntPtr TMX_In_Quiet_Period_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_In_Quiet_Period']"
		[global::Android.Runtime.Register ("TMX_In_Quiet_Period")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXInQuietPeriod {
			get {
				if (TMX_In_Quiet_Period_jfieldId == IntPtr.Zero)
					TMX_In_Quiet_Period_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_In_Quiet_Period", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_In_Quiet_Period_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_NetworkTimeout_Error becomes TMXNetworkTimeoutError.
		/// </summary>
		static IntPtr TMX_NetworkTimeout_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_NetworkTimeout_Error']"
		[global::Android.Runtime.Register ("TMX_NetworkTimeout_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXNetworkTimeoutError {
			get {
				if (TMX_NetworkTimeout_Error_jfieldId == IntPtr.Zero)
					TMX_NetworkTimeout_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_NetworkTimeout_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_NetworkTimeout_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_NotYet, exposed as TMXNotYet.
		/// </summary>
		static IntPtr TMX_NotYet_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_NotYet']"
		[global::Android.Runtime.Register ("TMX_NotYet")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXNotYet {
			get {
				if (TMX_NotYet_jfieldId == IntPtr.Zero)
					TMX_NotYet_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_NotYet", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_NotYet_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// TMX_OK maps to TmxOk, unlike the TMX-prefixed names of the other properties. Code that
		/// goes by name through ValueOf must pass "TMX_OK", not "TmxOk".
		/// </summary>
		static IntPtr TMX_OK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_OK']"
		[global::Android.Runtime.Register ("TMX_OK")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TmxOk {
			get {
				if (TMX_OK_jfieldId == IntPtr.Zero)
					TMX_OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_OK", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_OK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TMX_PartialProfile, exposed as TMXPartialProfile.
		/// </summary>
		static IntPtr TMX_PartialProfile_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_PartialProfile']"
		[global::Android.Runtime.Register ("TMX_PartialProfile")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXPartialProfile {
			get {
				if (TMX_PartialProfile_jfieldId == IntPtr.Zero)
					TMX_PartialProfile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_PartialProfile", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_PartialProfile_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_ProfileTimeout_Error becomes TMXProfileTimeoutError.
		/// </summary>
		static IntPtr TMX_ProfileTimeout_Error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_ProfileTimeout_Error']"
		[global::Android.Runtime.Register ("TMX_ProfileTimeout_Error")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXProfileTimeoutError {
			get {
				if (TMX_ProfileTimeout_Error_jfieldId == IntPtr.Zero)
					TMX_ProfileTimeout_Error_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_ProfileTimeout_Error", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_ProfileTimeout_Error_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_StrongAuth_AlreadyRegistered becomes TMXStrongAuthAlreadyRegistered.
		/// </summary>
		static IntPtr TMX_StrongAuth_AlreadyRegistered_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_StrongAuth_AlreadyRegistered']"
		[global::Android.Runtime.Register ("TMX_StrongAuth_AlreadyRegistered")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXStrongAuthAlreadyRegistered {
			get {
				if (TMX_StrongAuth_AlreadyRegistered_jfieldId == IntPtr.Zero)
					TMX_StrongAuth_AlreadyRegistered_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_StrongAuth_AlreadyRegistered", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_StrongAuth_AlreadyRegistered_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_StrongAuth_Cancelled becomes TMXStrongAuthCancelled.
		/// </summary>
		static IntPtr TMX_StrongAuth_Cancelled_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_StrongAuth_Cancelled']"
		[global::Android.Runtime.Register ("TMX_StrongAuth_Cancelled")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXStrongAuthCancelled {
			get {
				if (TMX_StrongAuth_Cancelled_jfieldId == IntPtr.Zero)
					TMX_StrongAuth_Cancelled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_StrongAuth_Cancelled", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_StrongAuth_Cancelled_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_StrongAuth_Failed becomes TMXStrongAuthFailed.
		/// </summary>
		static IntPtr TMX_StrongAuth_Failed_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_StrongAuth_Failed']"
		[global::Android.Runtime.Register ("TMX_StrongAuth_Failed")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXStrongAuthFailed {
			get {
				if (TMX_StrongAuth_Failed_jfieldId == IntPtr.Zero)
					TMX_StrongAuth_Failed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_StrongAuth_Failed", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_StrongAuth_Failed_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_StrongAuth_Unsupported becomes TMXStrongAuthUnsupported.
		/// </summary>
		static IntPtr TMX_StrongAuth_Unsupported_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_StrongAuth_Unsupported']"
		[global::Android.Runtime.Register ("TMX_StrongAuth_Unsupported")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXStrongAuthUnsupported {
			get {
				if (TMX_StrongAuth_Unsupported_jfieldId == IntPtr.Zero)
					TMX_StrongAuth_Unsupported_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_StrongAuth_Unsupported", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_StrongAuth_Unsupported_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field TMX_StrongAuth_UserNotFound becomes TMXStrongAuthUserNotFound. It is the
		/// last constant property; the members below are methods of the enum rather than its
		/// values.
		/// </summary>
		static IntPtr TMX_StrongAuth_UserNotFound_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/field[@name='TMX_StrongAuth_UserNotFound']"
		[global::Android.Runtime.Register ("TMX_StrongAuth_UserNotFound")]
		public static Com.Threatmetrix.TrustDefender.RL.TMXStatusCode TMXStrongAuthUserNotFound {
			get {
				if (TMX_StrongAuth_UserNotFound_jfieldId == IntPtr.Zero)
					TMX_StrongAuth_UserNotFound_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMX_StrongAuth_UserNotFound", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMX_StrongAuth_UserNotFound_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for the Java instance method getDesc. Its signature
		/// ()Ljava/lang/String; means it takes no parameters and returns java.lang.String.
		/// </summary>
		static IntPtr id_getDesc;
		/// <summary>
		/// Unlike the constants, this is an instance property. It calls Java on this object's
		/// Handle, so it is read from an obtained constant, for example TmxOk.Desc.
		/// </summary>
		public unsafe string Desc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/method[@name='getDesc' and count(parameter)=0]"
			[Register ("getDesc", "()Ljava/lang/String;", "")]
			get {
				// Instance method IDs are looked up on the class, not on an instance, so the one
				// cached ID serves every constant.
				if (id_getDesc == IntPtr.Zero)
					id_getDesc = JNIEnv.GetMethodID (class_ref, "getDesc", "()Ljava/lang/String;");
				try {
					// CallObjectMethod returns a local reference to the Java string. GetString
					// copies its characters into a .NET string, and TransferLocalRef has it
					// release that reference afterwards.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDesc), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached static method ID for valueOf, which takes one java.lang.String and returns a
		/// constant of this enum.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;", "")]
		public static unsafe Com.Threatmetrix.TrustDefender.RL.TMXStatusCode ValueOf (string p0)
		{
			// Looked up on first call and reused afterwards, like the field IDs above.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
			// Creates a Java string from p0 as a local reference that this method owns. That is
			// why it is deleted in the finally block below rather than handed off.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// JNI receives arguments as an array of JValue. A one-element stack array holds
				// the single argument for the duration of the call, which is why the method is
				// marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Java's enum valueOf matches the exact constant name. For example,
				// ValueOf("TMX_OK") yields the same constant as TmxOk. ValueOf("TmxOk") matches no
				// constant, and the Java side throws IllegalArgumentException, which reaches the
				// caller as an exception.
				var __rm = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.TMXStatusCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs whether valueOf returns or throws, so the argument string's local reference
				// is released in both cases instead of piling up on the thread.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached static method ID for values, whose signature returns an array of this enum type.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='TMXStatusCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;", "")]
		public static unsafe Com.Threatmetrix.TrustDefender.RL.TMXStatusCode[] Values ()
		{
			// Resolved once per process and reused on every later call.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
			try {
				// Java's values() returns a new array of all constants in their Java declaration
				// order, which need not match the property order in this class. GetArray builds a
				// managed TMXStatusCode[] with one wrapper per element and takes over the array's
				// local reference.
				return (Com.Threatmetrix.TrustDefender.RL.TMXStatusCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Threatmetrix.TrustDefender.RL.TMXStatusCode));
			} finally {
			}
		}

		/// <summary>
		/// Holds the Java class handle that FindClass stores through its ref parameter; it stays
		/// zero until the first member of this class is used.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass resolve the class once and
				// return the stored handle on later calls. Every ID lookup and static call in this
				// class goes through this property.
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/TMXStatusCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for, reusing the
		/// same cached class handle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Gives the base the managed type that pairs with that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TMXStatusCode); }
		}

		/// <summary>
		/// The runtime calls this when it wraps a Java reference of this type, as GetObject does in
		/// the members above; transfer says whether the new wrapper must release the reference. It
		/// is internal, so callers obtain instances only from the static properties, ValueOf or
		/// Values.
		/// </summary>
		internal TMXStatusCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
