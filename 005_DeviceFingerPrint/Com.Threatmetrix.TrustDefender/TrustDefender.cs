/*
 * Exposes a Java class to C# through JNI, so that callers can read and write four static int
 * fields, fetch the shared instance, and call its instance and static methods, including Init and
 * two ProcessStrongAuthMessage overloads. Each field accessor and method looks up its JNI field or
 * method ID against class_ref the first time it runs and keeps it in a static IntPtr, so later
 * calls skip the lookup. Instance methods compare GetType() with ThresholdType to choose a virtual
 * or a nonvirtual JNI call, which lets managed subclasses override them without looping. Each n_
 * method, handed to the runtime as a cached delegate by its Get...Handler, carries a call from
 * Java back into the matching managed virtual method.
 */
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build that the Java class already exists, so no Java
    /// callable wrapper is generated for this type; the string is the JNI class name that class_ref
    /// resolves.
    /// </summary>
    [Register("com/threatmetrix/TrustDefender/TrustDefender", DoNotGenerateAcw = true)]
    public class TrustDefender : Dddgdg, IDdgggd
    {
        /// <summary>
        /// Cached JNI field ID for the static field below; it stays zero until the getter or setter
        /// first runs, and both share it, so either may run first.
        /// </summary>
        static IntPtr b04340434д0434д0434_jfieldId;

        /// <summary>
        /// Reads and writes the Java static int field directly on every access; nothing is cached
        /// on the managed side, so a get always returns the current Java value, including changes
        /// made from Java code.
        /// </summary>
        [Register("b04340434д0434д0434")]
        public static int B04340434д0434д0434
        {
            get
            {
                // Lazy lookup: on the first access the ID is zero and GetStaticFieldID resolves it
                // with descriptor "I" (int); on the second access the ID is non-zero and the
                // lookup is skipped.
                if (b04340434д0434д0434_jfieldId == IntPtr.Zero)
                    b04340434д0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04340434д0434д0434", "I");
                // The value comes straight from the Java class each time, not from a managed copy.
                return JNIEnv.GetStaticIntField(class_ref, b04340434д0434д0434_jfieldId);
            }
            set
            {
                if (b04340434д0434д0434_jfieldId == IntPtr.Zero)
                    b04340434д0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04340434д0434д0434", "I");
                // The write takes effect in Java immediately, so Java code reading the field sees
                // the new value at once.
                JNIEnv.SetStaticField(class_ref, b04340434д0434д0434_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached field ID for the second static int field, filled on first access by whichever
        /// accessor runs first.
        /// </summary>
        static IntPtr b0434дд0434д0434_jfieldId;

        /// <summary>
        /// Same direct read and write pattern as the field above, against the Java field named in
        /// the Register attribute.
        /// </summary>
        [Register("b0434дд0434д0434")]
        public static int B0434дд0434д0434
        {
            get
            {
                // The name and the "I" descriptor must match the Java field exactly, or
                // GetStaticFieldID fails at run time rather than at build time.
                if (b0434дд0434д0434_jfieldId == IntPtr.Zero)
                    b0434дд0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0434дд0434д0434", "I");
                return JNIEnv.GetStaticIntField(class_ref, b0434дд0434д0434_jfieldId);
            }
            set
            {
                if (b0434дд0434д0434_jfieldId == IntPtr.Zero)
                    b0434дд0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0434дд0434д0434", "I");
                JNIEnv.SetStaticField(class_ref, b0434дд0434д0434_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached field ID for the third static int field.
        /// </summary>
        static IntPtr bд0434д0434д0434_jfieldId;

        /// <summary>
        /// Direct JNI view of a Java static int; there is no managed backing store to keep in sync.
        /// </summary>
        [Register("bд0434д0434д0434")]
        public static int Bд0434д0434д0434
        {
            get
            {
                if (bд0434д0434д0434_jfieldId == IntPtr.Zero)
                    bд0434д0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bд0434д0434д0434", "I");
                return JNIEnv.GetStaticIntField(class_ref, bд0434д0434д0434_jfieldId);
            }
            set
            {
                if (bд0434д0434д0434_jfieldId == IntPtr.Zero)
                    bд0434д0434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bд0434д0434д0434", "I");
                JNIEnv.SetStaticField(class_ref, bд0434д0434д0434_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached field ID for the fourth static int field.
        /// </summary>
        static IntPtr bдд04340434д0434_jfieldId;

        /// <summary>
        /// Same pattern again; the Register name, the lookup name and the descriptor must agree for
        /// the get and set paths to reach the same Java field.
        /// </summary>
        [Register("bдд04340434д0434")]
        public static int Bдд04340434д0434
        {
            get
            {
                if (bдд04340434д0434_jfieldId == IntPtr.Zero)
                    bдд04340434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bдд04340434д0434", "I");
                return JNIEnv.GetStaticIntField(class_ref, bдд04340434д0434_jfieldId);
            }
            set
            {
                if (bдд04340434д0434_jfieldId == IntPtr.Zero)
                    bдд04340434д0434_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bдд04340434д0434", "I");
                JNIEnv.SetStaticField(class_ref, bдд04340434д0434_jfieldId, value);
            }
        }

        /// <summary>
        /// Handle to the Java class. FindClass fills it through the ref argument on the first use
        /// of class_ref and returns the stored handle after that, so the class is located only
        /// once.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Every ID lookup and static call in this type goes through this property, so each of them
        /// depends on the class lookup succeeding.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/TrustDefender", ref java_class_handle); }
        }

        /// <summary>
        /// The Java class whose own implementation the nonvirtual call path invokes when the object
        /// is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every instance method: equality means the object is exactly
        /// this wrapper type and not a managed subclass of it.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(TrustDefender); }
        }

        /// <summary>
        /// Used to wrap an existing Java object. The transfer value says whether the wrapper takes
        /// over the handle or leaves it with the caller. It is protected, so C# callers obtain an
        /// object through Instance.
        /// </summary>
        protected TrustDefender(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached method ID for the static getInstance method.
        /// </summary>
        static IntPtr id_getInstance;

        /// <summary>
        /// Each read calls Java's getInstance again rather than storing the wrapper in a managed
        /// field, so the result always reflects what the Java side returns at that moment.
        /// </summary>
        public static TrustDefender Instance
        {
            // The empty third argument means there is no handler to register, which fits a static
            // method that subclasses cannot override.
            [Register("getInstance", "()Lcom/threatmetrix/TrustDefender/TrustDefender;", "")]
            get
            {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID(class_ref, "getInstance", "()Lcom/threatmetrix/TrustDefender/TrustDefender;");
                // The static call returns a local reference owned by this frame.
                IntPtr instanceHandle = JNIEnv.CallStaticObjectMethod(class_ref, id_getInstance);
                // TransferLocalRef hands that local reference to GetObject, which releases it, so
                // no DeleteLocalRef is needed here.
                return Java.Lang.Object.GetObject<TrustDefender>(instanceHandle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the first no-argument void method; it is
        /// created once and reused.
        /// </summary>
        static Delegate cb_b044B044B044Bы044B044B044B;

        /// <summary>
        /// Named as the connector in the method's Register attribute; the runtime calls it when
        /// binding a Java subclass's native method, so Java calls reach
        /// n_B044B044B044Bы044B044B044B.
        /// </summary>
        static Delegate GetB044B044B044Bы044B044B044BHandler()
        {
            // CreateDelegate wraps the static method so that a managed exception is passed to Java
            // instead of crossing the JNI boundary unhandled.
            if (cb_b044B044B044Bы044B044B044B == null)
                cb_b044B044B044Bы044B044B044B = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_B044B044B044Bы044B044B044B));
            return cb_b044B044B044Bы044B044B044B;
        }

        /// <summary>
        /// Entry point from Java: it turns the raw this handle into its managed peer and calls the
        /// virtual method, so a C# override runs when Java invokes the method.
        /// </summary>
        static void n_B044B044B044Bы044B044B044B(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling Java frame; taking
            // ownership here would free a reference the caller still uses.
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.B044B044B044Bы044B044B044B();
        }

        static IntPtr id_b044B044B044Bы044B044B044B;

        /// <summary>
        /// Maps this virtual method to the Java method, "()V" meaning no arguments and a void
        /// return, and names the handler getter that routes Java calls back here.
        /// </summary>
        [Register("b044B044B044Bы044B044B044B", "()V", "GetB044B044B044Bы044B044B044BHandler")]
        public virtual void B044B044B044Bы044B044B044B()
        {
            if (id_b044B044B044Bы044B044B044B == IntPtr.Zero)
                id_b044B044B044Bы044B044B044B = JNIEnv.GetMethodID(class_ref, "b044B044B044Bы044B044B044B", "()V");

            // Example: a managed subclass whose override calls base makes GetType() differ from
            // ThresholdType, so the nonvirtual call runs the Java class's own code; a virtual call
            // there would dispatch to the Java override and back into the managed override in an
            // endless loop.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_b044B044B044Bы044B044B044B);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b044B044B044Bы044B044B044B", "()V"));
        }

        /// <summary>
        /// Cached ID for a static method with descriptor "()I", meaning no arguments and an int
        /// result.
        /// </summary>
        static IntPtr id_b044B044B044Bыы044B044B;

        /// <summary>
        /// A static Java call with no connector; subclasses cannot override it, so no dispatch
        /// choice is made.
        /// </summary>
        [Register("b044B044B044Bыы044B044B", "()I", "")]
        public static int B044B044B044Bыы044B044B()
        {
            if (id_b044B044B044Bыы044B044B == IntPtr.Zero)
                id_b044B044B044Bыы044B044B = JNIEnv.GetStaticMethodID(class_ref, "b044B044B044Bыы044B044B", "()I");
            // The int comes back by value, so there is no reference to release.
            return JNIEnv.CallStaticIntMethod(class_ref, id_b044B044B044Bыы044B044B);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the six-argument method that returns a
        /// string.
        /// </summary>
        static Delegate cb_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        static Delegate GetB044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler()
        {
            if (cb_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == null)
                cb_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_B044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_));
            return cb_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;
        }

        /// <summary>
        /// Converts each raw JNI argument to its managed form, calls the virtual method and turns
        /// its string result into a Java string for the caller.
        /// </summary>
        static IntPtr n_B044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // All four strings are copied into managed strings, and none of the handles is taken
            // over, since the Java caller owns them.
            string first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string third = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            string fourth = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            // The two callback arguments are resolved to their managed interface wrappers so that
            // a C# override can call them back.
            var promptCallback = Java.Lang.Object.GetObject<StrongAuth.IStrongAuthPromptCallback>(native_p4, JniHandleOwnership.DoNotTransfer);
            var notifier = Java.Lang.Object.GetObject<IEndNotifier>(native_p5, JniHandleOwnership.DoNotTransfer);
            // NewString creates a new local reference, which JNI hands to the Java caller as the
            // method's return value.
            return JNIEnv.NewString(self.B044Bы044B044Bы044B044B(first, second, third, fourth, promptCallback, notifier));
        }

        static IntPtr id_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        /// <summary>
        /// The descriptor lists four strings, a prompt callback and an end notifier in that order,
        /// returning a string; the managed parameters p0 to p5 must keep that order.
        /// </summary>
        [Register("b044Bы044B044Bы044B044B", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthPromptCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;", "GetB044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
        public virtual unsafe string B044Bы044B044Bы044B044B(string p0, string p1, string p2, string p3, StrongAuth.IStrongAuthPromptCallback p4, IEndNotifier p5)
        {
            // One constant feeds both the cached lookup and the nonvirtual lookup, so the two
            // paths cannot drift apart.
            const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthPromptCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;";
            if (id_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
                id_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID(class_ref, "b044Bы044B044Bы044B044B", signature);

            // The four strings become Java local references before the try block so that the
            // finally block can always free them.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try
            {
                // The buffer holds exactly six JValues, one per parameter in descriptor order; a
                // count or order that differs from the descriptor would hand the wrong values to
                // Java.
                JValue* args = stackalloc JValue[6];
                args[0] = new JValue(native_p0);
                args[1] = new JValue(native_p1);
                args[2] = new JValue(native_p2);
                args[3] = new JValue(native_p3);
                // The two callback objects are passed by their Java handles inside JValue, not
                // converted like the strings.
                args[4] = new JValue(p4);
                args[5] = new JValue(p5);

                IntPtr result;
                // The same dispatch choice as the void methods, here keeping the object result for
                // conversion.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_b044Bы044B044Bы044B044B_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthPromptCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b044Bы044B044Bы044B044B", signature), args);
                // GetString copies the Java string into a managed string and, under
                // TransferLocalRef, deletes the result's local reference.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The string references are freed even when the Java call throws; repeated calls
                // would otherwise leave local references piling up in the current JNI frame.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                // KeepAlive keeps the callback wrappers reachable until the call has finished, so
                // their Java handles stay valid while Java uses them.
                GC.KeepAlive(p4);
                GC.KeepAlive(p5);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the override that takes a Kkxkxx.Kkkxxx
        /// and returns an Xxxkkk.
        /// </summary>
        static Delegate cb_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;

        static Delegate GetB044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler()
        {
            if (cb_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == null)
                cb_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_B044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_));
            return cb_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;
        }

        /// <summary>
        /// Resolves this and the argument to managed peers, then calls the override, so a further
        /// C# override of it runs when Java invokes the method.
        /// </summary>
        static IntPtr n_B044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var argument = Java.Lang.Object.GetObject<Kkxkxx.Kkkxxx>(native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the Java peer of the returned
            // object.
            return JNIEnv.ToLocalJniHandle(self.B044Bы044Bы044B044B044B(argument));
        }

        static IntPtr id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;

        /// <summary>
        /// Overrides a member of the base type; the Register attribute ties it to the Java method
        /// with this exact descriptor, where "$" marks a nested Java class.
        /// </summary>
        [Register("b044Bы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)Lcom/threatmetrix/TrustDefender/xxxkkk;", "GetB044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
        public override unsafe Xxxkkk B044Bы044Bы044B044B044B(Kkxkxx.Kkkxxx p0)
        {
            const string signature = "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)Lcom/threatmetrix/TrustDefender/xxxkkk;";
            if (id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == IntPtr.Zero)
                id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNIEnv.GetMethodID(class_ref, "b044Bы044Bы044B044B044B", signature);
            try
            {
                // One argument, so a one-slot buffer; the object is passed by its handle.
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0);

                IntPtr result;
                // Same dispatch choice as the other instance methods, keeping the object result.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b044Bы044Bы044B044B044B", signature), args);
                // The returned local reference passes to GetObject, which releases it once the
                // managed wrapper is found or made.
                return Java.Lang.Object.GetObject<Xxxkkk>(result, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The argument wrapper is kept reachable until the Java call returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the second no-argument void method.
        /// </summary>
        static Delegate cb_b044Bыы044B044B044B044B;

        static Delegate GetB044Bыы044B044B044B044BHandler()
        {
            if (cb_b044Bыы044B044B044B044B == null)
                cb_b044Bыы044B044B044B044B = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_B044Bыы044B044B044B044B));
            return cb_b044Bыы044B044B044B044B;
        }

        /// <summary>
        /// Java entry point that forwards to the managed virtual method on the resolved peer.
        /// </summary>
        static void n_B044Bыы044B044B044B044B(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.B044Bыы044B044B044B044B();
        }

        static IntPtr id_b044Bыы044B044B044B044B;

        /// <summary>
        /// "()V" method with the same layout as the first one; the Register name must match the
        /// Java method exactly, as only the name tells the two apart.
        /// </summary>
        [Register("b044Bыы044B044B044B044B", "()V", "GetB044Bыы044B044B044B044BHandler")]
        public virtual void B044Bыы044B044B044B044B()
        {
            if (id_b044Bыы044B044B044B044B == IntPtr.Zero)
                id_b044Bыы044B044B044B044B = JNIEnv.GetMethodID(class_ref, "b044Bыы044B044B044B044B", "()V");

            // Same dispatch choice, so a managed subclass calling base reaches the Java
            // implementation without looping.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_b044Bыы044B044B044B044B);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b044Bыы044B044B044B044B", "()V"));
        }

        /// <summary>
        /// Cached ID for the second static "()I" method.
        /// </summary>
        static IntPtr id_b044Bыы044Bы044B044B;

        /// <summary>
        /// Static int call with no override path, the same shape as the first one.
        /// </summary>
        [Register("b044Bыы044Bы044B044B", "()I", "")]
        public static int B044Bыы044Bы044B044B()
        {
            if (id_b044Bыы044Bы044B044B == IntPtr.Zero)
                id_b044Bыы044Bы044B044B = JNIEnv.GetStaticMethodID(class_ref, "b044Bыы044Bы044B044B", "()I");
            return JNIEnv.CallStaticIntMethod(class_ref, id_b044Bыы044Bы044B044B);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the void override that takes a
        /// Kkxkxx.Kkkxxx.
        /// </summary>
        static Delegate cb_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;

        static Delegate GetB044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler()
        {
            if (cb_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == null)
                cb_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_B044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_));
            return cb_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;
        }

        /// <summary>
        /// Java entry point: resolves both handles without taking them over and calls the managed
        /// override, which returns nothing to convert.
        /// </summary>
        static void n_B044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var argument = Java.Lang.Object.GetObject<Kkxkxx.Kkkxxx>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.B044Bыыы044B044B044B(argument);
        }

        static IntPtr id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;

        /// <summary>
        /// Same argument as the Xxxkkk-returning override but with a void result; the JNI
        /// descriptor, not the argument list, separates the two.
        /// </summary>
        [Register("b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", "GetB044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
        public override unsafe void B044Bыыы044B044B044B(Kkxkxx.Kkkxxx p0)
        {
            if (id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == IntPtr.Zero)
                id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNIEnv.GetMethodID(class_ref, "b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V");
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0);

                // The void dispatch has no result, so after the call only the finally block
                // remains.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V"), args);
            }
            finally
            {
                // Keeps the argument wrapper reachable for the whole Java call.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached ID for the third static "()I" method.
        /// </summary>
        static IntPtr id_bы044Bы044Bы044B044B;

        /// <summary>
        /// Another static int call; each of these static methods keeps its own cached ID.
        /// </summary>
        [Register("bы044Bы044Bы044B044B", "()I", "")]
        public static int Bы044Bы044Bы044B044B()
        {
            if (id_bы044Bы044Bы044B044B == IntPtr.Zero)
                id_bы044Bы044Bы044B044B = JNIEnv.GetStaticMethodID(class_ref, "bы044Bы044Bы044B044B", "()I");
            return JNIEnv.CallStaticIntMethod(class_ref, id_bы044Bы044Bы044B044B);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the override that takes a Config and
        /// returns a Ddgggg.
        /// </summary>
        static Delegate cb_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;

        static Delegate GetBы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler()
        {
            if (cb_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == null)
                cb_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_));
            return cb_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;
        }

        /// <summary>
        /// Converts the Config handle to its managed peer, calls the override and returns a new
        /// local reference to the Ddgggg result.
        /// </summary>
        static IntPtr n_Bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var config = Java.Lang.Object.GetObject<Config>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Bы044Bыы044B044B044B(config));
        }

        static IntPtr id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;

        /// <summary>
        /// Overrides a base member; the descriptor takes a Config and returns a Ddgggg.
        /// </summary>
        [Register("bы044Bыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)Lcom/threatmetrix/TrustDefender/ddgggg;", "GetBы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
        public override unsafe Ddgggg Bы044Bыы044B044B044B(Config p0)
        {
            const string signature = "(Lcom/threatmetrix/TrustDefender/Config;)Lcom/threatmetrix/TrustDefender/ddgggg;";
            if (id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == IntPtr.Zero)
                id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNIEnv.GetMethodID(class_ref, "bы044Bыы044B044B044B", signature);
            try
            {
                JValue* args = stackalloc JValue[1];
                // The Config is passed by its Java handle.
                args[0] = new JValue(p0);

                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bы044Bыы044B044B044B", signature), args);
                // The result's local reference passes to GetObject, which releases it.
                return Java.Lang.Object.GetObject<Ddgggg>(result, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the void override that takes a Config.
        /// </summary>
        static Delegate cb_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;

        static Delegate GetBыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler()
        {
            if (cb_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == null)
                cb_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_));
            return cb_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;
        }

        /// <summary>
        /// Java entry point that resolves the Config and calls the managed override.
        /// </summary>
        static void n_Bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var config = Java.Lang.Object.GetObject<Config>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Bыы044Bы044B044B044B(config);
        }

        static IntPtr id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;

        /// <summary>
        /// Same Config argument as the previous override, but void; the two have different Java
        /// names and descriptors.
        /// </summary>
        [Register("bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V", "GetBыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
        public override unsafe void Bыы044Bы044B044B044B(Config p0)
        {
            if (id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == IntPtr.Zero)
                id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNIEnv.GetMethodID(class_ref, "bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V");
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0);

                // Void dispatch, chosen by comparing the runtime type with ThresholdType.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V"), args);
            }
            finally
            {
                // The Config wrapper stays reachable until Java has returned.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the third no-argument void method.
        /// </summary>
        static Delegate cb_bыыы044B044B044B044B;

        static Delegate GetBыыы044B044B044B044BHandler()
        {
            if (cb_bыыы044B044B044B044B == null)
                cb_bыыы044B044B044B044B = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Bыыы044B044B044B044B));
            return cb_bыыы044B044B044B044B;
        }

        /// <summary>
        /// Forwards a Java call to the managed virtual method on the resolved peer.
        /// </summary>
        static void n_Bыыы044B044B044B044B(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Bыыы044B044B044B044B();
        }

        static IntPtr id_bыыы044B044B044B044B;

        /// <summary>
        /// Third "()V" method; the descriptor is shared with the other two no-argument void
        /// methods, so only the name picks the target.
        /// </summary>
        [Register("bыыы044B044B044B044B", "()V", "GetBыыы044B044B044B044BHandler")]
        public virtual void Bыыы044B044B044B044B()
        {
            if (id_bыыы044B044B044B044B == IntPtr.Zero)
                id_bыыы044B044B044B044B = JNIEnv.GetMethodID(class_ref, "bыыы044B044B044B044B", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_bыыы044B044B044B044B);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bыыы044B044B044B044B", "()V"));
        }

        /// <summary>
        /// Cached ID for the fourth static "()I" method.
        /// </summary>
        static IntPtr id_bыыы044Bы044B044B;

        /// <summary>
        /// Static int call, the last of its kind in this type.
        /// </summary>
        [Register("bыыы044Bы044B044B", "()I", "")]
        public static int Bыыы044Bы044B044B()
        {
            if (id_bыыы044Bы044B044B == IntPtr.Zero)
                id_bыыы044Bы044B044B = JNIEnv.GetStaticMethodID(class_ref, "bыыы044Bы044B044B", "()I");
            return JNIEnv.CallStaticIntMethod(class_ref, id_bыыы044Bы044B044B);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of Init.
        /// </summary>
        static Delegate cb_init_Landroid_content_Context_Ljava_lang_String_;

        static Delegate GetInit_Landroid_content_Context_Ljava_lang_String_Handler()
        {
            if (cb_init_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_init_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_Init_Landroid_content_Context_Ljava_lang_String_));
            return cb_init_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for init: the Context becomes its managed wrapper, the string is
        /// copied, and the managed Init runs, so a C# override sees both.
        /// </summary>
        static void n_Init_Landroid_content_Context_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            self.Init(context, value);
        }

        static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_;

        /// <summary>
        /// Maps Init to Java's init taking an Android Context and a string, returning void.
        /// </summary>
        [Register("init", "(Landroid/content/Context;Ljava/lang/String;)V", "GetInit_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void Init(Context p0, string p1)
        {
            if (id_init_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_init_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;)V");

            // Only the string needs a new local reference; the Context already has a Java handle
            // and goes through JValue as it is.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue* args = stackalloc JValue[2];
                args[0] = new JValue(p0);
                args[1] = new JValue(native_p1);

                // The dispatch choice lets a managed subclass override Init and still call the
                // Java version through base.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_init_Landroid_content_Context_Ljava_lang_String_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "init", "(Landroid/content/Context;Ljava/lang/String;)V"), args);
            }
            finally
            {
                // The string reference is released whether or not init throws, and the Context
                // wrapper is kept alive until the call ends.
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the ProcessStrongAuthMessage overload
        /// that takes a StrongAuthConfiguration.
        /// </summary>
        static Delegate cb_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        static Delegate GetProcessStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler()
        {
            if (cb_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == null)
                cb_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_ProcessStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_));
            return cb_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;
        }

        /// <summary>
        /// Resolves the configuration, callback and notifier to managed wrappers, calls the managed
        /// overload and returns its string as a new Java local reference.
        /// </summary>
        static IntPtr n_ProcessStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var configuration = Java.Lang.Object.GetObject<StrongAuth.StrongAuthConfiguration>(native_p0, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<StrongAuth.IStrongAuthCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            var notifier = Java.Lang.Object.GetObject<IEndNotifier>(native_p2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.ProcessStrongAuthMessage(configuration, callback, notifier));
        }

        /// <summary>
        /// Each overload keeps its own ID field because the Java name is the same and only the
        /// descriptors differ; sharing one field would send calls to whichever overload was looked
        /// up first.
        /// </summary>
        static IntPtr id_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        /// <summary>
        /// The first Java argument is StrongAuth$StrongAuthConfiguration; the descriptor, not the
        /// name, selects this overload on the Java side.
        /// </summary>
        [Register("processStrongAuthMessage", "(Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;", "GetProcessStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
        public virtual unsafe string ProcessStrongAuthMessage(StrongAuth.StrongAuthConfiguration p0, StrongAuth.IStrongAuthCallback p1, IEndNotifier p2)
        {
            const string signature = "(Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthConfiguration;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;";
            if (id_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
                id_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID(class_ref, "processStrongAuthMessage", signature);
            // No strings are created here, so the finally block only keeps the three wrappers
            // reachable.
            try
            {
                JValue* args = stackalloc JValue[3];
                args[0] = new JValue(p0);
                args[1] = new JValue(p1);
                // All three arguments are passed as object handles in descriptor order:
                // configuration, callback, notifier.
                args[2] = new JValue(p2);

                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_processStrongAuthMessage_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthConfiguration_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "processStrongAuthMessage", signature), args);
                // The Java string result is copied into a managed string and its local reference
                // released.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of the overload whose first argument is a
        /// general Java object.
        /// </summary>
        static Delegate cb_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        static Delegate GetProcessStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler()
        {
            if (cb_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == null)
                cb_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_ProcessStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_));
            return cb_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;
        }

        static IntPtr n_ProcessStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var self = Java.Lang.Object.GetObject<TrustDefender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The first argument is wrapped as a plain Java.Lang.Object, whatever its Java class.
            var message = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<StrongAuth.IStrongAuthCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            var notifier = Java.Lang.Object.GetObject<IEndNotifier>(native_p2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.ProcessStrongAuthMessage(message, callback, notifier));
        }

        static IntPtr id_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_;

        /// <summary>
        /// C# picks between the two overloads by the static type of the first argument; one typed
        /// only as Java.Lang.Object reaches this overload, which calls the Java method with the
        /// Object descriptor.
        /// </summary>
        [Register("processStrongAuthMessage", "(Ljava/lang/Object;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;", "GetProcessStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_Handler")]
        public virtual unsafe string ProcessStrongAuthMessage(Java.Lang.Object p0, StrongAuth.IStrongAuthCallback p1, IEndNotifier p2)
        {
            const string signature = "(Ljava/lang/Object;Lcom/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback;Lcom/threatmetrix/TrustDefender/EndNotifier;)Ljava/lang/String;";
            if (id_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ == IntPtr.Zero)
                id_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_ = JNIEnv.GetMethodID(class_ref, "processStrongAuthMessage", signature);
            try
            {
                // Three slots in descriptor order: the object, the callback and the notifier.
                JValue* args = stackalloc JValue[3];
                args[0] = new JValue(p0);
                args[1] = new JValue(p1);
                args[2] = new JValue(p2);

                IntPtr result;
                // Same dispatch choice as the other overload; both branches use the Object
                // descriptor held in signature.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_processStrongAuthMessage_Ljava_lang_Object_Lcom_threatmetrix_TrustDefender_StrongAuth_StrongAuthCallback_Lcom_threatmetrix_TrustDefender_EndNotifier_, args);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "processStrongAuthMessage", signature), args);
                // Under TransferLocalRef the result handle is released after its text is copied
                // into a managed string.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // All three wrappers stay reachable until the Java call returns, so their handles
                // are still valid while Java reads them.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }
    }
}
