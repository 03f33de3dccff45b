/*
 * Wraps a Java class for managed code over JNI, exposing its static int fields, its static int
 * methods and its instance methods. The class reference, the field IDs, the method IDs used on the
 * main path and each callback delegate are resolved on first use and kept in static fields, so no
 * setup call is needed before using any member. Instance members forward to the Java object behind
 * Handle, using virtual dispatch when the object is exactly Mkmkmk and non-virtual dispatch into
 * the Java class for a managed subclass. For overridable members, the Register attribute names a
 * handler getter whose delegate lets Java reach a managed override through the matching n_ method.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	/// <summary>
	/// DoNotGenerateAcw=true stops the build from emitting a Java callable wrapper for this type,
	/// because the Java class named by the first argument already exists and this type binds to it
	/// by that JNI name.
	/// </summary>
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/mkmkmk", DoNotGenerateAcw=true)]
	public class Mkmkmk : global::Java.Lang.Object, global::Com.Threatmetrix.TrustDefender.IKkxxkk {

		/// <summary>
		/// Cached JNI field ID for the static int field below; IntPtr.Zero means it has not been
		/// looked up yet, and the getter and setter both fill and reuse this one slot.
		/// </summary>
		static IntPtr b04420442т044204420442_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/field[@name='b04420442т044204420442']"
		[Register ("b04420442т044204420442")]
		public static int B04420442т044204420442 {
			get {
				// Resolved lazily, so whichever accessor runs first pays for GetStaticFieldID
				// through class_ref; "I" is the JNI type signature for a Java int, and a field of
				// another type would not match it.
				if (b04420442т044204420442_jfieldId == IntPtr.Zero)
					b04420442т044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04420442т044204420442", "I");
				try {
					// Reads the value from the Java class on every access; nothing is kept on the
					// managed side, so a change made from Java is seen on the next read.
					return JNIEnv.GetStaticIntField (class_ref, b04420442т044204420442_jfieldId);
				} finally {
				}
			}
			set {
				if (b04420442т044204420442_jfieldId == IntPtr.Zero)
					b04420442т044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04420442т044204420442", "I");
				try {
					// Writes straight into the Java static field, so Java code and every later
					// managed read see the new value.
					JNIEnv.SetStaticField (class_ref, b04420442т044204420442_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same arrangement as the field above: one cached ID shared by getter and setter, with
		/// IntPtr.Zero as the unresolved marker.
		/// </summary>
		static IntPtr b0442т0442044204420442_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/field[@name='b0442т0442044204420442']"
		[Register ("b0442т0442044204420442")]
		public static int B0442т0442044204420442 {
			get {
				if (b0442т0442044204420442_jfieldId == IntPtr.Zero)
					b0442т0442044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0442т0442044204420442", "I");
				try {
					// Two reads in a row return whatever Java holds at each moment, not a snapshot
					// taken when the ID was cached.
					return JNIEnv.GetStaticIntField (class_ref, b0442т0442044204420442_jfieldId);
				} finally {
				}
			}
			set {
				if (b0442т0442044204420442_jfieldId == IntPtr.Zero)
					b0442т0442044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0442т0442044204420442", "I");
				try {
					// value is passed as a Java int, matching the "I" signature used for the
					// lookup.
					JNIEnv.SetStaticField (class_ref, b0442т0442044204420442_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for the third static int field, filled on first access by either
		/// accessor.
		/// </summary>
		static IntPtr bт0442т044204420442_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/field[@name='bт0442т044204420442']"
		[Register ("bт0442т044204420442")]
		public static int Bт0442т044204420442 {
			get {
				if (bт0442т044204420442_jfieldId == IntPtr.Zero)
					bт0442т044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bт0442т044204420442", "I");
				try {
					// Goes through class_ref, so the class lookup and the field lookup both happen
					// on the first access and are reused after that.
					return JNIEnv.GetStaticIntField (class_ref, bт0442т044204420442_jfieldId);
				} finally {
				}
			}
			set {
				if (bт0442т044204420442_jfieldId == IntPtr.Zero)
					bт0442т044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bт0442т044204420442", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bт0442т044204420442_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for the fourth static int field, with the same lazy fill as the others.
		/// </summary>
		static IntPtr bтт0442044204420442_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/field[@name='bтт0442044204420442']"
		[Register ("bтт0442044204420442")]
		public static int Bтт0442044204420442 {
			get {
				if (bтт0442044204420442_jfieldId == IntPtr.Zero)
					bтт0442044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bтт0442044204420442", "I");
				try {
					return JNIEnv.GetStaticIntField (class_ref, bтт0442044204420442_jfieldId);
				} finally {
				}
			}
			set {
				if (bтт0442044204420442_jfieldId == IntPtr.Zero)
					bтт0442044204420442_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bтт0442044204420442", "I");
				try {
					// Same write path as the other setters; the ID lookup above must succeed
					// first, since SetStaticField needs both the class and the field ID.
					JNIEnv.SetStaticField (class_ref, bтт0442044204420442_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the JNI class reference once FindClass has found it; internal, so other code in
		/// the same assembly can reach it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// java_class_handle is passed by ref so the lookup result is kept there for later
				// calls; every field and method ID in this class is looked up against class_ref,
				// so all members depend on this resolving.
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/mkmkmk", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together choose the dispatch path in each instance
		/// member: when GetType() equals ThresholdType the call is virtual, otherwise it is
		/// non-virtual against ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Mkmkmk); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether the new wrapper
		/// takes ownership of the JNI reference in javaReference.
		/// </summary>
		protected Mkmkmk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor; "()V" means no parameters and a void
		/// return, as JNI constructors always have.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/constructor[@name='mkmkmk' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Mkmkmk () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, and creating another here
			// would leave one managed peer with two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own generated Java type, not of
				// the bound class, so StartCreateInstance is given GetType() and the constructor
				// signature rather than the cached ID.
				if (GetType () != typeof (Mkmkmk)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor on the object just allocated;
					// SetHandle has to come first so Handle is valid at this point.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the exact Mkmkmk type reaches this path, which allocates through the cached
				// <init> ID on class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached after the first request; JNINativeWrapper.CreateDelegate wraps
		/// n_IsCancelled so Java can call into it.
		/// </summary>
		static Delegate cb_isCancelled;
		/// <summary>
		/// Named by the third argument of the Register attribute on IsCancelled; it supplies the
		/// delegate through which a Java call to isCancelled reaches a managed override.
		/// </summary>
		static Delegate GetIsCancelledHandler ()
		{
			if (cb_isCancelled == null)
				cb_isCancelled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCancelled);
			return cb_isCancelled;
		}

		/// <summary>
		/// jnienv is the JNI environment pointer and native__this the Java object; GetObject maps
		/// that object to its managed peer with DoNotTransfer because the reference still belongs
		/// to the Java caller.
		/// </summary>
		static bool n_IsCancelled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so an override in a managed subclass is the code
			// that runs.
			return __this.IsCancelled;
		}

		/// <summary>
		/// Cached method ID; "()Z" means no arguments and a Java boolean result.
		/// </summary>
		static IntPtr id_isCancelled;
		public virtual bool IsCancelled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='isCancelled' and count(parameter)=0]"
			[Register ("isCancelled", "()Z", "GetIsCancelledHandler")]
			get {
				if (id_isCancelled == IntPtr.Zero)
					id_isCancelled = JNIEnv.GetMethodID (class_ref, "isCancelled", "()Z");
				try {


				// For the exact type a virtual call lets Java pick the implementation; for a
				// subclass the non-virtual call runs the Java body directly, because a virtual
				// call would route back through Java into the managed override and recurse if that
				// override calls base.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCancelled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCancelled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// The Register attribute has an empty third argument here: a static method cannot be
		/// overridden, so it has no handler getter and no n_ callback.
		/// </summary>
		static IntPtr id_b041F041F041F041F041FП;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041F041F041F041F041FП' and count(parameter)=0]"
		[Register ("b041F041F041F041F041FП", "()I", "")]
		public static unsafe int B041F041F041F041F041FП ()
		{
			// Static methods are found with GetStaticMethodID rather than GetMethodID; "()I" means
			// no arguments and an int result.
			if (id_b041F041F041F041F041FП == IntPtr.Zero)
				id_b041F041F041F041F041FП = JNIEnv.GetStaticMethodID (class_ref, "b041F041F041F041F041FП", "()I");
			try {
				// Called on the class, not on an instance, so it works before any Mkmkmk has been
				// constructed.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b041F041F041F041F041FП);
			} finally {
			}
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, bool&gt; matches the JNI shape of the method below: environment
		/// pointer, Java this, boolean result.
		/// </summary>
		static Delegate cb_b041F041F041F041FП041F;
		static Delegate GetB041F041F041F041FП041FHandler ()
		{
			if (cb_b041F041F041F041FП041F == null)
				cb_b041F041F041F041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B041F041F041F041FП041F);
			return cb_b041F041F041F041FП041F;
		}

		static bool n_B041F041F041F041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method, so a managed override receives calls that start on
			// the Java side.
			return __this.B041F041F041F041FП041F ();
		}

		static IntPtr id_b041F041F041F041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041F041F041F041FП041F' and count(parameter)=0]"
		[Register ("b041F041F041F041FП041F", "()Z", "GetB041F041F041F041FП041FHandler")]
		public virtual bool B041F041F041F041FП041F ()
		{
			// Cached on first use; the name and "()Z" signature must both match the Java
			// declaration or the lookup fails.
			if (id_b041F041F041F041FП041F == IntPtr.Zero)
				id_b041F041F041F041FП041F = JNIEnv.GetMethodID (class_ref, "b041F041F041F041FП041F", "()Z");
			try {


				// In the subclass branch the method ID is looked up with GetMethodID on every
				// call, rather than taken from the cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041F041F041F041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041F041F041F041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the next boolean method, built once and then returned from the
		/// cache.
		/// </summary>
		static Delegate cb_b041F041F041FПП041F;
		static Delegate GetB041F041F041FПП041FHandler ()
		{
			if (cb_b041F041F041FПП041F == null)
				cb_b041F041F041FПП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B041F041F041FПП041F);
			return cb_b041F041F041FПП041F;
		}

		static bool n_B041F041F041FПП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Result flows back to Java as the boolean return of the callback.
			return __this.B041F041F041FПП041F ();
		}

		static IntPtr id_b041F041F041FПП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041F041F041FПП041F' and count(parameter)=0]"
		[Register ("b041F041F041FПП041F", "()Z", "GetB041F041F041FПП041FHandler")]
		public virtual bool B041F041F041FПП041F ()
		{
			// The ID is resolved against class_ref, so it names the bound class's method even when
			// the object is a subclass.
			if (id_b041F041F041FПП041F == IntPtr.Zero)
				id_b041F041F041FПП041F = JNIEnv.GetMethodID (class_ref, "b041F041F041FПП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041F041F041FПП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041F041F041FПП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Action rather than Func, because the Java method returns void ("()V") and the callback
		/// hands nothing back.
		/// </summary>
		static Delegate cb_b041F041FП041FП041F;
		static Delegate GetB041F041FП041FП041FHandler ()
		{
			if (cb_b041F041FП041FП041F == null)
				cb_b041F041FП041FП041F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_B041F041FП041FП041F);
			return cb_b041F041FП041FП041F;
		}

		static void n_B041F041FП041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override runs for its effect only; there is no result to return to Java.
			__this.B041F041FП041FП041F ();
		}

		static IntPtr id_b041F041FП041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041F041FП041FП041F' and count(parameter)=0]"
		[Register ("b041F041FП041FП041F", "()V", "GetB041F041FП041FП041FHandler")]
		public virtual void B041F041FП041FП041F ()
		{
			if (id_b041F041FП041FП041F == IntPtr.Zero)
				id_b041F041FП041FП041F = JNIEnv.GetMethodID (class_ref, "b041F041FП041FП041F", "()V");
			try {

				// Same dispatch rule as the boolean members, using the void call variants so no
				// result is read.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b041F041FП041FП041F);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041F041FП041FП041F", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for another void, no-argument method, created once on first request.
		/// </summary>
		static Delegate cb_b041F041FППП041F;
		static Delegate GetB041F041FППП041FHandler ()
		{
			if (cb_b041F041FППП041F == null)
				cb_b041F041FППП041F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_B041F041FППП041F);
			return cb_b041F041FППП041F;
		}

		static void n_B041F041FППП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B041F041FППП041F ();
		}

		static IntPtr id_b041F041FППП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041F041FППП041F' and count(parameter)=0]"
		[Register ("b041F041FППП041F", "()V", "GetB041F041FППП041FHandler")]
		public virtual void B041F041FППП041F ()
		{
			// "()V": no arguments, no result, matching the Action callback above.
			if (id_b041F041FППП041F == IntPtr.Zero)
				id_b041F041FППП041F = JNIEnv.GetMethodID (class_ref, "b041F041FППП041F", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b041F041FППП041F);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041F041FППП041F", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for a boolean method with no arguments.
		/// </summary>
		static Delegate cb_b041FП041F041FП041F;
		static Delegate GetB041FП041F041FП041FHandler ()
		{
			if (cb_b041FП041F041FП041F == null)
				cb_b041FП041F041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B041FП041F041FП041F);
			return cb_b041FП041F041FП041F;
		}

		static bool n_B041FП041F041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B041FП041F041FП041F ();
		}

		/// <summary>
		/// Cached ID for the boolean method below, filled on the first call.
		/// </summary>
		static IntPtr id_b041FП041F041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041FП041F041FП041F' and count(parameter)=0]"
		[Register ("b041FП041F041FП041F", "()Z", "GetB041FП041F041FП041FHandler")]
		public virtual bool B041FП041F041FП041F ()
		{
			if (id_b041FП041F041FП041F == IntPtr.Zero)
				id_b041FП041F041FП041F = JNIEnv.GetMethodID (class_ref, "b041FП041F041FП041F", "()Z");
			try {


				// Exact type calls virtually; a subclass calls the Java body non-virtually, as in
				// the other instance members.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041FП041F041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041FП041F041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate built once and reused for every later registration request.
		/// </summary>
		static Delegate cb_b041FПП041FП041F;
		static Delegate GetB041FПП041FП041FHandler ()
		{
			if (cb_b041FПП041FП041F == null)
				cb_b041FПП041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B041FПП041FП041F);
			return cb_b041FПП041FП041F;
		}

		static bool n_B041FПП041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B041FПП041FП041F ();
		}

		static IntPtr id_b041FПП041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041FПП041FП041F' and count(parameter)=0]"
		[Register ("b041FПП041FП041F", "()Z", "GetB041FПП041FП041FHandler")]
		public virtual bool B041FПП041FП041F ()
		{
			// Lookup uses the "()Z" signature, so it binds the no-argument overload only.
			if (id_b041FПП041FП041F == IntPtr.Zero)
				id_b041FПП041FП041F = JNIEnv.GetMethodID (class_ref, "b041FПП041FП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041FПП041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041FПП041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int, bool&gt; puts the Java int parameter between the this
		/// pointer and the boolean result, matching "(I)Z".
		/// </summary>
		static Delegate cb_b041FППП041F041F_I;
		static Delegate GetB041FППП041F041F_IHandler ()
		{
			if (cb_b041FППП041F041F_I == null)
				cb_b041FППП041F041F_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_B041FППП041F041F_I);
			return cb_b041FППП041F041F_I;
		}

		static bool n_B041FППП041F041F_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 arrives as a plain int and is passed through without conversion.
			return __this.B041FППП041F041F (p0);
		}

		static IntPtr id_b041FППП041F041F_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041FППП041F041F' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("b041FППП041F041F", "(I)Z", "GetB041FППП041F041F_IHandler")]
		public virtual unsafe bool B041FППП041F041F (int p0)
		{
			// IDs are keyed by name and signature together, so an overload with different
			// parameters would need an ID of its own.
			if (id_b041FППП041F041F_I == IntPtr.Zero)
				id_b041FППП041F041F_I = JNIEnv.GetMethodID (class_ref, "b041FППП041F041F", "(I)Z");
			try {
				// JNI arguments go in as an array of JValue; stackalloc keeps it on the stack for
				// the call, which is why the method is marked unsafe, and it has one slot for the
				// one parameter.
				JValue* __args = stackalloc JValue [1];
				// JValue(int) stores p0 as a Java int in slot 0.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041FППП041F041F_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041FППП041F041F", "(I)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the boolean method below, cached after the first call.
		/// </summary>
		static Delegate cb_b041FПППП041F;
		static Delegate GetB041FПППП041FHandler ()
		{
			if (cb_b041FПППП041F == null)
				cb_b041FПППП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_B041FПППП041F);
			return cb_b041FПППП041F;
		}

		static bool n_B041FПППП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B041FПППП041F ();
		}

		static IntPtr id_b041FПППП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='b041FПППП041F' and count(parameter)=0]"
		[Register ("b041FПППП041F", "()Z", "GetB041FПППП041FHandler")]
		public virtual bool B041FПППП041F ()
		{
			// "()Z" again: no parameters, boolean result.
			if (id_b041FПППП041F == IntPtr.Zero)
				id_b041FПППП041F = JNIEnv.GetMethodID (class_ref, "b041FПППП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_b041FПППП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b041FПППП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the second static int method; like the first, it has no callback because
		/// it cannot be overridden.
		/// </summary>
		static IntPtr id_bП041F041F041F041FП;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041F041F041F041FП' and count(parameter)=0]"
		[Register ("bП041F041F041F041FП", "()I", "")]
		public static unsafe int BП041F041F041F041FП ()
		{
			if (id_bП041F041F041F041FП == IntPtr.Zero)
				id_bП041F041F041F041FП = JNIEnv.GetStaticMethodID (class_ref, "bП041F041F041F041FП", "()I");
			try {
				// Invoked on the class reference with no instance and no arguments; the int is
				// returned unchanged.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bП041F041F041F041FП);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the next boolean method.
		/// </summary>
		static Delegate cb_bП041F041F041FП041F;
		static Delegate GetBП041F041F041FП041FHandler ()
		{
			if (cb_bП041F041F041FП041F == null)
				cb_bП041F041F041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BП041F041F041FП041F);
			return cb_bП041F041F041FП041F;
		}

		static bool n_BП041F041F041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BП041F041F041FП041F ();
		}

		static IntPtr id_bП041F041F041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041F041F041FП041F' and count(parameter)=0]"
		[Register ("bП041F041F041FП041F", "()Z", "GetBП041F041F041FП041FHandler")]
		public virtual bool BП041F041F041FП041F ()
		{
			// Filled the first time the method runs, then reused by every later call.
			if (id_bП041F041F041FП041F == IntPtr.Zero)
				id_bП041F041F041FП041F = JNIEnv.GetMethodID (class_ref, "bП041F041F041FП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bП041F041F041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bП041F041F041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate created once on first request and held for the life of the process.
		/// </summary>
		static Delegate cb_bП041F041FПП041F;
		static Delegate GetBП041F041FПП041FHandler ()
		{
			if (cb_bП041F041FПП041F == null)
				cb_bП041F041FПП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BП041F041FПП041F);
			return cb_bП041F041FПП041F;
		}

		static bool n_BП041F041FПП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BП041F041FПП041F ();
		}

		static IntPtr id_bП041F041FПП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041F041FПП041F' and count(parameter)=0]"
		[Register ("bП041F041FПП041F", "()Z", "GetBП041F041FПП041FHandler")]
		public virtual bool BП041F041FПП041F ()
		{
			// Same lazy lookup pattern as the other instance methods.
			if (id_bП041F041FПП041F == IntPtr.Zero)
				id_bП041F041FПП041F = JNIEnv.GetMethodID (class_ref, "bП041F041FПП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bП041F041FПП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bП041F041FПП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, bool, bool&gt;: a Java boolean argument, then the boolean
		/// result, matching "(Z)Z".
		/// </summary>
		static Delegate cb_bП041FП041FП041F_Z;
		static Delegate GetBП041FП041FП041F_ZHandler ()
		{
			if (cb_bП041FП041FП041F_Z == null)
				cb_bП041FП041FП041F_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_BП041FП041FП041F_Z);
			return cb_bП041FП041FП041F_Z;
		}

		static bool n_BП041FП041FП041F_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 is handed on as received, so the override sees the same true or false Java
			// passed.
			return __this.BП041FП041FП041F (p0);
		}

		static IntPtr id_bП041FП041FП041F_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041FП041FП041F' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("bП041FП041FП041F", "(Z)Z", "GetBП041FП041FП041F_ZHandler")]
		public virtual unsafe bool BП041FП041FП041F (bool p0)
		{
			// Signature "(Z)Z" takes a boolean and returns a boolean.
			if (id_bП041FП041FП041F_Z == IntPtr.Zero)
				id_bП041FП041FП041F_Z = JNIEnv.GetMethodID (class_ref, "bП041FП041FП041F", "(Z)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(bool) stores p0 as a Java boolean in the single argument slot.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bП041FП041FП041F_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bП041FП041FП041F", "(Z)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for a two-parameter method: the boolean arrives as bool and the Long object as
		/// a raw reference, native_p1.
		/// </summary>
		static Delegate cb_bП041FПП041F041F_ZLjava_lang_Long_;
		static Delegate GetBП041FПП041F041F_ZLjava_lang_Long_Handler ()
		{
			if (cb_bП041FПП041F041F_ZLjava_lang_Long_ == null)
				cb_bП041FПП041F041F_ZLjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, bool>) n_BП041FПП041F041F_ZLjava_lang_Long_);
			return cb_bП041FПП041F041F_ZLjava_lang_Long_;
		}

		static bool n_BП041FПП041F041F_ZLjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject turns the raw reference into a Java.Lang.Long wrapper without taking
			// ownership, since the Java caller keeps the reference.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The result is held in __ret and then returned.
			bool __ret = __this.BП041FПП041F041F (p0, p1);
			return __ret;
		}

		static IntPtr id_bП041FПП041F041F_ZLjava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041FПП041F041F' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Long']]"
		[Register ("bП041FПП041F041F", "(ZLjava/lang/Long;)Z", "GetBП041FПП041F041F_ZLjava_lang_Long_Handler")]
		public virtual unsafe bool BП041FПП041F041F (bool p0, global::Java.Lang.Long p1)
		{
			// "(ZLjava/lang/Long;)Z" means a boolean, then a java.lang.Long object in the L...;
			// form, returning boolean; the second parameter is the boxed Long type, not the
			// primitive long written J.
			if (id_bП041FПП041F041F_ZLjava_lang_Long_ == IntPtr.Zero)
				id_bП041FПП041F041F_ZLjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "bП041FПП041F041F", "(ZLjava/lang/Long;)Z");
			try {
				// Two JValue slots, filled in Java parameter order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// JValue(p1) passes p1 to Java as an object reference.
				__args [1] = new JValue (p1);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_bП041FПП041F041F_ZLjava_lang_Long_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bП041FПП041F041F", "(ZLjava/lang/Long;)Z"), __args);
				return __ret;
			} finally {
				// Keeps p1 reachable until the JNI call has returned, so the collector cannot
				// finalize the wrapper while Java is still using the reference stored in __args.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Action&lt;IntPtr, IntPtr, bool&gt;: a void method that takes one boolean, matching
		/// "(Z)V".
		/// </summary>
		static Delegate cb_bП041FППП041F_Z;
		static Delegate GetBП041FППП041F_ZHandler ()
		{
			if (cb_bП041FППП041F_Z == null)
				cb_bП041FППП041F_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_BП041FППП041F_Z);
			return cb_bП041FППП041F_Z;
		}

		static void n_BП041FППП041F_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override is called for its effect; nothing goes back to Java.
			__this.BП041FППП041F (p0);
		}

		static IntPtr id_bП041FППП041F_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bП041FППП041F' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("bП041FППП041F", "(Z)V", "GetBП041FППП041F_ZHandler")]
		public virtual unsafe void BП041FППП041F (bool p0)
		{
			// Cached ID for the void method taking a boolean.
			if (id_bП041FППП041F_Z == IntPtr.Zero)
				id_bП041FППП041F_Z = JNIEnv.GetMethodID (class_ref, "bП041FППП041F", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Void call variants with the one-slot argument array, following the same dispatch
				// choice as elsewhere.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_bП041FППП041F_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bП041FППП041F", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for another no-argument boolean method.
		/// </summary>
		static Delegate cb_bПП041F041FП041F;
		static Delegate GetBПП041F041FП041FHandler ()
		{
			if (cb_bПП041F041FП041F == null)
				cb_bПП041F041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BПП041F041FП041F);
			return cb_bПП041F041FП041F;
		}

		static bool n_BПП041F041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BПП041F041FП041F ();
		}

		static IntPtr id_bПП041F041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bПП041F041FП041F' and count(parameter)=0]"
		[Register ("bПП041F041FП041F", "()Z", "GetBПП041F041FП041FHandler")]
		public virtual bool BПП041F041FП041F ()
		{
			// Resolved once against class_ref and reused afterwards.
			if (id_bПП041F041FП041F == IntPtr.Zero)
				id_bПП041F041FП041F = JNIEnv.GetMethodID (class_ref, "bПП041F041FП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bПП041F041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bПП041F041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Action delegate for a void method with no arguments.
		/// </summary>
		static Delegate cb_bПП041FПП041F;
		static Delegate GetBПП041FПП041FHandler ()
		{
			if (cb_bПП041FПП041F == null)
				cb_bПП041FПП041F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BПП041FПП041F);
			return cb_bПП041FПП041F;
		}

		static void n_BПП041FПП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BПП041FПП041F ();
		}

		static IntPtr id_bПП041FПП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bПП041FПП041F' and count(parameter)=0]"
		[Register ("bПП041FПП041F", "()V", "GetBПП041FПП041FHandler")]
		public virtual void BПП041FПП041F ()
		{
			// "()V" signature, matching the Action callback above.
			if (id_bПП041FПП041F == IntPtr.Zero)
				id_bПП041FПП041F = JNIEnv.GetMethodID (class_ref, "bПП041FПП041F", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_bПП041FПП041F);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bПП041FПП041F", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for a no-argument boolean method, built on first request.
		/// </summary>
		static Delegate cb_bППП041FП041F;
		static Delegate GetBППП041FП041FHandler ()
		{
			if (cb_bППП041FП041F == null)
				cb_bППП041FП041F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BППП041FП041F);
			return cb_bППП041FП041F;
		}

		static bool n_BППП041FП041F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BППП041FП041F ();
		}

		static IntPtr id_bППП041FП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bППП041FП041F' and count(parameter)=0]"
		[Register ("bППП041FП041F", "()Z", "GetBППП041FП041FHandler")]
		public virtual bool BППП041FП041F ()
		{
			// Cached method ID with the "()Z" signature.
			if (id_bППП041FП041F == IntPtr.Zero)
				id_bППП041FП041F = JNIEnv.GetMethodID (class_ref, "bППП041FП041F", "()Z");
			try {


				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bППП041FП041F);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bППП041FП041F", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, bool, bool&gt;: a boolean argument and a boolean result, "(Z)Z".
		/// </summary>
		static Delegate cb_bПППП041F041F_Z;
		static Delegate GetBПППП041F041F_ZHandler ()
		{
			if (cb_bПППП041F041F_Z == null)
				cb_bПППП041F041F_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_BПППП041F041F_Z);
			return cb_bПППП041F041F_Z;
		}

		static bool n_BПППП041F041F_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mkmkmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BПППП041F041F (p0);
		}

		static IntPtr id_bПППП041F041F_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bПППП041F041F' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("bПППП041F041F", "(Z)Z", "GetBПППП041F041F_ZHandler")]
		public virtual unsafe bool BПППП041F041F (bool p0)
		{
			// Looked up on the first call and reused by every later one.
			if (id_bПППП041F041F_Z == IntPtr.Zero)
				id_bПППП041F041F_Z = JNIEnv.GetMethodID (class_ref, "bПППП041F041F", "(Z)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Dispatch follows the GetType() check, with the argument array passed on both
				// paths.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bПППП041F041F_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bПППП041F041F", "(Z)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the third static int method.
		/// </summary>
		static IntPtr id_bППППП041F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mkmkmk']/method[@name='bППППП041F' and count(parameter)=0]"
		[Register ("bППППП041F", "()I", "")]
		public static unsafe int BППППП041F ()
		{
			// GetStaticMethodID with "()I": no arguments, int result.
			if (id_bППППП041F == IntPtr.Zero)
				id_bППППП041F = JNIEnv.GetStaticMethodID (class_ref, "bППППП041F", "()I");
			try {
				// Runs on the class with no instance, and the int comes back directly.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bППППП041F);
			} finally {
			}
		}
	}
}
