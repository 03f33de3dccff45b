/*
 * Exposes a Java enum nested in ggdgdg to managed code. Its five constants, ENFORCING, NONE,
 * NOT_CHECKED, PERMISSIVE and UNKNOWN, are read-only static properties, and ValueOf and Values
 * call Java's standard enum methods. The class is sealed and its only constructor is internal, so
 * managed code cannot create or subclass constants; it gets them from Java through these
 * properties, Values, ValueOf or fields such as Dgdgdg.B04110411Б04110411Б. Identifier calls an
 * instance method on a constant, and four static int methods are called on the enum class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	public partial class Ggdgdg {

		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ggdgdg$SelinuxMode", DoNotGenerateAcw=true)]
		public sealed class SelinuxMode : global::Java.Lang.Enum {

			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The enum's own class handle, cached after the first lookup; every constant
					// and method below is resolved against it.
					return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ggdgdg$SelinuxMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Each constant's field ID is cached like any other static field ID. The getter reads
			/// the Java enum object, which Java creates once when the enum class is initialized.
			/// </summary>
			static IntPtr ENFORCING_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("ENFORCING")]
			public static global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode Enforcing {
				get {
					if (ENFORCING_jfieldId == IntPtr.Zero)
						ENFORCING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENFORCING", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					// The returned local reference is handed to the wrapper, which releases it.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ENFORCING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NONE_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("NONE")]
			public static global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NOT_CHECKED_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("NOT_CHECKED")]
			public static global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode NotChecked {
				get {
					if (NOT_CHECKED_jfieldId == IntPtr.Zero)
						NOT_CHECKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_CHECKED", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_CHECKED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PERMISSIVE_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("PERMISSIVE")]
			public static global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode Permissive {
				get {
					if (PERMISSIVE_jfieldId == IntPtr.Zero)
						PERMISSIVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERMISSIVE", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PERMISSIVE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UNKNOWN_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("UNKNOWN")]
			public static global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode Unknown {
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}


			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			protected override global::System.Type ThresholdType {
				get { return typeof (SelinuxMode); }
			}

			/// <summary>
			/// Internal: the runtime uses it to wrap an enum constant returned from Java. A Java
			/// enum cannot be instantiated with new, so no public constructor is offered.
			/// </summary>
			internal SelinuxMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_b04130413ГГГГГ;

			/// <summary>
			/// Static int methods of the enum class, called with no arguments and returned
			/// unchanged.
			/// </summary>
			[Register ("b04130413ГГГГГ", "()I", "")]
			public static int B04130413ГГГГГ ()
			{
				if (id_b04130413ГГГГГ == IntPtr.Zero)
					id_b04130413ГГГГГ = JNIEnv.GetStaticMethodID (class_ref, "b04130413ГГГГГ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b04130413ГГГГГ);
					return __ret;
				} finally {
				}
			}

			static IntPtr id_b0413Г0413ГГГГ;

			[Register ("b0413Г0413ГГГГ", "()I", "")]
			public static int B0413Г0413ГГГГ ()
			{
				if (id_b0413Г0413ГГГГ == IntPtr.Zero)
					id_b0413Г0413ГГГГ = JNIEnv.GetStaticMethodID (class_ref, "b0413Г0413ГГГГ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b0413Г0413ГГГГ);
					return __ret;
				} finally {
				}
			}

			static IntPtr id_bГ04130413ГГГГ;

			[Register ("bГ04130413ГГГГ", "()I", "")]
			public static int BГ04130413ГГГГ ()
			{
				if (id_bГ04130413ГГГГ == IntPtr.Zero)
					id_bГ04130413ГГГГ = JNIEnv.GetStaticMethodID (class_ref, "bГ04130413ГГГГ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bГ04130413ГГГГ);
					return __ret;
				} finally {
				}
			}

			static IntPtr id_bГГ0413ГГГГ;

			[Register ("bГГ0413ГГГГ", "()I", "")]
			public static int BГГ0413ГГГГ ()
			{
				if (id_bГГ0413ГГГГ == IntPtr.Zero)
					id_bГГ0413ГГГГ = JNIEnv.GetStaticMethodID (class_ref, "bГГ0413ГГГГ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bГГ0413ГГГГ);
					return __ret;
				} finally {
				}
			}

			static IntPtr id_identifier;
			/// <summary>
			/// No ThresholdType check here: the class is sealed and the method is not virtual, so a
			/// plain virtual JNI call on Handle is enough.
			/// </summary>
			[Register ("identifier", "()Ljava/lang/String;", "")]
			public unsafe string Identifier ()
			{
				if (id_identifier == IntPtr.Zero)
					id_identifier = JNIEnv.GetMethodID (class_ref, "identifier", "()Ljava/lang/String;");
				try {
					// GetString converts the returned Java string and releases its local
					// reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_identifier), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;", "")]
			public static unsafe global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode ValueOf (string p0)
			{
				// valueOf needs a constant's exact Java name, for example "PERMISSIVE". A name
				// that matches no constant makes Java throw IllegalArgumentException, and a null
				// name throws NullPointerException; both reach managed code as exceptions.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The temporary Java string is deleted whether the lookup succeeds or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;", "")]
			public static unsafe global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode[] Values ()
			{
				// values() returns a Java array of all constants in declaration order.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
				try {
					// GetArray turns that Java array into a managed SelinuxMode[] and releases the
					// local reference.
					return (global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode));
				} finally {
				}
			}
		}
	}
}
