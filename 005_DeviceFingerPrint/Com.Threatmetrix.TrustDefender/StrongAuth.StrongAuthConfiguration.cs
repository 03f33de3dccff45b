/*
 * Wraps a Java configuration object that holds several string fields and exposes static int
 * fields, static int methods and fluent setters that each return a configuration. Every member
 * resolves its JNI field or method ID on first use and caches it in a static field. All lookups go
 * through the class reference that class_ref finds once and stores in java_class_handle. String
 * properties read and write instance fields through the wrapped object's Handle, while the int
 * properties and IntMethodA/IntMethodB work on the class itself and need no instance. Either
 * constructor allocates a Java object, binds it to this wrapper and only then runs the Java
 * constructor; the six-string form frees its temporary Java strings once construction ends.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    public partial class StrongAuth
    {
        /// <summary>
        /// DoNotGenerateAcw means no Java callable wrapper is generated for this type; it only
        /// binds the existing Java class.
        /// </summary>
        [global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration", DoNotGenerateAcw=true)]
        public sealed class StrongAuthConfiguration : global::Java.Lang.Object
        {
            internal static IntPtr java_class_handle;
            /// <summary>
            /// FindClass with the ref argument looks the class up only while java_class_handle is
            /// still zero, and afterwards returns the stored reference, so repeated reads are
            /// cheap.
            /// </summary>
            internal static new IntPtr class_ref {
                get { return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration", ref java_class_handle); }
            }

            /// <summary>
            /// Tells the Java.Lang.Object base which Java class and managed type this wrapper
            /// stands for.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (StrongAuthConfiguration); }
            }

            /// <summary>
            /// Method ID caches, each zero until its member is first called. The IDs belong to the
            /// class, so one copy serves every instance.
            /// </summary>
            static IntPtr id_ctor;
            static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
            static IntPtr id_int_method_a;
            static IntPtr id_int_method_b;
            static IntPtr id_setAuthAction_Ljava_lang_String_;
            static IntPtr id_setAuthContext_Ljava_lang_String_;
            static IntPtr id_setAuthMethod_Ljava_lang_String_;
            static IntPtr id_setAuthPrompt_Ljava_lang_String_;
            static IntPtr id_setAuthSession_Ljava_lang_String_;
            static IntPtr id_setAuthTitle_Ljava_lang_String_;

            /// <summary>
            /// Field ID for the static int behind IntFieldA. Either accessor resolves it on first
            /// access.
            /// </summary>
            static IntPtr int_field_a_jfieldId;

            /// <summary>
            /// The Register name binds this property to the Java static int field of that exact
            /// name, and the same name is used for the JNI lookup below.
            /// </summary>
            [Register ("b044904490449щ04490449")]
            public static int IntFieldA {
                get {
                    // The getter and setter share one cached ID, so whichever runs first resolves
                    // it. The value itself is read from the class each time and is not cached.
                    if (int_field_a_jfieldId == IntPtr.Zero)
                        int_field_a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044904490449щ04490449", "I");
                    return JNIEnv.GetStaticIntField (class_ref, int_field_a_jfieldId);
                }
                set {
                    if (int_field_a_jfieldId == IntPtr.Zero)
                        int_field_a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044904490449щ04490449", "I");
                    // Writes the Java static field itself, so later reads through this property or
                    // from Java see the new value.
                    JNIEnv.SetStaticField (class_ref, int_field_a_jfieldId, value);
                }
            }

            static IntPtr string_field_a_jfieldId;

            /// <summary>
            /// An instance field: reads and writes go through this object's Handle, so the wrapper
            /// must still be bound to a Java object.
            /// </summary>
            [Register ("b04490449щщ04490449")]
            public string StringFieldA {
                get {
                    if (string_field_a_jfieldId == IntPtr.Zero)
                        string_field_a_jfieldId = JNIEnv.GetFieldID (class_ref, "b04490449щщ04490449", "Ljava/lang/String;");
                    // GetObjectField returns a new local reference. GetString copies the text into
                    // a managed string and, with TransferLocalRef, also releases that reference.
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_a_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_a_jfieldId == IntPtr.Zero)
                        string_field_a_jfieldId = JNIEnv.GetFieldID (class_ref, "b04490449щщ04490449", "Ljava/lang/String;");
                    // The Java string is only a local reference for the duration of the setter.
                    // Once SetField stores it, the field keeps it alive, so the finally block can
                    // delete the local reference even if SetField throws.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_a_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Same lazily resolved instance field ID as StringFieldA, for a different Java field.
            /// </summary>
            static IntPtr string_field_b_jfieldId;

            [Register ("b0449щ0449щ04490449")]
            public string StringFieldB {
                get {
                    if (string_field_b_jfieldId == IntPtr.Zero)
                        string_field_b_jfieldId = JNIEnv.GetFieldID (class_ref, "b0449щ0449щ04490449", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_b_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_b_jfieldId == IntPtr.Zero)
                        string_field_b_jfieldId = JNIEnv.GetFieldID (class_ref, "b0449щ0449щ04490449", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_b_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Static like IntFieldA: no instance handle is involved, only class_ref.
            /// </summary>
            static IntPtr int_field_b_jfieldId;

            [Register ("b0449щщ044904490449")]
            public static int IntFieldB {
                get {
                    if (int_field_b_jfieldId == IntPtr.Zero)
                        int_field_b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0449щщ044904490449", "I");
                    return JNIEnv.GetStaticIntField (class_ref, int_field_b_jfieldId);
                }
                set {
                    if (int_field_b_jfieldId == IntPtr.Zero)
                        int_field_b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0449щщ044904490449", "I");
                    JNIEnv.SetStaticField (class_ref, int_field_b_jfieldId, value);
                }
            }

            /// <summary>
            /// Instance string field with the same get and set sequence as StringFieldA.
            /// </summary>
            static IntPtr string_field_c_jfieldId;

            [Register ("b0449щщщ04490449")]
            public string StringFieldC {
                get {
                    if (string_field_c_jfieldId == IntPtr.Zero)
                        string_field_c_jfieldId = JNIEnv.GetFieldID (class_ref, "b0449щщщ04490449", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_c_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_c_jfieldId == IntPtr.Zero)
                        string_field_c_jfieldId = JNIEnv.GetFieldID (class_ref, "b0449щщщ04490449", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_c_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Static int field accessed through class_ref alone; any int value is passed through
            /// without checks.
            /// </summary>
            static IntPtr int_field_c_jfieldId;

            [Register ("bщ04490449щ04490449")]
            public static int IntFieldC {
                get {
                    if (int_field_c_jfieldId == IntPtr.Zero)
                        int_field_c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщ04490449щ04490449", "I");
                    return JNIEnv.GetStaticIntField (class_ref, int_field_c_jfieldId);
                }
                set {
                    if (int_field_c_jfieldId == IntPtr.Zero)
                        int_field_c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщ04490449щ04490449", "I");
                    JNIEnv.SetStaticField (class_ref, int_field_c_jfieldId, value);
                }
            }

            /// <summary>
            /// Same copy-out getter and free-after-store setter as the other string fields.
            /// </summary>
            static IntPtr string_field_d_jfieldId;

            [Register ("bщ0449щщ04490449")]
            public string StringFieldD {
                get {
                    if (string_field_d_jfieldId == IntPtr.Zero)
                        string_field_d_jfieldId = JNIEnv.GetFieldID (class_ref, "bщ0449щщ04490449", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_d_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_d_jfieldId == IntPtr.Zero)
                        string_field_d_jfieldId = JNIEnv.GetFieldID (class_ref, "bщ0449щщ04490449", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_d_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Another instance string field; its field ID is shared by all instances once
            /// resolved.
            /// </summary>
            static IntPtr string_field_e_jfieldId;

            [Register ("bщщ0449щ04490449")]
            public string StringFieldE {
                get {
                    if (string_field_e_jfieldId == IntPtr.Zero)
                        string_field_e_jfieldId = JNIEnv.GetFieldID (class_ref, "bщщ0449щ04490449", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_e_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_e_jfieldId == IntPtr.Zero)
                        string_field_e_jfieldId = JNIEnv.GetFieldID (class_ref, "bщщ0449щ04490449", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_e_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Static int field like IntFieldA, with its own cached ID.
            /// </summary>
            static IntPtr int_field_d_jfieldId;

            [Register ("bщщщ044904490449")]
            public static int IntFieldD {
                get {
                    if (int_field_d_jfieldId == IntPtr.Zero)
                        int_field_d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщщщ044904490449", "I");
                    return JNIEnv.GetStaticIntField (class_ref, int_field_d_jfieldId);
                }
                set {
                    if (int_field_d_jfieldId == IntPtr.Zero)
                        int_field_d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщщщ044904490449", "I");
                    JNIEnv.SetStaticField (class_ref, int_field_d_jfieldId, value);
                }
            }

            /// <summary>
            /// Last instance string field, following the same local reference handling as
            /// StringFieldA.
            /// </summary>
            static IntPtr string_field_f_jfieldId;

            [Register ("bщщщщ04490449")]
            public string StringFieldF {
                get {
                    if (string_field_f_jfieldId == IntPtr.Zero)
                        string_field_f_jfieldId = JNIEnv.GetFieldID (class_ref, "bщщщщ04490449", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, string_field_f_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (string_field_f_jfieldId == IntPtr.Zero)
                        string_field_f_jfieldId = JNIEnv.GetFieldID (class_ref, "bщщщщ04490449", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, string_field_f_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Used by the binding runtime to wrap an existing Java object. The transfer value
            /// decides whether the wrapper takes over the given reference.
            /// </summary>
            internal StrongAuthConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// The base call passes IntPtr.Zero, so no Java object exists yet when the body starts.
            /// </summary>
            [Register (".ctor", "()V", "")]
            public StrongAuthConfiguration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle that is already set means a Java object is already bound to this
                // wrapper, and creating another would leave two Java objects for one wrapper.
                if (Handle != IntPtr.Zero)
                    return;

                if (GetType () != typeof (StrongAuthConfiguration)) {
                        SetHandle (
                                JNIEnv.StartCreateInstance (GetType (), "()V"),
                                JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, "()V");
                        return;
                }

                if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // StartCreateInstance allocates the Java object without running its constructor.
                // Binding the handle first means the wrapper is already registered when the Java
                // constructor runs.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated above; until this call its
                // fields hold Java default values.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            }

            [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
            public unsafe StrongAuthConfiguration (string p0, string p1, string p2, string p3, string p4, string p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same early return as the parameterless constructor. It is checked before any
                // Java string is created, so nothing needs freeing on this path.
                if (Handle != IntPtr.Zero)
                    return;

                // All six Java strings are created before the try block. The finally block deletes
                // them once construction ends or fails, and the Java object keeps its own
                // references to anything it stores.
                var native_p0 = JNIEnv.NewString (p0);
                var native_p1 = JNIEnv.NewString (p1);
                var native_p2 = JNIEnv.NewString (p2);
                var native_p3 = JNIEnv.NewString (p3);
                var native_p4 = JNIEnv.NewString (p4);
                var native_p5 = JNIEnv.NewString (p5);

                try {
                        // The argument array lives on the stack and is valid only inside this
                        // call. That is enough because both JNI steps finish before the
                        // constructor returns.
                        JValue *__args = stackalloc JValue [6];
                        __args [0] = new JValue (native_p0);
                        __args [1] = new JValue (native_p1);
                        __args [2] = new JValue (native_p2);
                        __args [3] = new JValue (native_p3);
                        __args [4] = new JValue (native_p4);
                        __args [5] = new JValue (native_p5);

                        if (GetType () != typeof (StrongAuthConfiguration)) {
                                SetHandle (
                                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
                                        JniHandleOwnership.TransferLocalRef);
                                JNIEnv.FinishCreateInstance (Handle,
                                        "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
                                return;
                        }

                        if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                                id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
                        SetHandle (
                                JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
                                JniHandleOwnership.TransferLocalRef);
                        // Runs the six-string Java constructor with the same argument array used
                        // to allocate the object.
                        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
                } finally {
                        JNIEnv.DeleteLocalRef (native_p0);
                        JNIEnv.DeleteLocalRef (native_p1);
                        JNIEnv.DeleteLocalRef (native_p2);
                        JNIEnv.DeleteLocalRef (native_p3);
                        JNIEnv.DeleteLocalRef (native_p4);
                        JNIEnv.DeleteLocalRef (native_p5);
                }
            }

		/// <summary>
		/// Static call with no arguments. Only class_ref and the cached method ID are needed, so it
		/// works without any configuration instance.
		/// </summary>
		[Register ("b042FЯЯ042FЯ042FЯ", "()I", "")]
		public static int IntMethodA ()
		{
			if (id_int_method_a == IntPtr.Zero)
				id_int_method_a = JNIEnv.GetStaticMethodID (class_ref, "b042FЯЯ042FЯ042FЯ", "()I");
			return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_a);
		}

		/// <summary>
		/// Same static pattern as IntMethodA, with its own cached ID.
		/// </summary>
		[Register ("bЯЯЯ042FЯ042FЯ", "()I", "")]
		public static int IntMethodB ()
		{
			if (id_int_method_b == IntPtr.Zero)
				id_int_method_b = JNIEnv.GetStaticMethodID (class_ref, "bЯЯЯ042FЯ042FЯ", "()I");
			return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_b);
		}

		/// <summary>
		/// Calls the Java instance method on this object's Handle and wraps the configuration
		/// object it returns. The string argument is a temporary local reference that the finally
		/// block deletes after the call has finished.
		/// </summary>
		[Register ("setAuthAction", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthAction (string p0)
		{
			if (id_setAuthAction_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthAction", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// TransferLocalRef makes the returned wrapper own the local reference from
				// CallObjectMethod, and GetObject yields the managed wrapper for that Java object.
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same call-and-wrap sequence as SetAuthAction, passing the context string.
		/// </summary>
		[Register ("setAuthContext", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthContext (string p0)
		{
			if (id_setAuthContext_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthContext_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthContext", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthContext_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same call-and-wrap sequence as SetAuthAction, passing the method string.
		/// </summary>
		[Register ("setAuthMethod", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthMethod (string p0)
		{
			if (id_setAuthMethod_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthMethod_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthMethod", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthMethod_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same call-and-wrap sequence as SetAuthAction, passing the prompt string.
		/// </summary>
		[Register ("setAuthPrompt", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthPrompt (string p0)
		{
			if (id_setAuthPrompt_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthPrompt_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthPrompt", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthPrompt_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same call-and-wrap sequence as SetAuthAction, passing the session string.
		/// </summary>
		[Register ("setAuthSession", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthSession (string p0)
		{
			if (id_setAuthSession_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthSession_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthSession", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthSession_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same call-and-wrap sequence as SetAuthAction, passing the title string.
		/// </summary>
		[Register ("setAuthTitle", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration SetAuthTitle (string p0)
		{
			if (id_setAuthTitle_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthTitle", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.StrongAuthConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_setAuthTitle_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
    }
}
