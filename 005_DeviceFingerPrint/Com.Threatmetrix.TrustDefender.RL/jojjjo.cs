/*
 * Wraps a Java class for managed code over JNI, so C# can create its instances, call its methods
 * and override them in subclasses. Each public virtual method finds the Java method ID on first
 * use and caches it in a static field. It packs any arguments into a JValue buffer on the stack
 * and calls Java, virtually when the object is exactly Jojjjo and non-virtually otherwise, so
 * Java's own body runs. In the other direction, each static Get...Handler builds and caches a
 * delegate around an n_ method. Java calls through that delegate, which maps the raw handle back
 * to the managed object and calls its virtual method, reaching any C# override. All shared state
 * is static and filled lazily, and the constructor must set Handle before any method is called.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL
{
    /// <summary>
    /// The Register attribute ties this type to the Java class named in the string, and
    /// DoNotGenerateAcw = true means no separate Java peer class is produced for Jojjjo itself;
    /// only managed subclasses get one.
    /// </summary>
    [Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/jojjjo", DoNotGenerateAcw = true)]
    public class Jojjjo : Java.Lang.Object
    {
        /// <summary>
        /// Global reference to the Java class, filled by JNIEnv.FindClass the first time class_ref
        /// is read and reused afterwards, so the class is looked up once per process.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI ID of the no-argument Java constructor, looked up only when an exact Jojjjo is
        /// constructed from C#.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// One cached method ID per Java method follows; IntPtr.Zero means not yet looked up.
        /// Suffixes such as _Z, _I or _ZLjava_lang_Long_ follow each method's parameter list, e.g.
        /// the _Z field pairs with the signature "(Z)Z". JNI method IDs stay stable for a loaded
        /// class, so if two threads look one up at once, both store the same value.
        /// </summary>
        static IntPtr id_b00680068006800680068h;
        static IntPtr id_b0068006800680068h0068_ZLjava_lang_Long_;
        static IntPtr id_b006800680068hh0068_Z;
        static IntPtr id_b00680068h0068h0068;
        static IntPtr id_b00680068hhh0068;
        static IntPtr id_b0068h006800680068h;
        static IntPtr id_b0068h00680068h0068_Z;
        static IntPtr id_b0068h0068hh0068;
        static IntPtr id_b0068hh0068h0068;
        static IntPtr id_bh0068006800680068h_Z;
        static IntPtr id_bh006800680068h0068_I;
        static IntPtr id_bh00680068hh0068;
        static IntPtr id_bh0068h0068h0068;
        static IntPtr id_bh0068hhh0068;
        static IntPtr id_bhh006800680068h;
        static IntPtr id_bhh00680068h0068;
        static IntPtr id_bhh0068hh0068;
        static IntPtr id_bhhh0068h0068;
        static IntPtr id_bhhhhh0068;

        internal static IntPtr class_ref
        {
            // Passing java_class_handle by ref lets FindClass store the resolved class and return
            // the cached value on later reads, so every method-ID lookup below shares one class
            // reference.
            get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/jojjjo", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together mark the boundary of this binding: every
        /// method compares GetType() with ThresholdType to decide whether a subclass is involved,
        /// and uses ThresholdClass as the class for non-virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Returns exactly typeof(Jojjjo), not GetType(), so a managed subclass still reports this
        /// type and takes the non-virtual call paths below.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(Jojjjo); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one passed back from Java; transfer
        /// says whether this wrapper takes over the given JNI reference or only borrows it.
        /// </summary>
        protected Jojjjo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Android.Runtime.Register(".ctor", "()V", "")]
        public Jojjjo() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java object already exists, for example when Java
            // constructed it and the runtime is now activating the managed side, so creating a
            // second instance would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass has its own Java peer class, so the instance must be created from
            // the subclass type; creating a plain Java jojjjo would lose the subclass's overrides.
            if (GetType() != typeof(Jojjjo))
            {
                // StartCreateInstance allocates the Java object and binds it to this wrapper
                // before any Java constructor code runs, so callbacks into overridden methods
                // during construction can already find the managed object; TransferLocalRef lets
                // the wrapper own the returned local reference.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                // Runs the Java "()V" constructor on the object that the previous line allocated;
                // the two steps must stay in this order because the constructor needs a valid
                // Handle.
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                return;
            }

            // Only an exact Jojjjo reaches this point, so the constructor ID of this Java class is
            // the right one to cache.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // Same two-step creation as the subclass path, but through the cached constructor ID
            // and class_ref instead of a type lookup.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
        }

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b00680068006800680068h' and count(parameter)=0]"
        [Android.Runtime.Register("b00680068006800680068h", "()V", "GetB00680068006800680068hHandler")]
        public virtual void B00680068006800680068h()
        {
            // Calls a Java method that takes no arguments and returns nothing; the method ID is
            // cached on the first call, so later calls skip the JNI lookup.
            if (id_b00680068006800680068h == IntPtr.Zero)
                id_b00680068006800680068h = JNIEnv.GetMethodID(class_ref, "b00680068006800680068h", "()V");
            // When the object is a subclass, a virtual call would dispatch to the subclass's Java
            // peer, which calls back into the C# override; if that override calls base, it would
            // loop forever. The non-virtual call runs jojjjo's own Java body instead, and its
            // method ID is looked up again on each call rather than cached.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_b00680068006800680068h);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b00680068006800680068h", "()V"));
        }

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b0068006800680068h0068' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Long']]"
        [Android.Runtime.Register("b0068006800680068h0068", "(ZLjava/lang/Long;)Z", "GetB0068006800680068h0068_ZLjava_lang_Long_Handler")]
        public virtual unsafe bool B0068006800680068h0068(bool p0, Java.Lang.Long p1)
        {
            // Takes a boolean and a java.lang.Long object and returns the boolean result of the
            // Java method "(ZLjava/lang/Long;)Z".
            if (id_b0068006800680068h0068_ZLjava_lang_Long_ == IntPtr.Zero)
                id_b0068006800680068h0068_ZLjava_lang_Long_ = JNIEnv.GetMethodID(class_ref, "b0068006800680068h0068", "(ZLjava/lang/Long;)Z");
            // The argument buffer is sized to the Java parameter count, two here, and lives on the
            // stack only until this method returns, which is enough because the JNI call completes
            // before then.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            // The JValue holds only the Long's JNI handle, not the managed wrapper, so nothing in
            // the buffer keeps p1 reachable for the garbage collector.
            __args[1] = new JValue(p1);
            bool __ret;
            // The result goes into __ret instead of being returned directly so that the
            // GC.KeepAlive below still runs after the call.
            if (GetType() == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod(Handle, id_b0068006800680068h0068_ZLjava_lang_Long_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0068006800680068h0068", "(ZLjava/lang/Long;)Z"), __args);
            // Keeps the Long wrapper reachable until the Java call has finished; otherwise it
            // could be collected and its handle released while Java still reads the argument.
            GC.KeepAlive(p1);
            return __ret;
        }

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b006800680068hh0068' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Android.Runtime.Register("b006800680068hh0068", "(Z)Z", "GetB006800680068hh0068_ZHandler")]
        public virtual unsafe bool B006800680068hh0068(bool p0)
        {
            // Passes one boolean to the Java method "(Z)Z" and returns its boolean result, using
            // the same caching and virtual-or-non-virtual dispatch as the other methods.
            if (id_b006800680068hh0068_Z == IntPtr.Zero)
                id_b006800680068hh0068_Z = JNIEnv.GetMethodID(class_ref, "b006800680068hh0068", "(Z)Z");
            // A one-slot buffer, since the Java signature has a single boolean parameter.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Primitive arguments need no GC.KeepAlive, unlike the Long argument above, because
            // the value is copied into the JValue.
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b006800680068hh0068_Z, __args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b006800680068hh0068", "(Z)Z"), __args);
        }

        /// <summary>
        /// Caches the delegate that the runtime registers as the native body of this Java method in
        /// a managed subclass's peer; keeping it in a static field ensures only one delegate is
        /// made and it stays alive while native code refers to it.
        /// </summary>
        static Delegate cb_b00680068006800680068h;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this connector through the third string of the matching Register
        /// attribute and calls it only when a managed subclass overrides the method.
        /// </summary>
        static Delegate GetB00680068006800680068hHandler()
        {
            // The cast to _JniMarshal_PP_V fixes the native shape as (env, this) returning void,
            // which must match n_B00680068006800680068h and the Java signature "()V".
            if (cb_b00680068006800680068h == null)
                cb_b00680068006800680068h = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_B00680068006800680068h);
            return cb_b00680068006800680068h;
        }

        /// <summary>
        /// Entry point from Java into managed code: jnienv is the calling thread's JNI environment
        /// and native__this the Java object whose method was invoked.
        /// </summary>
        static void n_B00680068006800680068h(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java caller's frame; the wrapper
            // only borrows it and must not release it.
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a C# override runs here; if the override calls base, the base
            // method takes its non-virtual branch back into Java.
            __this.B00680068006800680068h();
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the boolean-and-Long callback; _JniMarshal_PPZL_Z below matches (env,
        /// this, bool, object reference) returning bool.
        /// </summary>
        static Delegate cb_b0068006800680068h0068_ZLjava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetB0068006800680068h0068_ZLjava_lang_Long_Handler()
        {
            // Built once on first request and then reused for every later registration of this
            // method.
            if (cb_b0068006800680068h0068_ZLjava_lang_Long_ == null)
                cb_b0068006800680068h0068_ZLjava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZL_Z)n_B0068006800680068h0068_ZLjava_lang_Long_);
            return cb_b0068006800680068h0068_ZLjava_lang_Long_;
        }

        /// <summary>
        /// The Long argument arrives as a raw JNI reference and must be wrapped before the managed
        /// method can use it.
        /// </summary>
        static bool n_B0068006800680068h0068_ZLjava_lang_Long_(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the argument without taking ownership, for the same reason as native__this;
            // the returned boolean goes back to Java unchanged.
            Java.Lang.Long p1 = global::Java.Lang.Object.GetObject<Java.Lang.Long>(native_p1, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.B0068006800680068h0068(p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the "(Z)Z" callback whose native shape is (env, this, bool) returning
        /// bool.
        /// </summary>
        static Delegate cb_b006800680068hh0068_Z;
#pragma warning disable 0169
        static Delegate GetB006800680068hh0068_ZHandler()
        {
            if (cb_b006800680068hh0068_Z == null)
                cb_b006800680068hh0068_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_Z)n_B006800680068hh0068_Z);
            return cb_b006800680068hh0068_Z;
        }

        /// <summary>
        /// Forwards the Java boolean directly to the virtual managed method and returns its result
        /// to Java.
        /// </summary>
        static bool n_B006800680068hh0068_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B006800680068hh0068(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the no-argument "()Z" callback; _JniMarshal_PP_Z means (env, this)
        /// returning bool.
        /// </summary>
        static Delegate cb_b00680068h0068h0068;
#pragma warning disable 0169
        static Delegate GetB00680068h0068h0068Handler()
        {
            if (cb_b00680068h0068h0068 == null)
                cb_b00680068h0068h0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B00680068h0068h0068);
            return cb_b00680068h0068h0068;
        }

        /// <summary>
        /// Resolves the managed object from the borrowed handle and returns the virtual method's
        /// boolean to Java.
        /// </summary>
        static bool n_B00680068h0068h0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B00680068h0068h0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b00680068h0068h0068' and count(parameter)=0]"
        [Android.Runtime.Register("b00680068h0068h0068", "()Z", "GetB00680068h0068h0068Handler")]
        public virtual bool B00680068h0068h0068()
        {
            // No argument buffer is needed because the Java signature is "()Z", so this method
            // calls the overloads without a JValue pointer and needs no unsafe context.
            if (id_b00680068h0068h0068 == IntPtr.Zero)
                id_b00680068h0068h0068 = JNIEnv.GetMethodID(class_ref, "b00680068h0068h0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b00680068h0068h0068);
            // Subclass path: non-virtual call to jojjjo's own implementation, which keeps base
            // calls from C# overrides out of a loop.
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b00680068h0068h0068", "()Z"));
        }

        /// <summary>
        /// Same connector pattern: one cached delegate per overridable Java method, created lazily.
        /// </summary>
        static Delegate cb_b00680068hhh0068;
#pragma warning disable 0169
        static Delegate GetB00680068hhh0068Handler()
        {
            if (cb_b00680068hhh0068 == null)
                cb_b00680068hhh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B00680068hhh0068);
            return cb_b00680068hhh0068;
        }

        /// <summary>
        /// Callback for the "()Z" method below; the result flows back to the Java caller.
        /// </summary>
        static bool n_B00680068hhh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B00680068hhh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b00680068hhh0068' and count(parameter)=0]"
        [Android.Runtime.Register("b00680068hhh0068", "()Z", "GetB00680068hhh0068Handler")]
        public virtual bool B00680068hhh0068()
        {
            // Looks up the method ID once, then calls virtually or non-virtually depending on
            // whether this object is exactly a Jojjjo.
            if (id_b00680068hhh0068 == IntPtr.Zero)
                id_b00680068hhh0068 = JNIEnv.GetMethodID(class_ref, "b00680068hhh0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b00680068hhh0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b00680068hhh0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for another no-argument boolean callback.
        /// </summary>
        static Delegate cb_b0068h006800680068h;
#pragma warning disable 0169
        static Delegate GetB0068h006800680068hHandler()
        {
            if (cb_b0068h006800680068h == null)
                cb_b0068h006800680068h = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B0068h006800680068h);
            return cb_b0068h006800680068h;
        }

        static bool n_B0068h006800680068h(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0068h006800680068h();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b0068h006800680068h' and count(parameter)=0]"
        [Android.Runtime.Register("b0068h006800680068h", "()Z", "GetB0068h006800680068hHandler")]
        public virtual bool B0068h006800680068h()
        {
            // The string name and "()Z" signature must match the Java method exactly; a mismatch
            // makes GetMethodID fail at run time rather than at build time.
            if (id_b0068h006800680068h == IntPtr.Zero)
                id_b0068h006800680068h = JNIEnv.GetMethodID(class_ref, "b0068h006800680068h", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b0068h006800680068h);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0068h006800680068h", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a "(Z)Z" callback, using the same _JniMarshal_PPZ_Z shape as the
        /// earlier boolean method.
        /// </summary>
        static Delegate cb_b0068h00680068h0068_Z;
#pragma warning disable 0169
        static Delegate GetB0068h00680068h0068_ZHandler()
        {
            if (cb_b0068h00680068h0068_Z == null)
                cb_b0068h00680068h0068_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_Z)n_B0068h00680068h0068_Z);
            return cb_b0068h00680068h0068_Z;
        }

        /// <summary>
        /// Passes the Java boolean through to the possibly overridden managed method.
        /// </summary>
        static bool n_B0068h00680068h0068_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0068h00680068h0068(p0);
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b0068h00680068h0068' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Android.Runtime.Register("b0068h00680068h0068", "(Z)Z", "GetB0068h00680068h0068_ZHandler")]
        public virtual unsafe bool B0068h00680068h0068(bool p0)
        {
            // Caches the ID, then boxes the single boolean argument into a one-slot stack buffer
            // before dispatch.
            if (id_b0068h00680068h0068_Z == IntPtr.Zero)
                id_b0068h00680068h0068_Z = JNIEnv.GetMethodID(class_ref, "b0068h00680068h0068", "(Z)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b0068h00680068h0068_Z, __args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0068h00680068h0068", "(Z)Z"), __args);
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_b0068h0068hh0068;
#pragma warning disable 0169
        static Delegate GetB0068h0068hh0068Handler()
        {
            if (cb_b0068h0068hh0068 == null)
                cb_b0068h0068hh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B0068h0068hh0068);
            return cb_b0068h0068hh0068;
        }

        static bool n_B0068h0068hh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0068h0068hh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b0068h0068hh0068' and count(parameter)=0]"
        [Android.Runtime.Register("b0068h0068hh0068", "()Z", "GetB0068h0068hh0068Handler")]
        public virtual bool B0068h0068hh0068()
        {
            // The ID cached here serves only the exact-type path; the subclass branch below looks
            // the ID up through ThresholdClass on every call.
            if (id_b0068h0068hh0068 == IntPtr.Zero)
                id_b0068h0068hh0068 = JNIEnv.GetMethodID(class_ref, "b0068h0068hh0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b0068h0068hh0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0068h0068hh0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for another "()Z" callback.
        /// </summary>
        static Delegate cb_b0068hh0068h0068;
#pragma warning disable 0169
        static Delegate GetB0068hh0068h0068Handler()
        {
            if (cb_b0068hh0068h0068 == null)
                cb_b0068hh0068h0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_B0068hh0068h0068);
            return cb_b0068hh0068h0068;
        }

        static bool n_B0068hh0068h0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.B0068hh0068h0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='b0068hh0068h0068' and count(parameter)=0]"
        [Android.Runtime.Register("b0068hh0068h0068", "()Z", "GetB0068hh0068h0068Handler")]
        public virtual bool B0068hh0068h0068()
        {
            // Same lazy-ID, exact-type-or-subclass dispatch as the other no-argument boolean
            // methods.
            if (id_b0068hh0068h0068 == IntPtr.Zero)
                id_b0068hh0068h0068 = JNIEnv.GetMethodID(class_ref, "b0068hh0068h0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b0068hh0068h0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0068hh0068h0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a callback that takes a boolean and returns nothing, so the shape is
        /// _JniMarshal_PPZ_V rather than ..._Z.
        /// </summary>
        static Delegate cb_bh0068006800680068h_Z;
#pragma warning disable 0169
        static Delegate GetBh0068006800680068h_ZHandler()
        {
            if (cb_bh0068006800680068h_Z == null)
                cb_bh0068006800680068h_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_Bh0068006800680068h_Z);
            return cb_bh0068006800680068h_Z;
        }

        /// <summary>
        /// Void callback: the managed method is called for its effect, and nothing is returned to
        /// Java.
        /// </summary>
        static void n_Bh0068006800680068h_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Bh0068006800680068h(p0);
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bh0068006800680068h' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Android.Runtime.Register("bh0068006800680068h", "(Z)V", "GetBh0068006800680068h_ZHandler")]
        public virtual unsafe void Bh0068006800680068h(bool p0)
        {
            // Passes one boolean to a Java method with signature "(Z)V"; any Java exception is
            // left for the JNIEnv call to surface.
            if (id_bh0068006800680068h_Z == IntPtr.Zero)
                id_bh0068006800680068h_Z = JNIEnv.GetMethodID(class_ref, "bh0068006800680068h", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void methods use CallVoidMethod and CallNonvirtualVoidMethod, which differ from the
            // boolean methods only in having no result to return.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_bh0068006800680068h_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bh0068006800680068h", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the callback that takes a Java int; _JniMarshal_PPI_Z matches (env,
        /// this, int) returning bool.
        /// </summary>
        static Delegate cb_bh006800680068h0068_I;
#pragma warning disable 0169
        static Delegate GetBh006800680068h0068_IHandler()
        {
            if (cb_bh006800680068h0068_I == null)
                cb_bh006800680068h0068_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_Bh006800680068h0068_I);
            return cb_bh006800680068h0068_I;
        }

        /// <summary>
        /// The Java int arrives as a 32-bit C# int with the same range, so it is forwarded without
        /// conversion.
        /// </summary>
        static bool n_Bh006800680068h0068_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bh006800680068h0068(p0);
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bh006800680068h0068' and count(parameter)=1 and parameter[1][@type='int']]"
        [Android.Runtime.Register("bh006800680068h0068", "(I)Z", "GetBh006800680068h0068_IHandler")]
        public virtual unsafe bool Bh006800680068h0068(int p0)
        {
            // The only method here that takes an int; JValue carries it as a Java int in the
            // "(I)Z" call.
            if (id_bh006800680068h0068_I == IntPtr.Zero)
                id_bh006800680068h0068_I = JNIEnv.GetMethodID(class_ref, "bh006800680068h0068", "(I)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bh006800680068h0068_I, __args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bh006800680068h0068", "(I)Z"), __args);
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_bh00680068hh0068;
#pragma warning disable 0169
        static Delegate GetBh00680068hh0068Handler()
        {
            if (cb_bh00680068hh0068 == null)
                cb_bh00680068hh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bh00680068hh0068);
            return cb_bh00680068hh0068;
        }

        static bool n_Bh00680068hh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bh00680068hh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bh00680068hh0068' and count(parameter)=0]"
        [Android.Runtime.Register("bh00680068hh0068", "()Z", "GetBh00680068hh0068Handler")]
        public virtual bool Bh00680068hh0068()
        {
            // Resolves and caches the "()Z" method ID on first use, then dispatches as the other
            // methods do.
            if (id_bh00680068hh0068 == IntPtr.Zero)
                id_bh00680068hh0068 = JNIEnv.GetMethodID(class_ref, "bh00680068hh0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bh00680068hh0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bh00680068hh0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for another no-argument boolean callback.
        /// </summary>
        static Delegate cb_bh0068h0068h0068;
#pragma warning disable 0169
        static Delegate GetBh0068h0068h0068Handler()
        {
            if (cb_bh0068h0068h0068 == null)
                cb_bh0068h0068h0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bh0068h0068h0068);
            return cb_bh0068h0068h0068;
        }

        static bool n_Bh0068h0068h0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bh0068h0068h0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bh0068h0068h0068' and count(parameter)=0]"
        [Android.Runtime.Register("bh0068h0068h0068", "()Z", "GetBh0068h0068h0068Handler")]
        public virtual bool Bh0068h0068h0068()
        {
            // Lazy method-ID lookup followed by a virtual call for an exact Jojjjo or a
            // non-virtual call for a subclass.
            if (id_bh0068h0068h0068 == IntPtr.Zero)
                id_bh0068h0068h0068 = JNIEnv.GetMethodID(class_ref, "bh0068h0068h0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bh0068h0068h0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bh0068h0068h0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_bh0068hhh0068;
#pragma warning disable 0169
        static Delegate GetBh0068hhh0068Handler()
        {
            if (cb_bh0068hhh0068 == null)
                cb_bh0068hhh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bh0068hhh0068);
            return cb_bh0068hhh0068;
        }

        static bool n_Bh0068hhh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bh0068hhh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bh0068hhh0068' and count(parameter)=0]"
        [Android.Runtime.Register("bh0068hhh0068", "()Z", "GetBh0068hhh0068Handler")]
        public virtual bool Bh0068hhh0068()
        {
            // Same pattern: cache the ID, then call virtually or non-virtually depending on the
            // runtime type.
            if (id_bh0068hhh0068 == IntPtr.Zero)
                id_bh0068hhh0068 = JNIEnv.GetMethodID(class_ref, "bh0068hhh0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bh0068hhh0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bh0068hhh0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_bhh006800680068h;
#pragma warning disable 0169
        static Delegate GetBhh006800680068hHandler()
        {
            if (cb_bhh006800680068h == null)
                cb_bhh006800680068h = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bhh006800680068h);
            return cb_bhh006800680068h;
        }

        static bool n_Bhh006800680068h(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bhh006800680068h();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bhh006800680068h' and count(parameter)=0]"
        [Android.Runtime.Register("bhh006800680068h", "()Z", "GetBhh006800680068hHandler")]
        public virtual bool Bhh006800680068h()
        {
            // The cached ID is tied to class_ref; when this is an exact Jojjjo, class_ref and
            // ThresholdClass refer to the same class.
            if (id_bhh006800680068h == IntPtr.Zero)
                id_bhh006800680068h = JNIEnv.GetMethodID(class_ref, "bhh006800680068h", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bhh006800680068h);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bhh006800680068h", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_bhh00680068h0068;
#pragma warning disable 0169
        static Delegate GetBhh00680068h0068Handler()
        {
            if (cb_bhh00680068h0068 == null)
                cb_bhh00680068h0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bhh00680068h0068);
            return cb_bhh00680068h0068;
        }

        static bool n_Bhh00680068h0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bhh00680068h0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bhh00680068h0068' and count(parameter)=0]"
        [Android.Runtime.Register("bhh00680068h0068", "()Z", "GetBhh00680068h0068Handler")]
        public virtual bool Bhh00680068h0068()
        {
            // Cache the "()Z" method ID on the first call, then dispatch by runtime type.
            if (id_bhh00680068h0068 == IntPtr.Zero)
                id_bhh00680068h0068 = JNIEnv.GetMethodID(class_ref, "bhh00680068h0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bhh00680068h0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bhh00680068h0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a no-argument boolean callback.
        /// </summary>
        static Delegate cb_bhh0068hh0068;
#pragma warning disable 0169
        static Delegate GetBhh0068hh0068Handler()
        {
            if (cb_bhh0068hh0068 == null)
                cb_bhh0068hh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Bhh0068hh0068);
            return cb_bhh0068hh0068;
        }

        static bool n_Bhh0068hh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bhh0068hh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bhh0068hh0068' and count(parameter)=0]"
        [Android.Runtime.Register("bhh0068hh0068", "()Z", "GetBhh0068hh0068Handler")]
        public virtual bool Bhh0068hh0068()
        {
            // Lazy ID lookup and type-based dispatch, as in the other boolean methods.
            if (id_bhh0068hh0068 == IntPtr.Zero)
                id_bhh0068hh0068 = JNIEnv.GetMethodID(class_ref, "bhh0068hh0068", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_bhh0068hh0068);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bhh0068hh0068", "()Z"));
        }

        /// <summary>
        /// Delegate cache for a no-argument void callback, shape _JniMarshal_PP_V.
        /// </summary>
        static Delegate cb_bhhh0068h0068;
#pragma warning disable 0169
        static Delegate GetBhhh0068h0068Handler()
        {
            if (cb_bhhh0068h0068 == null)
                cb_bhhh0068h0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Bhhh0068h0068);
            return cb_bhhh0068h0068;
        }

        /// <summary>
        /// Void callback: resolves the managed object and runs the possibly overridden method, and
        /// nothing goes back to Java.
        /// </summary>
        static void n_Bhhh0068h0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Bhhh0068h0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bhhh0068h0068' and count(parameter)=0]"
        [Android.Runtime.Register("bhhh0068h0068", "()V", "GetBhhh0068h0068Handler")]
        public virtual void Bhhh0068h0068()
        {
            // Calls a Java "()V" method, caching its ID on the first use.
            if (id_bhhh0068h0068 == IntPtr.Zero)
                id_bhhh0068h0068 = JNIEnv.GetMethodID(class_ref, "bhhh0068h0068", "()V");
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_bhhh0068h0068);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bhhh0068h0068", "()V"));
        }

        /// <summary>
        /// Delegate cache for the last no-argument void callback; like the others, it is filled
        /// only when a subclass override needs registering.
        /// </summary>
        static Delegate cb_bhhhhh0068;
#pragma warning disable 0169
        static Delegate GetBhhhhh0068Handler()
        {
            if (cb_bhhhhh0068 == null)
                cb_bhhhhh0068 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Bhhhhh0068);
            return cb_bhhhhh0068;
        }

        /// <summary>
        /// Maps the borrowed Java reference to its managed wrapper and calls the virtual method, so
        /// a C# override runs.
        /// </summary>
        static void n_Bhhhhh0068(IntPtr jnienv, IntPtr native__this)
        {
            Com.Threatmetrix.TrustDefender.RL.Jojjjo __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Bhhhhh0068();
        }
#pragma warning restore 0169

        // metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jojjjo']/method[@name='bhhhhh0068' and count(parameter)=0]"
        [Android.Runtime.Register("bhhhhh0068", "()V", "GetBhhhhh0068Handler")]
        public virtual void Bhhhhh0068()
        {
            // Calls a Java "()V" method through the cached ID when the object is exactly a Jojjjo.
            if (id_bhhhhh0068 == IntPtr.Zero)
                id_bhhhhh0068 = JNIEnv.GetMethodID(class_ref, "bhhhhh0068", "()V");
            // For a subclass, the non-virtual call runs jojjjo's own Java body rather than the
            // override, so base calls from C# end in Java instead of looping.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_bhhhhh0068);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bhhhhh0068", "()V"));
        }
    }
}
