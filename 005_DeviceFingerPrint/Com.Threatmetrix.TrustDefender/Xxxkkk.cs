/*
 * Exposes a Java class to .NET code through the Android JNI runtime, as methods that call into
 * Java and properties that read and write Java fields. Each instance method looks up its Java
 * method ID once and caches it in a static field. It then calls the Java method virtually when the
 * managed object is exactly this type, and non-virtually against the Java class when it is a
 * managed subclass. The Get…Handler and n_… pairs let Java call into managed overrides: the
 * handler builds a delegate once, and the n_ method maps the Java `this` back to the managed
 * object and marshals the result. Every ID lookup depends on class_ref, which resolves the Java
 * class lazily and caches it in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='xxxkkk']"
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/xxxkkk", DoNotGenerateAcw=true)]
	public class Xxxkkk : global::Java.Lang.Object {

		/// <summary>
		/// Delegate cache for the Java-to-managed callback; it stays null until
		/// GetB043804380438и04380438Handler first runs, and that call fills it.
		/// </summary>
		static Delegate cb_b043804380438и04380438;
		/// <summary>
		/// Cached JNI method ID for the no-argument, String-returning Java method; IntPtr.Zero
		/// means it has not been looked up yet.
		/// </summary>
		static IntPtr id_b043804380438и04380438;
		/// <summary>
		/// The signature "()Ljava/lang/String;" means no parameters and a java.lang.String result,
		/// and it must match the Java method exactly or the ID lookup fails; the third argument
		/// names the handler method that supplies the callback delegate.
		/// </summary>
		[Register ("b043804380438и04380438", "()Ljava/lang/String;", "GetB043804380438и04380438Handler")]
		public virtual string B043804380438и04380438 ()
		{
			// The lookup runs only on the first call, and later calls reuse the ID, so each call
			// avoids a JNI name search.
			if (id_b043804380438и04380438 == IntPtr.Zero)
				id_b043804380438и04380438 = JNIEnv.GetMethodID (class_ref, "b043804380438и04380438", "()Ljava/lang/String;");
			try {

				// When the object is exactly this type, a virtual call lets Java dispatch
				// normally. For a managed subclass, the Java peer's override calls back into
				// managed code, so a virtual call from a base implementation would re-enter the
				// override; the non-virtual call runs this Java class's own body instead.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_b043804380438и04380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b043804380438и04380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and then returns the cached instance; the Register
		/// attribute above points to this method by name, so renaming it breaks the binding.
		/// </summary>
		static Delegate GetB043804380438и04380438Handler ()
		{
			if (cb_b043804380438и04380438 == null)
				cb_b043804380438и04380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B043804380438и04380438);
			return cb_b043804380438и04380438;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer is used because the Java caller still
		/// owns native__this. NewString creates a new Java string whose local reference is returned
		/// to the Java side.
		/// </summary>
		static IntPtr n_B043804380438и04380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.B043804380438и04380438 ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the second String-returning callback, filled once by its handler.
		/// </summary>
		static Delegate cb_b04380438и043804380438;
		/// <summary>
		/// Cached method ID with the same lazy rule: IntPtr.Zero until the first call.
		/// </summary>
		static IntPtr id_b04380438и043804380438;
		[Register ("b04380438и043804380438", "()Ljava/lang/String;", "GetB04380438и043804380438Handler")]
		public virtual string B04380438и043804380438 ()
		{
			if (id_b04380438и043804380438 == IntPtr.Zero)
				id_b04380438и043804380438 = JNIEnv.GetMethodID (class_ref, "b04380438и043804380438", "()Ljava/lang/String;");
			try {

				// Same dispatch split as the first method: virtual for this exact type,
				// non-virtual for managed subclasses, so that subclass overrides do not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_b04380438и043804380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b04380438и043804380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetB04380438и043804380438Handler ()
		{
			if (cb_b04380438и043804380438 == null)
				cb_b04380438и043804380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B04380438и043804380438);
			return cb_b04380438и043804380438;
		}

		/// <summary>
		/// Java-side callback that wraps native__this without taking ownership, calls the managed
		/// method and returns a fresh Java string.
		/// </summary>
		static IntPtr n_B04380438и043804380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.B04380438и043804380438 ());
		}
#pragma warning restore 0169

		static Delegate cb_b04380438ии04380438;
		static IntPtr id_b04380438ии04380438;
		/// <summary>
		/// "()Z" is a Java boolean with no arguments, so the result crosses JNI as a primitive and
		/// needs no reference cleanup.
		/// </summary>
		[Register ("b04380438ии04380438", "()Z", "GetB04380438ии04380438Handler")]
		public virtual bool B04380438ии04380438 ()
		{
			if (id_b04380438ии04380438 == IntPtr.Zero)
				id_b04380438ии04380438 = JNIEnv.GetMethodID (class_ref, "b04380438ии04380438", "()Z");
			try {

				// CallBooleanMethod returns a bool directly, so no GetString or ownership step is
				// needed here.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_b04380438ии04380438);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b04380438ии04380438", "()Z"));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetB04380438ии04380438Handler ()
		{
			if (cb_b04380438ии04380438 == null)
				cb_b04380438ии04380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B04380438ии04380438);
			return cb_b04380438ии04380438;
		}

		/// <summary>
		/// The bool goes straight back to Java, because primitives need no local reference.
		/// </summary>
		static bool n_B04380438ии04380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B04380438ии04380438 ();
		}
#pragma warning restore 0169

		static Delegate cb_b0438и0438и04380438;
		static IntPtr id_b0438и0438и04380438;
		/// <summary>
		/// A further "()Ljava/lang/String;" method with the same caching and dispatch pattern as
		/// the ones above.
		/// </summary>
		[Register ("b0438и0438и04380438", "()Ljava/lang/String;", "GetB0438и0438и04380438Handler")]
		public virtual string B0438и0438и04380438 ()
		{
			if (id_b0438и0438и04380438 == IntPtr.Zero)
				id_b0438и0438и04380438 = JNIEnv.GetMethodID (class_ref, "b0438и0438и04380438", "()Ljava/lang/String;");
			try {

				// For an exact-type instance the call is virtual; for a managed subclass it is
				// non-virtual, so an override calling this base method does not loop.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_b0438и0438и04380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0438и0438и04380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetB0438и0438и04380438Handler ()
		{
			if (cb_b0438и0438и04380438 == null)
				cb_b0438и0438и04380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B0438и0438и04380438);
			return cb_b0438и0438и04380438;
		}

		/// <summary>
		/// Runs when Java invokes the method on an object backed by managed code, and returns the
		/// managed result as a new Java string.
		/// </summary>
		static IntPtr n_B0438и0438и04380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.B0438и0438и04380438 ());
		}
#pragma warning restore 0169

		static Delegate cb_b0438ии043804380438;
		static IntPtr id_b0438ии043804380438;
		/// <summary>
		/// "()I" means a Java int with no arguments, which maps directly to a C# int.
		/// </summary>
		[Register ("b0438ии043804380438", "()I", "GetB0438ии043804380438Handler")]
		public virtual int B0438ии043804380438 ()
		{
			if (id_b0438ии043804380438 == IntPtr.Zero)
				id_b0438ии043804380438 = JNIEnv.GetMethodID (class_ref, "b0438ии043804380438", "()I");
			try {

				// Same dispatch split, using the int-returning JNI call variants.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_b0438ии043804380438);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0438ии043804380438", "()I"));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetB0438ии043804380438Handler ()
		{
			if (cb_b0438ии043804380438 == null)
				cb_b0438ии043804380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_B0438ии043804380438);
			return cb_b0438ии043804380438;
		}

		/// <summary>
		/// The int result is returned to Java unchanged, with no marshalling.
		/// </summary>
		static int n_B0438ии043804380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B0438ии043804380438 ();
		}
#pragma warning restore 0169

		/// <summary>
		/// A static method has only an ID cache and no delegate cache, because static Java methods
		/// cannot be overridden from managed code.
		/// </summary>
		static IntPtr id_b0438иии04380438;
		/// <summary>
		/// The empty connector string means no handler is registered for Java callbacks.
		/// </summary>
		[Register ("b0438иии04380438", "()I", "")]
		public static int B0438иии04380438 ()
		{
			if (id_b0438иии04380438 == IntPtr.Zero)
				id_b0438иии04380438 = JNIEnv.GetStaticMethodID (class_ref, "b0438иии04380438", "()I");
			try {
				// The call always goes through class_ref, with no virtual or non-virtual split,
				// since there is no instance to dispatch on.
				return JNIEnv.CallStaticIntMethod (class_ref, id_b0438иии04380438);
			} finally {
			}
		}

		static Delegate cb_bи04380438и04380438;
		static IntPtr id_bи04380438и04380438;
		/// <summary>
		/// Another String-returning instance method following the same lazy-ID and dispatch rules.
		/// </summary>
		[Register ("bи04380438и04380438", "()Ljava/lang/String;", "GetBи04380438и04380438Handler")]
		public virtual string Bи04380438и04380438 ()
		{
			if (id_bи04380438и04380438 == IntPtr.Zero)
				id_bи04380438и04380438 = JNIEnv.GetMethodID (class_ref, "bи04380438и04380438", "()Ljava/lang/String;");
			try {

				// The virtual path is for the exact type; the non-virtual path keeps managed
				// subclass overrides from being re-entered.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bи04380438и04380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bи04380438и04380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetBи04380438и04380438Handler ()
		{
			if (cb_bи04380438и04380438 == null)
				cb_bи04380438и04380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bи04380438и04380438);
			return cb_bи04380438и04380438;
		}

		/// <summary>
		/// Wraps the Java `this` without taking ownership, then returns the managed string as a new
		/// Java string.
		/// </summary>
		static IntPtr n_Bи04380438и04380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Bи04380438и04380438 ());
		}
#pragma warning restore 0169

		static Delegate cb_bи0438и043804380438;
		static IntPtr id_bи0438и043804380438;
		/// <summary>
		/// Another String-returning instance method, bound with the same signature string.
		/// </summary>
		[Register ("bи0438и043804380438", "()Ljava/lang/String;", "GetBи0438и043804380438Handler")]
		public virtual string Bи0438и043804380438 ()
		{
			if (id_bи0438и043804380438 == IntPtr.Zero)
				id_bи0438и043804380438 = JNIEnv.GetMethodID (class_ref, "bи0438и043804380438", "()Ljava/lang/String;");
			try {

				// Same exact-type check that chooses between virtual and non-virtual dispatch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bи0438и043804380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bи0438и043804380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetBи0438и043804380438Handler ()
		{
			if (cb_bи0438и043804380438 == null)
				cb_bи0438и043804380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bи0438и043804380438);
			return cb_bи0438и043804380438;
		}

		/// <summary>
		/// Callback path for Java calls into a managed override of this method.
		/// </summary>
		static IntPtr n_Bи0438и043804380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Bи0438и043804380438 ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Static int method, cached and called through class_ref only, like the other static
		/// methods.
		/// </summary>
		static IntPtr id_bи0438ии04380438;
		[Register ("bи0438ии04380438", "()I", "")]
		public static int Bи0438ии04380438 ()
		{
			if (id_bи0438ии04380438 == IntPtr.Zero)
				id_bи0438ии04380438 = JNIEnv.GetStaticMethodID (class_ref, "bи0438ии04380438", "()I");
			try {
				// Static JNI call against the class reference; no instance handle is involved.
				return JNIEnv.CallStaticIntMethod (class_ref, id_bи0438ии04380438);
			} finally {
			}
		}

		/// <summary>
		/// The _Z suffix on these names matches the boolean parameter in the signature "(Z)V",
		/// which means a boolean argument and no return value.
		/// </summary>
		static Delegate cb_bии0438043804380438_Z;
		[Register ("bии0438043804380438", "(Z)V", "GetBии0438043804380438_ZHandler")]
		public virtual unsafe void Bии0438043804380438 (bool p0)
		{
			// Its ID field is declared further down; C# static fields are visible anywhere in the
			// class, so the declaration order does not matter.
			if (id_bии0438043804380438_Z == IntPtr.Zero)
				id_bии0438043804380438_Z = JNIEnv.GetMethodID (class_ref, "bии0438043804380438", "(Z)V");
			try {
				// Arguments are passed to JNI as a JValue array. The array is allocated on the
				// stack for this call only, which is why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Same dispatch split; the argument block is shared by both branches.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_bии0438043804380438_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bии0438043804380438", "(Z)V"), __args);
			} finally {
			}
		}

		static IntPtr id_bии0438043804380438_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds an Action delegate because the Java method returns void.
		/// </summary>
		static Delegate GetBии0438043804380438_ZHandler ()
		{
			if (cb_bии0438043804380438_Z == null)
				cb_bии0438043804380438_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Bии0438043804380438_Z);
			return cb_bии0438043804380438_Z;
		}

		/// <summary>
		/// Converts the Java `this` to the managed object and forwards the boolean as received.
		/// </summary>
		static void n_Bии0438043804380438_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Bии0438043804380438 (p0);
		}
#pragma warning restore 0169

		static Delegate cb_bии0438и04380438;
		static IntPtr id_bии0438и04380438;
		/// <summary>
		/// Another String-returning instance method with the same caching pattern.
		/// </summary>
		[Register ("bии0438и04380438", "()Ljava/lang/String;", "GetBии0438и04380438Handler")]
		public virtual string Bии0438и04380438 ()
		{
			if (id_bии0438и04380438 == IntPtr.Zero)
				id_bии0438и04380438 = JNIEnv.GetMethodID (class_ref, "bии0438и04380438", "()Ljava/lang/String;");
			try {

				// Virtual call for the exact type, non-virtual for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bии0438и04380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bии0438и04380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetBии0438и04380438Handler ()
		{
			if (cb_bии0438и04380438 == null)
				cb_bии0438и04380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bии0438и04380438);
			return cb_bии0438и04380438;
		}

		/// <summary>
		/// Returns the managed result to Java as a newly created string.
		/// </summary>
		static IntPtr n_Bии0438и04380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Bии0438и04380438 ());
		}
#pragma warning restore 0169

		static Delegate cb_bиии043804380438;
		static IntPtr id_bиии043804380438;
		/// <summary>
		/// Last String-returning instance method; it uses the same lazy-ID and dispatch rules.
		/// </summary>
		[Register ("bиии043804380438", "()Ljava/lang/String;", "GetBиии043804380438Handler")]
		public virtual string Bиии043804380438 ()
		{
			if (id_bиии043804380438 == IntPtr.Zero)
				id_bиии043804380438 = JNIEnv.GetMethodID (class_ref, "bиии043804380438", "()Ljava/lang/String;");
			try {

				// Same exact-type test deciding between virtual and non-virtual invocation.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bиии043804380438), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bиии043804380438", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetBиии043804380438Handler ()
		{
			if (cb_bиии043804380438 == null)
				cb_bиии043804380438 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bиии043804380438);
			return cb_bиии043804380438;
		}

		/// <summary>
		/// Callback wrapper that marshals the managed string back into a Java string.
		/// </summary>
		static IntPtr n_Bиии043804380438 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Bиии043804380438 ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Static int method with no callback support, called through class_ref.
		/// </summary>
		static IntPtr id_bииии04380438;
		[Register ("bииии04380438", "()I", "")]
		public static int Bииии04380438 ()
		{
			if (id_bииии04380438 == IntPtr.Zero)
				id_bииии04380438 = JNIEnv.GetStaticMethodID (class_ref, "bииии04380438", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_bииии04380438);
			} finally {
			}
		}

		/// <summary>
		/// Maps a Java instance int field ("I") to a property. The getter and setter share one
		/// cached field ID, and whichever runs first fills it.
		/// </summary>
		[Register ("b043304330433гг0433")]
		public int B043304330433гг0433 {
			get {
				if (b043304330433гг0433_jfieldId == IntPtr.Zero)
					b043304330433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b043304330433гг0433", "I");
				// Reads the field of the Java object behind this wrapper's Handle, so each
				// instance sees its own value.
				return JNIEnv.GetIntField (Handle, b043304330433гг0433_jfieldId);
			}
			set {
				if (b043304330433гг0433_jfieldId == IntPtr.Zero)
					b043304330433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b043304330433гг0433", "I");
				try {
					// Writes the primitive directly; no reference has to be created or freed.
					JNIEnv.SetField (Handle, b043304330433гг0433_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps a Java String instance field; the field ID cache is shared by get and set.
		/// </summary>
		[Register ("b04330433ггг0433")]
		public string B04330433ггг0433 {
			get {
				if (b04330433ггг0433_jfieldId == IntPtr.Zero)
					b04330433ггг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b04330433ггг0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b04330433ггг0433_jfieldId);
				// The field read returns a local reference, which GetString converts and releases.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b04330433ггг0433_jfieldId == IntPtr.Zero)
					b04330433ггг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b04330433ггг0433", "Ljava/lang/String;");
				// NewString creates a local reference for the value being stored, and the finally
				// block deletes it after SetField. The Java field keeps its own reference, so the
				// string stays reachable from the object.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b04330433ггг0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static Java int field. It is looked up with GetStaticFieldID and read through class_ref,
		/// so one value is shared by all instances.
		/// </summary>
		[Register ("b04330433г0433г0433")]
		public static int B04330433г0433г0433 {
			get {
				if (b04330433г0433г0433_jfieldId == IntPtr.Zero)
					b04330433г0433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04330433г0433г0433", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04330433г0433г0433_jfieldId);
			}
			set {
				if (b04330433г0433г0433_jfieldId == IntPtr.Zero)
					b04330433г0433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04330433г0433г0433", "I");
				try {
					// Writes the class-level field, and the change is seen through every instance.
					JNIEnv.SetStaticField (class_ref, b04330433г0433г0433_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Another static int field, accessed through class_ref like the one above.
		/// </summary>
		[Register ("b0433г04330433г0433")]
		public static int B0433г04330433г0433 {
			get {
				if (b0433г04330433г0433_jfieldId == IntPtr.Zero)
					b0433г04330433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0433г04330433г0433", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0433г04330433г0433_jfieldId);
			}
			set {
				if (b0433г04330433г0433_jfieldId == IntPtr.Zero)
					b0433г04330433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0433г04330433г0433", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0433г04330433г0433_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance String field that follows the same create-store-delete pattern for writes.
		/// </summary>
		[Register ("b0433г0433гг0433")]
		public string B0433г0433гг0433 {
			get {
				if (b0433г0433гг0433_jfieldId == IntPtr.Zero)
					b0433г0433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b0433г0433гг0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b0433г0433гг0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b0433г0433гг0433_jfieldId == IntPtr.Zero)
					b0433г0433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b0433г0433гг0433", "Ljava/lang/String;");
				// The temporary local reference is released in finally even if SetField throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b0433г0433гг0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Instance String field with the same get conversion and set cleanup.
		/// </summary>
		[Register ("b0433гг0433г0433")]
		public string B0433гг0433г0433 {
			get {
				if (b0433гг0433г0433_jfieldId == IntPtr.Zero)
					b0433гг0433г0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b0433гг0433г0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b0433гг0433г0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b0433гг0433г0433_jfieldId == IntPtr.Zero)
					b0433гг0433г0433_jfieldId = JNIEnv.GetFieldID (class_ref, "b0433гг0433г0433", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b0433гг0433г0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Instance String field; the getter transfers the returned local reference to GetString.
		/// </summary>
		[Register ("bг04330433гг0433")]
		public string Bг04330433гг0433 {
			get {
				if (bг04330433гг0433_jfieldId == IntPtr.Zero)
					bг04330433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bг04330433гг0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bг04330433гг0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bг04330433гг0433_jfieldId == IntPtr.Zero)
					bг04330433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bг04330433гг0433", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bг04330433гг0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static int field shared at class level.
		/// </summary>
		[Register ("bг0433г0433г0433")]
		public static int Bг0433г0433г0433 {
			get {
				if (bг0433г0433г0433_jfieldId == IntPtr.Zero)
					bг0433г0433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bг0433г0433г0433", "I");
				return JNIEnv.GetStaticIntField (class_ref, bг0433г0433г0433_jfieldId);
			}
			set {
				if (bг0433г0433г0433_jfieldId == IntPtr.Zero)
					bг0433г0433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bг0433г0433г0433", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bг0433г0433г0433_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance String field; writes go through a temporary local reference that is always
		/// deleted.
		/// </summary>
		[Register ("bг0433ггг0433")]
		public string Bг0433ггг0433 {
			get {
				if (bг0433ггг0433_jfieldId == IntPtr.Zero)
					bг0433ггг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bг0433ггг0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bг0433ггг0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bг0433ггг0433_jfieldId == IntPtr.Zero)
					bг0433ггг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bг0433ггг0433", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bг0433ггг0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static int field accessed through the class reference.
		/// </summary>
		[Register ("bгг04330433г0433")]
		public static int Bгг04330433г0433 {
			get {
				if (bгг04330433г0433_jfieldId == IntPtr.Zero)
					bгг04330433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bгг04330433г0433", "I");
				return JNIEnv.GetStaticIntField (class_ref, bгг04330433г0433_jfieldId);
			}
			set {
				if (bгг04330433г0433_jfieldId == IntPtr.Zero)
					bгг04330433г0433_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bгг04330433г0433", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bгг04330433г0433_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance String field using the same marshalling rules as the others.
		/// </summary>
		[Register ("bгг0433гг0433")]
		public string Bгг0433гг0433 {
			get {
				if (bгг0433гг0433_jfieldId == IntPtr.Zero)
					bгг0433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bгг0433гг0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bгг0433гг0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bгг0433гг0433_jfieldId == IntPtr.Zero)
					bгг0433гг0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bгг0433гг0433", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bгг0433гг0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Instance String field; note that GetFieldID needs the exact name and type signature.
		/// </summary>
		[Register ("bггг0433г0433")]
		public string Bггг0433г0433 {
			get {
				if (bггг0433г0433_jfieldId == IntPtr.Zero)
					bггг0433г0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bггг0433г0433", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bггг0433г0433_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bггг0433г0433_jfieldId == IntPtr.Zero)
					bггг0433г0433_jfieldId = JNIEnv.GetFieldID (class_ref, "bггг0433г0433", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bггг0433г0433_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID caches, one per bound field. Each is IntPtr.Zero until its property is first
		/// read or written.
		/// </summary>
		static IntPtr b043304330433гг0433_jfieldId;
		static IntPtr b04330433ггг0433_jfieldId;
		static IntPtr b04330433г0433г0433_jfieldId;
		static IntPtr b0433г04330433г0433_jfieldId;
		static IntPtr b0433г0433гг0433_jfieldId;
		static IntPtr b0433гг0433г0433_jfieldId;
		static IntPtr bг04330433гг0433_jfieldId;
		static IntPtr bг0433г0433г0433_jfieldId;
		static IntPtr bг0433ггг0433_jfieldId;
		static IntPtr bгг04330433г0433_jfieldId;
		static IntPtr bгг0433гг0433_jfieldId;
		static IntPtr bггг0433г0433_jfieldId;

		/// <summary>
		/// Resolves the Java class by its JNI path. The ref argument lets FindClass store the
		/// handle in java_class_handle after the first lookup, so later calls reuse it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/xxxkkk", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// The dispatch branches compare against ThresholdType and use ThresholdClass for
		/// non-virtual calls and lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Xxxkkk); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; the transfer
		/// argument says whether the wrapper takes over the given reference.
		/// </summary>
		protected Xxxkkk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='xxxkkk']/constructor"
		[Register (".ctor", "()V", "")]
		public Xxxkkk ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the base constructor already bound a Java object, so
			// creating another one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// Java type, so Java-side overrides route back to managed code.
				if (GetType () != typeof (Xxxkkk)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type, the Java no-argument constructor "<init>" with signature
				// "()V" is looked up once and cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), 
						JniHandleOwnership.TransferLocalRef);
				// Construction is split into allocation and initialization; SetHandle runs between
				// them so the managed wrapper is bound before the Java constructor body executes.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
