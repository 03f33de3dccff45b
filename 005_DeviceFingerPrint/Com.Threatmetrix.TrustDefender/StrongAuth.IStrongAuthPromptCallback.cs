/*
 * Binds a Java callback interface that extends the Intent callback with a prompt method, which
 * takes three strings and returns an AuthenticationStatus. IStrongAuthPromptCallbackInvoker wraps
 * a Java implementation. Its Prompt converts the strings to Java strings, calls the method through
 * JNI, wraps the returned enum object and then frees the string references. In the other
 * direction, the two n_ methods unwrap the JNI handles, call the managed implementation and
 * convert its result back for Java. The invoker keeps a global reference to its object's concrete
 * class and resolves method IDs against it lazily.
 */
using System;
using Android.Runtime;
using Android.Content;

namespace Com.Threatmetrix.TrustDefender
{
    public partial class StrongAuth
    {
    #region IStrongAuthPromptCallback

    [global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthPromptCallback", "", "Com.Threatmetrix.TrustDefender.StrongAuth/IStrongAuthPromptCallbackInvoker")]
    public partial interface IStrongAuthPromptCallback : global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback
    {

        /// <summary>
        /// The JNI signature fixes the parameter order and the return type. A managed
        /// implementation's status object becomes the Java return value through
        /// n_Prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_.
        /// </summary>
        [global::Android.Runtime.Register ("prompt", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;", "GetPrompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Threatmetrix.TrustDefender.StrongAuth/IStrongAuthPromptCallbackInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
        global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus Prompt (string p0, string p1, string p2);

    }
    
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthPromptCallback", DoNotGenerateAcw=true)]
    internal class IStrongAuthPromptCallbackInvoker : global::Java.Lang.Object, global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthPromptCallback {
        
        /// <summary>
        /// Validate checks against this prompt interface, so a handle that only implements the base
        /// Intent callback is rejected with InvalidCastException.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthPromptCallback");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IStrongAuthPromptCallbackInvoker); }
        }

        public static new IStrongAuthPromptCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IStrongAuthPromptCallback> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.threatmetrix.TrustDefender.StrongAuth.StrongAuthPromptCallback"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs before the base constructor stores the handle. The body then keeps a
        /// global reference to the object's concrete class for method lookups until Dispose.
        /// </summary>
        public IStrongAuthPromptCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Each Java string is copied into a managed string without taking ownership of the handle
        /// Java passed in.
        /// </summary>
        static IntPtr n_Prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthPromptCallback __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthPromptCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle hands Java a new local reference to the returned status object,
            // which Java receives as the method's result.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Prompt (p0, p1, p2));
            return __ret;
        }

        /// <summary>
        /// The delegate is created on the first request and cached, so the runtime always gets the
        /// same delegate for this method.
        /// </summary>
        static Delegate GetPrompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        IntPtr id_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Resolves the method ID against this instance's class on the first call and caches it per
        /// instance.
        /// </summary>
        public unsafe global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus Prompt (string p0, string p1, string p2)
        {
            if (id_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "prompt", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/StrongAuth$AuthenticationStatus;");
            // The three Java strings are created as local references and must stay valid during
            // the call, so they are deleted only after the result has been wrapped.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (native_p2);
            // TransferLocalRef lets the wrapper take over the local reference that
            // CallObjectMethod returned, so it is not deleted here.
            global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.AuthenticationStatus> (JNIEnv.CallObjectMethod  (Handle, id_prompt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            return __ret;
        }

        /// <summary>
        /// This repeats the base callback's code because the invoker derives from Java.Lang.Object
        /// rather than from the base invoker, so it must supply both callback methods itself.
        /// </summary>
        static Delegate cb_callIntent_Landroid_content_Intent_;
        static int n_CallIntent_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthPromptCallback __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthPromptCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.CallIntent (p0);
            return __ret;
        }

        static Delegate GetCallIntent_Landroid_content_Intent_Handler ()
        {
            if (cb_callIntent_Landroid_content_Intent_ == null)
                cb_callIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CallIntent_Landroid_content_Intent_);
            return cb_callIntent_Landroid_content_Intent_;
        }

        IntPtr id_callIntent_Landroid_content_Intent_;
        /// <summary>
        /// Same dispatch as the base interface's invoker, but it uses this instance's own class
        /// reference and method ID cache.
        /// </summary>
        public unsafe int CallIntent (global::Android.Content.Intent p0)
        {
            if (id_callIntent_Landroid_content_Intent_ == IntPtr.Zero)
                id_callIntent_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "callIntent", "(Landroid/content/Intent;)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            int __ret = JNIEnv.CallIntMethod (Handle, id_callIntent_Landroid_content_Intent_, __args);
            return __ret;
        }

    }

    #endregion
    }
}
