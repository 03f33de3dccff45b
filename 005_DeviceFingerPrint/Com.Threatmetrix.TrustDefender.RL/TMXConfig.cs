/*
 * Exposes a Java configuration class to managed code through JNI. Each public member resolves a
 * Java field or method ID once, keeps it in a static IntPtr, and forwards the call with its
 * arguments packed into JValue slots. Every lookup goes through class_ref, so the Java class must
 * resolve before any ID can be fetched. Each virtual method is paired with a static n_ callback
 * and a Get...Handler that builds a delegate for it, so Java code can call into managed overrides
 * on a subclass. Every Set, Enable and Disable method returns a TMXConfig wrapped from the Java
 * method's result.
 */
using Android.Runtime;
using System;

namespace Com.Threatmetrix.TrustDefender.RL
{
    /// <summary>
    /// Ties this managed type to the Java class with the slash-separated name. DoNotGenerateAcw =
    /// true means no Java callable wrapper is produced for TMXConfig itself, because the Java class
    /// is expected to exist in the app already.
    /// </summary>
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXConfig", DoNotGenerateAcw = true)]
    public class TMXConfig : global::Java.Lang.Object
    {

        /// <summary>
        /// Cached JNI field ID for the Java static int read by B00760076v0076vv. IntPtr.Zero means
        /// the lookup has not run yet, so the first get pays for GetStaticFieldID and later gets
        /// reuse the ID.
        /// </summary>
        static IntPtr b00760076v0076vv_jfieldId;
        [global::Android.Runtime.Register("b00760076v0076vv")]
        public static int B00760076v0076vv
        {
            // Only the field ID is cached, never the value. Each get reads the Java static again,
            // so a change made on the Java side shows up on the next read. If the field is missing
            // or is not an int, the first lookup raises a Java error that surfaces as an exception
            // here.
            get
            {
                if (b00760076v0076vv_jfieldId == IntPtr.Zero)
                    b00760076v0076vv_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b00760076v0076vv", "I");
                // GetStaticIntField matches the "I" signature used in the lookup. Reading the same
                // ID through an accessor for another width would give a wrong value, so the
                // signature and the accessor must change together.
                return JNIEnv.GetStaticIntField(class_ref, b00760076v0076vv_jfieldId);
            }
        }

        /// <summary>
        /// Field ID cache for Bv0076v0076vv. It follows the same lazy pattern as the field above:
        /// zero until the first read, then fixed for the life of the process.
        /// </summary>
        static IntPtr bv0076v0076vv_jfieldId;
        [global::Android.Runtime.Register("bv0076v0076vv")]
        public static int Bv0076v0076vv
        {
            // Reads a Java static int on each call. Two threads that race on the first read can
            // both run the lookup, and each stores an ID for the same field of the same class.
            get
            {
                // The lookup uses class_ref, so reading this property also forces the class
                // reference to resolve if nothing else has done so yet.
                if (bv0076v0076vv_jfieldId == IntPtr.Zero)
                    bv0076v0076vv_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bv0076v0076vv", "I");
                return JNIEnv.GetStaticIntField(class_ref, bv0076v0076vv_jfieldId);
            }
        }

        /// <summary>
        /// Field ID cache for Bvv00760076vv, the third static int exposed by this type. It starts
        /// at IntPtr.Zero and is filled on the first get.
        /// </summary>
        static IntPtr bvv00760076vv_jfieldId;
        [global::Android.Runtime.Register("bvv00760076vv")]
        public static int Bvv00760076vv
        {
            // Like the other two static properties, this has no setter, so managed code can only
            // read the Java value and cannot change it through this wrapper.
            get
            {
                // The name string passed to GetStaticFieldID must match the Java field exactly,
                // including case. The Register attribute above carries the same name for the
                // binding runtime.
                if (bvv00760076vv_jfieldId == IntPtr.Zero)
                    bvv00760076vv_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bvv00760076vv", "I");
                return JNIEnv.GetStaticIntField(class_ref, bvv00760076vv_jfieldId);
            }
        }

        /// <summary>
        /// Holds the class reference that JNIEnv.FindClass fills in on first use. It is passed by
        /// ref so that later calls reuse the stored handle instead of searching for the class
        /// again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Shared by every field, method and constructor lookup in this type, so all cached IDs
        /// here belong to this one Java class. It is internal, which lets other code in the same
        /// assembly reach the same reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // The name is in JNI form, with slashes instead of dots, and must agree with the
                // Register attribute on the class. A mismatch makes every member of this type fail
                // at its first lookup.
                return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXConfig", ref java_class_handle);
            }
        }


        /// <summary>
        /// Used by the nonvirtual branches below. When the instance is a managed subclass, the
        /// method ID is looked up on this class, so the Java implementation declared here runs
        /// instead of any override further down.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every instance method. Only an exact match takes the ordinary
        /// virtual JNI call. Every subclass, whether or not it overrides anything, takes the
        /// nonvirtual path.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(TMXConfig); }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; GetObject reaches this path when
        /// it wraps results such as the TMXConfig values the setters return. transfer says whether
        /// the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected TMXConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached ID of the Java no-argument constructor, used only when the exact type being built
        /// is TMXConfig.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Creates a new Java object and binds it to this wrapper. The base constructor runs with
        /// IntPtr.Zero, so no Java object exists yet when the body starts, and the branches below
        /// choose how to make one.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public TMXConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached by the time this body runs, the wrapper is already
            // bound to a Java object, and the constructor returns without creating a second one.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass has its own Java peer class, so the instance is created from
                // the runtime type rather than from class_ref. Creating it from class_ref would
                // give a plain Java TMXConfig that could not route calls back to the subclass
                // overrides.
                if (((object)this).GetType() != typeof(TMXConfig))
                {
                    // StartCreateInstance allocates the object and FinishCreateInstance then runs
                    // its "()V" constructor, and the two must be called in that order.
                    // TransferLocalRef makes the wrapper take over the local reference it
                    // receives, so none is left dangling.
                    SetHandle(JNIEnv.StartCreateInstance(((object)this).GetType(), "()V", new global::Android.Runtime.JValue[0]), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V", new global::Android.Runtime.JValue[0]);
                    return;
                }

                // Path for an exact TMXConfig. The "<init>" name with signature "()V" is the JNI
                // name of the Java no-argument constructor. It is looked up once and then reused.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Uses the same allocate-then-construct sequence as the subclass branch, but
                // against class_ref and the cached constructor ID. The empty JValue array matches
                // the zero parameters in "()V".
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new global::Android.Runtime.JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, class_ref, id_ctor, new global::Android.Runtime.JValue[0]);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Holds the delegate that Java uses to reach n_B0067006700670067g0067g. It stays null
        /// until the handler is first requested and is then reused, so only one delegate is ever
        /// wrapped for it.
        /// </summary>
        static Delegate cb_b0067006700670067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// This is the handler named in the Register attribute on B0067006700670067g0067g; the
        /// runtime uses it when a managed subclass overrides that method. The cast to
        /// _JniMarshal_PP_I fixes the native shape: an environment pointer and an object pointer
        /// in, an int out.
        /// </summary>
        static Delegate GetB0067006700670067g0067gHandler()
        {
            if (cb_b0067006700670067g0067g == null)
                cb_b0067006700670067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_B0067006700670067g0067g);
            return cb_b0067006700670067g0067g;
        }

        /// <summary>
        /// Entry point for calls coming from Java. It wraps the incoming Java this with
        /// DoNotTransfer, because the caller still owns that reference. It then calls the virtual
        /// method, so a subclass override is what runs.
        /// </summary>
        static int n_B0067006700670067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0067006700670067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for the virtual path only. The nonvirtual path looks up its ID against
        /// ThresholdClass at the time of each call.
        /// </summary>
        static IntPtr id_b0067006700670067g0067g;
        /// <summary>
        /// Returns the Java method's int unchanged. For an exact TMXConfig the call is virtual
        /// through the cached ID. For a subclass it is nonvirtual against ThresholdClass, so an
        /// override that calls base reaches the Java body instead of coming back into itself.
        /// </summary>
        [global::Android.Runtime.Register("b0067006700670067g0067g", "()I", "GetB0067006700670067g0067gHandler")]
        public virtual unsafe int B0067006700670067g0067g()
        {
            if (id_b0067006700670067g0067g == IntPtr.Zero)
                id_b0067006700670067g0067g = JNIEnv.GetMethodID(class_ref, "b0067006700670067g0067g", "()I");
            try
            {
                // The comparison is exact, not "is TMXConfig". A subclass that overrides nothing
                // still takes the nonvirtual branch, and that branch runs the same Java method.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_b0067006700670067g0067g);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0067006700670067g0067g", "()I"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_B006700670067gg0067g, created on first request by the handler
        /// below.
        /// </summary>
        static Delegate cb_b006700670067gg0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler for the string-returning method. The _JniMarshal_PP_L shape means two pointers
        /// in and a reference out, because Java strings travel across JNI as object references.
        /// </summary>
        static Delegate GetB006700670067gg0067gHandler()
        {
            if (cb_b006700670067gg0067g == null)
                cb_b006700670067gg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_B006700670067gg0067g);
            return cb_b006700670067gg0067g;
        }

        /// <summary>
        /// Called from Java when a subclass override must supply the value. NewString copies the
        /// managed result into a new Java string and returns that local reference to Java as the
        /// method's result.
        /// </summary>
        static IntPtr n_B006700670067gg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.B006700670067gg0067g());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the virtual call to b006700670067gg0067g. The signature
        /// "()Ljava/lang/String;" marks a method with no parameters that returns a Java String.
        /// </summary>
        static IntPtr id_b006700670067gg0067g;
        /// <summary>
        /// Fetches a string from the Java object. Both branches pass the returned reference to
        /// JNIEnv.GetString with TransferLocalRef, which copies the characters into a managed
        /// string and takes ownership of the local reference, so repeated calls do not pile up
        /// local references.
        /// </summary>
        [global::Android.Runtime.Register("b006700670067gg0067g", "()Ljava/lang/String;", "GetB006700670067gg0067gHandler")]
        public virtual unsafe string B006700670067gg0067g()
        {
            if (id_b006700670067gg0067g == IntPtr.Zero)
                id_b006700670067gg0067g = JNIEnv.GetMethodID(class_ref, "b006700670067gg0067g", "()Ljava/lang/String;");
            try
            {
                // The branch is chosen exactly as in the int getter above: a virtual call for an
                // exact TMXConfig, and a nonvirtual call on ThresholdClass for subclasses.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_b006700670067gg0067g), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b006700670067gg0067g", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the long-returning callback n_B00670067g0067g0067g.
        /// </summary>
        static Delegate cb_b00670067g0067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PP_J shape returns a 64-bit value; J is the JNI letter for a Java long.
        /// </summary>
        static Delegate GetB00670067g0067g0067gHandler()
        {
            if (cb_b00670067g0067g0067g == null)
                cb_b00670067g0067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_B00670067g0067g0067g);
            return cb_b00670067g0067g0067g;
        }

        /// <summary>
        /// Callback from Java into the managed virtual. The long goes back to Java as-is, because
        /// primitives need no reference handling.
        /// </summary>
        static long n_B00670067g0067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B00670067g0067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for b00670067g0067g0067g with signature "()J".
        /// </summary>
        static IntPtr id_b00670067g0067g0067g;
        /// <summary>
        /// Reads a Java long. The result is returned through CallLongMethod or
        /// CallNonvirtualLongMethod, depending on whether this is an exact TMXConfig, and no
        /// reference needs releasing afterwards.
        /// </summary>
        [global::Android.Runtime.Register("b00670067g0067g0067g", "()J", "GetB00670067g0067g0067gHandler")]
        public virtual unsafe long B00670067g0067g0067g()
        {
            if (id_b00670067g0067g0067g == IntPtr.Zero)
                id_b00670067g0067g0067g = JNIEnv.GetMethodID(class_ref, "b00670067g0067g0067g", "()J");
            try
            {
                // CallLongMethod must match the "J" in the signature. Calling through an accessor
                // for another width would read the wrong number of bytes from the result.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(((global::Java.Lang.Object)this).Handle, id_b00670067g0067g0067g);
                else
                    return JNIEnv.CallNonvirtualLongMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b00670067g0067g0067g", "()J"));
            }
            finally
            {
            }
        }

        
        /// <summary>
        /// Delegate cache for n_B00670067ggg0067g, whose result is a Java object of type yiyiiy.
        /// </summary>
        static Delegate cb_b00670067ggg0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler that uses the reference-returning marshal shape, because the Java method returns
        /// an object.
        /// </summary>
        static Delegate GetB00670067ggg0067gHandler()
        {
            if (cb_b00670067ggg0067g == null)
                cb_b00670067ggg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_B00670067ggg0067g);
            return cb_b00670067ggg0067g;
        }

        /// <summary>
        /// Java asked a managed override for the object. ToLocalJniHandle turns the returned
        /// wrapper into a local reference that Java can use as the return value.
        /// </summary>
        static IntPtr n_B00670067ggg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.B00670067ggg0067g());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for b00670067ggg0067g. Its signature names the Java class yiyiiy as the return
        /// type.
        /// </summary>
        static IntPtr id_b00670067ggg0067g;
        /// <summary>
        /// Returns a Yiyiiy wrapper for the Java result. GetObject with TransferLocalRef takes
        /// ownership of the local reference that the call returned, so the wrapper, not the caller,
        /// is responsible for it.
        /// </summary>
        [global::Android.Runtime.Register("b00670067ggg0067g", "()Lcom/threatmetrix/TrustDefender/RL/yiyiiy;", "GetB00670067ggg0067gHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy B00670067ggg0067g()
        {
            if (id_b00670067ggg0067g == IntPtr.Zero)
                id_b00670067ggg0067g = JNIEnv.GetMethodID(class_ref, "b00670067ggg0067g", "()Lcom/threatmetrix/TrustDefender/RL/yiyiiy;");
            try
            {
                // Like every object-returning method here, this branches on ThresholdType before
                // wrapping. Only the way the method ID is found differs between the two arms.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_b00670067ggg0067g), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b00670067ggg0067g", "()Lcom/threatmetrix/TrustDefender/RL/yiyiiy;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the callback behind the second string getter, B0067g00670067g0067g.
        /// </summary>
        static Delegate cb_b0067g00670067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Built lazily with the same reference-returning shape as the other string handler above.
        /// </summary>
        static Delegate GetB0067g00670067g0067gHandler()
        {
            if (cb_b0067g00670067g0067g == null)
                cb_b0067g00670067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_B0067g00670067g0067g);
            return cb_b0067g00670067g0067g;
        }

        /// <summary>
        /// Copies the managed override's string into a new Java string and returns it to the
        /// calling Java code as a local reference.
        /// </summary>
        static IntPtr n_B0067g00670067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.B0067g00670067g0067g());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for b0067g00670067g0067g, a no-argument method that returns a String.
        /// </summary>
        static IntPtr id_b0067g00670067g0067g;
        /// <summary>
        /// Has the same structure as B006700670067gg0067g. Each call crosses into Java and copies
        /// the result into a fresh managed string, so callers that need the value repeatedly may
        /// want to keep their own copy.
        /// </summary>
        [global::Android.Runtime.Register("b0067g00670067g0067g", "()Ljava/lang/String;", "GetB0067g00670067g0067gHandler")]
        public virtual unsafe string B0067g00670067g0067g()
        {
            if (id_b0067g00670067g0067g == IntPtr.Zero)
                id_b0067g00670067g0067g = JNIEnv.GetMethodID(class_ref, "b0067g00670067g0067g", "()Ljava/lang/String;");
            try
            {
                // GetString with TransferLocalRef releases the local reference returned by the
                // call once the characters are copied out.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_b0067g00670067g0067g), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0067g00670067g0067g", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_B0067g0067gg0067g, the callback for a boolean getter.
        /// </summary>
        static Delegate cb_b0067g0067gg0067g;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PP_Z shape returns a boolean; Z is the JNI letter for a Java boolean.
        /// </summary>
        static Delegate GetB0067g0067gg0067gHandler()
        {
            if (cb_b0067g0067gg0067g == null)
                cb_b0067g0067gg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B0067g0067gg0067g);
            return cb_b0067g0067gg0067g;
        }

        /// <summary>
        /// Relays a Java call to the managed virtual and passes the bool straight back to Java.
        /// </summary>
        static bool n_B0067g0067gg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0067g0067gg0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for b0067g0067gg0067g with signature "()Z".
        /// </summary>
        static IntPtr id_b0067g0067gg0067g;
        /// <summary>
        /// Returns the Java boolean. CallBooleanMethod and CallNonvirtualBooleanMethod are chosen
        /// by the exact-type test, as in the other getters.
        /// </summary>
        [global::Android.Runtime.Register("b0067g0067gg0067g", "()Z", "GetB0067g0067gg0067gHandler")]
        public virtual unsafe bool B0067g0067gg0067g()
        {
            if (id_b0067g0067gg0067g == IntPtr.Zero)
                id_b0067g0067gg0067g = JNIEnv.GetMethodID(class_ref, "b0067g0067gg0067g", "()Z");
            try
            {
                // The virtual branch uses the ID cached above. The else branch resolves the same
                // name and signature against ThresholdClass on each call.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_b0067g0067gg0067g);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0067g0067gg0067g", "()Z"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the int callback n_B0067gg0067g0067g.
        /// </summary>
        static Delegate cb_b0067gg0067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Another int-returning handler. It is built once and shared by every Java call that
        /// reaches the override.
        /// </summary>
        static Delegate GetB0067gg0067g0067gHandler()
        {
            if (cb_b0067gg0067g0067g == null)
                cb_b0067gg0067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_B0067gg0067g0067g);
            return cb_b0067gg0067g0067g;
        }

        /// <summary>
        /// Turns the Java this into its managed wrapper without taking ownership, then returns the
        /// override's int.
        /// </summary>
        static int n_B0067gg0067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0067gg0067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for b0067gg0067g0067g, one of several no-argument int methods on this class.
        /// </summary>
        static IntPtr id_b0067gg0067g0067g;
        /// <summary>
        /// Returns a Java int. The value is not cached on the managed side, so every call crosses
        /// into Java.
        /// </summary>
        [global::Android.Runtime.Register("b0067gg0067g0067g", "()I", "GetB0067gg0067g0067gHandler")]
        public virtual unsafe int B0067gg0067g0067g()
        {
            if (id_b0067gg0067g0067g == IntPtr.Zero)
                id_b0067gg0067g0067g = JNIEnv.GetMethodID(class_ref, "b0067gg0067g0067g", "()I");
            try
            {
                // An exact TMXConfig takes the virtual JNI call. Subclasses take the nonvirtual
                // call, so the Java body declared on ThresholdClass runs.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_b0067gg0067g0067g);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0067gg0067g0067g", "()I"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_B0067ggg00670067g.
        /// </summary>
        static Delegate cb_b0067ggg00670067g;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the int-returning delegate the first time the runtime asks for it.
        /// </summary>
        static Delegate GetB0067ggg00670067gHandler()
        {
            if (cb_b0067ggg00670067g == null)
                cb_b0067ggg00670067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_B0067ggg00670067g);
            return cb_b0067ggg00670067g;
        }

        /// <summary>
        /// Bridges a Java call into the managed virtual for this int getter.
        /// </summary>
        static int n_B0067ggg00670067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0067ggg00670067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for b0067ggg00670067g with signature "()I".
        /// </summary>
        static IntPtr id_b0067ggg00670067g;
        /// <summary>
        /// Int getter with the same dispatch rules as the others. The name string passed to
        /// GetMethodID must match the Java method exactly, or the lookup fails on first use.
        /// </summary>
        [global::Android.Runtime.Register("b0067ggg00670067g", "()I", "GetB0067ggg00670067gHandler")]
        public virtual unsafe int B0067ggg00670067g()
        {
            if (id_b0067ggg00670067g == IntPtr.Zero)
                id_b0067ggg00670067g = JNIEnv.GetMethodID(class_ref, "b0067ggg00670067g", "()I");
            try
            {
                // When the nonvirtual branch is taken, its ID is fetched from ThresholdClass
                // afresh instead of from the field above.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_b0067ggg00670067g);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0067ggg00670067g", "()I"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_Bg006700670067g0067g.
        /// </summary>
        static Delegate cb_bg006700670067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler for another int getter. The cast fixes the callback to two pointers in and an
        /// int out.
        /// </summary>
        static Delegate GetBg006700670067g0067gHandler()
        {
            if (cb_bg006700670067g0067g == null)
                cb_bg006700670067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Bg006700670067g0067g);
            return cb_bg006700670067g0067g;
        }

        /// <summary>
        /// Wraps the incoming Java object with DoNotTransfer and forwards the call to the managed
        /// virtual.
        /// </summary>
        static int n_Bg006700670067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bg006700670067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bg006700670067g0067g.
        /// </summary>
        static IntPtr id_bg006700670067g0067g;
        /// <summary>
        /// Reads an int from the Java object through the virtual or the nonvirtual call, chosen by
        /// the exact-type test on ThresholdType.
        /// </summary>
        [global::Android.Runtime.Register("bg006700670067g0067g", "()I", "GetBg006700670067g0067gHandler")]
        public virtual unsafe int Bg006700670067g0067g()
        {
            if (id_bg006700670067g0067g == IntPtr.Zero)
                id_bg006700670067g0067g = JNIEnv.GetMethodID(class_ref, "bg006700670067g0067g", "()I");
            try
            {
                // The ID cached above is used only on this virtual branch.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_bg006700670067g0067g);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bg006700670067g0067g", "()I"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the bool callback n_Bg00670067gg0067g.
        /// </summary>
        static Delegate cb_bg00670067gg0067g;
#pragma warning disable 0169
        /// <summary>
        /// Builds the bool-returning delegate once and then reuses it.
        /// </summary>
        static Delegate GetBg00670067gg0067gHandler()
        {
            if (cb_bg00670067gg0067g == null)
                cb_bg00670067gg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bg00670067gg0067g);
            return cb_bg00670067gg0067g;
        }

        /// <summary>
        /// Passes the managed override's bool back to the calling Java code.
        /// </summary>
        static bool n_Bg00670067gg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bg00670067gg0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bg00670067gg0067g with signature "()Z".
        /// </summary>
        static IntPtr id_bg00670067gg0067g;
        /// <summary>
        /// Boolean getter. A JNI boolean crosses as one byte, and CallBooleanMethod converts it to
        /// a managed bool.
        /// </summary>
        [global::Android.Runtime.Register("bg00670067gg0067g", "()Z", "GetBg00670067gg0067gHandler")]
        public virtual unsafe bool Bg00670067gg0067g()
        {
            if (id_bg00670067gg0067g == IntPtr.Zero)
                id_bg00670067gg0067g = JNIEnv.GetMethodID(class_ref, "bg00670067gg0067g", "()Z");
            try
            {
                // The exact-type test picks the virtual call here. A subclass falls through to the
                // nonvirtual call on ThresholdClass.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_bg00670067gg0067g);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bg00670067gg0067g", "()Z"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_Bg0067g0067g0067g.
        /// </summary>
        static Delegate cb_bg0067g0067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler for an int getter, using the same two-pointers-in, int-out shape as the others.
        /// </summary>
        static Delegate GetBg0067g0067g0067gHandler()
        {
            if (cb_bg0067g0067g0067g == null)
                cb_bg0067g0067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Bg0067g0067g0067g);
            return cb_bg0067g0067g0067g;
        }

        /// <summary>
        /// Relays the Java call to the virtual method, so a subclass override supplies the int.
        /// </summary>
        static int n_Bg0067g0067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bg0067g0067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bg0067g0067g0067g.
        /// </summary>
        static IntPtr id_bg0067g0067g0067g;
        /// <summary>
        /// Returns a Java int through the same two-branch dispatch used throughout this type.
        /// </summary>
        [global::Android.Runtime.Register("bg0067g0067g0067g", "()I", "GetBg0067g0067g0067gHandler")]
        public virtual unsafe int Bg0067g0067g0067g()
        {
            if (id_bg0067g0067g0067g == IntPtr.Zero)
                id_bg0067g0067g0067g = JNIEnv.GetMethodID(class_ref, "bg0067g0067g0067g", "()I");
            try
            {
                // The virtual branch reuses the cached ID. The nonvirtual branch resolves its own
                // ID against ThresholdClass.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_bg0067g0067g0067g);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bg0067g0067g0067g", "()I"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_Bg0067gg00670067g.
        /// </summary>
        static Delegate cb_bg0067gg00670067g;
#pragma warning disable 0169
        /// <summary>
        /// Bool-returning handler, created on first request.
        /// </summary>
        static Delegate GetBg0067gg00670067gHandler()
        {
            if (cb_bg0067gg00670067g == null)
                cb_bg0067gg00670067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bg0067gg00670067g);
            return cb_bg0067gg00670067g;
        }

        /// <summary>
        /// Hands the override's bool back to Java. There is no reference to release, because the
        /// value is a primitive.
        /// </summary>
        static bool n_Bg0067gg00670067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bg0067gg00670067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bg0067gg00670067g with signature "()Z".
        /// </summary>
        static IntPtr id_bg0067gg00670067g;
        /// <summary>
        /// Boolean getter that dispatches on ThresholdType like the rest.
        /// </summary>
        [global::Android.Runtime.Register("bg0067gg00670067g", "()Z", "GetBg0067gg00670067gHandler")]
        public virtual unsafe bool Bg0067gg00670067g()
        {
            if (id_bg0067gg00670067g == IntPtr.Zero)
                id_bg0067gg00670067g = JNIEnv.GetMethodID(class_ref, "bg0067gg00670067g", "()Z");
            try
            {
                // A subclass instance takes the else branch, so the Java body declared on this
                // class runs, not a Java override further down.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_bg0067gg00670067g);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bg0067gg00670067g", "()Z"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the third string callback, n_Bg0067ggg0067g.
        /// </summary>
        static Delegate cb_bg0067ggg0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler with the reference-returning shape, because the Java result is a String.
        /// </summary>
        static Delegate GetBg0067ggg0067gHandler()
        {
            if (cb_bg0067ggg0067g == null)
                cb_bg0067ggg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Bg0067ggg0067g);
            return cb_bg0067ggg0067g;
        }

        /// <summary>
        /// NewString creates a local reference to a copy of the managed string, and that reference
        /// is what Java receives.
        /// </summary>
        static IntPtr n_Bg0067ggg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Bg0067ggg0067g());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bg0067ggg0067g with signature "()Ljava/lang/String;".
        /// </summary>
        static IntPtr id_bg0067ggg0067g;
        /// <summary>
        /// Copies a Java string into managed memory on each call. TransferLocalRef lets GetString
        /// release the temporary Java reference afterwards.
        /// </summary>
        [global::Android.Runtime.Register("bg0067ggg0067g", "()Ljava/lang/String;", "GetBg0067ggg0067gHandler")]
        public virtual unsafe string Bg0067ggg0067g()
        {
            if (id_bg0067ggg0067g == IntPtr.Zero)
                id_bg0067ggg0067g = JNIEnv.GetMethodID(class_ref, "bg0067ggg0067g", "()Ljava/lang/String;");
            try
            {
                // The exact-type check decides between the cached virtual ID and a nonvirtual ID
                // looked up on ThresholdClass.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_bg0067ggg0067g), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bg0067ggg0067g", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the long callback n_Bgg00670067g0067g.
        /// </summary>
        static Delegate cb_bgg00670067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Builds the long-returning delegate once; J marks a 64-bit Java long.
        /// </summary>
        static Delegate GetBgg00670067g0067gHandler()
        {
            if (cb_bgg00670067g0067g == null)
                cb_bgg00670067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_Bgg00670067g0067g);
            return cb_bgg00670067g0067g;
        }

        /// <summary>
        /// Forwards a Java call to the managed virtual and returns its long unchanged.
        /// </summary>
        static long n_Bgg00670067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bgg00670067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bgg00670067g0067g with signature "()J".
        /// </summary>
        static IntPtr id_bgg00670067g0067g;
        /// <summary>
        /// Reads a 64-bit value from the Java object. CallLongMethod matches the "J" return type in
        /// the signature.
        /// </summary>
        [global::Android.Runtime.Register("bgg00670067g0067g", "()J", "GetBgg00670067g0067gHandler")]
        public virtual unsafe long Bgg00670067g0067g()
        {
            if (id_bgg00670067g0067g == IntPtr.Zero)
                id_bgg00670067g0067g = JNIEnv.GetMethodID(class_ref, "bgg00670067g0067g", "()J");
            try
            {
                // Like every getter here, this branches on the runtime type before calling into
                // Java.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(((global::Java.Lang.Object)this).Handle, id_bgg00670067g0067g);
                else
                    return JNIEnv.CallNonvirtualLongMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bgg00670067g0067g", "()J"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_Bgg0067gg0067g.
        /// </summary>
        static Delegate cb_bgg0067gg0067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler for a bool getter, built lazily from the callback below.
        /// </summary>
        static Delegate GetBgg0067gg0067gHandler()
        {
            if (cb_bgg0067gg0067g == null)
                cb_bgg0067gg0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bgg0067gg0067g);
            return cb_bgg0067gg0067g;
        }

        /// <summary>
        /// Resolves the Java this to its managed wrapper and returns the virtual method's bool.
        /// </summary>
        static bool n_Bgg0067gg0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bgg0067gg0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bgg0067gg0067g with signature "()Z".
        /// </summary>
        static IntPtr id_bgg0067gg0067g;
        /// <summary>
        /// Boolean getter. The result comes straight from the Java call, with no managed-side
        /// caching.
        /// </summary>
        [global::Android.Runtime.Register("bgg0067gg0067g", "()Z", "GetBgg0067gg0067gHandler")]
        public virtual unsafe bool Bgg0067gg0067g()
        {
            if (id_bgg0067gg0067g == IntPtr.Zero)
                id_bgg0067gg0067g = JNIEnv.GetMethodID(class_ref, "bgg0067gg0067g", "()Z");
            try
            {
                // Virtual for an exact TMXConfig; nonvirtual on ThresholdClass for any subclass.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_bgg0067gg0067g);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bgg0067gg0067g", "()Z"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the long callback n_Bggg0067g0067g.
        /// </summary>
        static Delegate cb_bggg0067g0067g;
#pragma warning disable 0169
        /// <summary>
        /// Lazily wraps the long-returning callback in a delegate for the runtime.
        /// </summary>
        static Delegate GetBggg0067g0067gHandler()
        {
            if (cb_bggg0067g0067g == null)
                cb_bggg0067g0067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_Bggg0067g0067g);
            return cb_bggg0067g0067g;
        }

        /// <summary>
        /// Bridges Java into the managed override and returns a long, so no reference management is
        /// needed.
        /// </summary>
        static long n_Bggg0067g0067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bggg0067g0067g();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bggg0067g0067g.
        /// </summary>
        static IntPtr id_bggg0067g0067g;
        /// <summary>
        /// Returns a Java long through the two-branch dispatch. CallNonvirtualLongMethod in the
        /// else branch bypasses any override below ThresholdClass.
        /// </summary>
        [global::Android.Runtime.Register("bggg0067g0067g", "()J", "GetBggg0067g0067gHandler")]
        public virtual unsafe long Bggg0067g0067g()
        {
            if (id_bggg0067g0067g == IntPtr.Zero)
                id_bggg0067g0067g = JNIEnv.GetMethodID(class_ref, "bggg0067g0067g", "()J");
            try
            {
                // The exact-type test keeps an overriding subclass that calls base from recursing
                // through JNI back into itself.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(((global::Java.Lang.Object)this).Handle, id_bggg0067g0067g);
                else
                    return JNIEnv.CallNonvirtualLongMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bggg0067g0067g", "()J"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_Bgggg00670067g, whose result is a TMXProfilingConnectionsInterface
        /// object.
        /// </summary>
        static Delegate cb_bgggg00670067g;
#pragma warning disable 0169
        /// <summary>
        /// Handler with the reference-returning shape, because the result is a Java interface
        /// instance.
        /// </summary>
        static Delegate GetBgggg00670067gHandler()
        {
            if (cb_bgggg00670067g == null)
                cb_bgggg00670067g = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Bgggg00670067g);
            return cb_bgggg00670067g;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a local reference to the interface object that the managed
        /// override returned.
        /// </summary>
        static IntPtr n_Bgggg00670067g(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Bgggg00670067g());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for bgggg00670067g. Its signature names the Java interface as the return type.
        /// </summary>
        static IntPtr id_bgggg00670067g;
        /// <summary>
        /// Returns the Java object wrapped as ITMXProfilingConnectionsInterface. GetObject with
        /// TransferLocalRef takes over the local reference from the call and yields a managed
        /// object that implements the interface.
        /// </summary>
        [global::Android.Runtime.Register("bgggg00670067g", "()Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;", "GetBgggg00670067gHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface Bgggg00670067g()
        {
            if (id_bgggg00670067g == IntPtr.Zero)
                id_bgggg00670067g = JNIEnv.GetMethodID(class_ref, "bgggg00670067g", "()Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;");
            try
            {
                // Both branches wrap the result the same way and differ only in how the method ID
                // is found.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_bgggg00670067g), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bgggg00670067g", "()Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the callback behind DisableInitPackageScanTimeLimit.
        /// </summary>
        static Delegate cb_disableInitPackageScanTimeLimit;
#pragma warning disable 0169
        /// <summary>
        /// The runtime uses this handler when a subclass overrides DisableInitPackageScanTimeLimit.
        /// The delegate has the no-argument, reference-returning shape.
        /// </summary>
        static Delegate GetDisableInitPackageScanTimeLimitHandler()
        {
            if (cb_disableInitPackageScanTimeLimit == null)
                cb_disableInitPackageScanTimeLimit = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_DisableInitPackageScanTimeLimit);
            return cb_disableInitPackageScanTimeLimit;
        }

        /// <summary>
        /// Called from Java when a subclass override must run. The TMXConfig that the override
        /// returns goes back to Java as a local reference.
        /// </summary>
        static IntPtr n_DisableInitPackageScanTimeLimit(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DisableInitPackageScanTimeLimit());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the Java method disableInitPackageScanTimeLimit, which takes no arguments
        /// and returns a TMXConfig.
        /// </summary>
        static IntPtr id_disableInitPackageScanTimeLimit;
        /// <summary>
        /// Calls the Java method and wraps the TMXConfig it returns. The result is a managed
        /// wrapper for whatever object Java hands back, so code that chains calls keeps working on
        /// that returned object.
        /// </summary>
        [global::Android.Runtime.Register("disableInitPackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetDisableInitPackageScanTimeLimitHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig DisableInitPackageScanTimeLimit()
        {
            if (id_disableInitPackageScanTimeLimit == IntPtr.Zero)
                id_disableInitPackageScanTimeLimit = JNIEnv.GetMethodID(class_ref, "disableInitPackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // TransferLocalRef in GetObject takes over the reference returned by the call,
                // whichever branch produced it.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_disableInitPackageScanTimeLimit), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableInitPackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_DisableNonfatalLogs.
        /// </summary>
        static Delegate cb_disableNonfatalLogs;
#pragma warning disable 0169
        /// <summary>
        /// Handler for DisableNonfatalLogs, with the same no-argument, reference-returning shape as
        /// the other Disable methods.
        /// </summary>
        static Delegate GetDisableNonfatalLogsHandler()
        {
            if (cb_disableNonfatalLogs == null)
                cb_disableNonfatalLogs = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_DisableNonfatalLogs);
            return cb_disableNonfatalLogs;
        }

        /// <summary>
        /// Runs the managed override for a Java caller and returns its TMXConfig as a local
        /// reference.
        /// </summary>
        static IntPtr n_DisableNonfatalLogs(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DisableNonfatalLogs());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for disableNonfatalLogs with signature
        /// "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;".
        /// </summary>
        static IntPtr id_disableNonfatalLogs;
        /// <summary>
        /// Takes no arguments, so no JValue buffer is built. The Java call's TMXConfig result is
        /// wrapped and returned.
        /// </summary>
        [global::Android.Runtime.Register("disableNonfatalLogs", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetDisableNonfatalLogsHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig DisableNonfatalLogs()
        {
            if (id_disableNonfatalLogs == IntPtr.Zero)
                id_disableNonfatalLogs = JNIEnv.GetMethodID(class_ref, "disableNonfatalLogs", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // The exact-type test picks between the cached virtual ID and a nonvirtual lookup
                // on ThresholdClass.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_disableNonfatalLogs), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableNonfatalLogs", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_DisableOption_J. The _J suffix records the single long parameter.
        /// </summary>
        static Delegate cb_disableOption_J;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPJ_L shape has the two usual pointers plus one long in, and a reference
        /// out.
        /// </summary>
        static Delegate GetDisableOption_JHandler()
        {
            if (cb_disableOption_J == null)
                cb_disableOption_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_DisableOption_J);
            return cb_disableOption_J;
        }

        /// <summary>
        /// p0 arrives from Java as a plain long and is passed to the managed virtual unchanged.
        /// </summary>
        static IntPtr n_DisableOption_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DisableOption(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for disableOption with signature "(J)…", so the Java method takes exactly one
        /// long.
        /// </summary>
        static IntPtr id_disableOption_J;
        /// <summary>
        /// Sends p0 to Java as a 64-bit value and wraps the TMXConfig returned. For example,
        /// DisableOption(4) fills a one-slot JValue buffer with the long 4. This wrapper does not
        /// check or interpret the value.
        /// </summary>
        [global::Android.Runtime.Register("disableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetDisableOption_JHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig DisableOption(long p0)
        {
            if (id_disableOption_J == IntPtr.Zero)
                id_disableOption_J = JNIEnv.GetMethodID(class_ref, "disableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // A stack-allocated buffer with one JValue per parameter. It lives only for this
                // call, which is enough, because JNI reads the arguments during the call.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue(long) stores all 64 bits, matching the "J" in the signature.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_disableOption_J, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_DisablePackageScanTimeLimit.
        /// </summary>
        static Delegate cb_disablePackageScanTimeLimit;
#pragma warning disable 0169
        /// <summary>
        /// Handler for DisablePackageScanTimeLimit, built once on demand.
        /// </summary>
        static Delegate GetDisablePackageScanTimeLimitHandler()
        {
            if (cb_disablePackageScanTimeLimit == null)
                cb_disablePackageScanTimeLimit = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_DisablePackageScanTimeLimit);
            return cb_disablePackageScanTimeLimit;
        }

        /// <summary>
        /// Relays a Java call into the managed override and returns the resulting TMXConfig as a
        /// local reference.
        /// </summary>
        static IntPtr n_DisablePackageScanTimeLimit(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DisablePackageScanTimeLimit());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for disablePackageScanTimeLimit, which takes no arguments.
        /// </summary>
        static IntPtr id_disablePackageScanTimeLimit;
        /// <summary>
        /// Calls the Java method and wraps its TMXConfig result. Unlike the Init variant above,
        /// this targets the separate disablePackageScanTimeLimit method on the Java class.
        /// </summary>
        [global::Android.Runtime.Register("disablePackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetDisablePackageScanTimeLimitHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig DisablePackageScanTimeLimit()
        {
            if (id_disablePackageScanTimeLimit == IntPtr.Zero)
                id_disablePackageScanTimeLimit = JNIEnv.GetMethodID(class_ref, "disablePackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // The virtual path uses the cached ID. A subclass path resolves the same name and
                // signature against ThresholdClass.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_disablePackageScanTimeLimit), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disablePackageScanTimeLimit", "()Lcom/threatmetrix/TrustDefender/RL/TMXConfig;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_EnableOption_J.
        /// </summary>
        static Delegate cb_enableOption_J;
#pragma warning disable 0169
        /// <summary>
        /// Same shape as the DisableOption handler: one long in, a reference out.
        /// </summary>
        static Delegate GetEnableOption_JHandler()
        {
            if (cb_enableOption_J == null)
                cb_enableOption_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_EnableOption_J);
            return cb_enableOption_J;
        }

        /// <summary>
        /// Forwards Java's long argument to the managed EnableOption unchanged.
        /// </summary>
        static IntPtr n_EnableOption_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.EnableOption(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for enableOption with signature "(J)…".
        /// </summary>
        static IntPtr id_enableOption_J;
        /// <summary>
        /// Passes p0 to Java as a long and wraps the TMXConfig returned. EnableOption(4) would send
        /// the long 4 in slot 0; the binding does no checking or translation of its own.
        /// </summary>
        [global::Android.Runtime.Register("enableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetEnableOption_JHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig EnableOption(long p0)
        {
            if (id_enableOption_J == IntPtr.Zero)
                id_enableOption_J = JNIEnv.GetMethodID(class_ref, "enableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // One JValue, because the Java signature has a single parameter.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // The long goes in whole; an int argument would be widened to long by C# before it
                // reaches this point.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_enableOption_J, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "enableOption", "(J)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetApiKey_Ljava_lang_String_.
        /// </summary>
        static Delegate cb_setApiKey_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPL_L shape has two pointers plus one reference in and a reference out;
        /// the extra reference is the Java String argument.
        /// </summary>
        static Delegate GetSetApiKey_Ljava_lang_String_Handler()
        {
            if (cb_setApiKey_Ljava_lang_String_ == null)
                cb_setApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetApiKey_Ljava_lang_String_);
            return cb_setApiKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java with a Java String. GetString with DoNotTransfer copies the characters
        /// without releasing the caller's reference, which still belongs to Java.
        /// </summary>
        static IntPtr n_SetApiKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetApiKey(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setApiKey, which takes one String and returns a TMXConfig.
        /// </summary>
        static IntPtr id_setApiKey_Ljava_lang_String_;
        /// <summary>
        /// Copies p0 into a new Java string, calls setApiKey, and wraps the TMXConfig returned. The
        /// temporary Java string is released whether the call returns or throws.
        /// </summary>
        [global::Android.Runtime.Register("setApiKey", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetApiKey_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetApiKey(string p0)
        {
            if (id_setApiKey_Ljava_lang_String_ == IntPtr.Zero)
                id_setApiKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setApiKey", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            // Created before the try, so that the finally block always has a reference to delete
            // once the call is over.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue(IntPtr) passes the Java string reference, not the managed string. The
                // reference must stay valid until the call returns, which the finally below
                // ensures.
                __args[0] = new global::Android.Runtime.JValue(native_p0);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setApiKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setApiKey", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // The result is stored in __ret first and then returned. The finally still runs
                // after the return value is taken, so the string is released after Java has
                // finished with it.
                return __ret;
            }
            finally
            {
                // Deletes the local reference made by NewString. Without this, each call would
                // leave one Java string reference held until the thread returns to Java.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate cache for n_SetContext_Landroid_content_Context_.
        /// </summary>
        static Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetContext, with one reference in and one reference out.
        /// </summary>
        static Delegate GetSetContext_Landroid_content_Context_Handler()
        {
            if (cb_setContext_Landroid_content_Context_ == null)
                cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetContext_Landroid_content_Context_);
            return cb_setContext_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the incoming Android Context with DoNotTransfer, because the Java caller keeps
        /// ownership of that reference.
        /// </summary>
        static IntPtr n_SetContext_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetContext(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setContext. Its signature takes an android.content.Context.
        /// </summary>
        static IntPtr id_setContext_Landroid_content_Context_;
        /// <summary>
        /// Passes the Context's Java handle to setContext and wraps the TMXConfig returned. No new
        /// Java reference is created for p0, so there is nothing to delete afterwards.
        /// </summary>
        [global::Android.Runtime.Register("setContext", "(Landroid/content/Context;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetContext_Landroid_content_Context_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetContext(global::Android.Content.Context p0)
        {
            if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
                id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "setContext", "(Landroid/content/Context;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue stores only the handle of p0. The managed wrapper that owns that handle
                // is kept alive by the KeepAlive call below.
                __args[0] = new JValue(p0);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setContext_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setContext", "(Landroid/content/Context;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Keeps p0 reachable until after the Java call. Otherwise the garbage collector
                // could finalize the wrapper and release its handle while Java is still using it.
                global::System.GC.KeepAlive(p0);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetDisableAppHashing_Z.
        /// </summary>
        static Delegate cb_setDisableAppHashing_Z;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPZ_L shape has one boolean in and a reference out; Z is the JNI
        /// boolean.
        /// </summary>
        static Delegate GetSetDisableAppHashing_ZHandler()
        {
            if (cb_setDisableAppHashing_Z == null)
                cb_setDisableAppHashing_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetDisableAppHashing_Z);
            return cb_setDisableAppHashing_Z;
        }

        /// <summary>
        /// Receives Java's boolean as a managed bool and forwards it to the virtual setter.
        /// </summary>
        static IntPtr n_SetDisableAppHashing_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetDisableAppHashing(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setDisableAppHashing with signature "(Z)…".
        /// </summary>
        static IntPtr id_setDisableAppHashing_Z;
        /// <summary>
        /// Sends p0 to Java as a JNI boolean and wraps the TMXConfig returned. A bool is a value,
        /// so no KeepAlive is needed, unlike the Context and TimeUnit setters.
        /// </summary>
        [global::Android.Runtime.Register("setDisableAppHashing", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetDisableAppHashing_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetDisableAppHashing(bool p0)
        {
            if (id_setDisableAppHashing_Z == IntPtr.Zero)
                id_setDisableAppHashing_Z = JNIEnv.GetMethodID(class_ref, "setDisableAppHashing", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue(bool) fills the slot that the "Z" parameter reads.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDisableAppHashing_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisableAppHashing", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetDisableAuthenticationModule_Z.
        /// </summary>
        static Delegate cb_setDisableAuthenticationModule_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetDisableAuthenticationModule, with one boolean in and a reference out.
        /// </summary>
        static Delegate GetSetDisableAuthenticationModule_ZHandler()
        {
            if (cb_setDisableAuthenticationModule_Z == null)
                cb_setDisableAuthenticationModule_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetDisableAuthenticationModule_Z);
            return cb_setDisableAuthenticationModule_Z;
        }

        /// <summary>
        /// Relays a Java call, with its bool, into the managed override and returns the override's
        /// TMXConfig as a local reference.
        /// </summary>
        static IntPtr n_SetDisableAuthenticationModule_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetDisableAuthenticationModule(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setDisableAuthenticationModule.
        /// </summary>
        static IntPtr id_setDisableAuthenticationModule_Z;
        /// <summary>
        /// Passes p0 through as a boolean. Both true and false are forwarded as given, and this
        /// wrapper applies no default.
        /// </summary>
        [global::Android.Runtime.Register("setDisableAuthenticationModule", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetDisableAuthenticationModule_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetDisableAuthenticationModule(bool p0)
        {
            if (id_setDisableAuthenticationModule_Z == IntPtr.Zero)
                id_setDisableAuthenticationModule_Z = JNIEnv.GetMethodID(class_ref, "setDisableAuthenticationModule", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // A single slot, because the Java method takes one boolean.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDisableAuthenticationModule_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisableAuthenticationModule", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetDisableInitPackageScan_Z.
        /// </summary>
        static Delegate cb_setDisableInitPackageScan_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetDisableInitPackageScan, built on first request.
        /// </summary>
        static Delegate GetSetDisableInitPackageScan_ZHandler()
        {
            if (cb_setDisableInitPackageScan_Z == null)
                cb_setDisableInitPackageScan_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetDisableInitPackageScan_Z);
            return cb_setDisableInitPackageScan_Z;
        }

        /// <summary>
        /// Hands Java's boolean to the managed virtual and returns the resulting TMXConfig to Java.
        /// </summary>
        static IntPtr n_SetDisableInitPackageScan_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetDisableInitPackageScan(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setDisableInitPackageScan with signature "(Z)…".
        /// </summary>
        static IntPtr id_setDisableInitPackageScan_Z;
        /// <summary>
        /// Boolean setter. Its Java method is distinct from setDisableProfilePackageScan further
        /// down, and each needs its own call.
        /// </summary>
        [global::Android.Runtime.Register("setDisableInitPackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetDisableInitPackageScan_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetDisableInitPackageScan(bool p0)
        {
            if (id_setDisableInitPackageScan_Z == IntPtr.Zero)
                id_setDisableInitPackageScan_Z = JNIEnv.GetMethodID(class_ref, "setDisableInitPackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue(bool) matches the "Z" parameter in the signature.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDisableInitPackageScan_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisableInitPackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetDisableLocSerOnBatteryLow_Z.
        /// </summary>
        static Delegate cb_setDisableLocSerOnBatteryLow_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler with one boolean in and a reference out, like the other boolean setters.
        /// </summary>
        static Delegate GetSetDisableLocSerOnBatteryLow_ZHandler()
        {
            if (cb_setDisableLocSerOnBatteryLow_Z == null)
                cb_setDisableLocSerOnBatteryLow_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetDisableLocSerOnBatteryLow_Z);
            return cb_setDisableLocSerOnBatteryLow_Z;
        }

        /// <summary>
        /// Wraps the Java this without taking ownership and forwards the bool to the managed
        /// setter.
        /// </summary>
        static IntPtr n_SetDisableLocSerOnBatteryLow_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetDisableLocSerOnBatteryLow(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setDisableLocSerOnBatteryLow.
        /// </summary>
        static IntPtr id_setDisableLocSerOnBatteryLow_Z;
        /// <summary>
        /// Sends one boolean to the Java setter and wraps the TMXConfig it returns. The dispatch
        /// follows the usual exact-type rule.
        /// </summary>
        [global::Android.Runtime.Register("setDisableLocSerOnBatteryLow", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetDisableLocSerOnBatteryLow_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetDisableLocSerOnBatteryLow(bool p0)
        {
            if (id_setDisableLocSerOnBatteryLow_Z == IntPtr.Zero)
                id_setDisableLocSerOnBatteryLow_Z = JNIEnv.GetMethodID(class_ref, "setDisableLocSerOnBatteryLow", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // One boolean argument goes into slot 0.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDisableLocSerOnBatteryLow_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisableLocSerOnBatteryLow", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetDisableProfilePackageScan_Z.
        /// </summary>
        static Delegate cb_setDisableProfilePackageScan_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetDisableProfilePackageScan, created once and reused.
        /// </summary>
        static Delegate GetSetDisableProfilePackageScan_ZHandler()
        {
            if (cb_setDisableProfilePackageScan_Z == null)
                cb_setDisableProfilePackageScan_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetDisableProfilePackageScan_Z);
            return cb_setDisableProfilePackageScan_Z;
        }

        /// <summary>
        /// Bridges a Java call into the managed override, passing the bool through.
        /// </summary>
        static IntPtr n_SetDisableProfilePackageScan_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetDisableProfilePackageScan(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setDisableProfilePackageScan with signature "(Z)…".
        /// </summary>
        static IntPtr id_setDisableProfilePackageScan_Z;
        /// <summary>
        /// Boolean setter that pairs with SetDisableInitPackageScan above. Each targets its own
        /// Java method and ID.
        /// </summary>
        [global::Android.Runtime.Register("setDisableProfilePackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetDisableProfilePackageScan_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetDisableProfilePackageScan(bool p0)
        {
            if (id_setDisableProfilePackageScan_Z == IntPtr.Zero)
                id_setDisableProfilePackageScan_Z = JNIEnv.GetMethodID(class_ref, "setDisableProfilePackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // The argument is a value, so the buffer holds it directly and nothing needs
                // releasing.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDisableProfilePackageScan_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisableProfilePackageScan", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetFPServer_Ljava_lang_String_.
        /// </summary>
        static Delegate cb_setFPServer_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetFPServer, with one String reference in and a TMXConfig reference out.
        /// </summary>
        static Delegate GetSetFPServer_Ljava_lang_String_Handler()
        {
            if (cb_setFPServer_Ljava_lang_String_ == null)
                cb_setFPServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetFPServer_Ljava_lang_String_);
            return cb_setFPServer_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java String argument into managed memory with DoNotTransfer, so the caller's
        /// reference is left untouched.
        /// </summary>
        static IntPtr n_SetFPServer_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetFPServer(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setFPServer, which takes a String.
        /// </summary>
        static IntPtr id_setFPServer_Ljava_lang_String_;
        /// <summary>
        /// Follows the same string pattern as SetApiKey: it makes a temporary Java string, calls
        /// the method, and deletes the temporary in finally. The wrapper does not check the content
        /// of p0.
        /// </summary>
        [global::Android.Runtime.Register("setFPServer", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetFPServer_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetFPServer(string p0)
        {
            if (id_setFPServer_Ljava_lang_String_ == IntPtr.Zero)
                id_setFPServer_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFPServer", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            // Made before the try, so the finally block releases it even when the Java call
            // throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // Slot 0 holds the temporary Java string's reference, not the managed string.
                __args[0] = new global::Android.Runtime.JValue(native_p0);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setFPServer_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFPServer", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Returned from inside the try. The finally then deletes the argument reference,
                // leaving the wrapped result untouched.
                return __ret;
            }
            finally
            {
                // Frees the local reference that NewString created for p0.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate cache for n_SetHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPJL_L shape has a long and a reference in, and a reference out,
        /// matching the signature (long, TimeUnit).
        /// </summary>
        static Delegate GetSetHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ == null)
                cb_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_L)n_SetHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_);
            return cb_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Converts the Java TimeUnit reference to its managed wrapper without taking ownership,
        /// then forwards both arguments to the managed override.
        /// </summary>
        static IntPtr n_SetHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetHighPowerUpdateTime(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setHighPowerUpdateTime with signature
        /// "(JLjava/util/concurrent/TimeUnit;)…".
        /// </summary>
        static IntPtr id_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Passes an amount and its TimeUnit to Java. For example, SetHighPowerUpdateTime(30,
        /// TimeUnit.Seconds) sends the long 30 in slot 0 and the Seconds object's handle in slot 1.
        /// The amount is a long here, unlike the int used by the timeout setters below.
        /// </summary>
        [global::Android.Runtime.Register("setHighPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetHighPowerUpdateTime(long p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setHighPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                // Two slots, in the same order as the Java parameters. Swapping them would send a
                // handle where Java reads a long.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                __args[0] = new global::Android.Runtime.JValue(p0);
                // JValue(TimeUnit) stores only the handle. The managed object is kept alive by the
                // KeepAlive below.
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setHighPowerUpdateTime_JLjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setHighPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Keeps p1 reachable until the Java call has returned, so its handle cannot be
                // released while Java reads it.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        static Delegate GetSetInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ == null)
                cb_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_SetInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_);
            return cb_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Receives an int amount and a TimeUnit from Java, wraps the unit without taking
        /// ownership, and calls the managed override.
        /// </summary>
        static IntPtr n_SetInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetInitPackageScanTimeLimit(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setInitPackageScanTimeLimit with signature
        /// "(ILjava/util/concurrent/TimeUnit;)…".
        /// </summary>
        static IntPtr id_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Sets an amount plus unit on the Java side. SetInitPackageScanTimeLimit(5,
        /// TimeUnit.Seconds) puts the int 5 in slot 0 and the unit's handle in slot 1. Amounts
        /// beyond int range cannot be passed, because the parameter is a 32-bit int.
        /// </summary>
        [global::Android.Runtime.Register("setInitPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetInitPackageScanTimeLimit(int p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setInitPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // JValue(int) fills the 32-bit slot that the "I" in the signature reads.
                __args[0] = new global::Android.Runtime.JValue(p0);
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setInitPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInitPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // p1 is held until the call is done, so its handle stays valid for Java.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetLocationAccuracy_I.
        /// </summary>
        static Delegate cb_setLocationAccuracy_I;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPI_L shape has one int in and a reference out.
        /// </summary>
        static Delegate GetSetLocationAccuracy_IHandler()
        {
            if (cb_setLocationAccuracy_I == null)
                cb_setLocationAccuracy_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_SetLocationAccuracy_I);
            return cb_setLocationAccuracy_I;
        }

        /// <summary>
        /// Passes Java's int straight to the managed override.
        /// </summary>
        static IntPtr n_SetLocationAccuracy_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetLocationAccuracy(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setLocationAccuracy with signature "(I)…".
        /// </summary>
        static IntPtr id_setLocationAccuracy_I;
        /// <summary>
        /// Sends p0 to Java as an int and wraps the TMXConfig returned. The binding does not check
        /// its range; whatever int is given reaches the Java method.
        /// </summary>
        [global::Android.Runtime.Register("setLocationAccuracy", "(I)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetLocationAccuracy_IHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetLocationAccuracy(int p0)
        {
            if (id_setLocationAccuracy_I == IntPtr.Zero)
                id_setLocationAccuracy_I = JNIEnv.GetMethodID(class_ref, "setLocationAccuracy", "(I)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // One int argument goes into slot 0.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setLocationAccuracy_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLocationAccuracy", "(I)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        /// <summary>
        /// Same shape as the high-power handler: a long and a TimeUnit in, a reference out.
        /// </summary>
        static Delegate GetSetLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ == null)
                cb_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_L)n_SetLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_);
            return cb_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Wraps the TimeUnit argument without ownership and forwards the long amount and the unit
        /// to the managed setter.
        /// </summary>
        static IntPtr n_SetLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetLowPowerUpdateTime(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setLowPowerUpdateTime with signature
        /// "(JLjava/util/concurrent/TimeUnit;)…".
        /// </summary>
        static IntPtr id_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Pairs with SetHighPowerUpdateTime and also takes a long amount.
        /// SetLowPowerUpdateTime(10, TimeUnit.Minutes) sends the long 10 and the Minutes handle, in
        /// that order.
        /// </summary>
        [global::Android.Runtime.Register("setLowPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetLowPowerUpdateTime(long p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setLowPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // The amount must be stored as a long to match the "J" in the signature.
                __args[0] = new global::Android.Runtime.JValue(p0);
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setLowPowerUpdateTime_JLjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLowPowerUpdateTime", "(JLjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Keeps the unit's wrapper alive until Java has read its handle.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetOrgId_Ljava_lang_String_.
        /// </summary>
        static Delegate cb_setOrgId_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Handler for SetOrgId, with one String reference in and a reference out.
        /// </summary>
        static Delegate GetSetOrgId_Ljava_lang_String_Handler()
        {
            if (cb_setOrgId_Ljava_lang_String_ == null)
                cb_setOrgId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetOrgId_Ljava_lang_String_);
            return cb_setOrgId_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java String into a managed string without releasing the caller's reference,
        /// then calls the managed setter.
        /// </summary>
        static IntPtr n_SetOrgId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetOrgId(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setOrgId, which takes a String.
        /// </summary>
        static IntPtr id_setOrgId_Ljava_lang_String_;
        /// <summary>
        /// Follows the same string handling as SetApiKey and SetFPServer: a temporary Java string
        /// is created, passed, and deleted in finally.
        /// </summary>
        [global::Android.Runtime.Register("setOrgId", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetOrgId_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetOrgId(string p0)
        {
            if (id_setOrgId_Ljava_lang_String_ == IntPtr.Zero)
                id_setOrgId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setOrgId", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            // Created outside the try, so the finally block always has a reference to free.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // The Java string's reference is what goes into the single argument slot.
                __args[0] = new global::Android.Runtime.JValue(native_p0);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setOrgId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOrgId", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Returned from inside the try; the temporary string is released afterwards in the
                // finally.
                return __ret;
            }
            finally
            {
                // Deletes the local reference to the temporary string, so each call leaves no
                // reference behind.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate cache for n_SetPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        /// <summary>
        /// Handler with an int and a TimeUnit in and a reference out, like the Init variant above.
        /// </summary>
        static Delegate GetSetPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ == null)
                cb_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_SetPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_);
            return cb_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Wraps the TimeUnit without ownership and forwards both values to the managed override.
        /// </summary>
        static IntPtr n_SetPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetPackageScanTimeLimit(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setPackageScanTimeLimit. It is a separate Java method from
        /// setInitPackageScanTimeLimit, with the same parameter types.
        /// </summary>
        static IntPtr id_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Passes an int amount and a unit. SetPackageScanTimeLimit(3, TimeUnit.Seconds) fills slot
        /// 0 with the int 3 and slot 1 with the unit's handle.
        /// </summary>
        [global::Android.Runtime.Register("setPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetPackageScanTimeLimit(int p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // JValue(int) for the 32-bit amount, as the "I" in the signature requires.
                __args[0] = new global::Android.Runtime.JValue(p0);
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setPackageScanTimeLimit_ILjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPackageScanTimeLimit", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Holds p1 reachable through the Java call, as the other TimeUnit setters do.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetProfileTimeout_ILjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setProfileTimeout_ILjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        /// <summary>
        /// Handler with an int and a TimeUnit in, built on first request.
        /// </summary>
        static Delegate GetSetProfileTimeout_ILjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setProfileTimeout_ILjava_util_concurrent_TimeUnit_ == null)
                cb_setProfileTimeout_ILjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_SetProfileTimeout_ILjava_util_concurrent_TimeUnit_);
            return cb_setProfileTimeout_ILjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Forwards Java's int and its wrapped TimeUnit to the managed SetProfileTimeout.
        /// </summary>
        static IntPtr n_SetProfileTimeout_ILjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetProfileTimeout(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setProfileTimeout with signature "(ILjava/util/concurrent/TimeUnit;)…".
        /// </summary>
        static IntPtr id_setProfileTimeout_ILjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Sets a timeout as an int plus a unit. SetProfileTimeout(20, TimeUnit.Seconds) sends the
        /// int 20 and the Seconds handle. A C# long cannot be passed here without an explicit cast.
        /// </summary>
        [global::Android.Runtime.Register("setProfileTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetProfileTimeout_ILjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetProfileTimeout(int p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setProfileTimeout_ILjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setProfileTimeout_ILjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setProfileTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // The int goes first, matching the Java parameter order.
                __args[0] = new global::Android.Runtime.JValue(p0);
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setProfileTimeout_ILjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setProfileTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Keeps the TimeUnit wrapper alive until the call has returned.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for the callback behind SetProfilingConnections.
        /// </summary>
        static Delegate cb_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_;
#pragma warning disable 0169
        /// <summary>
        /// Handler with one interface reference in and a TMXConfig reference out.
        /// </summary>
        static Delegate GetSetProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_Handler()
        {
            if (cb_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_ == null)
                cb_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_);
            return cb_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_;
        }

        /// <summary>
        /// Wraps the incoming Java interface object as ITMXProfilingConnectionsInterface with
        /// DoNotTransfer and passes it to the managed override.
        /// </summary>
        static IntPtr n_SetProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface>(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetProfilingConnections(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setProfilingConnections, whose signature takes the
        /// TMXProfilingConnectionsInterface Java type.
        /// </summary>
        static IntPtr id_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_;
        /// <summary>
        /// Passes p0's Java handle to setProfilingConnections and wraps the TMXConfig returned. p0
        /// must be a Java-backed object, because only its handle crosses into Java.
        /// </summary>
        [global::Android.Runtime.Register("setProfilingConnections", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetProfilingConnections(global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface p0)
        {
            if (id_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_ == IntPtr.Zero)
                id_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_ = JNIEnv.GetMethodID(class_ref, "setProfilingConnections", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // JValue takes the object's handle. The managed object is kept alive by the
                // KeepAlive below.
                __args[0] = new global::Android.Runtime.JValue(p0);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setProfilingConnections_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setProfilingConnections", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Without this, p0 could be collected and its handle released during the Java
                // call.
                global::System.GC.KeepAlive(p0);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetRegisterForLocationServices_Z.
        /// </summary>
        static Delegate cb_setRegisterForLocationServices_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler with one boolean in and a reference out.
        /// </summary>
        static Delegate GetSetRegisterForLocationServices_ZHandler()
        {
            if (cb_setRegisterForLocationServices_Z == null)
                cb_setRegisterForLocationServices_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L)n_SetRegisterForLocationServices_Z);
            return cb_setRegisterForLocationServices_Z;
        }

        /// <summary>
        /// Relays Java's boolean to the managed override and returns its TMXConfig as a local
        /// reference.
        /// </summary>
        static IntPtr n_SetRegisterForLocationServices_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.SetRegisterForLocationServices(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setRegisterForLocationServices with signature "(Z)…".
        /// </summary>
        static IntPtr id_setRegisterForLocationServices_Z;
        /// <summary>
        /// Boolean setter, dispatched virtually or nonvirtually by the exact-type test. The value
        /// is passed as given.
        /// </summary>
        [global::Android.Runtime.Register("setRegisterForLocationServices", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetRegisterForLocationServices_ZHandler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetRegisterForLocationServices(bool p0)
        {
            if (id_setRegisterForLocationServices_Z == IntPtr.Zero)
                id_setRegisterForLocationServices_Z = JNIEnv.GetMethodID(class_ref, "setRegisterForLocationServices", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // A single boolean slot; no reference is involved, so nothing needs releasing.
                __args[0] = new global::Android.Runtime.JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setRegisterForLocationServices_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRegisterForLocationServices", "(Z)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate cache for n_SetScreenOffTimeout_ILjava_util_concurrent_TimeUnit_.
        /// </summary>
        static Delegate cb_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_;
#pragma warning disable 0169
        /// <summary>
        /// Handler with an int and a TimeUnit in and a reference out, the last of the timeout-style
        /// handlers.
        /// </summary>
        static Delegate GetSetScreenOffTimeout_ILjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_ == null)
                cb_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_SetScreenOffTimeout_ILjava_util_concurrent_TimeUnit_);
            return cb_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// Wraps the TimeUnit argument without ownership and passes both values to the managed
        /// setter.
        /// </summary>
        static IntPtr n_SetScreenOffTimeout_ILjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.TimeUnit p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetScreenOffTimeout(p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setScreenOffTimeout with signature "(ILjava/util/concurrent/TimeUnit;)…".
        /// </summary>
        static IntPtr id_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_;
        /// <summary>
        /// Sets an int amount with its unit. SetScreenOffTimeout(15, TimeUnit.Seconds) puts the int
        /// 15 in slot 0 and the unit's handle in slot 1, then wraps the TMXConfig that comes back.
        /// </summary>
        [global::Android.Runtime.Register("setScreenOffTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;", "GetSetScreenOffTimeout_ILjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.TMXConfig SetScreenOffTimeout(int p0, global::Java.Util.Concurrent.TimeUnit p1)
        {
            if (id_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
                id_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID(class_ref, "setScreenOffTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // The amount is a 32-bit int, matching the "I" in the signature.
                __args[0] = new global::Android.Runtime.JValue(p0);
                __args[1] = new global::Android.Runtime.JValue(p1);
                global::Com.Threatmetrix.TrustDefender.RL.TMXConfig __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setScreenOffTimeout_ILjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.TMXConfig>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setScreenOffTimeout", "(ILjava/util/concurrent/TimeUnit;)Lcom/threatmetrix/TrustDefender/RL/TMXConfig;"), __args), JniHandleOwnership.TransferLocalRef);
                // Keeps p1 alive until Java has finished reading its handle.
                global::System.GC.KeepAlive(p1);
                return __ret;
            }
            finally
            {
            }
        }
    }
}
