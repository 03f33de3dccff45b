/*
 * Lets managed code call a Java callback that takes an Android Intent and returns an int, and lets
 * Java call a managed implementation of that callback. IStrongAuthCallbackInvoker wraps a Java
 * implementor and forwards CallIntent through JNI. When Java calls in,
 * n_CallIntent_Landroid_content_Intent_ runs the managed implementation through a delegate that
 * GetCallIntent_Landroid_content_Intent_Handler builds once. Each invoker holds a global reference
 * to its object's Java class from construction until Dispose.
 */
using System;
using Android.Runtime;
using Android.Content;

namespace Com.Threatmetrix.TrustDefender
{
    public partial class StrongAuth
    {
    #region IStrongAuthCallback

    [global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback", "", "Com.Threatmetrix.TrustDefender.StrongAuth/IStrongAuthCallbackInvoker")]
    public partial interface IStrongAuthCallback : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The third argument names the connector method and assembly that supply the native
        /// callback delegate when a managed type implements this interface.
        /// </summary>
        [global::Android.Runtime.Register ("callIntent", "(Landroid/content/Intent;)I", "GetCallIntent_Landroid_content_Intent_Handler:Com.Threatmetrix.TrustDefender.StrongAuth/IStrongAuthCallbackInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
        int CallIntent (global::Android.Content.Intent p0);
    }

    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback", DoNotGenerateAcw=true)]
    internal class IStrongAuthCallbackInvoker : global::Java.Lang.Object, global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback {
        
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/threatmetrix/TrustDefender/StrongAuth$StrongAuthCallback");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IStrongAuthCallbackInvoker); }
        }

        public static new IStrongAuthCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IStrongAuthCallback> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, so a handle whose object does not implement the
        /// Java interface throws InvalidCastException before any wrapper state is set up.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.threatmetrix.TrustDefender.StrongAuth.StrongAuthCallback"));
            return handle;
        }

        /// <summary>
        /// The class reference is deleted and then zeroed, so a repeated Dispose skips the delete
        /// instead of releasing the same global reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IStrongAuthCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Uses the object's concrete Java class rather than the interface. The local reference
            // is promoted to a global one so it outlives this call, then the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_callIntent_Landroid_content_Intent_;
        /// <summary>
        /// Java-to-managed entry. Both handles are borrowed (DoNotTransfer) because Java still owns
        /// them, and the managed implementation's int result goes back unchanged.
        /// </summary>
        static int n_CallIntent_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.StrongAuth.IStrongAuthCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

        /// <summary>
        /// This is an instance field, not a static one, because the ID is resolved against this
        /// instance's class_ref, which can differ between invokers.
        /// </summary>
        IntPtr id_callIntent_Landroid_content_Intent_;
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
