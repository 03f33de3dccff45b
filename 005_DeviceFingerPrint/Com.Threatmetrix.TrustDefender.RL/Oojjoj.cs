/*
 * Exposes a Java class to managed code through JNI, so C# can read and write its object fields,
 * construct it and call its instance methods. Every field property and method looks up its JNI
 * field or method ID on first use, against the class reference cached in java_class_handle, and
 * keeps that ID in a static field for later calls. Each method chooses between virtual and
 * nonvirtual dispatch by comparing the runtime type with ThresholdType. Each method also has a
 * static handler and an n_ callback that let Java call into a managed override. Local JNI
 * references made for arguments are deleted in finally blocks, and GC.KeepAlive holds wrapper
 * arguments until the Java call has returned.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Com.Threatmetrix.TrustDefender.RL
{
    /// <summary>
    /// DoNotGenerateAcw is true, so no Java callable wrapper is emitted for this type itself; the
    /// JNI name in the attribute must match the existing Java class exactly, or class_ref lookups
    /// fail.
    /// </summary>
    [Register("com/threatmetrix/TrustDefender/RL/oojjoj", DoNotGenerateAcw = true)]
    public class Oojjoj : Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI field ID, zero until the first get or set; the getter and setter share it,
        /// and it stays valid as long as the class is loaded, so it is looked up only once.
        /// </summary>
        static IntPtr b00610061a00610061a_jfieldId;
        /// <summary>
        /// Binds this property to the Java field of the same name; the descriptor used below says
        /// the field is declared as java.lang.Object, and a mismatch there makes GetFieldID fail.
        /// </summary>
        [Register ("b00610061a00610061a")]
        public Java.Lang.Object B00610061a00610061a {
            get {
                // Lazy lookup: the first access on any instance pays for GetFieldID, and later
                // accesses skip it because the static ID is no longer zero.
                if (b00610061a00610061a_jfieldId == IntPtr.Zero)
                    b00610061a00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b00610061a00610061a", "Ljava/lang/Object;");
                // GetObjectField hands back a new local reference, or zero when the Java field
                // holds null.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, b00610061a00610061a_jfieldId);
                // TransferLocalRef gives the local reference to the wrapper layer, which releases
                // it, so the getter leaves no reference behind in the JNI local table.
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (b00610061a00610061a_jfieldId == IntPtr.Zero)
                    b00610061a00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b00610061a00610061a", "Ljava/lang/Object;");
                // The managed value is turned into a local JNI reference, because SetField needs a
                // raw handle rather than a wrapper.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    // The Java object's field is written through this instance's Handle, so the
                    // value is stored on the Java side and not in any managed field.
                    JNIEnv.SetField (Handle, b00610061a00610061a_jfieldId, native_value);
                } finally {
                    // Deleting in finally releases the reference even if SetField throws; without
                    // it, repeated sets on a long-lived thread would keep filling the JNI local
                    // reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID cache for the Java field b0061a006100610061a, filled on first access exactly as
        /// for the first field.
        /// </summary>
        static IntPtr b0061a006100610061a_jfieldId;
        [Register ("b0061a006100610061a")]
        public Java.Lang.Object B0061a006100610061a {
            // The getter and setter work the same way as B00610061a00610061a's: a lazy ID lookup,
            // then a read whose local reference is transferred, or a write whose local reference
            // is deleted in finally.
            get {
                if (b0061a006100610061a_jfieldId == IntPtr.Zero)
                    b0061a006100610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b0061a006100610061a", "Ljava/lang/Object;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, b0061a006100610061a_jfieldId);
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (b0061a006100610061a_jfieldId == IntPtr.Zero)
                    b0061a006100610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b0061a006100610061a", "Ljava/lang/Object;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, b0061a006100610061a_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID cache for b0061aa00610061a; same lazy lookup and reference handling as the
        /// fields above.
        /// </summary>
        static IntPtr b0061aa00610061a_jfieldId;
        [Register ("b0061aa00610061a")]
        public Java.Lang.Object B0061aa00610061a {
            get {
                if (b0061aa00610061a_jfieldId == IntPtr.Zero)
                    b0061aa00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b0061aa00610061a", "Ljava/lang/Object;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, b0061aa00610061a_jfieldId);
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (b0061aa00610061a_jfieldId == IntPtr.Zero)
                    b0061aa00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "b0061aa00610061a", "Ljava/lang/Object;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, b0061aa00610061a_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID cache for ba0061a00610061a; its property follows the same get and set pattern.
        /// </summary>
        static IntPtr ba0061a00610061a_jfieldId;
        [Register ("ba0061a00610061a")]
        public Java.Lang.Object Ba0061a00610061a {
            get {
                if (ba0061a00610061a_jfieldId == IntPtr.Zero)
                    ba0061a00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "ba0061a00610061a", "Ljava/lang/Object;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, ba0061a00610061a_jfieldId);
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (ba0061a00610061a_jfieldId == IntPtr.Zero)
                    ba0061a00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "ba0061a00610061a", "Ljava/lang/Object;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, ba0061a00610061a_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID cache for baa006100610061a; same pattern as the other object fields.
        /// </summary>
        static IntPtr baa006100610061a_jfieldId;
        [Register ("baa006100610061a")]
        public Java.Lang.Object Baa006100610061a {
            get {
                if (baa006100610061a_jfieldId == IntPtr.Zero)
                    baa006100610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "baa006100610061a", "Ljava/lang/Object;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, baa006100610061a_jfieldId);
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (baa006100610061a_jfieldId == IntPtr.Zero)
                    baa006100610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "baa006100610061a", "Ljava/lang/Object;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, baa006100610061a_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID cache for baaa00610061a; same pattern as the other object fields.
        /// </summary>
        static IntPtr baaa00610061a_jfieldId;
        [Register ("baaa00610061a")]
        public Java.Lang.Object Baaa00610061a {
            get {
                if (baaa00610061a_jfieldId == IntPtr.Zero)
                    baaa00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "baaa00610061a", "Ljava/lang/Object;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, baaa00610061a_jfieldId);
                return Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (baaa00610061a_jfieldId == IntPtr.Zero)
                    baaa00610061a_jfieldId = JNIEnv.GetFieldID (class_ref, "baaa00610061a", "Ljava/lang/Object;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, baaa00610061a_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Holds the class reference after the first FindClass call; zero until class_ref is first
        /// read.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // Passing java_class_handle by ref lets FindClass fill the cache once and return
                // it afterwards, so every ID lookup in the class goes through this single cached
                // reference.
                return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/oojjoj", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used as the target class for nonvirtual calls whenever the instance is a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Every method compares GetType() against this: equal means the object is exactly Oojjoj
        /// and a normal virtual Java call is made.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Oojjoj); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// wrapper takes ownership of javaReference or only borrows it.
        /// </summary>
        protected Oojjoj (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached ID of the Java constructor taking (Object, String); only used when the object
        /// being built is exactly Oojjoj.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_Object_Ljava_lang_String_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/constructor[@name='oojjoj' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public unsafe Oojjoj (Java.Lang.Object p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java peer already exists, for example when Java created
            // the object and the runtime is activating its managed side, so a second Java instance
            // must not be made.
            if (Handle != IntPtr.Zero)
                return;

            // p1 becomes a Java string local reference before the argument array is built; the
            // finally block deletes it once construction is done.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Two JValue slots on the stack, ordered to match the descriptor: slot 0 is the
                // Object p0 and slot 1 is the String p1.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                // For a managed subclass, the Java instance must come from the subclass's own Java
                // class so that Java-side calls to overridden methods reach managed code.
                // StartCreateInstance allocates it from GetType(), and FinishCreateInstance runs
                // the constructor with the same arguments.
                if (GetType () != typeof (Oojjoj)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Object;Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Object;Ljava/lang/String;)V", __args);
                    // Returning here skips the base-class path below, which would otherwise create
                    // a second Java object.
                    return;
                }

                // Lazy lookup of the "<init>" method ID; the descriptor
                // "(Ljava/lang/Object;Ljava/lang/String;)V" reads as two parameters, Object then
                // String, with a void return.
                if (id_ctor_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Object;Ljava/lang/String;)V");
                // SetHandle with TransferLocalRef takes over the local reference from
                // StartCreateInstance and ties the new Java object to this wrapper.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                // Construction is split into two steps, so the Java object is allocated and bound
                // to this wrapper before its constructor runs.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_String_, __args);
            } finally {
                // Only p1's temporary string reference is deleted here; p0's reference belongs to
                // its own wrapper.
                JNIEnv.DeleteLocalRef (native_p1);
                // Keeps p0's wrapper alive until the Java constructor has returned, so its handle
                // in __args cannot be released mid-call.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached callback delegate, created once on first request by the handler method below.
        /// </summary>
        static Delegate cb_b00640064006400640064d;
#pragma warning disable 0169
        /// <summary>
        /// The third argument of the method's Register attribute names this handler; the runtime
        /// calls it when a managed subclass overriding B00640064006400640064d has its Java native
        /// method bound.
        /// </summary>
        static Delegate GetB00640064006400640064dHandler ()
        {
            if (cb_b00640064006400640064d == null)
                cb_b00640064006400640064d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_B00640064006400640064d);
            return cb_b00640064006400640064d;
        }

        /// <summary>
        /// Entry point when Java calls the method on an object whose managed subclass overrides it.
        /// </summary>
        static bool n_B00640064006400640064d (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this is owned by the JNI caller; taking it over would
            // release a reference the caller still uses.
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This virtual call reaches the managed override, whose bool is returned to Java as a
            // jboolean.
            return __this.B00640064006400640064d ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for the virtual Java call, looked up once on first use.
        /// </summary>
        static IntPtr id_b00640064006400640064d;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b00640064006400640064d' and count(parameter)=0]"
        [Register ("b00640064006400640064d", "()Z", "GetB00640064006400640064dHandler")]
        public virtual bool B00640064006400640064d ()
        {
            if (id_b00640064006400640064d == IntPtr.Zero)
                id_b00640064006400640064d = JNIEnv.GetMethodID (class_ref, "b00640064006400640064d", "()Z");
            try {

                // For exactly Oojjoj, a virtual call lets Java pick the implementation. For a
                // subclass, a plain virtual call would reach the subclass's Java wrapper, which
                // calls n_ and then the managed override again; if that override calls base, this
                // loops forever, so the nonvirtual call on ThresholdClass runs the Java class's
                // own code instead.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_b00640064006400640064d);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b00640064006400640064d", "()Z"));
            } finally {
            }
        }

        static Delegate cb_b0074007400740074t0074_I;
#pragma warning disable 0169
        static Delegate GetB0074007400740074t0074_IHandler ()
        {
            if (cb_b0074007400740074t0074_I == null)
                cb_b0074007400740074t0074_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_B0074007400740074t0074_I);
            return cb_b0074007400740074t0074_I;
        }

        /// <summary>
        /// Java expects a reference for the java.lang.Long result, so the managed return value is
        /// converted to a local handle that Java takes over.
        /// </summary>
        static IntPtr n_B0074007400740074t0074_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.B0074007400740074t0074 (p0));
        }
#pragma warning restore 0169

        static IntPtr id_b0074007400740074t0074_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b0074007400740074t0074' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("b0074007400740074t0074", "(I)Ljava/lang/Long;", "GetB0074007400740074t0074_IHandler")]
        public virtual unsafe Java.Lang.Long B0074007400740074t0074 (int p0)
        {
            if (id_b0074007400740074t0074_I == IntPtr.Zero)
                id_b0074007400740074t0074_I = JNIEnv.GetMethodID (class_ref, "b0074007400740074t0074", "(I)Ljava/lang/Long;");
            try {
                // One JValue slot holding the int argument by value; no reference has to be freed
                // afterwards.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);

                // The returned local reference is wrapped as Java.Lang.Long with TransferLocalRef,
                // so the caller owns the wrapper and no local reference is left behind.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_b0074007400740074t0074_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0074007400740074t0074", "(I)Ljava/lang/Long;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate cb_b00740074t0074t0074;
#pragma warning disable 0169
        static Delegate GetB00740074t0074t0074Handler ()
        {
            if (cb_b00740074t0074t0074 == null)
                cb_b00740074t0074t0074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_B00740074t0074t0074);
            return cb_b00740074t0074t0074;
        }

        /// <summary>
        /// Void callback: runs the managed override and returns nothing to Java.
        /// </summary>
        static void n_B00740074t0074t0074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.B00740074t0074t0074 ();
        }
#pragma warning restore 0169

        static IntPtr id_b00740074t0074t0074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b00740074t0074t0074' and count(parameter)=0]"
        [Register ("b00740074t0074t0074", "()V", "GetB00740074t0074t0074Handler")]
        public virtual void B00740074t0074t0074 ()
        {
            // Method ID for the "()V" method, which takes no arguments and returns void; the ID is
            // looked up once.
            if (id_b00740074t0074t0074 == IntPtr.Zero)
                id_b00740074t0074t0074 = JNIEnv.GetMethodID (class_ref, "b00740074t0074t0074", "()V");
            try {

                // Same dispatch choice as the other methods; the nonvirtual branch looks up the ID
                // on ThresholdClass on every call rather than using the cache.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_b00740074t0074t0074);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b00740074t0074t0074", "()V"));
            } finally {
            }
        }

        static Delegate cb_b00740074tt00740074_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetB00740074tt00740074_Ljava_lang_Object_Handler ()
        {
            if (cb_b00740074tt00740074_Ljava_lang_Object_ == null)
                cb_b00740074tt00740074_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_B00740074tt00740074_Ljava_lang_Object_);
            return cb_b00740074tt00740074_Ljava_lang_Object_;
        }

        /// <summary>
        /// Both native__this and native_p0 are borrowed from the Java caller, so both are wrapped
        /// with DoNotTransfer.
        /// </summary>
        static bool n_B00740074tt00740074_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The bool from the managed override goes straight back to Java.
            bool __ret = __this.B00740074tt00740074 (p0);
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_b00740074tt00740074_Ljava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b00740074tt00740074' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("b00740074tt00740074", "(Ljava/lang/Object;)Z", "GetB00740074tt00740074_Ljava_lang_Object_Handler")]
        public virtual unsafe bool B00740074tt00740074 (Java.Lang.Object p0)
        {
            if (id_b00740074tt00740074_Ljava_lang_Object_ == IntPtr.Zero)
                id_b00740074tt00740074_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "b00740074tt00740074", "(Ljava/lang/Object;)Z");
            try {
                // p0 is put directly into the JValue; its wrapper's handle is used, so no new
                // local reference is created or deleted here.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);


                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_b00740074tt00740074_Ljava_lang_Object_, __args);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b00740074tt00740074", "(Ljava/lang/Object;)Z"), __args);
            } finally {
                // Without KeepAlive, p0's wrapper could be collected after its handle was copied
                // into __args but before the call ends.
                GC.KeepAlive (p0);
            }
        }

        static Delegate cb_b0074t00740074t0074;
#pragma warning disable 0169
        static Delegate GetB0074t00740074t0074Handler ()
        {
            if (cb_b0074t00740074t0074 == null)
                cb_b0074t00740074t0074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B0074t00740074t0074);
            return cb_b0074t00740074t0074;
        }

        /// <summary>
        /// The managed collection returned by the override is converted into a local reference to a
        /// Java Set of strings, which is handed back to Java.
        /// </summary>
        static IntPtr n_B0074t00740074t0074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaSet<global::System.String>.ToLocalJniHandle (__this.B0074t00740074t0074 ());
        }
#pragma warning restore 0169

        static IntPtr id_b0074t00740074t0074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b0074t00740074t0074' and count(parameter)=0]"
        [Register ("b0074t00740074t0074", "()Ljava/util/Set;", "GetB0074t00740074t0074Handler")]
        public virtual unsafe global::System.Collections.Generic.ICollection<string> B0074t00740074t0074 ()
        {
            // The "()Ljava/util/Set;" descriptor means no arguments and a java.util.Set result.
            if (id_b0074t00740074t0074 == IntPtr.Zero)
                id_b0074t00740074t0074 = JNIEnv.GetMethodID (class_ref, "b0074t00740074t0074", "()Ljava/util/Set;");
            try {

                // The Java Set is wrapped as a JavaSet of strings and exposed as
                // ICollection<string>; TransferLocalRef hands the local reference to that wrapper.
                if (GetType () == ThresholdType)
                    return global::Android.Runtime.JavaSet<global::System.String>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_b0074t00740074t0074), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaSet<global::System.String>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0074t00740074t0074", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate cb_b0074t0074t00740074;
#pragma warning disable 0169
        static Delegate GetB0074t0074t00740074Handler ()
        {
            if (cb_b0074t0074t00740074 == null)
                cb_b0074t0074t00740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_B0074t0074t00740074);
            return cb_b0074t0074t00740074;
        }

        /// <summary>
        /// Another void, no-argument callback, built like n_B00740074t0074t0074.
        /// </summary>
        static void n_B0074t0074t00740074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.B0074t0074t00740074 ();
        }
#pragma warning restore 0169

        static IntPtr id_b0074t0074t00740074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b0074t0074t00740074' and count(parameter)=0]"
        [Register ("b0074t0074t00740074", "()V", "GetB0074t0074t00740074Handler")]
        public virtual void B0074t0074t00740074 ()
        {
            // Lazy ID lookup for the second "()V" method; it has its own cache because each method
            // name needs its own ID.
            if (id_b0074t0074t00740074 == IntPtr.Zero)
                id_b0074t0074t00740074 = JNIEnv.GetMethodID (class_ref, "b0074t0074t00740074", "()V");
            try {

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_b0074t0074t00740074);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0074t0074t00740074", "()V"));
            } finally {
            }
        }

        static Delegate cb_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetB0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
        {
            if (cb_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
                cb_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_B0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
            return cb_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Entry point for a call from Java with a reflected Method and an Object array; the Java
        /// array is copied into a new managed array first.
        /// </summary>
        static void n_B0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Reflect.Method p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_p0, JniHandleOwnership.DoNotTransfer);
            // A null native_p1 gives a null p1 here, and the copy-back below is then skipped.
            global::Java.Lang.Object[] p1 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
            __this.B0074ttt00740074 (p0, p1);
            // After the override runs, any element it changed in p1 is copied back into the Java
            // array, so the Java caller sees the changes.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        static IntPtr id_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='b0074ttt00740074' and count(parameter)=2 and parameter[1][@type='java.lang.reflect.Method'] and parameter[2][@type='java.lang.Object[]']]"
        [Register ("b0074ttt00740074", "(Ljava/lang/reflect/Method;[Ljava/lang/Object;)V", "GetB0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void B0074ttt00740074 (Java.Lang.Reflect.Method p0, params Java.Lang.Object[] p1)
        {
            if (id_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "b0074ttt00740074", "(Ljava/lang/reflect/Method;[Ljava/lang/Object;)V");
            // NewArray copies the managed elements into a new Java Object[] local reference.
            // Because of params, calling B0074ttt00740074(m, a, b) sends a two-element array.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Two slots: the Method wrapper's handle, then the new array's reference.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_b0074ttt00740074_Ljava_lang_reflect_Method_arrayLjava_lang_Object_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0074ttt00740074", "(Ljava/lang/reflect/Method;[Ljava/lang/Object;)V"), __args);
            } finally {
                // When p1 is not null, Java-side writes to array elements are copied back into p1
                // and the temporary array reference is then freed; nothing needs copying or
                // freeing when p1 is null.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Both wrappers are kept alive until the call and the copy-back are finished,
                // since their handles were in use until then.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        static Delegate cb_bt007400740074t0074;
#pragma warning disable 0169
        static Delegate GetBt007400740074t0074Handler ()
        {
            if (cb_bt007400740074t0074 == null)
                cb_bt007400740074t0074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Bt007400740074t0074);
            return cb_bt007400740074t0074;
        }

        /// <summary>
        /// The managed string result becomes a new Java string local reference returned to Java.
        /// </summary>
        static IntPtr n_Bt007400740074t0074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Bt007400740074t0074 ());
        }
#pragma warning restore 0169

        static IntPtr id_bt007400740074t0074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='bt007400740074t0074' and count(parameter)=0]"
        [Register ("bt007400740074t0074", "()Ljava/lang/String;", "GetBt007400740074t0074Handler")]
        public virtual string Bt007400740074t0074 ()
        {
            // "()Ljava/lang/String;" means no arguments and a String result.
            if (id_bt007400740074t0074 == IntPtr.Zero)
                id_bt007400740074t0074 = JNIEnv.GetMethodID (class_ref, "bt007400740074t0074", "()Ljava/lang/String;");
            try {

                // GetString reads the Java string into a managed string and, through
                // TransferLocalRef, releases the local reference.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bt007400740074t0074), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bt007400740074t0074", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate cb_bt00740074t00740074_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetBt00740074t00740074_Ljava_util_Map_Handler ()
        {
            if (cb_bt00740074t00740074_Ljava_util_Map_ == null)
                cb_bt00740074t00740074_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Bt00740074t00740074_Ljava_util_Map_);
            return cb_bt00740074t00740074_Ljava_util_Map_;
        }

        /// <summary>
        /// The incoming Java map is wrapped with string keys and Object values. The result goes
        /// back as a Java map with string keys and string values, so the two map types are
        /// different.
        /// </summary>
        static IntPtr n_Bt00740074t00740074_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed dictionary from the override is converted into a local reference to a
            // Java map, which the Java caller receives.
            IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Bt00740074t00740074 (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for "(Ljava/util/Map;)Ljava/util/Map;", which takes one Map and returns
        /// one Map.
        /// </summary>
        static IntPtr id_bt00740074t00740074_Ljava_util_Map_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='bt00740074t00740074' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register ("bt00740074t00740074", "(Ljava/util/Map;)Ljava/util/Map;", "GetBt00740074t00740074_Ljava_util_Map_Handler")]
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Bt00740074t00740074 (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
        {
            if (id_bt00740074t00740074_Ljava_util_Map_ == IntPtr.Zero)
                id_bt00740074t00740074_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "bt00740074t00740074", "(Ljava/util/Map;)Ljava/util/Map;");
            // The managed dictionary is turned into a local reference to a Java map before the
            // call; it is deleted in finally.
            IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);

                // The result is wrapped as a string-to-string dictionary, taking over the returned
                // local reference.
                if (GetType () == ThresholdType)
                    return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_bt00740074t00740074_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bt00740074t00740074", "(Ljava/util/Map;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the temporary Java map built from p0 on both success and failure, so
                // repeated calls do not pile up local references.
                JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        static Delegate cb_bt0074tt00740074;
#pragma warning disable 0169
        static Delegate GetBt0074tt00740074Handler ()
        {
            if (cb_bt0074tt00740074 == null)
                cb_bt0074tt00740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Bt0074tt00740074);
            return cb_bt0074tt00740074;
        }

        /// <summary>
        /// Boolean callback with no arguments, same shape as n_B00640064006400640064d.
        /// </summary>
        static bool n_Bt0074tt00740074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bt0074tt00740074 ();
        }
#pragma warning restore 0169

        static IntPtr id_bt0074tt00740074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='bt0074tt00740074' and count(parameter)=0]"
        [Register ("bt0074tt00740074", "()Z", "GetBt0074tt00740074Handler")]
        public virtual bool Bt0074tt00740074 ()
        {
            // ID lookup for this "()Z" method; it does not share the cache used by the other
            // boolean methods.
            if (id_bt0074tt00740074 == IntPtr.Zero)
                id_bt0074tt00740074 = JNIEnv.GetMethodID (class_ref, "bt0074tt00740074", "()Z");
            try {

                // Same virtual or nonvirtual choice as the other methods, for the same reason.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_bt0074tt00740074);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bt0074tt00740074", "()Z"));
            } finally {
            }
        }

        static Delegate cb_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetBtt00740074t0074_Landroid_content_Context_Ljava_util_Map_Handler ()
        {
            if (cb_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_ == null)
                cb_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Btt00740074t0074_Landroid_content_Context_Ljava_util_Map_);
            return cb_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_;
        }

        /// <summary>
        /// p0 is wrapped as an Android Context and p1 as a dictionary over the Java map; both
        /// references are borrowed from the caller, so DoNotTransfer is used.
        /// </summary>
        static bool n_Btt00740074t0074_Landroid_content_Context_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            // The override receives the Context and the map view and returns the boolean that goes
            // to Java.
            bool __ret = __this.Btt00740074t0074 (p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='btt00740074t0074' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map']]"
        [Register ("btt00740074t0074", "(Landroid/content/Context;Ljava/util/Map;)Z", "GetBtt00740074t0074_Landroid_content_Context_Ljava_util_Map_Handler")]
        public virtual unsafe bool Btt00740074t0074 (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
        {
            // Descriptor "(Landroid/content/Context;Ljava/util/Map;)Z": a Context, then a Map,
            // with a boolean result.
            if (id_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_ == IntPtr.Zero)
                id_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "btt00740074t0074", "(Landroid/content/Context;Ljava/util/Map;)Z");
            // Only the map needs a new local reference; the Context is passed below through its
            // existing wrapper handle.
            IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);


                // The JValue slots hold the Context handle and then the converted map, matching
                // the descriptor's parameter order.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_btt00740074t0074_Landroid_content_Context_Ljava_util_Map_, __args);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "btt00740074t0074", "(Landroid/content/Context;Ljava/util/Map;)Z"), __args);
            } finally {
                // Deletes only the map reference created above; p0's handle belongs to its wrapper
                // and is kept alive by the KeepAlive calls instead.
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        static Delegate cb_btt0074t00740074;
#pragma warning disable 0169
        static Delegate GetBtt0074t00740074Handler ()
        {
            if (cb_btt0074t00740074 == null)
                cb_btt0074t00740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Btt0074t00740074);
            return cb_btt0074t00740074;
        }

        /// <summary>
        /// Boolean callback with no arguments, handled like the other "()Z" callbacks.
        /// </summary>
        static bool n_Btt0074t00740074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Btt0074t00740074 ();
        }
#pragma warning restore 0169

        static IntPtr id_btt0074t00740074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='btt0074t00740074' and count(parameter)=0]"
        [Register ("btt0074t00740074", "()Z", "GetBtt0074t00740074Handler")]
        public virtual bool Btt0074t00740074 ()
        {
            // Lazy ID lookup for btt0074t00740074.
            if (id_btt0074t00740074 == IntPtr.Zero)
                id_btt0074t00740074 = JNIEnv.GetMethodID (class_ref, "btt0074t00740074", "()Z");
            try {

                // Returns the jboolean from whichever dispatch path applies to this instance's
                // type.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_btt0074t00740074);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "btt0074t00740074", "()Z"));
            } finally {
            }
        }

        static Delegate cb_btttt00740074;
#pragma warning disable 0169
        static Delegate GetBtttt00740074Handler ()
        {
            if (cb_btttt00740074 == null)
                cb_btttt00740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Btttt00740074);
            return cb_btttt00740074;
        }

        /// <summary>
        /// A null string result is passed to NewString as it is; the converted string goes back to
        /// Java as a new local reference.
        /// </summary>
        static IntPtr n_Btttt00740074 (IntPtr jnienv, IntPtr native__this)
        {
            Oojjoj __this = global::Java.Lang.Object.GetObject<Oojjoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Btttt00740074 ());
        }
#pragma warning restore 0169

        static IntPtr id_btttt00740074;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='oojjoj']/method[@name='btttt00740074' and count(parameter)=0]"
        [Register ("btttt00740074", "()Ljava/lang/String;", "GetBtttt00740074Handler")]
        public virtual string Btttt00740074 ()
        {
            // Second "()Ljava/lang/String;" method, with its own cached ID.
            if (id_btttt00740074 == IntPtr.Zero)
                id_btttt00740074 = JNIEnv.GetMethodID (class_ref, "btttt00740074", "()Ljava/lang/String;");
            try {

                // Same conversion as Bt007400740074t0074: the returned Java string is read into a
                // managed string, and its local reference is released.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_btttt00740074), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "btttt00740074", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

    }
}
