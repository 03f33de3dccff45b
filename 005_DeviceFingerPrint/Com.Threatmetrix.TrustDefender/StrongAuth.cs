/*
 * Binds a Java class whose shown members are all static, plus a nested Java enum that serves as
 * the result of the prompt callback. StrongAuth has no public constructor, so wrappers come only
 * from existing Java handles, and its static int fields and methods are used directly through the
 * class reference. Every field and method ID is resolved on first use and cached in a static
 * field. AuthenticationStatus maps the four Java enum constants to static properties and forwards
 * valueOf and values. Each of them turns the returned Java reference into a managed wrapper that
 * takes ownership of it.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    [global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/StrongAuth", DoNotGenerateAcw=true)]
    public partial class StrongAuth : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the class reference once FindClass has found it; it stays zero until class_ref is
        /// first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/StrongAuth", ref java_class_handle); }
        }

        /// <summary>
        /// Reports the Java class and managed type to the Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (StrongAuth); }
        }

        /// <summary>
        /// The only constructor. It builds a wrapper around an existing Java reference, and
        /// transfer decides whether the wrapper takes over that reference.
        /// </summary>
        protected StrongAuth (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached field ID for the static int read and written by IntFieldA; zero until the first
        /// access.
        /// </summary>
        static IntPtr int_field_a_jfieldId;

        /// <summary>
        /// Register binds the property to the Java static field of exactly this name, and the same
        /// name is used for the JNI lookup below.
        /// </summary>
        [Register ("b0449щ04490449щ0449")]
        public static int IntFieldA {
            get {
                if (int_field_a_jfieldId == IntPtr.Zero)
                    int_field_a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0449щ04490449щ0449", "I");
                return JNIEnv.GetStaticIntField (class_ref, int_field_a_jfieldId);
            }
            set {
                if (int_field_a_jfieldId == IntPtr.Zero)
                    int_field_a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0449щ04490449щ0449", "I");
                JNIEnv.SetStaticField (class_ref, int_field_a_jfieldId, value);
            }
        }

        /// <summary>
        /// Same get and set pattern as IntFieldA against a different static field; the value is
        /// never cached in managed code.
        /// </summary>
        static IntPtr int_field_b_jfieldId;

        [Register ("bщ044904490449щ0449")]
        public static int IntFieldB {
            get {
                if (int_field_b_jfieldId == IntPtr.Zero)
                    int_field_b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщ044904490449щ0449", "I");
                return JNIEnv.GetStaticIntField (class_ref, int_field_b_jfieldId);
            }
            set {
                if (int_field_b_jfieldId == IntPtr.Zero)
                    int_field_b_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщ044904490449щ0449", "I");
                JNIEnv.SetStaticField (class_ref, int_field_b_jfieldId, value);
            }
        }

        /// <summary>
        /// Like the other int fields, the accessors do no range checks, and any int goes straight
        /// to the Java field.
        /// </summary>
        static IntPtr int_field_c_jfieldId;

        [Register ("bщщ04490449щ0449")]
        public static int IntFieldC {
            get {
                if (int_field_c_jfieldId == IntPtr.Zero)
                    int_field_c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщщ04490449щ0449", "I");
                return JNIEnv.GetStaticIntField (class_ref, int_field_c_jfieldId);
            }
            set {
                if (int_field_c_jfieldId == IntPtr.Zero)
                    int_field_c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bщщ04490449щ0449", "I");
                JNIEnv.SetStaticField (class_ref, int_field_c_jfieldId, value);
            }
        }

        /// <summary>
        /// Static method IDs are resolved once against class_ref and reused for every call.
        /// </summary>
        static IntPtr id_int_method_a;

        /// <summary>
        /// No-argument static Java method returning int; the result is returned unchanged.
        /// </summary>
        [Register ("b042F042FЯ042FЯ042FЯ", "()I", "")]
        public static int IntMethodA ()
        {
            if (id_int_method_a == IntPtr.Zero)
                id_int_method_a = JNIEnv.GetStaticMethodID (class_ref, "b042F042FЯ042FЯ042FЯ", "()I");
            return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_a);
        }

        static IntPtr id_int_method_b;

        /// <summary>
        /// Same static call pattern as IntMethodA, with its own cached method ID.
        /// </summary>
        [Register ("bЯ042FЯ042FЯ042FЯ", "()I", "")]
        public static int IntMethodB ()
        {
            if (id_int_method_b == IntPtr.Zero)
                id_int_method_b = JNIEnv.GetStaticMethodID (class_ref, "bЯ042FЯ042FЯ042FЯ", "()I");
            return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_b);
        }

        /// <summary>
        /// Wraps a Java enum. Its values are Java objects reached through static properties, not C#
        /// enum constants.
        /// </summary>
        [global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus", DoNotGenerateAcw=true)]
        public sealed class AuthenticationStatus : global::Java.Lang.Enum
        {
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Declared here so this nested type's lookups use the enum's own Java class and its
            /// own cached handle.
            /// </summary>
            internal static new IntPtr class_ref {
                get { return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (AuthenticationStatus); }
            }

            /// <summary>
            /// Internal, so only binding code creates wrappers, from handles returned by the Java
            /// side.
            /// </summary>
            internal AuthenticationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Only the field ID is cached; each read of the property fetches the constant again.
            /// </summary>
            static IntPtr THM_STRONG_AUTH_CANCELLED_jfieldId;

            [Register ("THM_STRONG_AUTH_CANCELLED")]
            public static global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus ThmStrongAuthCancelled {
                get {
                    if (THM_STRONG_AUTH_CANCELLED_jfieldId == IntPtr.Zero)
                        THM_STRONG_AUTH_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_STRONG_AUTH_CANCELLED", "Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                    // GetStaticObjectField returns a new local reference, which GetObject takes
                    // over with TransferLocalRef while producing the managed wrapper.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_STRONG_AUTH_CANCELLED_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            static IntPtr THM_STRONG_AUTH_FAILED_jfieldId;

            /// <summary>
            /// Same lookup as ThmStrongAuthCancelled, for the failed constant.
            /// </summary>
            [Register ("THM_STRONG_AUTH_FAILED")]
            public static global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus ThmStrongAuthFailed {
                get {
                    if (THM_STRONG_AUTH_FAILED_jfieldId == IntPtr.Zero)
                        THM_STRONG_AUTH_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_STRONG_AUTH_FAILED", "Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_STRONG_AUTH_FAILED_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            static IntPtr THM_STRONG_AUTH_NOT_POSSIBLE_jfieldId;

            /// <summary>
            /// Same lookup as ThmStrongAuthCancelled, for the not-possible constant.
            /// </summary>
            [Register ("THM_STRONG_AUTH_NOT_POSSIBLE")]
            public static global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus ThmStrongAuthNotPossible {
                get {
                    if (THM_STRONG_AUTH_NOT_POSSIBLE_jfieldId == IntPtr.Zero)
                        THM_STRONG_AUTH_NOT_POSSIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_STRONG_AUTH_NOT_POSSIBLE", "Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_STRONG_AUTH_NOT_POSSIBLE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            static IntPtr THM_STRONG_AUTH_OK_jfieldId;

            /// <summary>
            /// Same lookup as ThmStrongAuthCancelled, for the OK constant.
            /// </summary>
            [Register ("THM_STRONG_AUTH_OK")]
            public static global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus ThmStrongAuthOk {
                get {
                    if (THM_STRONG_AUTH_OK_jfieldId == IntPtr.Zero)
                        THM_STRONG_AUTH_OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THM_STRONG_AUTH_OK", "Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THM_STRONG_AUTH_OK_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Static no-argument int methods on the enum's Java class, each with its own lazily
            /// cached method ID.
            /// </summary>
            static IntPtr id_int_method_a;

            [Register ("b042F042F042FЯЯ042FЯ", "()I", "")]
            public static int IntMethodA ()
            {
                if (id_int_method_a == IntPtr.Zero)
                    id_int_method_a = JNIEnv.GetStaticMethodID (class_ref, "b042F042F042FЯЯ042FЯ", "()I");
                return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_a);
            }

            static IntPtr id_int_method_b;

            [Register ("b042FЯ042FЯЯ042FЯ", "()I", "")]
            public static int IntMethodB ()
            {
                if (id_int_method_b == IntPtr.Zero)
                    id_int_method_b = JNIEnv.GetStaticMethodID (class_ref, "b042FЯ042FЯЯ042FЯ", "()I");
                return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_b);
            }

            static IntPtr id_int_method_c;

            [Register ("bЯ042F042FЯЯ042FЯ", "()I", "")]
            public static int IntMethodC ()
            {
                if (id_int_method_c == IntPtr.Zero)
                    id_int_method_c = JNIEnv.GetStaticMethodID (class_ref, "bЯ042F042FЯЯ042FЯ", "()I");
                return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_c);
            }

            static IntPtr id_int_method_d;

            [Register ("bЯЯ042FЯЯ042FЯ", "()I", "")]
            public static int IntMethodD ()
            {
                if (id_int_method_d == IntPtr.Zero)
                    id_int_method_d = JNIEnv.GetStaticMethodID (class_ref, "bЯЯ042FЯЯ042FЯ", "()I");
                return JNIEnv.CallStaticIntMethod (class_ref, id_int_method_d);
            }

            static IntPtr id_valueOf_Ljava_lang_String_;

            /// <summary>
            /// Looks up an enum constant by its Java name. A name that matches no constant makes
            /// the Java valueOf throw, and the caller receives that as an exception.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;", "")]
            public static unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                // The Java string is a temporary local reference, deleted in the finally block
                // after the call whether or not it throws.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    // The returned constant arrives as a local reference that the wrapper takes
                    // over.
                    global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            static IntPtr id_values;

            /// <summary>
            /// Returns every constant of the Java enum in declaration order, as the standard
            /// values() does.
            /// </summary>
            [Register ("values", "()[Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;", "")]
            public static global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
                // GetArray converts the returned Java array into a managed array of wrappers of
                // the given type and, with TransferLocalRef, releases the array reference.
                return (global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus));
            }
        }
    }
}
