/*
 * Wraps a Java class for .NET code through JNI. It exposes four static int fields as properties,
 * one constructor, two overridable instance methods and four static int methods. Each member looks
 * up its JNI field or method ID against class_ref on first use and keeps it in a static IntPtr,
 * and class_ref in turn caches the class handle in java_class_handle. Instance calls check
 * GetType() against ThresholdType to choose between virtual and nonvirtual dispatch. Java calls
 * into managed overrides go through the static n_ methods, whose delegates the Get...Handler
 * methods create.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']"
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kkmmmk", DoNotGenerateAcw=true)]
	public class Kkmmmk : global::Java.Lang.Object {


		/// <summary>
		/// Cached JNI field IDs, one per static Java int field. Each stays zero until the first get
		/// or set of its property resolves it, and is then reused.
		/// </summary>
		static System.IntPtr b042E042EЮЮЮ042E_jfieldId;
		static System.IntPtr b042EЮЮЮЮ042E_jfieldId;
		static System.IntPtr bЮ042EЮЮЮ042E_jfieldId;
		static System.IntPtr bЮЮЮЮЮ042E_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/field[@name='b042E042EЮЮЮ042E']"
		[Register("b042E042EЮЮЮ042E")]
		public static int B042E042EЮЮЮ042E {
			get {
				// The lookup uses the JNI signature "I", meaning int, so it only matches a Java
				// field of that name declared as int.
				if (b042E042EЮЮЮ042E_jfieldId == IntPtr.Zero)
					b042E042EЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042E042EЮЮЮ042E", "I");
				return JNIEnv.GetStaticIntField (class_ref, b042E042EЮЮЮ042E_jfieldId);
			}
			set {
				if (b042E042EЮЮЮ042E_jfieldId == IntPtr.Zero)
					b042E042EЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042E042EЮЮЮ042E", "I");
				try {
					// Writes straight to the Java static field. The value is shared by every user
					// of the class, both in Java and in .NET.
					JNIEnv.SetStaticField (class_ref, b042E042EЮЮЮ042E_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/field[@name='b042EЮЮЮЮ042E']"
		[Register("b042EЮЮЮЮ042E")]
		public static int B042EЮЮЮЮ042E {
			// Same lazy ID lookup as the property above, applied to a different Java field name.
			get {
				if (b042EЮЮЮЮ042E_jfieldId == IntPtr.Zero)
					b042EЮЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042EЮЮЮЮ042E", "I");
				return JNIEnv.GetStaticIntField (class_ref, b042EЮЮЮЮ042E_jfieldId);
			}
			set {
				if (b042EЮЮЮЮ042E_jfieldId == IntPtr.Zero)
					b042EЮЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042EЮЮЮЮ042E", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b042EЮЮЮЮ042E_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/field[@name='bЮ042EЮЮЮ042E']"
		[Register("bЮ042EЮЮЮ042E")]
		public static int BЮ042EЮЮЮ042E {
			// Same pattern again: the ID is resolved on first access and used by both the getter
			// and the setter.
			get {
				if (bЮ042EЮЮЮ042E_jfieldId == IntPtr.Zero)
					bЮ042EЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЮ042EЮЮЮ042E", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЮ042EЮЮЮ042E_jfieldId);
			}
			set {
				if (bЮ042EЮЮЮ042E_jfieldId == IntPtr.Zero)
					bЮ042EЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЮ042EЮЮЮ042E", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЮ042EЮЮЮ042E_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/field[@name='bЮЮЮЮЮ042E']"
		[Register("bЮЮЮЮЮ042E")]
		public static int BЮЮЮЮЮ042E {
			// Last of the four static int field wrappers. It follows the same lookup and caching
			// rules.
			get {
				if (bЮЮЮЮЮ042E_jfieldId == IntPtr.Zero)
					bЮЮЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЮЮЮЮЮ042E", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЮЮЮЮЮ042E_jfieldId);
			}
			set {
				if (bЮЮЮЮЮ042E_jfieldId == IntPtr.Zero)
					bЮЮЮЮЮ042E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЮЮЮЮЮ042E", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЮЮЮЮЮ042E_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first access of class_ref. Because it is passed by
		/// ref, later accesses reuse the stored handle instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/kkmmmk", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds. The dispatch checks below compare GetType() with ThresholdType to detect a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Kkmmmk); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// decides whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected Kkmmmk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/constructor[@name='kkmmmk' and count(parameter)=1 and parameter[1][@type='com.threatmetrix.TrustDefender.kkxkxx.kkkxxx']]"
		[Register (".ctor", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", "")]
		public unsafe Kkmmmk (Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the runtime is creating this object on Java's
			// behalf. In that case no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One-slot JNI argument array on the stack, holding p0's handle for the
				// constructor call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the instance is created from GetType() so that the
				// subclass's own Java peer is built, not a plain instance of the bound class.
				if (GetType () != typeof (Kkmmmk)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", __args);
					return;
				}

				// Exact type: the "<init>" method ID for the one-argument signature is cached and
				// used to construct the bound class directly.
				if (id_ctor_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == IntPtr.Zero)
					id_ctor_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V");
				// TransferLocalRef makes the wrapper take over the local reference returned by
				// StartCreateInstance.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, __args);
			} finally {
				// Keeps p0 reachable until the JNI calls finish, so its handle stays valid while
				// Java uses it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate that Java calls into when a managed subclass overrides B043D043Dнннн. It
		/// is built once and then reused.
		/// </summary>
		static Delegate cb_b043D043Dнннн;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of B043D043Dнннн, which lets the runtime find it when it
		/// binds native methods for a subclass.
		/// </summary>
		static Delegate GetB043D043DннннHandler ()
		{
			if (cb_b043D043Dнннн == null)
				cb_b043D043Dнннн = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_B043D043Dнннн);
			return cb_b043D043Dнннн;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed wrapper for native__this without taking
		/// ownership and calls the virtual method, so a managed override runs.
		/// </summary>
		static void n_B043D043Dнннн (IntPtr jnienv, IntPtr native__this)
		{
			Com.Threatmetrix.TrustDefender.Kkmmmk __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Kkmmmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B043D043Dнннн ();
		}
#pragma warning restore 0169

		static IntPtr id_b043D043Dнннн;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='b043D043Dнннн' and count(parameter)=0]"
		[Register ("b043D043Dнннн", "()V", "GetB043D043DннннHandler")]
		public virtual void B043D043Dнннн ()
		{
			// The method ID for the parameterless void signature "()V" is resolved once and
			// cached.
			if (id_b043D043Dнннн == IntPtr.Zero)
				id_b043D043Dнннн = JNIEnv.GetMethodID (class_ref, "b043D043Dнннн", "()V");
			try {

				// An exact Kkmmmk makes a normal virtual call. A subclass instead calls
				// ThresholdClass's implementation nonvirtually; a virtual call would dispatch back
				// into the managed override and recurse without end.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b043D043Dнннн);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b043D043Dнннн", "()V"));
			} finally {
			}
		}

		static IntPtr id_b044D044Dэ044D044D044D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='b044D044Dэ044D044D044D' and count(parameter)=0]"
		[Register ("b044D044Dэ044D044D044D", "()I", "")]
		public static unsafe int B044D044Dэ044D044D044D ()
		{
			// Static method: its ID comes from GetStaticMethodID and the call goes to class_ref,
			// so no instance or dispatch check is involved. "()I" means no arguments and an int
			// result.
			if (id_b044D044Dэ044D044D044D == IntPtr.Zero)
				id_b044D044Dэ044D044D044D = JNIEnv.GetStaticMethodID (class_ref, "b044D044Dэ044D044D044D", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b044D044Dэ044D044D044D);
			} finally {
			}
		}

		static IntPtr id_b044Dээ044D044D044D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='b044Dээ044D044D044D' and count(parameter)=0]"
		[Register ("b044Dээ044D044D044D", "()I", "")]
		public static unsafe  int B044Dээ044D044D044D ()
		{
			// Same static int call pattern, with its own cached method ID.
			if (id_b044Dээ044D044D044D == IntPtr.Zero)
				id_b044Dээ044D044D044D = JNIEnv.GetStaticMethodID (class_ref, "b044Dээ044D044D044D", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b044Dээ044D044D044D);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate with the shape (env, this, long, object handle) returning an object
		/// handle.
		/// </summary>
		static Delegate cb_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_;
#pragma warning disable 0169
		static Delegate GetBнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_Handler ()
		{
			if (cb_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_ == null)
				cb_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_Bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_);
			return cb_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_;
		}

		/// <summary>
		/// Turns the JNI arguments into managed wrappers and calls the virtual method. The
		/// IDictionary it returns is converted to a local JNI handle, which Java receives as a
		/// java.util.Map.
		/// </summary>
		static IntPtr n_Bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			Com.Threatmetrix.TrustDefender.Kkmmmk __this = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Kkmmmk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Threatmetrix.TrustDefender.Mmkmmm p1 = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Mmkmmm> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.Bнн043D043Dнн (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='bнн043D043Dнн' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.threatmetrix.TrustDefender.mmkmmm']"
		[Register ("bнн043D043Dнн", "(JLcom/threatmetrix/TrustDefender/mmkmmm;)Ljava/util/Map;", "GetBнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_Handler")]
		public virtual unsafe System.Collections.Generic.IDictionary<string, string> Bнн043D043Dнн (long p0, Com.Threatmetrix.TrustDefender.Mmkmmm p1)
		{
			if (id_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_ == IntPtr.Zero)
				id_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_ = JNIEnv.GetMethodID (class_ref, "bнн043D043Dнн", "(JLcom/threatmetrix/TrustDefender/mmkmmm;)Ljava/util/Map;");
			try {
				// Two JNI argument slots: the long p0 first, then p1's object handle, in the order
				// the signature declares.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// In both branches, FromJniHandle with TransferLocalRef wraps the returned Map as
				// IDictionary<string, string> and takes ownership of the local reference.
				if (GetType () == ThresholdType)
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_bнн043D043Dнн_JLcom_threatmetrix_TrustDefender_mmkmmm_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bнн043D043Dнн", "(JLcom/threatmetrix/TrustDefender/mmkmmm;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p1 alive until the call returns. p0 is a long value and needs no such
				// guard.
				GC.KeepAlive (p1);
			}
		}

		static IntPtr id_bэ044Dэ044D044D044D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='bэ044Dэ044D044D044D' and count(parameter)=0]"
		[Register ("bэ044Dэ044D044D044D", "()I", "")]
		public static unsafe int Bэ044Dэ044D044D044D ()
		{
			// Another static "()I" call, resolved and cached the same way as the ones above.
			if (id_bэ044Dэ044D044D044D == IntPtr.Zero)
				id_bэ044Dэ044D044D044D = JNIEnv.GetStaticMethodID (class_ref, "bэ044Dэ044D044D044D", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bэ044Dэ044D044D044D);
			} finally {
			}
		}

		static IntPtr id_bэээ044D044D044D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kkmmmk']/method[@name='bэээ044D044D044D' and count(parameter)=0]"
		[Register ("bэээ044D044D044D", "()I", "")]
		public static unsafe int Bэээ044D044D044D ()
		{
			// Last static int method. Its cached ID stays zero until this method is first called.
			if (id_bэээ044D044D044D == IntPtr.Zero)
				id_bэээ044D044D044D = JNIEnv.GetStaticMethodID (class_ref, "bэээ044D044D044D", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bэээ044D044D044D);
			} finally {
			}
		}

	}
}
