/*
 * Exposes a Java class to .NET through JNI, so managed code can create its instances and call its
 * static and instance methods, and Java can call back into managed subclasses that override those
 * methods. Each method looks up its JNI method ID once and keeps it in a static field. It then
 * puts its arguments into JValue slots, creating local references for strings and collections,
 * makes the call, turns the returned handle into a managed value, and releases the references it
 * created. Instance methods make a virtual call when the object is exactly this type and a
 * nonvirtual call into the Java implementation otherwise. The paired n_ callbacks, found through
 * the handler named in each Register attribute, run the reverse path.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']"
	[global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/jjojoj", DoNotGenerateAcw=true)]
	public class Jjojoj : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference that FindClass fills in on the first read of class_ref;
		/// it stays IntPtr.Zero until then. The new modifier keeps this cache apart from any member
		/// of the same name inherited from Java.Lang.Object.
		/// </summary>
		internal 	new 	 static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and static call in this class goes through this property. Because
		/// java_class_handle is passed by ref, the first read resolves the class by its
		/// slash-separated Java name and stores it, and later reads reuse the stored reference.
		/// </summary>
		internal static  IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/jjojoj", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the Java class that the base type and the nonvirtual branches of the instance
		/// methods resolve against, so CallNonvirtual* runs the implementation declared on this
		/// Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance method compares this with GetType(). If they are equal, the object is a
		/// plain wrapper and gets an ordinary virtual JNI call; if they differ, the object is a
		/// managed subclass and takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Jjojoj); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists, such as one returned from a JNI call.
		/// transfer says whether the wrapper takes over the incoming reference or leaves it with
		/// the caller. No Java constructor runs on this path.
		/// </summary>
		protected Jjojoj (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/constructor[@name='jjojoj' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Jjojoj () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have attached a handle, for example when the
			// runtime builds this managed peer for an existing Java object, so in that case no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java peer type rather than
				// of this class, so that Java-side calls on it can be routed to the subclass
				// overrides through the registered handlers. Creation therefore goes by GetType()
				// and the no-argument "()V" signature.
				if (GetType () != typeof (Jjojoj)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance produces the Java object and SetHandle attaches it,
					// taking over the returned local reference. Only then does
					// FinishCreateInstance run the Java constructor on that handle, so these two
					// steps must stay in this order.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up only once and kept in id_ctor, where IntPtr.Zero
				// means not yet looked up. "<init>" with "()V" selects the Java no-argument
				// constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// This is the same two-step creation as above, but for objects whose type is
				// exactly Jjojoj, so it uses class_ref and the cached constructor ID instead of
				// the runtime type.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the method ID of the Java no-argument constructor. It is shared by all instances
		/// and set on the first construction of an object whose type is exactly this class.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006A006A006Ajjj' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.threatmetrix.TrustDefender.RL.oojjoj']]"
		[Register ("b006A006A006Ajjj", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/oojjoj;)Z", "")]
		public static unsafe bool B006A006A006Ajjj (string p0, Com.Threatmetrix.TrustDefender.RL.Oojjoj p1)
		{
			// Static method IDs come from GetStaticMethodID. The signature string must match the
			// Java declaration exactly, here (String, oojjoj) returning Z for boolean, or no
			// method is found.
			if (id_b006A006A006Ajjj_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_oojjoj_ == IntPtr.Zero)
				id_b006A006A006Ajjj_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_oojjoj_ = JNIEnv.GetStaticMethodID (class_ref, "b006A006A006Ajjj", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/oojjoj;)Z");
			// The managed string becomes a new JNI local reference that must be released after the
			// call. The finally block does this even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Holds one JValue slot per Java parameter, in declaration order, and stackalloc
				// keeps the array off the managed heap for this call only. The string goes in as
				// the native handle made above, while the Oojjoj wrapper is handed to JValue,
				// which takes its handle.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// A static call targets the class rather than an instance, so class_ref stands
				// where Handle would be. The Java boolean comes back as a bool with no handle to
				// release.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_b006A006A006Ajjj_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_oojjoj_, __args);
				return __ret;
			} finally {
				// Deletes the string reference made before the call. Without this step, each call
				// would leave one more entry in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the p1 wrapper reachable until the Java call returns, so the garbage
				// collector cannot finalize it and release its handle while Java is still using
				// that handle.
				GC.KeepAlive (p1);
			}
		}

		static IntPtr id_b006A006A006Ajjj_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_oojjoj_;
		/// <summary>
		/// Holds the delegate for the Java-to-managed callback of B006A006Aj006Ajj. It stays null
		/// until its handler is first asked for, and is then reused.
		/// </summary>
		static Delegate cb_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the third argument of the Register attribute on
		/// B006A006Aj006Ajj, and the runtime looks it up by that name when it binds the Java method
		/// for a managed subclass. Renaming it breaks that link even though nothing in this class
		/// calls it directly.
		/// </summary>
		static Delegate GetB006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_Handler ()
		{
			// CreateDelegate wraps the n_ callback once and the result is kept for every later
			// request. The delegate type in the cast must match the callback's parameter list and
			// return type exactly.
			if (cb_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_ == null)
				cb_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJL_L) n_B006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_);
			return cb_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_;
		}

		/// <summary>
		/// Runs when Java calls b006A006Aj006Ajj on the peer of a managed subclass. It finds the
		/// managed object behind native__this, wraps the uuhhuh handle and the Map, calls the
		/// virtual method so the override runs, and returns the resulting dictionary to Java as a
		/// new local Map reference. DoNotTransfer is used because the incoming references stay
		/// owned by the Java caller.
		/// </summary>
		static IntPtr n_B006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Uuhhuh> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Map arrives as a raw handle and is given to the override as IDictionary<string,
			// Java.Lang.Object>. DoNotTransfer leaves ownership of the reference with Java.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>p2 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates the local reference that Java receives as the return value.
			// The long p1 arrives by value and needs no conversion.
			var __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.B006A006Aj006Ajj (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006A006Aj006Ajj' and count(parameter)=3 and parameter[1][@type='com.threatmetrix.TrustDefender.RL.uuhhuh'] and parameter[2][@type='long'] and parameter[3][@type='java.util.Map']]"
		[Register ("b006A006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;JLjava/util/Map;)Ljava/util/Map;", "GetB006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> B006A006Aj006Ajj (global::Com.Threatmetrix.TrustDefender.RL.Uuhhuh p0, long p1, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2)
		{
			// The instance method ID is resolved against class_ref, not the runtime type, and
			// cached. The nonvirtual branch below does its own lookup against ThresholdClass.
			if (id_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_ == IntPtr.Zero)
				id_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "b006A006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;JLjava/util/Map;)Ljava/util/Map;");
			// The dictionary is turned into a Java Map local reference before the call, and the
			// finally block deletes it afterwards.
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// The long is stored by value in its slot; only reference arguments need handles.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// If the object is exactly this type, an ordinary virtual call lets Java dispatch
				// as usual. If it is a managed subclass, its Java peer would route
				// b006A006Aj006Ajj back into the managed override, so a nonvirtual call against
				// ThresholdClass runs the Java implementation of this class instead. That branch
				// looks up its method ID on every call rather than caching it. Either way, the
				// returned Map's local reference is transferred to the new wrapper.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b006A006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;JLjava/util/Map;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the Map reference made from p2. After that, p0 and p2 are kept
				// reachable up to this point so their handles stayed valid for the whole call.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the method ID of the instance method b006A006Aj006Ajj; it is filled on the first
		/// call.
		/// </summary>
		static IntPtr id_b006A006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_JLjava_util_Map_;
		/// <summary>
		/// Holds the delegate for the Java-to-managed callback of B006A006Ajjjj; the handler below
		/// builds it once.
		/// </summary>
		static Delegate cb_b006A006Ajjjj_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetB006A006Ajjjj_Ljava_lang_String_IHandler ()
		{
			if (cb_b006A006Ajjjj_Ljava_lang_String_I == null)
				cb_b006A006Ajjjj_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_B006A006Ajjjj_Ljava_lang_String_I);
			return cb_b006A006Ajjjj_Ljava_lang_String_I;
		}

		/// <summary>
		/// Runs when Java calls b006A006Ajjjj on the peer of a managed subclass. GetString turns
		/// the String handle into a managed string, the int arrives as is, and ToLocalJniHandle
		/// returns the override's Java.Lang.Long as a new local reference.
		/// </summary>
		static IntPtr n_B006A006Ajjjj_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B006A006Ajjjj (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006A006Ajjjj' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("b006A006Ajjjj", "(Ljava/lang/String;I)Ljava/lang/Long;", "GetB006A006Ajjjj_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Java.Lang.Long B006A006Ajjjj (string p0, int p1)
		{
			// The Java method returns java.lang.Long, an object rather than a primitive long, so
			// its result comes back through CallObjectMethod and GetObject instead of
			// CallLongMethod.
			if (id_b006A006Ajjjj_Ljava_lang_String_I == IntPtr.Zero)
				id_b006A006Ajjjj_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "b006A006Ajjjj", "(Ljava/lang/String;I)Ljava/lang/Long;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				global::Java.Lang.Long __ret;
				// Uses the same virtual-or-nonvirtual choice as B006A006Aj006Ajj. GetObject takes
				// over the returned local reference and yields a Java.Lang.Long wrapper.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_b006A006Ajjjj_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b006A006Ajjjj", "(Ljava/lang/String;I)Ljava/lang/Long;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the string handle needs releasing, because p1 is an int passed by value and
				// so needs neither cleanup nor KeepAlive.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_b006A006Ajjjj_Ljava_lang_String_I;
		static Delegate cb_b006Aj006Ajjj_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetB006Aj006Ajjj_Landroid_content_Context_Handler ()
		{
			if (cb_b006Aj006Ajjj_Landroid_content_Context_ == null)
				cb_b006Aj006Ajjj_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_B006Aj006Ajjj_Landroid_content_Context_);
			return cb_b006Aj006Ajjj_Landroid_content_Context_;
		}

		/// <summary>
		/// Runs when Java calls b006Aj006Ajjj on a subclass peer. It wraps the incoming
		/// android.content.Context handle, calls the override, and turns the resulting
		/// IList&lt;string&gt; into a new java.util.List local reference with
		/// JavaList.ToLocalJniHandle.
		/// </summary>
		static IntPtr n_B006Aj006Ajjj_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.B006Aj006Ajjj (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006Aj006Ajjj' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("b006Aj006Ajjj", "(Landroid/content/Context;)Ljava/util/List;", "GetB006Aj006Ajjj_Landroid_content_Context_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> B006Aj006Ajjj (global::Android.Content.Context p0)
		{
			// Caches the ID of b006Aj006Ajjj, which takes an android.content.Context and returns a
			// java.util.List.
			if (id_b006Aj006Ajjj_Landroid_content_Context_ == IntPtr.Zero)
				id_b006Aj006Ajjj_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "b006Aj006Ajjj", "(Landroid/content/Context;)Ljava/util/List;");
			// No string or collection argument is involved, so nothing is created before the call
			// and the Context wrapper goes straight into its slot.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::System.Collections.Generic.IList<string> __ret;
				// JavaList.FromJniHandle exposes the returned java.util.List as IList<string> and
				// takes over its local reference.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_b006Aj006Ajjj_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b006Aj006Ajjj", "(Landroid/content/Context;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Keeps the Context wrapper alive until the Java call has finished with its
				// handle.
				GC.KeepAlive (p0);
			}
		}

		static IntPtr id_b006Aj006Ajjj_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006Ajj006Ajj' and count(parameter)=0]"
		[Register ("b006Ajj006Ajj", "()Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;", "")]
		public static unsafe Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface B006Ajj006Ajj ()
		{
			// The Register attribute on this static method names no handler, so Java never calls
			// back into managed code for it and subclasses cannot override it. The method takes no
			// parameters, so no argument array is built.
			if (id_b006Ajj006Ajj == IntPtr.Zero)
				id_b006Ajj006Ajj = JNIEnv.GetStaticMethodID (class_ref, "b006Ajj006Ajj", "()Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface;");
			try {
				// GetObject takes ownership of the returned local reference and gives back a
				// managed wrapper typed as the bound interface rather than a class.
				Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface __ret = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterface> (JNIEnv.CallStaticObjectMethod  (class_ref, id_b006Ajj006Ajj), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_b006Ajj006Ajj;
		static Delegate cb_b006Ajjjjj;
#pragma warning disable 0169
		static Delegate GetB006AjjjjjHandler ()
		{
			if (cb_b006Ajjjjj == null)
				cb_b006Ajjjjj = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_B006Ajjjjj);
			return cb_b006Ajjjjj;
		}

		/// <summary>
		/// Runs when Java calls b006Ajjjjj on a subclass peer. The override's long result goes back
		/// to Java directly, with no handle involved.
		/// </summary>
		static long n_B006Ajjjjj (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B006Ajjjjj ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b006Ajjjjj' and count(parameter)=0]"
		[Register ("b006Ajjjjj", "()J", "GetB006AjjjjjHandler")]
		public virtual unsafe long B006Ajjjjj ()
		{
			if (id_b006Ajjjjj == IntPtr.Zero)
				id_b006Ajjjjj = JNIEnv.GetMethodID (class_ref, "b006Ajjjjj", "()J");
			try {
				// CallLongMethod returns the Java long as a C# long, with nothing to release. The
				// dispatch choice is the same as in the other instance methods.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_b006Ajjjjj);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b006Ajjjjj", "()J"));
			} finally {
			}
		}

		static IntPtr id_b006Ajjjjj;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b00740074t007400740074' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.String']]"
		[Register ("b00740074t007400740074", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/oojjoj;", "")]
		public static unsafe Com.Threatmetrix.TrustDefender.RL.Oojjoj B00740074t007400740074 (string p0, global::Java.Lang.Object p1, string p2)
		{
			// Caches the ID of the static b00740074t007400740074, which takes (String, Object,
			// String) and returns an oojjoj.
			if (id_b00740074t007400740074_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
				id_b00740074t007400740074_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b00740074t007400740074", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/oojjoj;");
			// Each managed string gets its own local reference, and the finally block deletes both
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				// p1 may be any Java.Lang.Object and is passed by its handle. The KeepAlive below
				// keeps the wrapper alive until the call is over.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// GetObject takes over the returned local reference and wraps it as Oojjoj.
				Com.Threatmetrix.TrustDefender.RL.Oojjoj __ret = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Oojjoj> (JNIEnv.CallStaticObjectMethod  (class_ref, id_b00740074t007400740074_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p1);
			}
		}

		static IntPtr id_b00740074t007400740074_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
		static Delegate cb_b0074tt007400740074;
#pragma warning disable 0169
		static Delegate GetB0074tt007400740074Handler ()
		{
			if (cb_b0074tt007400740074 == null)
				cb_b0074tt007400740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_B0074tt007400740074);
			return cb_b0074tt007400740074;
		}

		/// <summary>
		/// Runs when Java calls b0074tt007400740074 on a subclass peer. Since the method returns
		/// void, the callback only runs the override and hands nothing back.
		/// </summary>
		static void n_B0074tt007400740074 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B0074tt007400740074 ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='b0074tt007400740074' and count(parameter)=0]"
		[Register ("b0074tt007400740074", "()V", "GetB0074tt007400740074Handler")]
		public virtual unsafe void B0074tt007400740074 ()
		{
			if (id_b0074tt007400740074 == IntPtr.Zero)
				id_b0074tt007400740074 = JNIEnv.GetMethodID (class_ref, "b0074tt007400740074", "()V");
			try {
				// Makes a no-argument void call. It uses a nonvirtual call for managed subclasses,
				// for the same reason as in the other instance methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b0074tt007400740074);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0074tt007400740074", "()V"));
			} finally {
			}
		}

		static IntPtr id_b0074tt007400740074;
		static Delegate cb_bj006A006Ajjj;
#pragma warning disable 0169
		static Delegate GetBj006A006AjjjHandler ()
		{
			if (cb_bj006A006Ajjj == null)
				cb_bj006A006Ajjj = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Bj006A006Ajjj);
			return cb_bj006A006Ajjj;
		}

		/// <summary>
		/// Runs when Java calls bj006A006Ajjj on a subclass peer and returns the override's bool to
		/// Java unchanged.
		/// </summary>
		static bool n_Bj006A006Ajjj (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bj006A006Ajjj ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bj006A006Ajjj' and count(parameter)=0]"
		[Register ("bj006A006Ajjj", "()Z", "GetBj006A006AjjjHandler")]
		public virtual unsafe bool Bj006A006Ajjj ()
		{
			if (id_bj006A006Ajjj == IntPtr.Zero)
				id_bj006A006Ajjj = JNIEnv.GetMethodID (class_ref, "bj006A006Ajjj", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_bj006A006Ajjj);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bj006A006Ajjj", "()Z"));
			} finally {
			}
		}

		static IntPtr id_bj006A006Ajjj;
		/// <summary>
		/// Holds the delegate for the six-parameter bj006Aj006Ajj callback; it is built on first
		/// request.
		/// </summary>
		static Delegate cb_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_;
#pragma warning disable 0169
		static Delegate GetBj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_Handler ()
		{
			if (cb_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_ == null)
				cb_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLJIL_Z) n_Bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_);
			return cb_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_;
		}

		static bool n_Bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, long p3, int p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Yiyiiy> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jojjjo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java parameter type is the nested class uuuhhu$hhhuuu, so its managed
			// counterpart is the nested Uuuhhu.Hhhuuu.
			var p2 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Uuuhhu.Hhhuuu> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The last parameter is a Java interface, so GetObject is asked for the bound
			// interface type instead of a class.
			var p5 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.ITMXScanEndNotifier> (native_p5, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Bj006Aj006Ajj (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bj006Aj006Ajj' and count(parameter)=6 and parameter[1][@type='com.threatmetrix.TrustDefender.RL.yiyiiy'] and parameter[2][@type='com.threatmetrix.TrustDefender.RL.jojjjo'] and parameter[3][@type='com.threatmetrix.TrustDefender.RL.uuuhhu.hhhuuu'] and parameter[4][@type='long'] and parameter[5][@type='int'] and parameter[6][@type='com.threatmetrix.TrustDefender.RL.TMXScanEndNotifier']]"
		[Register ("bj006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Lcom/threatmetrix/TrustDefender/RL/uuuhhu$hhhuuu;JILcom/threatmetrix/TrustDefender/RL/TMXScanEndNotifier;)Z", "GetBj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_Handler")]
		public virtual unsafe bool Bj006Aj006Ajj (global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy p0, global::Com.Threatmetrix.TrustDefender.RL.Jojjjo p1, global::Com.Threatmetrix.TrustDefender.RL.Uuuhhu.Hhhuuu p2, long p3, int p4, global::Com.Threatmetrix.TrustDefender.RL.ITMXScanEndNotifier p5)
		{
			// The signature names the nested class with $, which is the Java binary form. Writing
			// the C# dot form here would not match any Java method.
			if (id_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_ == IntPtr.Zero)
				id_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_ = JNIEnv.GetMethodID (class_ref, "bj006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Lcom/threatmetrix/TrustDefender/RL/uuuhhu$hhhuuu;JILcom/threatmetrix/TrustDefender/RL/TMXScanEndNotifier;)Z");
			try {
				// Holds six slots in Java parameter order. Slots 3 and 4 carry the long and the
				// int by value, and the other slots carry the handles of the wrappers.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				bool __ret;
				// The dispatch choice is the same as in the other instance methods, and the
				// returned boolean needs no conversion.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bj006Aj006Ajj", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Lcom/threatmetrix/TrustDefender/RL/uuuhhu$hhhuuu;JILcom/threatmetrix/TrustDefender/RL/TMXScanEndNotifier;)Z"), __args);
				return __ret;
			} finally {
				// Keeps each of the four wrapper arguments reachable until the call is over, since
				// Java used their handles. p3 and p4 are plain values and need no such care.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p5);
			}
		}

		static IntPtr id_bj006Aj006Ajj_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Lcom_threatmetrix_TrustDefender_RL_uuuhhu_hhhuuu_JILcom_threatmetrix_TrustDefender_RL_TMXScanEndNotifier_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bjj006A006Ajj' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("bjj006A006Ajj", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool Bjj006A006Ajj (string p0, string p1)
		{
			// Caches the ID of the static bjj006A006Ajj, which takes two Strings and returns a
			// boolean.
			if (id_bjj006A006Ajj_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_bjj006A006Ajj_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "bjj006A006Ajj", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Creates two local string references, which the finally block releases after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The static call goes through class_ref, and the boolean result comes back
				// without any handle.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_bjj006A006Ajj_Ljava_lang_String_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_bjj006A006Ajj_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_bjj006Ajjj_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBjj006Ajjj_Ljava_lang_String_Handler ()
		{
			if (cb_bjj006Ajjj_Ljava_lang_String_ == null)
				cb_bjj006Ajjj_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Bjj006Ajjj_Ljava_lang_String_);
			return cb_bjj006Ajjj_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls bjj006Ajjj on a subclass peer. NewString turns the override's
		/// managed string into a new local reference, which Java receives as the return value.
		/// </summary>
		static IntPtr n_Bjj006Ajjj_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Bjj006Ajjj (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bjj006Ajjj' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("bjj006Ajjj", "(Ljava/lang/String;)Ljava/lang/String;", "GetBjj006Ajjj_Ljava_lang_String_Handler")]
		public virtual unsafe string Bjj006Ajjj (string p0)
		{
			// Caches the ID of bjj006Ajjj, which maps a String to a String.
			if (id_bjj006Ajjj_Ljava_lang_String_ == IntPtr.Zero)
				id_bjj006Ajjj_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bjj006Ajjj", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				// GetString reads the returned String handle into a managed string.
				// TransferLocalRef makes it responsible for releasing that local reference
				// afterwards.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bjj006Ajjj_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bjj006Ajjj", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_bjj006Ajjj_Ljava_lang_String_;
		static Delegate cb_bt00740074007400740074;
#pragma warning disable 0169
		static Delegate GetBt00740074007400740074Handler ()
		{
			if (cb_bt00740074007400740074 == null)
				cb_bt00740074007400740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Bt00740074007400740074);
			return cb_bt00740074007400740074;
		}

		/// <summary>
		/// Runs when Java calls bt00740074007400740074 on a subclass peer. JavaSet.ToLocalJniHandle
		/// turns the override's ICollection&lt;string&gt; into a new java.util.Set local reference.
		/// </summary>
		static IntPtr n_Bt00740074007400740074 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.Bt00740074007400740074 ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bt00740074007400740074' and count(parameter)=0]"
		[Register ("bt00740074007400740074", "()Ljava/util/Set;", "GetBt00740074007400740074Handler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<string> Bt00740074007400740074 ()
		{
			// Caches the ID of bt00740074007400740074, which returns a java.util.Set. The method
			// exposes that Set as ICollection<string> through JavaSet.
			if (id_bt00740074007400740074 == IntPtr.Zero)
				id_bt00740074007400740074 = JNIEnv.GetMethodID (class_ref, "bt00740074007400740074", "()Ljava/util/Set;");
			try {
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_bt00740074007400740074), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bt00740074007400740074", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_bt00740074007400740074;
		static Delegate cb_bt0074t007400740074_J;
#pragma warning disable 0169
		static Delegate GetBt0074t007400740074_JHandler ()
		{
			if (cb_bt0074t007400740074_J == null)
				cb_bt0074t007400740074_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Bt0074t007400740074_J);
			return cb_bt0074t007400740074_J;
		}

		/// <summary>
		/// Runs when Java calls bt0074t007400740074 on a subclass peer. The long argument arrives
		/// by value, and the override's dictionary becomes a new java.util.Map local reference.
		/// </summary>
		static IntPtr n_Bt0074t007400740074_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Bt0074t007400740074 (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='bt0074t007400740074' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("bt0074t007400740074", "(J)Ljava/util/Map;", "GetBt0074t007400740074_JHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Bt0074t007400740074 (long p0)
		{
			// Caches the ID of bt0074t007400740074, which takes a long and returns a
			// java.util.Map. The method exposes that Map as IDictionary<string, string>.
			if (id_bt0074t007400740074_J == IntPtr.Zero)
				id_bt0074t007400740074_J = JNIEnv.GetMethodID (class_ref, "bt0074t007400740074", "(J)Ljava/util/Map;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_bt0074t007400740074_J, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bt0074t007400740074", "(J)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_bt0074t007400740074_J;
		static Delegate cb_btt0074007400740074;
#pragma warning disable 0169
		static Delegate GetBtt0074007400740074Handler ()
		{
			if (cb_btt0074007400740074 == null)
				cb_btt0074007400740074 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Btt0074007400740074);
			return cb_btt0074007400740074;
		}

		static IntPtr n_Btt0074007400740074 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Jjojoj> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the override's Iiiyii result into a new local reference that
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Btt0074007400740074 ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='jjojoj']/method[@name='btt0074007400740074' and count(parameter)=0]"
		[Register ("btt0074007400740074", "()Lcom/threatmetrix/TrustDefender/RL/iiiyii;", "GetBtt0074007400740074Handler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.Iiiyii Btt0074007400740074 ()
		{
			// Caches the ID of btt0074007400740074. Its iiiyii result is wrapped by GetObject,
			// which takes over the returned local reference.
			if (id_btt0074007400740074 == IntPtr.Zero)
				id_btt0074007400740074 = JNIEnv.GetMethodID (class_ref, "btt0074007400740074", "()Lcom/threatmetrix/TrustDefender/RL/iiiyii;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Iiiyii> (JNIEnv.CallObjectMethod  (Handle, id_btt0074007400740074), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.RL.Iiiyii> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "btt0074007400740074", "()Lcom/threatmetrix/TrustDefender/RL/iiiyii;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches the method ID of btt0074007400740074. Like the other id_ fields, it is shared
		/// across instances and filled on the first call.
		/// </summary>
		static IntPtr id_btt0074007400740074;
	}
}
