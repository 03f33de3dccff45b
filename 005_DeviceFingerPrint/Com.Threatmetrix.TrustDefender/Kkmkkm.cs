/*
 * Makes a Java class usable from .NET through JNI, with each property reading or writing one Java
 * field and each method invoking one Java method. Every field or method ID is looked up on first
 * use and cached in a static, and all lookups go through class_ref, which resolves the Java class
 * once and keeps it in java_class_handle. Strings passed to Java become local references that are
 * deleted in finally blocks after the call. The virtual methods can be overridden in managed
 * subclasses: Java reaches those overrides through the n_ callbacks, whose delegates the
 * Get...Handler methods create lazily.
 */
using Android.Runtime;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Threatmetrix.TrustDefender {
    /// <summary>
    /// DoNotGenerateAcw = true binds this managed type to the named Java class without producing a
    /// Java wrapper class for it, so that Java class must already exist at run time; the name here
    /// is also what class_ref looks up.
    /// </summary>
    [Android.Runtime.Register("com/threatmetrix/TrustDefender/kkmkkm", DoNotGenerateAcw = true)]
    public class Kkmkkm : Java.Lang.Object {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='b0445044504450445хх']"
        [Android.Runtime.Register("b0445044504450445хх")]
        public static int B0445044504450445хх {
            // The getter reads the Java static on every call and nothing is kept on the managed
            // side, so a value written by Java code is seen at once.
            get {
                // A zero ID means the field has not been looked up yet. Two threads racing here
                // both fetch and store the same ID, which does no harm. The "I" signature must
                // match the Java field's int type or the lookup fails.
                if (b0445044504450445хх_jfieldId == System.IntPtr.Zero)
                    b0445044504450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b0445044504450445хх", "I");
                // The JNI call returns the value directly as a C# int, so no reference has to be
                // released afterwards.
                return Android.Runtime.JNIEnv.GetStaticIntField(class_ref, b0445044504450445хх_jfieldId);
            }
            // The setter needs the field ID just as the getter does, so it repeats the same lazy
            // lookup and either accessor may run first.
            set {
                if (b0445044504450445хх_jfieldId == System.IntPtr.Zero)
                    b0445044504450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b0445044504450445хх", "I");

                // The empty finally block changes nothing. The value goes straight into the Java
                // static, so every Java and managed reader sees it.
                try {
                    Android.Runtime.JNIEnv.SetStaticField(class_ref, b0445044504450445хх_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// The cached JNI ID for the static int field. It is shared by the getter and setter and
        /// stays zero until first use.
        /// </summary>
        static nint b0445044504450445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='b044504450445ххх']"
        [Android.Runtime.Register("b044504450445ххх")]
        public static System.Collections.IDictionary B044504450445ххх {
            // The property is read-only from .NET because only a getter is bound. The
            // "Ljava/util/Map;" signature declares the field's Java type.
            get {
                if (b044504450445ххх_jfieldId == System.IntPtr.Zero)
                    b044504450445ххх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b044504450445ххх", "Ljava/util/Map;");
                // GetStaticObjectField returns a new local reference that this getter has to hand
                // on or release.
                nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField(class_ref, b044504450445ххх_jfieldId);
                // TransferLocalRef gives that local reference to the dictionary wrapper, which
                // takes ownership, so the getter does not delete it itself. The result is typed as
                // the non-generic IDictionary.
                return Android.Runtime.JavaDictionary.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The cached JNI ID for the static Map field, resolved on the first get.
        /// </summary>
        static nint b044504450445ххх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='b04450445х0445хх']"
        [Android.Runtime.Register("b04450445х0445хх")]
        public string B04450445х0445хх {
            // The field ID belongs to the class and not to the instance. It is fetched with
            // GetFieldID through class_ref and shared by all instances.
            get {
                if (b04450445х0445хх_jfieldId == System.IntPtr.Zero)
                    b04450445х0445хх_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "b04450445х0445хх", "Ljava/lang/String;");
                nint __ret = Android.Runtime.JNIEnv.GetObjectField(Handle, b04450445х0445хх_jfieldId);
                // The ownership value 1 is TransferLocalRef in Android.Runtime. GetString takes
                // over the local reference from GetObjectField and releases it after copying the
                // characters into a .NET string.
                return Android.Runtime.JNIEnv.GetString(__ret, (Android.Runtime.JniHandleOwnership)1);
            }
            // The setter resolves the same cached ID. The getter and setter can run in either
            // order.
            set {
                if (b04450445х0445хх_jfieldId == System.IntPtr.Zero)
                    b04450445х0445хх_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "b04450445х0445хх", "Ljava/lang/String;");
                // NewString creates a Java string as a local reference. The Java field keeps its
                // own reference to the string, so this local one is only needed for the SetField
                // call.
                nint native_value = Android.Runtime.JNIEnv.NewString(value);
                try {
                    // SetField stores the string reference into this object's Java field.
                    JNIEnv.SetField(Handle, b04450445х0445хх_jfieldId, native_value);
                } finally {
                    // The local reference is deleted in finally, so it is freed even when SetField
                    // throws. Without this, repeated sets could use up the JNI local reference
                    // table.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The cached instance field ID shared by every Kkmkkm object.
        /// </summary>
        static nint b04450445х0445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='b0445х04450445хх']"
        [Android.Runtime.Register("b0445х04450445хх")]
        public static int B0445х04450445хх {
            // This accessor pair follows the same read-through pattern as B0445044504450445хх, but
            // for a different static int field.
            get {
                if (b0445х04450445хх_jfieldId == System.IntPtr.Zero)
                    b0445х04450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b0445х04450445хх", "I");
                return Android.Runtime.JNIEnv.GetStaticIntField(class_ref, b0445х04450445хх_jfieldId);
            }
            // Writes go directly to the Java static. Managed code keeps no copy that could go
            // stale.
            set {
                if (b0445х04450445хх_jfieldId == System.IntPtr.Zero)
                    b0445х04450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b0445х04450445хх", "I");

                try {
                    Android.Runtime.JNIEnv.SetStaticField(class_ref, b0445х04450445хх_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// The cached field ID for B0445х04450445хх.
        /// </summary>
        static nint b0445х04450445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='b0445хх0445хх']"
        [Android.Runtime.Register("b0445хх0445хх")]
        public static string B0445хх0445хх {
            // This getter is read-only. It fetches the static string reference and converts it on
            // every call.
            get {
                if (b0445хх0445хх_jfieldId == System.IntPtr.Zero)
                    b0445хх0445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "b0445хх0445хх", "Ljava/lang/String;");
                nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField(class_ref, b0445хх0445хх_jfieldId);
                // GetString is given ownership of the local reference and frees it after the
                // conversion.
                return Android.Runtime.JNIEnv.GetString(__ret, (Android.Runtime.JniHandleOwnership)1);
            }
        }

        /// <summary>
        /// The cached field ID for the static string field.
        /// </summary>
        static nint b0445хх0445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='bх044504450445хх']"
        [Android.Runtime.Register("bх044504450445хх")]
        public static int Bх044504450445хх {
            // This is another static int field with the same lazy-ID, read-through access.
            get {
                if (bх044504450445хх_jfieldId == System.IntPtr.Zero)
                    bх044504450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "bх044504450445хх", "I");
                return Android.Runtime.JNIEnv.GetStaticIntField(class_ref, bх044504450445хх_jfieldId);
            }
            // The setter shares the cached ID, whichever accessor runs first.
            set {
                if (bх044504450445хх_jfieldId == System.IntPtr.Zero)
                    bх044504450445хх_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "bх044504450445хх", "I");

                try {
                    Android.Runtime.JNIEnv.SetStaticField(class_ref, bх044504450445хх_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// The cached field ID for Bх044504450445хх.
        /// </summary>
        static nint bх044504450445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='bхх04450445хх']"
        [Android.Runtime.Register("bхх04450445хх")]
        public string Bхх04450445хх {
            // This is another instance string field and works like B04450445х0445хх: it needs a
            // live Handle, and the read transfers the local reference to GetString.
            get {
                if (bхх04450445хх_jfieldId == System.IntPtr.Zero)
                    bхх04450445хх_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bхх04450445хх", "Ljava/lang/String;");
                nint __ret = Android.Runtime.JNIEnv.GetObjectField(Handle, bхх04450445хх_jfieldId);
                return Android.Runtime.JNIEnv.GetString(__ret, (Android.Runtime.JniHandleOwnership)1);
            }
            // The setter creates a temporary Java string, stores it, and deletes the local
            // reference in finally.
            set {
                if (bхх04450445хх_jfieldId == System.IntPtr.Zero)
                    bхх04450445хх_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bхх04450445хх", "Ljava/lang/String;");
                nint native_value = Android.Runtime.JNIEnv.NewString(value);
                try {
                    JNIEnv.SetField(Handle, bхх04450445хх_jfieldId, native_value);
                } finally {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The cached instance field ID for Bхх04450445хх.
        /// </summary>
        static nint bхх04450445хх_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/field[@name='bхххх0445х']"
        [Android.Runtime.Register("bхххх0445х")]
        public static int Bхххх0445х {
            // This is the last static int field accessor, with the same lazy-ID, read-through
            // behavior.
            get {
                if (bхххх0445х_jfieldId == System.IntPtr.Zero)
                    bхххх0445х_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "bхххх0445х", "I");
                return Android.Runtime.JNIEnv.GetStaticIntField(class_ref, bхххх0445х_jfieldId);
            }
            // The write lands directly in the Java static.
            set {
                if (bхххх0445х_jfieldId == System.IntPtr.Zero)
                    bхххх0445х_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "bхххх0445х", "I");

                try {
                    Android.Runtime.JNIEnv.SetStaticField(class_ref, bхххх0445х_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// The cached field ID for Bхххх0445х.
        /// </summary>
        static nint bхххх0445х_jfieldId;

        /// <summary>
        /// FindClass fills this value by reference on first use, and every later call returns the
        /// stored class reference instead of searching again. Every field and method lookup in this
        /// class depends on it.
        /// </summary>
        internal static nint java_class_handle;

        /// <summary>
        /// This property is the single entry point for the Java class, and every accessor and
        /// wrapper uses it for ID lookups and static calls.
        /// </summary>
        internal static nint class_ref {
            get {
                return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/kkmkkm", ref java_class_handle);
            }
        }

        /// <summary>
        /// The virtual wrappers compare GetType() with ThresholdType. When the object is a managed
        /// subclass, they call the Java method nonvirtually on this class.
        /// </summary>
        protected override nint ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Kkmkkm); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object. The transfer argument
        /// says whether the wrapper takes over the passed reference.
        /// </summary>
        protected Kkmkkm (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The cached constructor method ID, used only when the exact Kkmkkm type is being
        /// constructed.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/constructor[@name='kkmkkm' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe Kkmkkm (string? p0, string? p1, string? p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle here means a Java object was already attached during base
            // construction. Creating another one would leave two Java peers for one managed
            // object.
            if (Handle != IntPtr.Zero)
                return;

            // Each string becomes a local reference that must live until the constructor call
            // finishes. All three are deleted in the finally block.
            var native_p0 = JNIEnv.NewString (p0);
            var native_p1 = JNIEnv.NewString (p1);
            var native_p2 = JNIEnv.NewString (p2);
            try {
                // The argument array lives on the stack only for this call. Its slots must follow
                // the order in the constructor signature.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // A managed subclass has to be created through its own type. This makes the Java
                // object belong to the subclass's Java class, so that class's overrides can be
                // reached from Java.
                if (GetType () != typeof (Kkmkkm)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Creation is split in two steps so that Handle is set on this object before
                    // FinishCreateInstance runs the Java constructor with the arguments.
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
                    return;
                }

                // For the exact type, the constructor ID is cached once and the Java class from
                // class_ref is instantiated directly.
                if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
            } finally {
                // The three string references are released whether creation succeeded or threw.
                // The Java object keeps whatever references it stored.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// The cached method ID for this static no-argument int method.
        /// </summary>
        static IntPtr id_b043D043D043D043Dнн;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043D043D043D043Dнн' and count(parameter)=0]"
        [Register("b043D043D043D043Dнн", "()I", "")]
        public static int B043D043D043D043Dнн() {
            // The "()I" signature means no parameters and an int result. It must match the Java
            // method or the lookup fails.
            if (id_b043D043D043D043Dнн == IntPtr.Zero)
                id_b043D043D043D043Dнн = JNIEnv.GetStaticMethodID (class_ref, "b043D043D043D043Dнн", "()I");
            try {
                // A static call needs only the class reference, not an instance Handle.
                return JNIEnv.CallStaticIntMethod (class_ref, id_b043D043D043D043Dнн);
            } finally {
            }
        }

        /// <summary>
        /// This static field holds the callback delegate, which keeps it reachable for as long as
        /// Java code may call it.
        /// </summary>
        private static Delegate? cb_b043D043D043Dн043Dн;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on B043D043D043Dн043Dн names this method. The runtime calls it
        /// when a managed subclass overrides that method and its native callback has to be
        /// registered with Java.
        /// </summary>
        private static Delegate GetB043D043D043Dн043DнHandler() {
            if (cb_b043D043D043Dн043Dн == null)
                cb_b043D043D043Dн043Dн = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_B043D043D043Dн043Dн);
            return cb_b043D043D043Dн043Dн;
        }

        private static IntPtr n_B043D043D043Dн043Dн (IntPtr jnienv, IntPtr native__this)
        {
            // This looks up the managed object that belongs to the Java receiver. DoNotTransfer is
            // used because the reference belongs to the calling JNI frame.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmkkm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The call goes through the virtual method, so a managed override runs. Its string
            // result becomes a new local reference that Java receives as the return value.
            return JNIEnv.NewString (__this.B043D043D043Dн043Dн ());
        }
#pragma warning restore 0169

        /// <summary>
        /// The cached method ID, used only on the exact-type path.
        /// </summary>
        static IntPtr id_b043D043D043Dн043Dн;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043D043D043Dн043Dн' and count(parameter)=0]"
        [Register("b043D043D043Dн043Dн", "()Ljava/lang/String;", "GetB043D043D043Dн043DнHandler")]
        public virtual unsafe string? B043D043D043Dн043Dн() {
            // The method ID is resolved lazily through class_ref, the same way as the field IDs.
            if (id_b043D043D043Dн043Dн == IntPtr.Zero)
                id_b043D043D043Dн043Dн = JNIEnv.GetMethodID (class_ref, "b043D043D043Dн043Dн", "()Ljava/lang/String;");
            try {
                // For the exact type, a normal virtual call lets Java dispatch. For a subclass,
                // the call is nonvirtual to this class's Java implementation. A virtual call there
                // would route back into the managed override, so a base call from that override
                // would recurse. The subclass path looks up the method ID on every call and does
                // not cache it.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b043D043D043Dн043Dн), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b043D043D043Dн043Dн", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_b043D043Dнн043Dн_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043D043Dнн043Dн' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("b043D043Dнн043Dн", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool B043D043Dнн043Dн(string? p0) {
            // The "(Ljava/lang/String;)Z" signature means one string parameter and a boolean
            // result.
            if (id_b043D043Dнн043Dн_Ljava_lang_String_ == IntPtr.Zero)
                id_b043D043Dнн043Dн_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b043D043Dнн043Dн", "(Ljava/lang/String;)Z");
            // The argument becomes a local reference, which the finally block releases after the
            // call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The boolean comes back directly from the JNI call, so no result reference needs
                // cleanup.
                var __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_b043D043Dнн043Dн_Ljava_lang_String_, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_b043Dн043Dн043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043Dн043Dн043Dн' and count(parameter)=2 and parameter[1][@type='com.threatmetrix.TrustDefender.ggdgdg'] and parameter[2][@type='java.lang.String']]"
        [Register("b043Dн043Dн043Dн", "(Lcom/threatmetrix/TrustDefender/ggdgdg;Ljava/lang/String;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string> B043Dн043Dн043Dн(global::Com.Threatmetrix.TrustDefender.Ggdgdg p0, string? p1) {
            // The signature declares a Java object parameter of class ggdgdg, a string, and a Map
            // result.
            if (id_b043Dн043Dн043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_ == IntPtr.Zero)
                id_b043Dн043Dн043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b043Dн043Dн043Dн", "(Lcom/threatmetrix/TrustDefender/ggdgdg;Ljava/lang/String;)Ljava/util/Map;");
            // Only the string argument is converted to a new reference. p0 is passed through its
            // existing handle.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                // JValue takes p0's Java reference. That reference stays owned by p0, so it is not
                // deleted here.
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                // TransferLocalRef gives the returned local Map reference to the dictionary
                // wrapper. The null-forgiving operator only silences the compiler and does not
                // check for a null result.
                global::System.Collections.Generic.IDictionary<string, string> __rm = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_b043Dн043Dн043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                return __rm;
            } finally {
                // Only the temporary string reference is deleted here, because p0's reference
                // belongs to p0.
                JNIEnv.DeleteLocalRef (native_p1);
                // KeepAlive keeps p0 from being collected, and its Java reference from being
                // released, before the Java call has finished with it.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// This holds the callback delegate for the two-string virtual method and keeps it
        /// reachable.
        /// </summary>
        private static Delegate? cb_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The handler builds the delegate only on the first request and returns the stored one
        /// after that.
        /// </summary>
        private static Delegate GetB043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_Handler() {
            if (cb_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_B043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_);
            return cb_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls into managed code through this entry point when a managed subclass overrides
        /// B043Dнн043D043Dн.
        /// </summary>
        private static IntPtr n_B043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmkkm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument references are borrowed from the calling frame, so DoNotTransfer copies
            // the strings without freeing the references. A null Java string gives null, and the !
            // does not prevent that.
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The override's result is turned into a new local reference, which becomes Java's
            // return value.
            IntPtr __ret = JNIEnv.NewString (__this.B043Dнн043D043Dн (p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043Dнн043D043Dн' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register("b043Dнн043D043Dн", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetB043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe string? B043Dнн043D043Dн(string? p0, string? p1) {
            // The cached method ID is used on the exact-type path. The subclass path looks it up
            // again on every call.
            if (id_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b043Dнн043D043Dн", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            // Two local string references are created and both are deleted in finally, even if the
            // call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                string __ret;
                // This is the same dispatch choice as B043D043D043Dн043Dн. A nonvirtual call is
                // used for subclasses so that a base call from an override does not re-enter the
                // override.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b043Dнн043D043Dн_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b043Dнн043D043Dн", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        static IntPtr id_b043Dннн043Dн;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='b043Dннн043Dн' and count(parameter)=0]"
        [Register("b043Dннн043Dн", "()I", "")]
        public static int B043Dннн043Dн() {
            // The lazy method ID lookup for another static no-argument int method.
            if (id_b043Dннн043Dн == IntPtr.Zero)
                id_b043Dннн043Dн = JNIEnv.GetStaticMethodID (class_ref, "b043Dннн043Dн", "()I");
            try {
                // The int is returned directly. The empty finally has no effect.
                return JNIEnv.CallStaticIntMethod (class_ref, id_b043Dннн043Dн);
            } finally {
            }
        }

        /// <summary>
        /// This holds the callback delegate for the virtual method that returns Kkkkxx, keeping it
        /// reachable while Java may call it.
        /// </summary>
        private static Delegate? cb_bн043D043Dн043Dн_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The handler creates the wrapped delegate once and reuses it afterwards.
        /// </summary>
        private static Delegate GetBн043D043Dн043Dн_Ljava_lang_String_Handler() {
            if (cb_bн043D043Dн043Dн_Ljava_lang_String_ == null)
                cb_bн043D043Dн043Dн_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bн043D043Dн043Dн_Ljava_lang_String_);
            return cb_bн043D043Dн043Dн_Ljava_lang_String_;
        }

        private static IntPtr n_Bн043D043Dн043Dн_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The managed receiver is found without taking ownership of Java's reference.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmkkm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle turns the managed Kkkkxx result into a local reference that Java
            // receives as the return value.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Bн043D043Dн043Dн (p0));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_bн043D043Dн043Dн_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bн043D043Dн043Dн' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("bн043D043Dн043Dн", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/kkkkxx;", "GetBн043D043Dн043Dн_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.Kkkkxx? Bн043D043Dн043Dн(string? p0) {
            // The return signature names the Java class kkkkxx, which must match the Java method
            // for the lookup to succeed.
            if (id_bн043D043Dн043Dн_Ljava_lang_String_ == IntPtr.Zero)
                id_bн043D043Dн043Dн_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bн043D043Dн043Dн", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/kkkkxx;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Threatmetrix.TrustDefender.Kkkkxx __ret;
                // The returned reference is wrapped as Kkkkxx with TransferLocalRef, so the
                // wrapper takes it over. The subclass branch calls nonvirtually, for the same
                // recursion reason as the other virtual wrappers.
                if (GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (JNIEnv.CallObjectMethod (Handle, id_bн043D043Dн043Dн_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bн043D043Dн043Dн", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/kkkkxx;"), __args), JniHandleOwnership.TransferLocalRef)!;
                return __ret;
            } finally {
                // Only the argument string reference is released here. The result reference is
                // owned by the returned wrapper.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_bн043Dн043D043Dн_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bн043Dн043D043Dн' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("bн043Dн043D043Dн", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool Bн043Dн043D043Dн(string? p0) {
            // This uses the same pattern as B043D043Dнн043Dн: one string in and a boolean out,
            // with its own cached ID.
            if (id_bн043Dн043D043Dн_Ljava_lang_String_ == IntPtr.Zero)
                id_bн043Dн043D043Dн_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "bн043Dн043D043Dн", "(Ljava/lang/String;)Z");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The boolean comes back directly, and the finally block then deletes the argument
                // reference.
                var __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_bн043Dн043D043Dн_Ljava_lang_String_, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_bн043Dнн043Dн;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bн043Dнн043Dн' and count(parameter)=0]"
        [Register("bн043Dнн043Dн", "()I", "")]
        public static int Bн043Dнн043Dн() {
            // The lazy method ID lookup for another static no-argument int method.
            if (id_bн043Dнн043Dн == IntPtr.Zero)
                id_bн043Dнн043Dн = JNIEnv.GetStaticMethodID (class_ref, "bн043Dнн043Dн", "()I");
            try {
                // This static call uses only class_ref and needs no instance.
                return JNIEnv.CallStaticIntMethod (class_ref, id_bн043Dнн043Dн);
            } finally {
            }
        }

        /// <summary>
        /// This holds the callback delegate for the one-string virtual method that returns a
        /// string.
        /// </summary>
        private static Delegate? cb_bнн043Dн043Dн_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is created on the first request and reused after that.
        /// </summary>
        private static Delegate GetBнн043Dн043Dн_Ljava_lang_String_Handler() {
            if (cb_bнн043Dн043Dн_Ljava_lang_String_ == null)
                cb_bнн043Dн043Dн_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bнн043Dн043Dн_Ljava_lang_String_);
            return cb_bнн043Dн043Dн_Ljava_lang_String_;
        }

        private static IntPtr n_Bнн043Dн043Dн_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The managed receiver is found without taking ownership of Java's reference.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmkkm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument is copied from a borrowed reference and is not freed here.
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The override's string result becomes a new local reference returned to Java.
            IntPtr __ret = JNIEnv.NewString (__this.Bнн043Dн043Dн (p0));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_bнн043Dн043Dн_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bнн043Dн043Dн' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("bнн043Dн043Dн", "(Ljava/lang/String;)Ljava/lang/String;", "GetBнн043Dн043Dн_Ljava_lang_String_Handler")]
        public virtual unsafe string? Bнн043Dн043Dн(string? p0) {
            // The cached ID is used for the exact type. Subclasses look up the ID on every call.
            if (id_bнн043Dн043Dн_Ljava_lang_String_ == IntPtr.Zero)
                id_bнн043Dн043Dн_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bнн043Dн043Dн", "(Ljava/lang/String;)Ljava/lang/String;");
            // The argument's local reference is released in finally.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                string __ret;
                // Exact-type instances dispatch virtually, and subclasses call the Java
                // implementation on this class nonvirtually.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_bнн043Dн043Dн_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bнн043Dн043Dн", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_bннн043D043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bннн043D043Dн' and count(parameter)=2 and parameter[1][@type='com.threatmetrix.TrustDefender.ggdgdg'] and parameter[2][@type='java.lang.String']]"
        [Register("bннн043D043Dн", "(Lcom/threatmetrix/TrustDefender/ggdgdg;Ljava/lang/String;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string> Bннн043D043Dн(global::Com.Threatmetrix.TrustDefender.Ggdgdg p0, string? p1) {
            // This is the same signature and handling as B043Dн043Dн043Dн, with a separately
            // cached method ID.
            if (id_bннн043D043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_ == IntPtr.Zero)
                id_bннн043D043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "bннн043D043Dн", "(Lcom/threatmetrix/TrustDefender/ggdgdg;Ljava/lang/String;)Ljava/util/Map;");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                // p0 is passed through its own reference, which this method does not delete.
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                // The wrapper takes ownership of the returned Map reference. A null result is not
                // checked.
                global::System.Collections.Generic.IDictionary<string, string> __rm = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_bннн043D043Dн_Lcom_threatmetrix_TrustDefender_ggdgdg_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                // KeepAlive keeps p0's Java reference valid until the call has completed.
                global::System.GC.KeepAlive (p0);
            }
        }

        static IntPtr id_bнннн043Dн;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmkkm']/method[@name='bнннн043Dн' and count(parameter)=0]"
        [Register("bнннн043Dн", "()I", "")]
        public static int Bнннн043Dн() {
            // The lazy method ID lookup for the last static no-argument int method.
            if (id_bнннн043Dн == IntPtr.Zero)
                id_bнннн043Dн = JNIEnv.GetStaticMethodID (class_ref, "bнннн043Dн", "()I");
            try {
                // The int result is returned directly, with no references to release.
                return JNIEnv.CallStaticIntMethod (class_ref, id_bнннн043Dн);
            } finally {
            }
        }

    }
}
