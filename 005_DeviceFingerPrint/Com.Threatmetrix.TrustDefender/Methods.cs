/*
 * Exposes a Java class to C# through JNI. Four static int properties read and write Java static
 * fields of the same names. Four static methods call Java static methods that return int. The
 * remaining instance methods call Java methods that return a string, take a string or a string
 * array, or take nothing. Every member looks up its JNI field or method ID against class_ref on
 * first use and caches it in a static field. Each overridable instance method is paired with a
 * static n_ callback and a Get…Handler factory, named in its Register attribute, through which
 * Java calls into an override in a C# subclass.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    public partial class Kkkmkk
    {
        /// <summary>
        /// Reads and writes the Java static int field of the same name, using JNI type signature
        /// "I". The getter and the setter share the cached ID at 26, so whichever runs first
        /// performs the lookup.
        /// </summary>
        [Register ("b044A044Aъ044A044Aъ")]
        public static int B044A044Aъ044A044Aъ {
            get {
                // IntPtr.Zero means the ID is not resolved yet. After the first lookup, every
                // later access skips GetStaticFieldID.
                if (b044A044Aъ044A044Aъ_jfieldId == IntPtr.Zero)
                    b044A044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044A044Aъ044A044Aъ", "I");
                // class_ref resolves and caches the Java class handle, so the Java class must be
                // loadable at this point.
                return JNIEnv.GetStaticIntField (class_ref, b044A044Aъ044A044Aъ_jfieldId);
            }
            set {
                if (b044A044Aъ044A044Aъ_jfieldId == IntPtr.Zero)
                    b044A044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044A044Aъ044A044Aъ", "I");
                // The empty finally adds no cleanup. An int value creates no JNI reference that
                // would need releasing.
                try {
                    JNIEnv.SetStaticField (class_ref, b044A044Aъ044A044Aъ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID shared by both accessors above. It stays IntPtr.Zero until the first
        /// get or set.
        /// </summary>
        static IntPtr b044A044Aъ044A044Aъ_jfieldId;

        /// <summary>
        /// Same accessor pattern as the property above, for another static int field, with its own
        /// cached ID at 45.
        /// </summary>
        [Register ("b044Aъъ044A044Aъ")]
        public static int B044Aъъ044A044Aъ {
            get {
                if (b044Aъъ044A044Aъ_jfieldId == IntPtr.Zero)
                    b044Aъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044Aъ", "I");
                return JNIEnv.GetStaticIntField (class_ref, b044Aъъ044A044Aъ_jfieldId);
            }
            set {
                if (b044Aъъ044A044Aъ_jfieldId == IntPtr.Zero)
                    b044Aъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044Aъ", "I");
                try {
                    JNIEnv.SetStaticField (class_ref, b044Aъъ044A044Aъ_jfieldId, value);
                } finally {
                }
            }
        }

        static IntPtr b044Aъъ044A044Aъ_jfieldId;

        /// <summary>
        /// Same accessor pattern again, for a third static int field, whose ID is cached at 64.
        /// </summary>
        [Register ("bъ044Aъ044A044Aъ")]
        public static int Bъ044Aъ044A044Aъ {
            get {
                if (bъ044Aъ044A044Aъ_jfieldId == IntPtr.Zero)
                    bъ044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044Aъ", "I");
                return JNIEnv.GetStaticIntField (class_ref, bъ044Aъ044A044Aъ_jfieldId);
            }
            set {
                if (bъ044Aъ044A044Aъ_jfieldId == IntPtr.Zero)
                    bъ044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044Aъ", "I");
                try {
                    JNIEnv.SetStaticField (class_ref, bъ044Aъ044A044Aъ_jfieldId, value);
                } finally {
                }
            }
        }

        static IntPtr bъ044Aъ044A044Aъ_jfieldId;

        /// <summary>
        /// Same accessor pattern again, for a fourth static int field, whose ID is cached at 83.
        /// </summary>
        [Register ("bъъ044A044A044Aъ")]
        public static int Bъъ044A044A044Aъ {
            get {
                if (bъъ044A044A044Aъ_jfieldId == IntPtr.Zero)
                    bъъ044A044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъ044A044A044Aъ", "I");
                return JNIEnv.GetStaticIntField (class_ref, bъъ044A044A044Aъ_jfieldId);
            }
            set {
                if (bъъ044A044A044Aъ_jfieldId == IntPtr.Zero)
                    bъъ044A044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъ044A044A044Aъ", "I");
                try {
                    JNIEnv.SetStaticField (class_ref, bъъ044A044A044Aъ_jfieldId, value);
                } finally {
                }
            }
        }

        static IntPtr bъъ044A044A044Aъ_jfieldId;

        /// <summary>
        /// Holds the callback delegate for the string method at 103. It is built once by the
        /// factory below and then reused.
        /// </summary>
        static Delegate cb_b04190419041904190419Й;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the method at 103 names this factory. The runtime calls it to
        /// get the callback when a C# subclass overrides that method. The null check means the
        /// delegate is created only once.
        /// </summary>
        static Delegate GetB04190419041904190419ЙHandler ()
        {
            if (cb_b04190419041904190419Й == null)
                cb_b04190419041904190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B04190419041904190419Й);
            return cb_b04190419041904190419Й;
        }

        /// <summary>
        /// Java calls this when the method runs on an object backed by a C# peer. It finds the
        /// managed object for the Java this without taking over the caller's reference. It then
        /// calls the C# method, which may be an override, and turns the result into a new Java
        /// string local reference for the return.
        /// </summary>
        static IntPtr n_B04190419041904190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.B04190419041904190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the Java instance method with signature ()Ljava/lang/String;. It is looked
        /// up on class_ref on the first call.
        /// </summary>
        static IntPtr id_b04190419041904190419Й;
        [Register ("b04190419041904190419Й", "()Ljava/lang/String;", "GetB04190419041904190419ЙHandler")]
        public virtual unsafe string B04190419041904190419Й ()
        {
            if (id_b04190419041904190419Й == IntPtr.Zero)
                id_b04190419041904190419Й = JNIEnv.GetMethodID (class_ref, "b04190419041904190419Й", "()Ljava/lang/String;");
            try {

                // ThresholdType is Kkkmkk, so this branch is taken only for exact instances. A
                // subclass takes the else branch, which calls the Java implementation
                // non-virtually on ThresholdClass. This way a C# override that calls base does not
                // travel back through Java into itself. The non-virtual method ID is looked up
                // again on every such call.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b04190419041904190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b04190419041904190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the second string-returning method. It has the same lifecycle as
        /// the field at 85.
        /// </summary>
        static Delegate cb_b04190419Й04190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named in the Register attribute at 134. It creates the delegate on first request
        /// and reuses it after that.
        /// </summary>
        static Delegate GetB04190419Й04190419ЙHandler ()
        {
            if (cb_b04190419Й04190419Й == null)
                cb_b04190419Й04190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B04190419Й04190419Й);
            return cb_b04190419Й04190419Й;
        }

        /// <summary>
        /// Bridges a Java call into the C# method at 135, so an override in a subclass receives it,
        /// and returns its result as a Java string.
        /// </summary>
        static IntPtr n_B04190419Й04190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.B04190419Й04190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for the second ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_b04190419Й04190419Й;
        [Register ("b04190419Й04190419Й", "()Ljava/lang/String;", "GetB04190419Й04190419ЙHandler")]
        public virtual unsafe string B04190419Й04190419Й ()
        {
            if (id_b04190419Й04190419Й == IntPtr.Zero)
                id_b04190419Й04190419Й = JNIEnv.GetMethodID (class_ref, "b04190419Й04190419Й", "()Ljava/lang/String;");
            try {

                // Exact instances call virtually. Subclasses call the Java base implementation
                // non-virtually, as explained at 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b04190419Й04190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b04190419Й04190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached ID for a static Java method with signature ()I.
        /// </summary>
        static IntPtr id_b04190419ЙЙ0419Й;
        /// <summary>
        /// The handler connector is empty, so Java never calls back into C# for this method and it
        /// cannot be overridden. It calls the Java static method on class_ref directly, without the
        /// exact-type check.
        /// </summary>
        [Register ("b04190419ЙЙ0419Й", "()I", "")]
        public static unsafe int B04190419ЙЙ0419Й ()
        {
            if (id_b04190419ЙЙ0419Й == IntPtr.Zero)
                id_b04190419ЙЙ0419Й = JNIEnv.GetStaticMethodID (class_ref, "b04190419ЙЙ0419Й", "()I");
            try {
                // The int comes back by value, so there is no JNI reference to release.
                return JNIEnv.CallStaticIntMethod  (class_ref, id_b04190419ЙЙ0419Й);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the string-array method at 183, which returns a boolean.
        /// </summary>
        static Delegate cb_b04190419ЙЙЙ0419_arrayLjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 182. Its delegate type matches the callback's (env, this, array) -&gt;
        /// bool shape.
        /// </summary>
        static Delegate GetB04190419ЙЙЙ0419_arrayLjava_lang_String_Handler ()
        {
            if (cb_b04190419ЙЙЙ0419_arrayLjava_lang_String_ == null)
                cb_b04190419ЙЙЙ0419_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_B04190419ЙЙЙ0419_arrayLjava_lang_String_);
            return cb_b04190419ЙЙЙ0419_arrayLjava_lang_String_;
        }

        /// <summary>
        /// The Java array is copied into a new C# string[] and passed to the C# method, which may
        /// be an override. Afterwards, the C# elements are written back into the Java array, so
        /// element changes made by the override reach the Java caller.
        /// </summary>
        static bool n_B04190419ЙЙЙ0419_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the array reference with the Java caller, so it is not freed
            // here.
            string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
            bool __ret = __this.B04190419ЙЙЙ0419 (p0);
            // If the conversion produced null, there is nothing to copy back.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the Java method with signature ([Ljava/lang/String;)Z.
        /// </summary>
        static IntPtr id_b04190419ЙЙЙ0419_arrayLjava_lang_String_;
        [Register ("b04190419ЙЙЙ0419", "([Ljava/lang/String;)Z", "GetB04190419ЙЙЙ0419_arrayLjava_lang_String_Handler")]
        public virtual unsafe bool B04190419ЙЙЙ0419 (string[] p0)
        {
            if (id_b04190419ЙЙЙ0419_arrayLjava_lang_String_ == IntPtr.Zero)
                id_b04190419ЙЙЙ0419_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b04190419ЙЙЙ0419", "([Ljava/lang/String;)Z");
            // Creates a Java string array from p0 as a local reference, which must be released in
            // the finally block below.
            var native_p0 = JNIEnv.NewArray (p0);
            bool __ret;
            try {
                // A single stack-allocated JValue holds the array argument. It is valid only
                // during this call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);

                // Exact instances call virtually. Subclasses call the Java implementation
                // non-virtually, for the reason given at 109.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod  (Handle, id_b04190419ЙЙЙ0419_arrayLjava_lang_String_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b04190419ЙЙЙ0419", "([Ljava/lang/String;)Z"), __args);
            } finally {
                // This runs even if the Java call throws. When p0 is not null, Java-side changes
                // to the elements are copied back into p0, and then the local reference is freed.
                // Freeing it stops repeated calls from filling the JNI local reference table.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
            // Keeps p0 reachable until the call and the copy-back have both finished.
            GC.KeepAlive (p0);
            return __ret;
        }

        /// <summary>
        /// Callback delegate for the third string-returning method at 225.
        /// </summary>
        static Delegate cb_b0419Й041904190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 224. It builds the delegate for the callback below once.
        /// </summary>
        static Delegate GetB0419Й041904190419ЙHandler ()
        {
            if (cb_b0419Й041904190419Й == null)
                cb_b0419Й041904190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B0419Й041904190419Й);
            return cb_b0419Й041904190419Й;
        }

        /// <summary>
        /// Maps the Java this to its C# peer and returns that peer's string result as a Java
        /// string.
        /// </summary>
        static IntPtr n_B0419Й041904190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.B0419Й041904190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the third ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_b0419Й041904190419Й;
        [Register ("b0419Й041904190419Й", "()Ljava/lang/String;", "GetB0419Й041904190419ЙHandler")]
        public virtual unsafe string B0419Й041904190419Й ()
        {
            if (id_b0419Й041904190419Й == IntPtr.Zero)
                id_b0419Й041904190419Й = JNIEnv.GetMethodID (class_ref, "b0419Й041904190419Й", "()Ljava/lang/String;");
            try {

                // Same dispatch as at 109: a virtual call for exact instances, a non-virtual call
                // for subclasses.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b0419Й041904190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0419Й041904190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_b0419Й0419Й0419Й;
        /// <summary>
        /// No handler connector is given, so this is a direct static call on class_ref that C#
        /// cannot override.
        /// </summary>
        [Register ("b0419Й0419Й0419Й", "()I", "")]
        public static unsafe int B0419Й0419Й0419Й ()
        {
            if (id_b0419Й0419Й0419Й == IntPtr.Zero)
                id_b0419Й0419Й0419Й = JNIEnv.GetStaticMethodID (class_ref, "b0419Й0419Й0419Й", "()I");
            try {
                return JNIEnv.CallStaticIntMethod  (class_ref, id_b0419Й0419Й0419Й);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the fourth string-returning method at 269.
        /// </summary>
        static Delegate cb_b0419ЙЙ04190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 268. It creates the delegate on first request.
        /// </summary>
        static Delegate GetB0419ЙЙ04190419ЙHandler ()
        {
            if (cb_b0419ЙЙ04190419Й == null)
                cb_b0419ЙЙ04190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B0419ЙЙ04190419Й);
            return cb_b0419ЙЙ04190419Й;
        }

        /// <summary>
        /// Bridges a Java call to the C# method at 269 and wraps the result as a Java string.
        /// </summary>
        static IntPtr n_B0419ЙЙ04190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.B0419ЙЙ04190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the fourth ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_b0419ЙЙ04190419Й;
        [Register ("b0419ЙЙ04190419Й", "()Ljava/lang/String;", "GetB0419ЙЙ04190419ЙHandler")]
        public virtual unsafe string B0419ЙЙ04190419Й ()
        {
            if (id_b0419ЙЙ04190419Й == IntPtr.Zero)
                id_b0419ЙЙ04190419Й = JNIEnv.GetMethodID (class_ref, "b0419ЙЙ04190419Й", "()Ljava/lang/String;");
            try {

                // A virtual call for exact instances, a non-virtual call for subclasses, as at
                // 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b0419ЙЙ04190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0419ЙЙ04190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the method at 302, which takes a string and returns nothing.
        /// </summary>
        static Delegate cb_b0419ЙЙЙЙ0419_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 301. Because the method returns nothing, the delegate is an Action
        /// rather than a Func.
        /// </summary>
        static Delegate GetB0419ЙЙЙЙ0419_Ljava_lang_String_Handler ()
        {
            if (cb_b0419ЙЙЙЙ0419_Ljava_lang_String_ == null)
                cb_b0419ЙЙЙЙ0419_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B0419ЙЙЙЙ0419_Ljava_lang_String_);
            return cb_b0419ЙЙЙЙ0419_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into C# without freeing the caller's reference, then
        /// passes it to the C# method, which may be an override. Nothing is returned to Java.
        /// </summary>
        static void n_B0419ЙЙЙЙ0419_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.B0419ЙЙЙЙ0419 (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the Java method with signature (Ljava/lang/String;)V.
        /// </summary>
        static IntPtr id_b0419ЙЙЙЙ0419_Ljava_lang_String_;
        [Register ("b0419ЙЙЙЙ0419", "(Ljava/lang/String;)V", "GetB0419ЙЙЙЙ0419_Ljava_lang_String_Handler")]
        public virtual unsafe void B0419ЙЙЙЙ0419 (string p0)
        {
            if (id_b0419ЙЙЙЙ0419_Ljava_lang_String_ == IntPtr.Zero)
                id_b0419ЙЙЙЙ0419_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b0419ЙЙЙЙ0419", "(Ljava/lang/String;)V");
            // Creates a new Java string from p0 as a local reference, which the finally block
            // releases.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // A single JValue slot on the stack carries the string reference as the only
                // argument.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);

                // Exact instances call virtually. Subclasses call the Java implementation
                // non-virtually, as at 109.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_b0419ЙЙЙЙ0419_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0419ЙЙЙЙ0419", "(Ljava/lang/String;)V"), __args);
            } finally {
                // The string reference is released whether or not the Java call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Callback delegate for the fifth string-returning method at 338.
        /// </summary>
        static Delegate cb_bЙ0419041904190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 337. It creates the delegate once.
        /// </summary>
        static Delegate GetBЙ0419041904190419ЙHandler ()
        {
            if (cb_bЙ0419041904190419Й == null)
                cb_bЙ0419041904190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BЙ0419041904190419Й);
            return cb_bЙ0419041904190419Й;
        }

        /// <summary>
        /// Maps the Java this to its C# peer and returns the peer's result as a Java string.
        /// </summary>
        static IntPtr n_BЙ0419041904190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.BЙ0419041904190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the fifth ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_bЙ0419041904190419Й;
        [Register ("bЙ0419041904190419Й", "()Ljava/lang/String;", "GetBЙ0419041904190419ЙHandler")]
        public virtual unsafe string BЙ0419041904190419Й ()
        {
            if (id_bЙ0419041904190419Й == IntPtr.Zero)
                id_bЙ0419041904190419Й = JNIEnv.GetMethodID (class_ref, "bЙ0419041904190419Й", "()Ljava/lang/String;");
            try {

                // Same exact-type versus subclass dispatch as at 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_bЙ0419041904190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙ0419041904190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_bЙ04190419Й0419Й;
        /// <summary>
        /// This is a direct static call with no override path, like the method at 151.
        /// </summary>
        [Register ("bЙ04190419Й0419Й", "()I", "")]
        public static unsafe int BЙ04190419Й0419Й ()
        {
            if (id_bЙ04190419Й0419Й == IntPtr.Zero)
                id_bЙ04190419Й0419Й = JNIEnv.GetStaticMethodID (class_ref, "bЙ04190419Й0419Й", "()I");
            try {
                return JNIEnv.CallStaticIntMethod  (class_ref, id_bЙ04190419Й0419Й);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the sixth string-returning method at 382.
        /// </summary>
        static Delegate cb_bЙ0419Й04190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 381. It creates the delegate on first request.
        /// </summary>
        static Delegate GetBЙ0419Й04190419ЙHandler ()
        {
            if (cb_bЙ0419Й04190419Й == null)
                cb_bЙ0419Й04190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BЙ0419Й04190419Й);
            return cb_bЙ0419Й04190419Й;
        }

        /// <summary>
        /// Bridges a Java call to the C# method at 382 and wraps the result as a Java string.
        /// </summary>
        static IntPtr n_BЙ0419Й04190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.BЙ0419Й04190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the sixth ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_bЙ0419Й04190419Й;
        [Register ("bЙ0419Й04190419Й", "()Ljava/lang/String;", "GetBЙ0419Й04190419ЙHandler")]
        public virtual unsafe string BЙ0419Й04190419Й ()
        {
            if (id_bЙ0419Й04190419Й == IntPtr.Zero)
                id_bЙ0419Й04190419Й = JNIEnv.GetMethodID (class_ref, "bЙ0419Й04190419Й", "()Ljava/lang/String;");
            try {

                // Same dispatch as at 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_bЙ0419Й04190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙ0419Й04190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the second method that takes a string and returns nothing, at 415.
        /// </summary>
        static Delegate cb_bЙ0419ЙЙЙ0419_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 414. It wraps the void callback below.
        /// </summary>
        static Delegate GetBЙ0419ЙЙЙ0419_Ljava_lang_String_Handler ()
        {
            if (cb_bЙ0419ЙЙЙ0419_Ljava_lang_String_ == null)
                cb_bЙ0419ЙЙЙ0419_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BЙ0419ЙЙЙ0419_Ljava_lang_String_);
            return cb_bЙ0419ЙЙЙ0419_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string into C# without releasing the caller's reference and passes it to
        /// the C# method.
        /// </summary>
        static void n_BЙ0419ЙЙЙ0419_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.BЙ0419ЙЙЙ0419 (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the second (Ljava/lang/String;)V method.
        /// </summary>
        static IntPtr id_bЙ0419ЙЙЙ0419_Ljava_lang_String_;
        [Register ("bЙ0419ЙЙЙ0419", "(Ljava/lang/String;)V", "GetBЙ0419ЙЙЙ0419_Ljava_lang_String_Handler")]
        public virtual unsafe void BЙ0419ЙЙЙ0419 (string p0)
        {
            if (id_bЙ0419ЙЙЙ0419_Ljava_lang_String_ == IntPtr.Zero)
                id_bЙ0419ЙЙЙ0419_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bЙ0419ЙЙЙ0419", "(Ljava/lang/String;)V");
            // Creates a local Java string reference from p0. It is freed in finally even if the
            // call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);

                // Same exact-type versus subclass dispatch as at 109.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_bЙ0419ЙЙЙ0419_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙ0419ЙЙЙ0419", "(Ljava/lang/String;)V"), __args);
            } finally {
                // Releases the argument's local reference once the Java call has ended, whether it
                // returned or threw.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Callback delegate for the seventh string-returning method at 451.
        /// </summary>
        static Delegate cb_bЙЙ041904190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 450. It creates the delegate once.
        /// </summary>
        static Delegate GetBЙЙ041904190419ЙHandler ()
        {
            if (cb_bЙЙ041904190419Й == null)
                cb_bЙЙ041904190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BЙЙ041904190419Й);
            return cb_bЙЙ041904190419Й;
        }

        /// <summary>
        /// Maps the Java this to its C# peer and returns the peer's result as a Java string.
        /// </summary>
        static IntPtr n_BЙЙ041904190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.BЙЙ041904190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the seventh ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_bЙЙ041904190419Й;
        [Register ("bЙЙ041904190419Й", "()Ljava/lang/String;", "GetBЙЙ041904190419ЙHandler")]
        public virtual unsafe string BЙЙ041904190419Й ()
        {
            if (id_bЙЙ041904190419Й == IntPtr.Zero)
                id_bЙЙ041904190419Й = JNIEnv.GetMethodID (class_ref, "bЙЙ041904190419Й", "()Ljava/lang/String;");
            try {

                // Same dispatch as at 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_bЙЙ041904190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙЙ041904190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_bЙЙ0419Й0419Й;
        /// <summary>
        /// A direct static call on class_ref with no override path.
        /// </summary>
        [Register ("bЙЙ0419Й0419Й", "()I", "")]
        public static unsafe int BЙЙ0419Й0419Й ()
        {
            if (id_bЙЙ0419Й0419Й == IntPtr.Zero)
                id_bЙЙ0419Й0419Й = JNIEnv.GetStaticMethodID (class_ref, "bЙЙ0419Й0419Й", "()I");
            try {
                return JNIEnv.CallStaticIntMethod  (class_ref, id_bЙЙ0419Й0419Й);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the eighth string-returning method at 495.
        /// </summary>
        static Delegate cb_bЙЙЙ04190419Й;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 494. It creates the delegate on first request.
        /// </summary>
        static Delegate GetBЙЙЙ04190419ЙHandler ()
        {
            if (cb_bЙЙЙ04190419Й == null)
                cb_bЙЙЙ04190419Й = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BЙЙЙ04190419Й);
            return cb_bЙЙЙ04190419Й;
        }

        /// <summary>
        /// Bridges a Java call to the C# method at 495 and wraps the result as a Java string.
        /// </summary>
        static IntPtr n_BЙЙЙ04190419Й (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.BЙЙЙ04190419Й ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the eighth ()Ljava/lang/String; method.
        /// </summary>
        static IntPtr id_bЙЙЙ04190419Й;
        [Register ("bЙЙЙ04190419Й", "()Ljava/lang/String;", "GetBЙЙЙ04190419ЙHandler")]
        public virtual unsafe string BЙЙЙ04190419Й ()
        {
            if (id_bЙЙЙ04190419Й == IntPtr.Zero)
                id_bЙЙЙ04190419Й = JNIEnv.GetMethodID (class_ref, "bЙЙЙ04190419Й", "()Ljava/lang/String;");
            try {

                // Same exact-type versus subclass dispatch as at 109.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_bЙЙЙ04190419Й), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙЙЙ04190419Й", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the method at 527, which takes no arguments and returns nothing.
        /// </summary>
        static Delegate cb_bЙЙЙЙЙ0419;
#pragma warning disable 0169
        /// <summary>
        /// Factory named at 526. It uses an Action&lt;IntPtr, IntPtr&gt; because the method has
        /// neither arguments nor a result.
        /// </summary>
        static Delegate GetBЙЙЙЙЙ0419Handler ()
        {
            if (cb_bЙЙЙЙЙ0419 == null)
                cb_bЙЙЙЙЙ0419 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BЙЙЙЙЙ0419);
            return cb_bЙЙЙЙЙ0419;
        }

        /// <summary>
        /// Maps the Java this to its C# peer and calls the method, which may be an override.
        /// Nothing is returned.
        /// </summary>
        static void n_BЙЙЙЙЙ0419 (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.Kkkmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BЙЙЙЙЙ0419 ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the Java method with signature ()V.
        /// </summary>
        static IntPtr id_bЙЙЙЙЙ0419;
        [Register ("bЙЙЙЙЙ0419", "()V", "GetBЙЙЙЙЙ0419Handler")]
        public virtual unsafe void BЙЙЙЙЙ0419 ()
        {
            if (id_bЙЙЙЙЙ0419 == IntPtr.Zero)
                id_bЙЙЙЙЙ0419 = JNIEnv.GetMethodID (class_ref, "bЙЙЙЙЙ0419", "()V");
            try {

                // Same dispatch as at 109, here with no argument array and no result to convert.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_bЙЙЙЙЙ0419);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙЙЙЙЙ0419", "()V"));
            } finally {
            }
        }
    }
}
