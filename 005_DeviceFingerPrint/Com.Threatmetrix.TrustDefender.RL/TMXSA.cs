/*
 * Makes a Java strong-authentication class, and the Java types nested in it, callable from C#
 * through JNI. Every wrapper finds its Java class once and caches the reference, then looks up
 * each field or method ID the first time it is used and keeps it in a static field. Each call
 * converts managed arguments into JNI values, invokes the Java member, and wraps the returned
 * local reference in a managed peer that takes ownership of it. AuthenticationCallback and
 * IStrongAuthCallback also run the other way: registered handler delegates let Java call into C#
 * overrides. The two enum wrappers expose Java enum constants as static properties, and
 * StrongAuthConfiguration offers fluent setters that each return a configuration wrapper.
 */
using System;
using System.Text;
using Android.Runtime;
using static Com.Threatmetrix.TrustDefender.RL.TMXStrongAuth;

namespace Com.Threatmetrix.TrustDefender.RL
{
    /// <summary>
    /// The outer wrapper has only static members and a protected handle constructor, so C# code
    /// never creates it directly. Register maps it to the Java class name, and DoNotGenerateAcw
    /// means the Java class already exists, so no Java callable wrapper is emitted for it.
    /// </summary>
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth", DoNotGenerateAcw = true)]
    public class TMXStrongAuth : Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference once JNIEnv.FindClass has resolved it; it stays
        /// IntPtr.Zero until class_ref is read for the first time.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Method ID caches that start at IntPtr.Zero and are filled on the first call of the
        /// matching method, so later calls skip the JNI lookup by name and signature.
        /// </summary>
        private static IntPtr id_generateAuthParamResult_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_;
        private static IntPtr id_newAuthenticationCallback_Landroid_app_Activity_;
        private static IntPtr id_processAuthenticationResult_II;

        /// <summary>
        /// Passing java_class_handle by ref lets FindClass resolve the class on the first read and
        /// return the cached reference on every read after that.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth", ref java_class_handle); }
        }

        /// <summary>
        /// The Java.Lang.Object base uses this class and ThresholdType to decide whether a call
        /// should dispatch virtually or go straight to this class's own Java implementation.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(TMXStrongAuth); }
        }

        /// <summary>
        /// The runtime calls this constructor when it wraps a Java reference that already exists;
        /// transfer says whether the new wrapper takes over that reference or only borrows it.
        /// </summary>
        protected TMXStrongAuth(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The static Java method takes an AuthResult wrapper and a string and returns the
        /// AuthParamResult the Java side builds from them, wrapped as a managed peer.
        /// </summary>
        [global::Android.Runtime.Register("generateAuthParamResult", "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;", "")]
        public static unsafe TMXStrongAuth.AuthParamResult GenerateAuthParamResult(TMXStrongAuth.AuthResult p0, string p1)
        {
            // A zero ID means this process has not yet called the method, so the ID is fetched
            // once by name and JNI signature and kept for later calls.
            if (id_generateAuthParamResult_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_ == IntPtr.Zero)
                id_generateAuthParamResult_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "generateAuthParamResult", "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;");
            // Converts the managed string into a Java string local reference, which must be
            // released in the finally block below.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                // The two JNI arguments are placed in a stack buffer that lasts only while this
                // method runs, which is long enough because the Java call is synchronous.
                JValue* __args = stackalloc JValue[2];
                // JValue built from a wrapper carries that wrapper's Java handle, not a copy of
                // the object.
                __args[0] = new JValue(p0);
                __args[1] = new JValue(native_p1);
                // TransferLocalRef hands the returned local reference to the new wrapper, which
                // then owns it and releases it, so nothing here deletes it.
                return Java.Lang.Object.GetObject<TMXStrongAuth.AuthParamResult>(JNIEnv.CallStaticObjectMethod(class_ref, id_generateAuthParamResult_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the string reference keeps the thread's local reference table from
                // filling up over repeated calls, and KeepAlive keeps p0 reachable until the Java
                // call has returned so its handle cannot be released during the call.
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Asks a static Java factory for an AuthenticationCallback tied to the given Activity; the
        /// public AuthenticationCallback constructor below takes the same argument.
        /// </summary>
        [global::Android.Runtime.Register("newAuthenticationCallback", "(Landroid/app/Activity;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthenticationCallback;", "")]
        public static unsafe TMXStrongAuth.AuthenticationCallback NewAuthenticationCallback(Android.App.Activity p0)
        {
            if (id_newAuthenticationCallback_Landroid_app_Activity_ == IntPtr.Zero)
                id_newAuthenticationCallback_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID(class_ref, "newAuthenticationCallback", "(Landroid/app/Activity;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthenticationCallback;");
            try
            {
                // The Activity needs no string conversion, so its existing handle goes straight
                // into the single argument slot.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                return Java.Lang.Object.GetObject<TMXStrongAuth.AuthenticationCallback>(JNIEnv.CallStaticObjectMethod(class_ref, id_newAuthenticationCallback_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the Activity wrapper needs protection from collection here, because the
                // call creates no local references of its own.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Passes two ints to a static void Java method; this wrapper adds no logic and returns
        /// nothing.
        /// </summary>
        [global::Android.Runtime.Register("processAuthenticationResult", "(II)V", "")]
        public static unsafe void ProcessAuthenticationResult(int p0, int p1)
        {
            if (id_processAuthenticationResult_II == IntPtr.Zero)
                id_processAuthenticationResult_II = JNIEnv.GetStaticMethodID(class_ref, "processAuthenticationResult", "(II)V");
            // The arguments are plain ints copied into JValues, so no references are created and
            // no try/finally cleanup is needed.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallStaticVoidMethod(class_ref, id_processAuthenticationResult_II, __args);
        }

        /// <summary>
        /// Wraps a concrete Java class that implements the StrongAuthCallback interface, and C#
        /// subclasses may override RequestCode and CallIntent. Java reaches those overrides through
        /// the handler methods named in the Register attributes.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthenticationCallback", DoNotGenerateAcw = true)]
        public class AuthenticationCallback : Java.Lang.Object, TMXStrongAuth.IStrongAuthCallback
        {
            /// <summary>
            /// Class reference cache for the nested Java class, kept apart from the outer class's
            /// handle because it names a different Java class.
            /// </summary>
            internal static IntPtr java_class_handle;
            private static IntPtr id_ctor_Landroid_app_Activity_;
            /// <summary>
            /// The cb_ fields keep the marshalling delegates for the Java-to-C# entry points, and
            /// the id_ fields keep the IDs used for C#-to-Java calls; each is filled on first use.
            /// </summary>
            private static Delegate cb_getRequestCode;
            private static IntPtr id_getRequestCode;
            private static Delegate cb_callIntent_Landroid_content_Intent_;
            private static IntPtr id_callIntent_Landroid_content_Intent_;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthenticationCallback", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.AuthenticationCallback); }
            }

            /// <summary>
            /// The runtime uses this constructor when it wraps an existing Java instance instead of
            /// creating a new one.
            /// </summary>
            protected AuthenticationCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a new Java object through its Activity constructor. The base call starts
            /// with no handle, and the handle is attached below once the Java object exists.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "(Landroid/app/Activity;)V", "")]
            public unsafe AuthenticationCallback(Android.App.Activity p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A nonzero Handle means the base constructor already bound this wrapper to a Java
                // instance, so creating another would leave two Java objects for one peer.
                if (Handle != IntPtr.Zero)
                    return;
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(p0);
                    // When the runtime type is a C# subclass, the Java object has to be an
                    // instance of that subclass's own Java peer class, so that Java calls reach
                    // the C# overrides.
                    if (GetType() != typeof(TMXStrongAuth.AuthenticationCallback))
                    {
                        // This overload finds the Java class from the managed type and calls its
                        // constructor with the same signature and arguments.
                        SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/app/Activity;)V", __args), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance(Handle, "(Landroid/app/Activity;)V", __args);
                        return;
                    }
                    // For this exact type, the Java class's own constructor ID is cached and used
                    // directly.
                    if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
                        id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/app/Activity;)V");
                    // Creating the object in two steps attaches the handle to this wrapper before
                    // the Java constructor runs, so any callback the constructor makes already
                    // finds its managed peer.
                    SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_app_Activity_, __args);
                }
                finally
                {
                    // Keeps the Activity wrapper reachable until both creation steps have used its
                    // handle.
                    GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Java looks up this method by the name given in RequestCode's Register attribute when
            /// a subclass overrides getRequestCode. The delegate is built once and held in a static
            /// field, so it stays alive and is not rebuilt.
            /// </summary>
            private static Delegate GetGetRequestCodeHandler()
            {
                if (cb_getRequestCode == null)
                    cb_getRequestCode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetRequestCode);
                return cb_getRequestCode;
            }

            /// <summary>
            /// Entry point Java calls for getRequestCode on a subclassed instance. It finds the
            /// managed peer of native__this without taking over the reference and returns that
            /// peer's RequestCode, so the C# override runs.
            /// </summary>
            private static int n_GetRequestCode(IntPtr jnienv, IntPtr native__this)
            {
                TMXStrongAuth.AuthenticationCallback __this = Java.Lang.Object.GetObject<TMXStrongAuth.AuthenticationCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.RequestCode;
            }

            /// <summary>
            /// Reads the int from the Java getRequestCode method; a subclass may override it to
            /// supply its own value to Java.
            /// </summary>
            public virtual int RequestCode
            {
                [global::Android.Runtime.Register("getRequestCode", "()I", "GetGetRequestCodeHandler")]
                get
                {
                    if (id_getRequestCode == IntPtr.Zero)
                        id_getRequestCode = JNIEnv.GetMethodID(class_ref, "getRequestCode", "()I");
                    // For this exact type a normal virtual JNI call is correct, since no C#
                    // override exists that could be reached again.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getRequestCode);
                    // A C# subclass that calls base.RequestCode arrives here. A nonvirtual call
                    // runs the Java class's own method, whereas a virtual call would dispatch to
                    // the override and loop back into it. This path looks up the ID on every call.
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRequestCode", "()I"));
                }
            }

            /// <summary>
            /// Provides the cached delegate Java binds to callIntent for subclassed instances,
            /// built and kept the same way as the RequestCode handler.
            /// </summary>
            private static Delegate GetCallIntent_Landroid_content_Intent_Handler()
            {
                if (cb_callIntent_Landroid_content_Intent_ == null)
                    cb_callIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_CallIntent_Landroid_content_Intent_);
                return cb_callIntent_Landroid_content_Intent_;
            }

            /// <summary>
            /// Java calls this when a subclassed instance's callIntent runs. Both the peer and the
            /// Intent are obtained without taking ownership, because the references belong to the
            /// calling Java frame.
            /// </summary>
            private static int n_CallIntent_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                TMXStrongAuth.AuthenticationCallback __this = Java.Lang.Object.GetObject<TMXStrongAuth.AuthenticationCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Content.Intent intent = Java.Lang.Object.GetObject<Android.Content.Intent>(native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.CallIntent(intent);
            }

            /// <summary>
            /// Calls Java callIntent with the given Intent and returns its int result. It is
            /// virtual so subclasses can supply their own handling, which Java then reaches through
            /// the handler above.
            /// </summary>
            [global::Android.Runtime.Register("callIntent", "(Landroid/content/Intent;)I", "GetCallIntent_Landroid_content_Intent_Handler")]
            public virtual unsafe int CallIntent(Android.Content.Intent p0)
            {
                if (id_callIntent_Landroid_content_Intent_ == IntPtr.Zero)
                    id_callIntent_Landroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "callIntent", "(Landroid/content/Intent;)I");
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(p0);
                    // The dispatch rule matches RequestCode: a virtual call for this exact type,
                    // and a nonvirtual call to the Java class's own implementation when a subclass
                    // invokes the base.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_callIntent_Landroid_content_Intent_, __args);
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "callIntent", "(Landroid/content/Intent;)I"), __args);
                }
                finally
                {
                    // Keeps the Intent wrapper from being collected while Java still uses its
                    // handle.
                    GC.KeepAlive(p0);
                }
            }
        }

        /// <summary>
        /// Wraps a Java enum. Each static property fetches one enum constant from a static field of
        /// the Java class, and no constants are stored on the C# side.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod", DoNotGenerateAcw = true)]
        public sealed class AuthMethod : Java.Lang.Enum
        {
            /// <summary>
            /// Field and method ID caches for the enum's members, all zero until the matching
            /// member is first used.
            /// </summary>
            private static IntPtr name_jfieldId;
            private static IntPtr TMX_DEVICE_PRESENCE_jfieldId;
            private static IntPtr TMX_UNKNOWN_METHOD_jfieldId;
            private static IntPtr TMX_USER_PRESENCE_jfieldId;
            internal static IntPtr java_class_handle;
            private static IntPtr id_b0067g0067006700670067g_Ljava_lang_String_;
            private static IntPtr id_valueOf_Ljava_lang_String_;
            private static IntPtr id_values;

            /// <summary>
            /// Reads and writes an instance field named name on the enum object. The property is
            /// declared new because it hides the inherited Java.Lang.Enum member with the same
            /// name.
            /// </summary>
            [global::Android.Runtime.Register("name")]
            public new string Name
            {
                get
                {
                    // GetFieldID needs both the field name and its JNI type signature, in this
                    // case a Java String.
                    if (name_jfieldId == IntPtr.Zero)
                        name_jfieldId = JNIEnv.GetFieldID(class_ref, "name", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, name_jfieldId);
                    // GetString turns the Java string into a managed string and, because of
                    // TransferLocalRef, also frees the local reference it was given.
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes go into the Java enum object itself, so every holder of that constant
                // sees the new value.
                set
                {
                    if (name_jfieldId == IntPtr.Zero)
                        name_jfieldId = JNIEnv.GetFieldID(class_ref, "name", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        // SetField stores the reference in the Java field and the Java object
                        // keeps the string alive, so the local reference can be released right
                        // afterwards.
                        JNIEnv.SetField(Handle, name_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Each read fetches the constant again from the static Java field and wraps it, so
            /// code should compare these wrappers by their Java objects and not by C# reference.
            /// </summary>
            [global::Android.Runtime.Register("TMX_DEVICE_PRESENCE")]
            public static TMXStrongAuth.AuthMethod TmxDevicePresence
            {
                get
                {
                    if (TMX_DEVICE_PRESENCE_jfieldId == IntPtr.Zero)
                        TMX_DEVICE_PRESENCE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TMX_DEVICE_PRESENCE", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                    // GetStaticObjectField reads from the class reference, not from an instance,
                    // because enum constants are static fields.
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, TMX_DEVICE_PRESENCE_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthMethod>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Follows the same lookup-then-wrap path as TmxDevicePresence, reading a different
            /// static field.
            /// </summary>
            [global::Android.Runtime.Register("TMX_UNKNOWN_METHOD")]
            public static TMXStrongAuth.AuthMethod TmxUnknownMethod
            {
                get
                {
                    if (TMX_UNKNOWN_METHOD_jfieldId == IntPtr.Zero)
                        TMX_UNKNOWN_METHOD_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TMX_UNKNOWN_METHOD", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, TMX_UNKNOWN_METHOD_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthMethod>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Follows the same lookup-then-wrap path as the other constants, reading its own
            /// static field.
            /// </summary>
            [global::Android.Runtime.Register("TMX_USER_PRESENCE")]
            public static TMXStrongAuth.AuthMethod TmxUserPresence
            {
                get
                {
                    if (TMX_USER_PRESENCE_jfieldId == IntPtr.Zero)
                        TMX_USER_PRESENCE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TMX_USER_PRESENCE", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, TMX_USER_PRESENCE_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthMethod>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Finds the Java enum class once, caches the reference, and supplies it to every field
            /// and method lookup above.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.AuthMethod); }
            }

            /// <summary>
            /// Internal because enum values come only from the Java side, through the static
            /// properties, ValueOf, Values or B0067g0067006700670067g.
            /// </summary>
            internal AuthMethod(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Passes a string to the Java static method B0067g0067006700670067g and wraps the
            /// AuthMethod it returns; the string's local reference is released afterwards.
            /// </summary>
            [global::Android.Runtime.Register("b0067g0067006700670067g", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;", "")]
            public static unsafe TMXStrongAuth.AuthMethod B0067g0067006700670067g(string p0)
            {
                if (id_b0067g0067006700670067g_Ljava_lang_String_ == IntPtr.Zero)
                    id_b0067g0067006700670067g_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "b0067g0067006700670067g", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthMethod>(JNIEnv.CallStaticObjectMethod(class_ref, id_b0067g0067006700670067g_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Calls the enum's Java valueOf, which resolves a constant by its exact declared name;
            /// Java enums raise IllegalArgumentException for any name they do not declare.
            /// </summary>
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;", "")]
            public static unsafe TMXStrongAuth.AuthMethod ValueOf(string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthMethod>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Calls the Java values() method, which returns all constants in declaration order.
            /// </summary>
            [global::Android.Runtime.Register("values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;", "")]
            public static TMXStrongAuth.AuthMethod[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;");
                // GetArray takes over the array's local reference and builds a managed array that
                // holds one AuthMethod wrapper for each Java element.
                return (TMXStrongAuth.AuthMethod[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(TMXStrongAuth.AuthMethod));
            }
        }

        /// <summary>
        /// Wraps a Java object holding two public fields: an AuthResult and a string.
        /// GenerateAuthParamResult and this class's constructor both take that same pair of inputs.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult", DoNotGenerateAcw = true)]
        public class AuthParamResult : Java.Lang.Object
        {
            /// <summary>
            /// Field ID caches for the two instance fields, each resolved against the nested class
            /// on first access.
            /// </summary>
            private static IntPtr b0076vv007600760076_jfieldId;
            private static IntPtr bv0076v007600760076_jfieldId;
            internal static IntPtr java_class_handle;
            private static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_;

            /// <summary>
            /// Exposes the object's AuthResult field; the getter wraps the stored enum constant and
            /// the setter writes a new reference into the field.
            /// </summary>
            [global::Android.Runtime.Register("b0076vv007600760076")]
            public TMXStrongAuth.AuthResult B0076vv007600760076
            {
                get
                {
                    if (b0076vv007600760076_jfieldId == IntPtr.Zero)
                        b0076vv007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "b0076vv007600760076", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, b0076vv007600760076_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (b0076vv007600760076_jfieldId == IntPtr.Zero)
                        b0076vv007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "b0076vv007600760076", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    // ToLocalJniHandle creates a new local reference to the value's Java object,
                    // separate from the wrapper's own handle, so deleting it in the finally block
                    // leaves the wrapper usable.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        JNIEnv.SetField(Handle, b0076vv007600760076_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Exposes the object's string field; each read and write converts between managed and
            /// Java strings.
            /// </summary>
            [global::Android.Runtime.Register("bv0076v007600760076")]
            public string Bv0076v007600760076
            {
                get
                {
                    if (bv0076v007600760076_jfieldId == IntPtr.Zero)
                        bv0076v007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "bv0076v007600760076", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, bv0076v007600760076_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (bv0076v007600760076_jfieldId == IntPtr.Zero)
                        bv0076v007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "bv0076v007600760076", "Ljava/lang/String;");
                    // The Java string made for the write is released after SetField, once the
                    // field holds its own reference.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, bv0076v007600760076_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Resolves and caches the class reference used for the field lookups and the
            /// constructor ID.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.AuthParamResult); }
            }

            /// <summary>
            /// Used by the runtime to wrap an AuthParamResult that Java code created, such as the
            /// one GenerateAuthParamResult returns.
            /// </summary>
            protected AuthParamResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds a new Java AuthParamResult from an AuthResult and a string, with the same
            /// handle check and subclass dispatch as the AuthenticationCallback constructor.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)V", "")]
            public unsafe AuthParamResult(TMXStrongAuth.AuthResult p0, string p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;
                IntPtr native_p1 = JNIEnv.NewString(p1);
                try
                {
                    JValue* __args = stackalloc JValue[2];
                    __args[0] = new JValue(p0);
                    __args[1] = new JValue(native_p1);
                    // A C# subclass is created through its own Java peer class so that Java sees
                    // the subclass; the signature must match the Java constructor exactly.
                    if (GetType() != typeof(TMXStrongAuth.AuthParamResult))
                    {
                        SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance(Handle, "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)V", __args);
                        return;
                    }
                    // The constructor ID is looked up under the JNI name <init>, which JNI uses
                    // for every constructor.
                    if (id_ctor_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_ == IntPtr.Zero)
                        id_ctor_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;Ljava/lang/String;)V");
                    SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthResult_Ljava_lang_String_, __args);
                }
                finally
                {
                    // Releases the string's local reference and keeps the AuthResult wrapper alive
                    // until both creation steps have finished.
                    JNIEnv.DeleteLocalRef(native_p1);
                    GC.KeepAlive(p0);
                }
            }
        }

        /// <summary>
        /// Wraps a second Java enum whose constants are exposed as static properties. Each constant
        /// also carries two instance fields, a string and a status code, which can be read and
        /// written through properties.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult", DoNotGenerateAcw = true)]
        public sealed class AuthResult : Java.Lang.Enum
        {
            /// <summary>
            /// One cached static field ID for each constant, two for the instance fields, and the
            /// IDs for valueOf and values, all filled lazily.
            /// </summary>
            private static IntPtr ALREADY_REGISTERED_jfieldId;
            private static IntPtr b00760076v007600760076_jfieldId;
            private static IntPtr bvv0076007600760076_jfieldId;
            private static IntPtr CONTEXT_NOT_FOUND_jfieldId;
            private static IntPtr DEREGISTERED_jfieldId;
            private static IntPtr DEREGISTRATION_FAILED_jfieldId;
            private static IntPtr MISSING_FUNCTION_jfieldId;
            private static IntPtr MISSING_PARAMETER_jfieldId;
            private static IntPtr NOT_SUPPORTED_jfieldId;
            private static IntPtr REGISTERED_jfieldId;
            private static IntPtr REGISTRATION_CANCELLED_jfieldId;
            private static IntPtr REGISTRATION_FAILED_jfieldId;
            private static IntPtr STEPUP_CANCELLED_jfieldId;
            private static IntPtr STEPUP_COMPLETE_jfieldId;
            private static IntPtr STEPUP_FAILED_jfieldId;
            internal static IntPtr java_class_handle;
            private static IntPtr id_valueOf_Ljava_lang_String_;
            private static IntPtr id_values;

            /// <summary>
            /// Each read resolves the static field ID once, then fetches and wraps the constant's
            /// current Java object.
            /// </summary>
            [global::Android.Runtime.Register("ALREADY_REGISTERED")]
            public static TMXStrongAuth.AuthResult AlreadyRegistered
            {
                get
                {
                    if (ALREADY_REGISTERED_jfieldId == IntPtr.Zero)
                        ALREADY_REGISTERED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ALREADY_REGISTERED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, ALREADY_REGISTERED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// A string instance field on each AuthResult constant. Setting it changes the Java
            /// constant, so the change is seen by every user of that constant across the process.
            /// </summary>
            [global::Android.Runtime.Register("b00760076v007600760076")]
            public string B00760076v007600760076
            {
                get
                {
                    if (b00760076v007600760076_jfieldId == IntPtr.Zero)
                        b00760076v007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "b00760076v007600760076", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, b00760076v007600760076_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (b00760076v007600760076_jfieldId == IntPtr.Zero)
                        b00760076v007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "b00760076v007600760076", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, b00760076v007600760076_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// An instance field whose Java type is the status-code class, wrapped through
            /// GetObject with ownership of the returned reference.
            /// </summary>
            [global::Android.Runtime.Register("bvv0076007600760076")]
            public TMXStatusCode Bvv0076007600760076
            {
                get
                {
                    if (bvv0076007600760076_jfieldId == IntPtr.Zero)
                        bvv0076007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "bvv0076007600760076", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, bvv0076007600760076_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStatusCode>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (bvv0076007600760076_jfieldId == IntPtr.Zero)
                        bvv0076007600760076_jfieldId = JNIEnv.GetFieldID(class_ref, "bvv0076007600760076", "Lcom/threatmetrix/TrustDefender/RL/TMXStatusCode;");
                    // A separate local reference is made for the value, passed to SetField, and
                    // deleted afterwards, so the value's wrapper keeps its own handle.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        JNIEnv.SetField(Handle, bvv0076007600760076_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Same pattern as AlreadyRegistered: the ID is looked up once and the constant is
            /// fetched and wrapped on every read.
            /// </summary>
            [global::Android.Runtime.Register("CONTEXT_NOT_FOUND")]
            public static TMXStrongAuth.AuthResult ContextNotFound
            {
                get
                {
                    if (CONTEXT_NOT_FOUND_jfieldId == IntPtr.Zero)
                        CONTEXT_NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CONTEXT_NOT_FOUND", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, CONTEXT_NOT_FOUND_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the constant from its static Java field through the cached field ID.
            /// </summary>
            [global::Android.Runtime.Register("DEREGISTERED")]
            public static TMXStrongAuth.AuthResult Deregistered
            {
                get
                {
                    if (DEREGISTERED_jfieldId == IntPtr.Zero)
                        DEREGISTERED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "DEREGISTERED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, DEREGISTERED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Like the other constants, this never caches the wrapper and builds a new one on each
            /// read.
            /// </summary>
            [global::Android.Runtime.Register("DEREGISTRATION_FAILED")]
            public static TMXStrongAuth.AuthResult DeregistrationFailed
            {
                get
                {
                    if (DEREGISTRATION_FAILED_jfieldId == IntPtr.Zero)
                        DEREGISTRATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "DEREGISTRATION_FAILED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, DEREGISTRATION_FAILED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("MISSING_FUNCTION")]
            public static TMXStrongAuth.AuthResult MissingFunction
            {
                get
                {
                    if (MISSING_FUNCTION_jfieldId == IntPtr.Zero)
                        MISSING_FUNCTION_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MISSING_FUNCTION", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MISSING_FUNCTION_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("MISSING_PARAMETER")]
            public static TMXStrongAuth.AuthResult MissingParameter
            {
                get
                {
                    if (MISSING_PARAMETER_jfieldId == IntPtr.Zero)
                        MISSING_PARAMETER_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MISSING_PARAMETER", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MISSING_PARAMETER_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("NOT_SUPPORTED")]
            public static TMXStrongAuth.AuthResult NotSupported
            {
                get
                {
                    if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
                        NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NOT_SUPPORTED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, NOT_SUPPORTED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("REGISTERED")]
            public static TMXStrongAuth.AuthResult Registered
            {
                get
                {
                    if (REGISTERED_jfieldId == IntPtr.Zero)
                        REGISTERED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "REGISTERED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, REGISTERED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("REGISTRATION_CANCELLED")]
            public static TMXStrongAuth.AuthResult RegistrationCancelled
            {
                get
                {
                    if (REGISTRATION_CANCELLED_jfieldId == IntPtr.Zero)
                        REGISTRATION_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "REGISTRATION_CANCELLED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, REGISTRATION_CANCELLED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("REGISTRATION_FAILED")]
            public static TMXStrongAuth.AuthResult RegistrationFailed
            {
                get
                {
                    if (REGISTRATION_FAILED_jfieldId == IntPtr.Zero)
                        REGISTRATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "REGISTRATION_FAILED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, REGISTRATION_FAILED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("STEPUP_CANCELLED")]
            public static TMXStrongAuth.AuthResult StepupCancelled
            {
                get
                {
                    if (STEPUP_CANCELLED_jfieldId == IntPtr.Zero)
                        STEPUP_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "STEPUP_CANCELLED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, STEPUP_CANCELLED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Constant fetched from its own static field using the same cached-ID path.
            /// </summary>
            [global::Android.Runtime.Register("STEPUP_COMPLETE")]
            public static TMXStrongAuth.AuthResult StepupComplete
            {
                get
                {
                    if (STEPUP_COMPLETE_jfieldId == IntPtr.Zero)
                        STEPUP_COMPLETE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "STEPUP_COMPLETE", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, STEPUP_COMPLETE_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// The last of the constant properties; its field ID, like the others, is resolved once
            /// against class_ref.
            /// </summary>
            [global::Android.Runtime.Register("STEPUP_FAILED")]
            public static TMXStrongAuth.AuthResult StepupFailed
            {
                get
                {
                    if (STEPUP_FAILED_jfieldId == IntPtr.Zero)
                        STEPUP_FAILED_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "STEPUP_FAILED", "Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, STEPUP_FAILED_jfieldId);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Caches the enum class reference that every static field lookup and both static
            /// methods rely on.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.AuthResult); }
            }

            /// <summary>
            /// Internal, so instances can come only from Java through the constant properties,
            /// ValueOf or Values.
            /// </summary>
            internal AuthResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Resolves an AuthResult by its exact declared Java name; an unknown name fails on the
            /// Java side as Enum.valueOf does.
            /// </summary>
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;", "")]
            public static unsafe TMXStrongAuth.AuthResult ValueOf(string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.AuthResult>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Returns every AuthResult constant in declaration order as a managed array of
            /// wrappers.
            /// </summary>
            [global::Android.Runtime.Register("values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;", "")]
            public static TMXStrongAuth.AuthResult[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthResult;");
                return (TMXStrongAuth.AuthResult[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(TMXStrongAuth.AuthResult));
            }
        }

        /// <summary>
        /// Wraps any Java object that implements the StrongAuthCallback interface, so that Java
        /// implementations not written in C# can be used through IStrongAuthCallback. Method IDs
        /// are resolved against the object's actual runtime class.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback", DoNotGenerateAcw = true)]
        internal class IStrongAuthCallbackInvoker : Java.Lang.Object, TMXStrongAuth.IStrongAuthCallback
        {
            /// <summary>
            /// An instance field rather than a static one, because each wrapped object can belong
            /// to a different Java class that implements the interface.
            /// </summary>
            private IntPtr class_ref;
            private static Delegate cb_callIntent_Landroid_content_Intent_;
            /// <summary>
            /// The ID is cached for each instance, because it is tied to that instance's class_ref.
            /// </summary>
            private IntPtr id_callIntent_Landroid_content_Intent_;

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.IStrongAuthCallbackInvoker); }
            }

            /// <summary>
            /// Gives the runtime an entry point for turning a handle into the interface; GetObject
            /// uses the interface's registered invoker when no managed peer exists yet.
            /// </summary>
            public static TMXStrongAuth.IStrongAuthCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<TMXStrongAuth.IStrongAuthCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor takes the handle, so a Java object that does not
            /// implement the interface throws InvalidCastException and no wrapper is built around
            /// it.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.threatmetrix.TrustDefender.RL.TMXStrongAuth.StrongAuthCallback"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference before base disposal and clears the field, so a
            /// repeated Dispose skips the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// A local reference is only valid in the current JNI frame, so the object's class is
            /// promoted to a global reference that lasts as long as the wrapper, and the temporary
            /// local reference is freed.
            /// </summary>
            public IStrongAuthCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Gives Java the delegate it uses to call CallIntent on managed implementations of the
            /// interface, building it once and caching it.
            /// </summary>
            private static Delegate GetCallIntent_Landroid_content_Intent_Handler()
            {
                if (cb_callIntent_Landroid_content_Intent_ == null)
                    cb_callIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_CallIntent_Landroid_content_Intent_);
                return cb_callIntent_Landroid_content_Intent_;
            }

            /// <summary>
            /// Finds the managed implementation behind native__this and forwards the Intent to its
            /// CallIntent; neither reference is taken over, because both belong to the Java caller.
            /// </summary>
            private static int n_CallIntent_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                TMXStrongAuth.IStrongAuthCallback __this = Java.Lang.Object.GetObject<TMXStrongAuth.IStrongAuthCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Content.Intent intent = Java.Lang.Object.GetObject<Android.Content.Intent>(native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.CallIntent(intent);
            }

            /// <summary>
            /// Always makes a virtual JNI call, since the Java object's own class provides the
            /// implementation and no managed base method needs to be skipped.
            /// </summary>
            public unsafe int CallIntent(Android.Content.Intent p0)
            {
                if (id_callIntent_Landroid_content_Intent_ == IntPtr.Zero)
                    id_callIntent_Landroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "callIntent", "(Landroid/content/Intent;)I");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                return JNIEnv.CallIntMethod(Handle, id_callIntent_Landroid_content_Intent_, __args);
            }

            /// <summary>
            /// Resolved once when the type is initialized, and used by Validate to check that each
            /// handle implements the interface.
            /// </summary>
            private static IntPtr java_class_ref = JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback");
        }

        /// <summary>
        /// Wraps a Java configuration object with six public string fields, two constructors and
        /// six setters that each return a configuration wrapper, so calls can be chained.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration", DoNotGenerateAcw = true)]
        public sealed class StrongAuthConfiguration : Java.Lang.Object
        {
            /// <summary>
            /// One field ID cache per string field, each resolved on first access against the
            /// nested class.
            /// </summary>
            private static IntPtr b006900690069iii_jfieldId;
            private static IntPtr b0069i0069iii_jfieldId;
            private static IntPtr b0069ii0069ii_jfieldId;
            private static IntPtr bi00690069iii_jfieldId;
            private static IntPtr bi0069i0069ii_jfieldId;
            private static IntPtr biii0069ii_jfieldId;
            internal static IntPtr java_class_handle;
            private static IntPtr id_ctor;
            private static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
            private static IntPtr id_setAuthAction_Ljava_lang_String_;
            private static IntPtr id_setAuthContext_Ljava_lang_String_;
            private static IntPtr id_setAuthMethod_Ljava_lang_String_;
            private static IntPtr id_setAuthPrompt_Ljava_lang_String_;
            private static IntPtr id_setAuthRequestId_Ljava_lang_String_;
            private static IntPtr id_setAuthTitle_Ljava_lang_String_;

            /// <summary>
            /// Each of these six properties reads or writes one Java string field directly,
            /// converting between Java and managed strings and freeing the temporary references.
            /// </summary>
            [global::Android.Runtime.Register("b006900690069iii")]
            public string B006900690069iii
            {
                get
                {
                    if (b006900690069iii_jfieldId == IntPtr.Zero)
                        b006900690069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "b006900690069iii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, b006900690069iii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (b006900690069iii_jfieldId == IntPtr.Zero)
                        b006900690069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "b006900690069iii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, b006900690069iii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Same read/write path as B006900690069iii, for a different Java field.
            /// </summary>
            [global::Android.Runtime.Register("b0069i0069iii")]
            public string B0069i0069iii
            {
                get
                {
                    if (b0069i0069iii_jfieldId == IntPtr.Zero)
                        b0069i0069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "b0069i0069iii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, b0069i0069iii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (b0069i0069iii_jfieldId == IntPtr.Zero)
                        b0069i0069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "b0069i0069iii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, b0069i0069iii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Same read/write path as the other string fields, for its own Java field.
            /// </summary>
            [global::Android.Runtime.Register("b0069ii0069ii")]
            public string B0069ii0069ii
            {
                get
                {
                    if (b0069ii0069ii_jfieldId == IntPtr.Zero)
                        b0069ii0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "b0069ii0069ii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, b0069ii0069ii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (b0069ii0069ii_jfieldId == IntPtr.Zero)
                        b0069ii0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "b0069ii0069ii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, b0069ii0069ii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Same read/write path as the other string fields, for its own Java field.
            /// </summary>
            [global::Android.Runtime.Register("bi00690069iii")]
            public string Bi00690069iii
            {
                get
                {
                    if (bi00690069iii_jfieldId == IntPtr.Zero)
                        bi00690069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "bi00690069iii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, bi00690069iii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (bi00690069iii_jfieldId == IntPtr.Zero)
                        bi00690069iii_jfieldId = JNIEnv.GetFieldID(class_ref, "bi00690069iii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, bi00690069iii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Same read/write path as the other string fields, for its own Java field.
            /// </summary>
            [global::Android.Runtime.Register("bi0069i0069ii")]
            public string Bi0069i0069ii
            {
                get
                {
                    if (bi0069i0069ii_jfieldId == IntPtr.Zero)
                        bi0069i0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "bi0069i0069ii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, bi0069i0069ii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (bi0069i0069ii_jfieldId == IntPtr.Zero)
                        bi0069i0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "bi0069i0069ii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, bi0069i0069ii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// The last string field, handled exactly like the five before it.
            /// </summary>
            [global::Android.Runtime.Register("biii0069ii")]
            public string Biii0069ii
            {
                get
                {
                    if (biii0069ii_jfieldId == IntPtr.Zero)
                        biii0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "biii0069ii", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField(Handle, biii0069ii_jfieldId);
                    return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (biii0069ii_jfieldId == IntPtr.Zero)
                        biii0069ii_jfieldId = JNIEnv.GetFieldID(class_ref, "biii0069ii", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        JNIEnv.SetField(Handle, biii0069ii_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Caches the configuration class reference used by the field lookups, constructors and
            /// setters.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(TMXStrongAuth.StrongAuthConfiguration); }
            }

            /// <summary>
            /// Internal wrapping constructor, used when Java hands back an existing configuration
            /// object, for example from a setter.
            /// </summary>
            internal StrongAuthConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates an empty Java configuration through its no-argument constructor; no
            /// arguments are passed, so no references need cleanup.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "()V", "")]
            public StrongAuthConfiguration() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;
                // A C# subclass is created through its own Java peer class; the exact type uses
                // the cached ID of the Java no-argument constructor.
                if (GetType() != typeof(TMXStrongAuth.StrongAuthConfiguration))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }

            /// <summary>
            /// Creates the Java configuration from six strings in one call. The order of p0 to p5
            /// must match the Java constructor's parameter order, since JNI passes them by
            /// position.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
            public unsafe StrongAuthConfiguration(string p0, string p1, string p2, string p3, string p4, string p5) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;
                // All six Java strings are made before the call so that their references are
                // available for both the subclass and the direct constructor paths.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                IntPtr native_p1 = JNIEnv.NewString(p1);
                IntPtr native_p2 = JNIEnv.NewString(p2);
                IntPtr native_p3 = JNIEnv.NewString(p3);
                IntPtr native_p4 = JNIEnv.NewString(p4);
                IntPtr native_p5 = JNIEnv.NewString(p5);
                try
                {
                    // Six argument slots, filled in the same order as the constructor signature
                    // string.
                    JValue* __args = stackalloc JValue[6];
                    __args[0] = new JValue(native_p0);
                    __args[1] = new JValue(native_p1);
                    __args[2] = new JValue(native_p2);
                    __args[3] = new JValue(native_p3);
                    __args[4] = new JValue(native_p4);
                    __args[5] = new JValue(native_p5);
                    if (GetType() != typeof(TMXStrongAuth.StrongAuthConfiguration))
                    {
                        SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
                        return;
                    }
                    if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                        id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
                    SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
                }
                finally
                {
                    // Each of the six local references is released once construction has finished
                    // or failed, so repeated construction does not grow the local reference table.
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p1);
                    JNIEnv.DeleteLocalRef(native_p2);
                    JNIEnv.DeleteLocalRef(native_p3);
                    JNIEnv.DeleteLocalRef(native_p4);
                    JNIEnv.DeleteLocalRef(native_p5);
                }
            }

            /// <summary>
            /// Calls the Java setter on this instance with a converted string and wraps the
            /// configuration object it returns, so further setter calls can be chained on the
            /// result.
            /// </summary>
            [global::Android.Runtime.Register("setAuthAction", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthAction(string p0)
            {
                if (id_setAuthAction_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthAction_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthAction", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    // CallObjectMethod uses this instance's Handle, unlike the static calls on the
                    // outer class, because the setters are instance methods.
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Same chained-setter path as SetAuthAction, calling the Java setAuthContext method.
            /// </summary>
            [global::Android.Runtime.Register("setAuthContext", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthContext(string p0)
            {
                if (id_setAuthContext_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthContext_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthContext", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthContext_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Same chained-setter path, calling the Java setAuthMethod method with a string
            /// argument.
            /// </summary>
            [global::Android.Runtime.Register("setAuthMethod", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthMethod(string p0)
            {
                if (id_setAuthMethod_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthMethod_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthMethod", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthMethod_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Same chained-setter path, calling the Java setAuthPrompt method.
            /// </summary>
            [global::Android.Runtime.Register("setAuthPrompt", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthPrompt(string p0)
            {
                if (id_setAuthPrompt_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthPrompt_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthPrompt", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthPrompt_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Same chained-setter path, calling the Java setAuthRequestId method.
            /// </summary>
            [global::Android.Runtime.Register("setAuthRequestId", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthRequestId(string p0)
            {
                if (id_setAuthRequestId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthRequestId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthRequestId", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthRequestId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Same chained-setter path, calling the Java setAuthTitle method; its string's local
            /// reference is freed in the finally block.
            /// </summary>
            [global::Android.Runtime.Register("setAuthTitle", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;", "")]
            public unsafe TMXStrongAuth.StrongAuthConfiguration SetAuthTitle(string p0)
            {
                if (id_setAuthTitle_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthTitle_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthTitle", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthConfiguration;");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    return Java.Lang.Object.GetObject<TMXStrongAuth.StrongAuthConfiguration>(JNIEnv.CallObjectMethod(Handle, id_setAuthTitle_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        /// <summary>
        /// The managed view of the Java StrongAuthCallback interface. The third Register argument
        /// names IStrongAuthCallbackInvoker as the wrapper the runtime uses for Java objects that
        /// implement it.
        /// </summary>
        [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback", "", "Com.Threatmetrix.TrustDefender.RL.TMXStrongAuth/IStrongAuthCallbackInvoker")]
        public interface IStrongAuthCallback : IJavaObject, IDisposable
        {
            /// <summary>
            /// The connector string tells the runtime to take the Java-to-C# handler for callIntent
            /// from IStrongAuthCallbackInvoker, so managed implementations receive Intents that
            /// Java passes in.
            /// </summary>
            [global::Android.Runtime.Register("callIntent", "(Landroid/content/Intent;)I", "GetCallIntent_Landroid_content_Intent_Handler:Com.Threatmetrix.TrustDefender.RL.TMXStrongAuth/IStrongAuthCallbackInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
            int CallIntent(Android.Content.Intent p0);
        }
    }
}
