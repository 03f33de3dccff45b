/*
 * Lets C# code use the Java class com/threatmetrix/TrustDefender/kkmmkk through JNI: it reads and
 * writes its static fields, calls its static and instance methods, and lets Java call back into C#
 * subclasses. Each member looks up its JNI field or method ID on first use and caches it in a
 * static IntPtr. Each lookup goes through class_ref, which resolves the Java class once and reuses
 * the handle. Instance methods dispatch virtually for a plain Kkmmkk and non-virtually for a C#
 * subclass. The n_ static methods are the native entry points Java invokes when a C# subclass
 * overrides a registered method; they wrap the raw handles and forward to the virtual C# method.
 */
using System;

using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']"
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/kkmmkk", DoNotGenerateAcw = true)]
    public unsafe class Kkmmkk : global::Java.Lang.Object
    {
        /// <summary>
        /// One cached JNI ID per bound member; IntPtr.Zero means "not looked up yet", so every
        /// accessor tests for zero before asking JNI for the ID and then reuses it on later calls.
        /// </summary>
        static IntPtr id_b044A044A044A044Aъ044A;
        static IntPtr id_b044Aъъъ044A044A;
        static IntPtr id_bъ044A044A044Aъ044A;
        static IntPtr id_bъъъ044Aъ044A;
        static IntPtr id_bъъъъ044A044A;
        static IntPtr id_ctor;
        static IntPtr id_b041904190419Й04190419;
        static IntPtr id_b0419Й0419Й04190419_Ljava_lang_Runnable_;
        static IntPtr id_b0419ЙЙ041904190419;
        static IntPtr id_b041FППППП_I;
        static IntPtr id_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I;
        static IntPtr id_bЙ04190419Й04190419;
        static IntPtr id_bЙ0419Й041904190419;
        static IntPtr id_bЙЙ0419041904190419;
        static IntPtr id_bЙЙЙ041904190419;
        static IntPtr id_bП041FПППП_Ljava_lang_Thread_ZI;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/field[@name='b044A044A044A044Aъ044A']"
        [Register("b044A044A044A044Aъ044A")]
        public static int B044A044A044A044Aъ044A
        {
            // Reads the Java static field on every call with no managed copy, so a change made on
            // the Java side is seen on the next read. The "I" signature is the JNI descriptor for
            // a Java int and must match the Java field's type or the ID lookup fails.
            get
            {
                if (id_b044A044A044A044Aъ044A == IntPtr.Zero)
                    id_b044A044A044A044Aъ044A = JNIEnv.GetStaticFieldID(class_ref, "b044A044A044A044Aъ044A", "I");

                return JNIEnv.GetStaticIntField(class_ref, id_b044A044A044A044Aъ044A);
            }

            set
            {
                // The setter repeats the lazy lookup because it may run before the getter ever
                // has.
                if (id_b044A044A044A044Aъ044A == IntPtr.Zero)
                    id_b044A044A044A044Aъ044A = JNIEnv.GetStaticFieldID(class_ref, "b044A044A044A044Aъ044A", "I");

                try
                {
					// Writes straight into the Java static field, so Java code reading it sees the
					// new value at once.
					JNIEnv.SetStaticField(class_ref, id_b044A044A044A044Aъ044A, value);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/field[@name='b044Aъъъ044A044A']"
        [Register("b044Aъъъ044A044A")]
        public static int B044Aъъъ044A044A
        {
            // Same read-through pattern as the property above, for a different Java int field.
            get
            {
                if (id_b044Aъъъ044A044A == IntPtr.Zero)
                    id_b044Aъъъ044A044A = JNIEnv.GetStaticFieldID(class_ref, "b044Aъъъ044A044A", "I");

                return JNIEnv.GetStaticIntField(class_ref, id_b044Aъъъ044A044A);
            }

            // Lookup repeated here so a set that comes first still has an ID.
            set
            {
                if (id_b044Aъъъ044A044A == IntPtr.Zero)
                    id_b044Aъъъ044A044A = JNIEnv.GetStaticFieldID(class_ref, "b044Aъъъ044A044A", "I");

                try
                {
					JNIEnv.SetStaticField(class_ref, id_b044Aъъъ044A044A, value);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/field[@name='bъ044A044A044Aъ044A']"
        [Register("bъ044A044A044Aъ044A")]
        public static int Bъ044A044A044Aъ044A
        {
            // Another Java static int field with the same lazy ID lookup and direct read.
            get
            {
                if (id_bъ044A044A044Aъ044A == IntPtr.Zero)
                    id_bъ044A044A044Aъ044A = JNIEnv.GetStaticFieldID(class_ref, "bъ044A044A044Aъ044A", "I");

                return JNIEnv.GetStaticIntField(class_ref, id_bъ044A044A044Aъ044A);
            }

            // Write path for this field; the lookup guard matches the getter's.
            set
            {
                if (id_bъ044A044A044Aъ044A == IntPtr.Zero)
                    id_bъ044A044A044Aъ044A = JNIEnv.GetStaticFieldID(class_ref, "bъ044A044A044Aъ044A", "I");

                try
                {
					JNIEnv.SetStaticField(class_ref, id_bъ044A044A044Aъ044A, value);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/field[@name='bъъъ044Aъ044A']"
        [Register("bъъъ044Aъ044A")]
        public static global::Java.Util.Concurrent.IExecutor Bъъъ044Aъ044A
        {
            // Get-only: the Java field holds an object of type java.util.concurrent.Executor, so
            // the descriptor is the full "L...;" class form rather than a primitive letter.
            get
            {
                if (id_bъъъ044Aъ044A == IntPtr.Zero)
                    id_bъъъ044Aъ044A = JNIEnv.GetStaticFieldID(class_ref, "bъъъ044Aъ044A", "Ljava/util/concurrent/Executor;");

				// GetStaticObjectField returns a JNI local reference; TransferLocalRef hands that
				// reference to GetObject, which takes charge of it, so this code does not delete
				// it itself.
				var __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor>(JNIEnv.GetStaticObjectField(class_ref, id_bъъъ044Aъ044A), JniHandleOwnership.TransferLocalRef);
				return __ret;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/field[@name='bъъъъ044A044A']"
        [Register("bъъъъ044A044A")]
        public static int Bъъъъ044A044A
        {
            // Fifth static int field, again read through on every access.
            get
            {
                if (id_bъъъъ044A044A == IntPtr.Zero)
                    id_bъъъъ044A044A = JNIEnv.GetStaticFieldID(class_ref, "bъъъъ044A044A", "I");

                return JNIEnv.GetStaticIntField(class_ref, id_bъъъъ044A044A);
            }

            // Setter for the same field; the ID is shared with the getter through
            // id_bъъъъ044A044A.
            set
            {
                if (id_bъъъъ044A044A == IntPtr.Zero)
                    id_bъъъъ044A044A = JNIEnv.GetStaticFieldID(class_ref, "bъъъъ044A044A", "I");

                try
                {
					JNIEnv.SetStaticField(class_ref, id_bъъъъ044A044A, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Holds the Java class reference that FindClass fills in through the ref parameter, so
        /// later class_ref reads reuse it instead of searching for the class again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every ID lookup and static call goes through this property, so the class is resolved
        /// before the first member access.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/kkmmkk", ref java_class_handle);
            }
        }

        /// <summary>
        /// The instance methods compare the runtime type against ThresholdType and, for subclasses,
        /// call through ThresholdClass, so these two must name this Java class and this C# type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Kkmmkk); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one returned from a call. The transfer
        /// value tells the base class whether it now owns the handle or must leave it to the
        /// caller.
        /// </summary>
        protected Kkmmkk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/constructor[@name='kkmmkk' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe Kkmmkk() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, a Java peer exists for this object, so making
            // another Java instance would leave two Java objects for one C# object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                // For a C# subclass, the instance is created from the managed type so that the
                // Java object built is the subclass's own Java counterpart, whose overridden
                // methods call back into C#.
                if (GetType () != typeof (Kkmmkk)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
					// Runs the no-argument Java constructor on the object already attached by
					// SetHandle.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact Kkmmkk: uses the Java class's own no-argument constructor "<init>" with
                // descriptor "()V", caching its ID like the other members.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);

                // Creation is split into start and finish so the managed peer is attached before
                // the Java constructor body runs; Java callbacks made during construction can then
                // find this C# object.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            }
            finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='b041904190419Й04190419' and count(parameter)=0]"
        [Register("b041904190419Й04190419", "()I", "")]
        public static int B041904190419Й04190419()
        {
            // Static methods cannot be overridden from C#, so this calls the Java method directly
            // with no virtual/non-virtual choice; "()I" means no arguments and an int result.
            if (id_b041904190419Й04190419 == IntPtr.Zero)
                id_b041904190419Й04190419 = JNIEnv.GetStaticMethodID(class_ref, "b041904190419Й04190419", "()I");
            try {
                return JNIEnv.CallStaticIntMethod(class_ref, id_b041904190419Й04190419);
            } finally {
            }
        }

        /// <summary>
        /// Caches the delegate Java uses to call into managed code. The getter's name is the third
        /// argument of the method's Register attribute, which is how the runtime finds it when
        /// wiring up an overriding subclass.
        /// </summary>
        private static Delegate cb_b0419Й0419Й04190419_Ljava_lang_Runnable_;
        private static Delegate GetB0419Й0419Й04190419_Ljava_lang_Runnable_Handler ()
        {
            // Built once; JNINativeWrapper wraps n_B0419Й0419Й04190419_Ljava_lang_Runnable_ so it
            // can be registered as a native method.
            if (cb_b0419Й0419Й04190419_Ljava_lang_Runnable_ == null)
                cb_b0419Й0419Й04190419_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_B0419Й0419Й04190419_Ljava_lang_Runnable_);
            return cb_b0419Й0419Й04190419_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Java calls this with raw handles. DoNotTransfer is used because Java still owns those
        /// references during the call.
        /// </summary>
        static IntPtr n_B0419Й0419Й04190419_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The Kmmmkk result goes back to Java as a new local reference, which the JNI caller
            // then owns.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B0419Й0419Й04190419 (p0));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='b0419Й0419Й04190419' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [Register("b0419Й0419Й04190419", "(Ljava/lang/Runnable;)Lcom/threatmetrix/TrustDefender/kmmmkk;", "GetB0419Й0419Й04190419_Ljava_lang_Runnable_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.Kmmmkk B0419Й0419Й04190419 (global::Java.Lang.IRunnable p0)
        {
            if (id_b0419Й0419Й04190419_Ljava_lang_Runnable_ == IntPtr.Zero)
                id_b0419Й0419Й04190419_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "b0419Й0419Й04190419", "(Ljava/lang/Runnable;)Lcom/threatmetrix/TrustDefender/kmmmkk;");
            try {
                // One stack-allocated argument slot, valid only for the duration of this call; the
                // slot order must follow the JNI signature.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A plain Kkmmkk uses normal virtual dispatch. A subclass calls Java's own
                // implementation non-virtually so that a C# override calling base does not loop
                // back into itself through Java. That path looks up the method ID on each call
                // instead of using the cache.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kmmmkk> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_b0419Й0419Й04190419_Ljava_lang_Runnable_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kmmmkk> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0419Й0419Й04190419", "(Ljava/lang/Runnable;)Lcom/threatmetrix/TrustDefender/kmmmkk;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps p0 reachable until the Java call returns; after its handle is copied into
                // the JValue nothing managed refers to p0, and collecting it early could
                // invalidate that handle.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='b0419ЙЙ041904190419' and count(parameter)=0]"
        [Register("b0419ЙЙ041904190419", "()I", "")]
        public static int B0419ЙЙ041904190419()
        {
            // Another static no-argument int call, resolved against class_ref like the other
            // static methods.
            if (id_b0419ЙЙ041904190419 == IntPtr.Zero)
                id_b0419ЙЙ041904190419 = JNIEnv.GetStaticMethodID(class_ref, "b0419ЙЙ041904190419", "()I");
            try {
                return JNIEnv.CallStaticIntMethod(class_ref, id_b0419ЙЙ041904190419);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the int-parameter method's Java-to-C# callback.
        /// </summary>
        private static Delegate cb_b041FППППП_I;
        private static Delegate GetB041FППППП_IHandler ()
        {
            if (cb_b041FППППП_I == null)
                cb_b041FППППП_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_B041FППППП_I);
            return cb_b041FППППП_I;
        }

        /// <summary>
        /// The int argument comes straight from Java without conversion; only the receiver handle
        /// needs wrapping.
        /// </summary>
        static void n_B041FППППП_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.B041FППППП (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='b041FППППП' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("b041FППППП", "(I)V", "GetB041FППППП_IHandler")]
        public virtual unsafe void B041FППППП (int p0)
        {
            // "(I)V": one int parameter, no return value.
            if (id_b041FППППП_I == IntPtr.Zero)
                id_b041FППППП_I = JNIEnv.GetMethodID (class_ref, "b041FППППП", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Same exact-type check as the other instance methods; a subclass goes non-virtual
                // to Java's implementation so a base call cannot recurse into its own override.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_b041FППППП_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041FППППП", "(I)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the three-argument callback; its Func type lists JNIEnv, this, bool,
        /// object handle, int and the returned handle.
        /// </summary>
        private static Delegate cb_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I;
        private static Delegate GetBЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_IHandler ()
        {
            if (cb_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I == null)
                cb_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, int, IntPtr>) n_BЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I);
            return cb_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I;
        }

        /// <summary>
        /// Only p1 is an object and needs wrapping; p0 and p2 arrive as plain values.
        /// </summary>
        static IntPtr n_BЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (native_p1, JniHandleOwnership.DoNotTransfer);
            // The THMStatusCode result is handed back to Java as a fresh local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BЙ04190419041904190419 (p0, p1, p2));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bЙ04190419041904190419' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='com.threatmetrix.TrustDefender.mkmkmk'] and parameter[3][@type='int']]"
        [Register("bЙ04190419041904190419", "(ZLcom/threatmetrix/TrustDefender/mkmkmk;I)Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetBЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_IHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.THMStatusCode BЙ04190419041904190419 (bool p0, global::Com.Threatmetrix.TrustDefender.Mkmkmk p1, int p2)
        {
            // The descriptor encodes boolean (Z), an mkmkmk object and int (I), and the result
            // type; it must match the Java declaration exactly or the lookup fails.
            if (id_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I == IntPtr.Zero)
                id_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I = JNIEnv.GetMethodID (class_ref, "bЙ04190419041904190419", "(ZLcom/threatmetrix/TrustDefender/mkmkmk;I)Lcom/threatmetrix/TrustDefender/THMStatusCode;");
            try {
                // Three slots filled in signature order: boolean, object, int.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_bЙ04190419041904190419_ZLcom_threatmetrix_TrustDefender_mkmkmk_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙ04190419041904190419", "(ZLcom/threatmetrix/TrustDefender/mkmkmk;I)Lcom/threatmetrix/TrustDefender/THMStatusCode;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only p1 carries a Java handle that could be released by collection; p0 and p2
                // are copied by value into the argument slots.
                GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bЙ04190419Й04190419' and count(parameter)=0]"
        [Register("bЙ04190419Й04190419", "()I", "")]
        public static int BЙ04190419Й04190419()
        {
            // Static int method call; like the others it returns the Java result directly.
            if (id_bЙ04190419Й04190419 == IntPtr.Zero)
                id_bЙ04190419Й04190419 = JNIEnv.GetStaticMethodID(class_ref, "bЙ04190419Й04190419", "()I");
            try {
                return JNIEnv.CallStaticIntMethod(class_ref, id_bЙ04190419Й04190419);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the first of the two no-argument void callbacks.
        /// </summary>
        private static Delegate cb_bЙ0419Й041904190419;
        private static Delegate GetBЙ0419Й041904190419Handler ()
        {
            if (cb_bЙ0419Й041904190419 == null)
                cb_bЙ0419Й041904190419 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BЙ0419Й041904190419);
            return cb_bЙ0419Й041904190419;
        }

        /// <summary>
        /// Forwards a Java call with no arguments to the C# virtual method; nothing is returned.
        /// </summary>
        static void n_BЙ0419Й041904190419 (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BЙ0419Й041904190419 ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bЙ0419Й041904190419' and count(parameter)=0]"
        [Register("bЙ0419Й041904190419", "()V", "GetBЙ0419Й041904190419Handler")]
        public virtual unsafe void BЙ0419Й041904190419 ()
        {
            // "()V": no parameters and no result, so no argument array is built.
            if (id_bЙ0419Й041904190419 == IntPtr.Zero)
                id_bЙ0419Й041904190419 = JNIEnv.GetMethodID (class_ref, "bЙ0419Й041904190419", "()V");
            try {

                // Same virtual/non-virtual split as above, without arguments.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_bЙ0419Й041904190419);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙ0419Й041904190419", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the second no-argument void callback.
        /// </summary>
        private static Delegate cb_bЙЙ0419041904190419;
        private static Delegate GetBЙЙ0419041904190419Handler ()
        {
            if (cb_bЙЙ0419041904190419 == null)
                cb_bЙЙ0419041904190419 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BЙЙ0419041904190419);
            return cb_bЙЙ0419041904190419;
        }

        /// <summary>
        /// Same forwarding shape as n_BЙ0419Й041904190419, for a different Java method.
        /// </summary>
        static void n_BЙЙ0419041904190419 (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BЙЙ0419041904190419 ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bЙЙ0419041904190419' and count(parameter)=0]"
        [Register("bЙЙ0419041904190419", "()V", "GetBЙЙ0419041904190419Handler")]
        public virtual unsafe void BЙЙ0419041904190419 ()
        {
            // The ID cached here serves only the exact-type branch; the subclass branch looks it
            // up again through ThresholdClass.
            if (id_bЙЙ0419041904190419 == IntPtr.Zero)
                id_bЙЙ0419041904190419 = JNIEnv.GetMethodID (class_ref, "bЙЙ0419041904190419", "()V");
            try {

                // A plain Kkmmkk dispatches virtually; a subclass reaches Java's own
                // implementation directly.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_bЙЙ0419041904190419);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЙЙ0419041904190419", "()V"));
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bЙЙЙ041904190419' and count(parameter)=0]"
        [Register("bЙЙЙ041904190419", "()I", "")]
        public static int BЙЙЙ041904190419()
        {
            // Last of the four static "()I" methods; each caches its own static method ID.
            if (id_bЙЙЙ041904190419 == IntPtr.Zero)
                id_bЙЙЙ041904190419 = JNIEnv.GetStaticMethodID(class_ref, "bЙЙЙ041904190419", "()I");
            try {
                return JNIEnv.CallStaticIntMethod(class_ref, id_bЙЙЙ041904190419);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmkk']/method[@name='bП041FПППП' and count(parameter)=3 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
        [Register("bП041FПППП", "(Ljava/lang/Thread;ZI)Z", "")]
        public static unsafe bool BП041FПППП(global::Java.Lang.Thread p0, bool p1, int p2)
        {
            // Static call with a Thread, a boolean and an int, returning a Java boolean ("Z").
            if (id_bП041FПППП_Ljava_lang_Thread_ZI == IntPtr.Zero)
                id_bП041FПППП_Ljava_lang_Thread_ZI = JNIEnv.GetStaticMethodID(class_ref, "bП041FПППП", "(Ljava/lang/Thread;ZI)Z");
            try {
                // Arguments go in the order Thread, boolean, int to match
                // "(Ljava/lang/Thread;ZI)Z".
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // The JNI boolean result comes back as a C# bool with no further wrapping.
                var __ret = JNIEnv.CallStaticBooleanMethod(class_ref, id_bП041FПППП_Ljava_lang_Thread_ZI, __args);
                return __ret;
            } finally {
                // Keeps the Thread wrapper alive until the static call returns, so its handle
                // stays valid while Java uses it.
                GC.KeepAlive (p0);
            }
        }
    }
}
