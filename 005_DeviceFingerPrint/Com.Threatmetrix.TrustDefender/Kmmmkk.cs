/*
 * Exposes a Java class that extends java.lang.Thread to .NET through JNI, with four static int
 * fields, a constructor taking a Runnable, a virtual HttpRunner getter and two static methods that
 * return int. Every member looks up its JNI field or method ID from class_ref on first use and
 * keeps it in a static IntPtr, so later calls skip the lookup. Each member compares GetType() with
 * the bound type to decide between acting on the Java class directly and going through a managed
 * subclass.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kmmmkk", DoNotGenerateAcw=true)]
	public class Kmmmkk : global::Java.Lang.Thread {

		/// <summary>
		/// Holds the field ID for this static int. It stays zero until either accessor first
		/// resolves it, and both accessors then share it.
		/// </summary>
		static IntPtr b044A044Aъ044A044A044A_jfieldId;

		// int kmmmkk.b044A044Aъ044A044A044A
		[Register ("b044A044Aъ044A044A044A")]
		public static int B044A044Aъ044A044A044A {
			// Looks up the field on first use with the JNI signature "I" (a Java int), then reads
			// it from the Java class on every call, so each read returns the current Java value.
			get {
				if (b044A044Aъ044A044A044A_jfieldId == IntPtr.Zero)
					b044A044Aъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044A044Aъ044A044A044A", "I");
				return JNIEnv.GetStaticIntField  (class_ref, b044A044Aъ044A044A044A_jfieldId);
			}
			// Setter resolves the same ID when needed, so it works even if the getter has never
			// run, then writes the value straight into the Java static field.
			set {
				if (b044A044Aъ044A044A044A_jfieldId == IntPtr.Zero)
					b044A044Aъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044A044Aъ044A044A044A", "I");
				try {
					
					JNIEnv.SetStaticField (class_ref, b044A044Aъ044A044A044A_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr b044Aъъ044A044A044A_jfieldId;

		// int kmmmkk.b044Aъъ044A044A044A
		[Register ("b044Aъъ044A044A044A")]
		public static int B044Aъъ044A044A044A {
			get {
				if (b044Aъъ044A044A044A_jfieldId == IntPtr.Zero)
					b044Aъъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044A044A", "I");
				return JNIEnv.GetStaticIntField  (class_ref, b044Aъъ044A044A044A_jfieldId);
			}
			set {
				if (b044Aъъ044A044A044A_jfieldId == IntPtr.Zero)
					b044Aъъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044A044A", "I");
				try {
					
					JNIEnv.SetStaticField (class_ref, b044Aъъ044A044A044A_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr bъ044Aъ044A044A044A_jfieldId;

		// int kmmmkk.bъ044Aъ044A044A044A
		[Register ("bъ044Aъ044A044A044A")]
		public static int Bъ044Aъ044A044A044A {
			get {
				if (bъ044Aъ044A044A044A_jfieldId == IntPtr.Zero)
					bъ044Aъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044A044A", "I");
				return JNIEnv.GetStaticIntField  (class_ref, bъ044Aъ044A044A044A_jfieldId);
			}
			set {
				if (bъ044Aъ044A044A044A_jfieldId == IntPtr.Zero)
					bъ044Aъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044A044A", "I");
				try {
					
					JNIEnv.SetStaticField (class_ref, bъ044Aъ044A044A044A_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr bъъъ044A044A044A_jfieldId;

		// int kmmmkk.bъъъ044A044A044A
		[Register ("bъъъ044A044A044A")]
		public static int Bъъъ044A044A044A {
			get {
				if (bъъъ044A044A044A_jfieldId == IntPtr.Zero)
					bъъъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъъ044A044A044A", "I");
				return JNIEnv.GetStaticIntField  (class_ref, bъъъ044A044A044A_jfieldId);
			}
			set {
				if (bъъъ044A044A044A_jfieldId == IntPtr.Zero)
					bъъъ044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъъ044A044A044A", "I");
				try {
					
					JNIEnv.SetStaticField (class_ref, bъъъ044A044A044A_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Filled in by FindClass on its first call. It is passed by ref so later calls reuse the
		/// cached class handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/kmmmkk", ref java_class_handle);
			}
		}

		/// <summary>
		/// HttpRunner compares GetType() with ThresholdType and falls back to ThresholdClass for
		/// nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Kmmmkk); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether the wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected Kmmmkk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Runnable_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kmmmkk']/constructor[@name='Kmmmkk' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register (".ctor", "(Ljava/lang/Runnable;)V", "")]
		public unsafe Kmmmkk (global::Java.Lang.IRunnable p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means the Java peer exists, so creating
			// a second Java object is skipped.
			if (Handle != IntPtr.Zero) {
				return;
			}

			try {
				// A one-slot JValue array on the stack carries the Runnable argument and is valid
				// only for the rest of this constructor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
			// For a managed subclass, the instance is created from the derived type and the
			// signature string, so the Java peer class of that subclass gets built.
			if (GetType () != typeof (Kmmmkk)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Runnable;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Runnable;)V", __args);
				return;
			}

			// For the exact type, the cached <init>(Runnable) constructor ID is used.
			if (id_ctor_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Runnable;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Runnable_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Runnable_, __args);
			} finally {
				// __args holds only p0's handle, so p0 must stay reachable until the JNI creation
				// calls have finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// GetGetHttpRunnerHandler is named in HttpRunner's Register attribute. It builds this
		/// delegate once, so Java calls to getHttpRunner on a managed subclass reach
		/// n_GetHttpRunner.
		/// </summary>
		static Delegate cb_getHttpRunner;
#pragma warning disable 0169
		static Delegate GetGetHttpRunnerHandler ()
		{
			if (cb_getHttpRunner == null)
				cb_getHttpRunner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHttpRunner);
			return cb_getHttpRunner;
		}

		/// <summary>
		/// Gets the managed wrapper for the Java this without taking ownership, reads HttpRunner so
		/// any .NET override runs, and returns the result as a local JNI handle.
		/// </summary>
		static IntPtr n_GetHttpRunner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Kmmmkk __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kmmmkk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HttpRunner);
		}
#pragma warning restore 0169

		static IntPtr id_getHttpRunner;
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Xkkkxx HttpRunner {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kmmmkk']/method[@name='getHttpRunner' and count(parameter)=0]"
			[Register ("getHttpRunner", "()Lcom/threatmetrix/TrustDefender/xkkkxx;", "GetGetHttpRunnerHandler")]
			get {
				if (id_getHttpRunner == IntPtr.Zero)
					id_getHttpRunner = JNIEnv.GetMethodID (class_ref, "getHttpRunner", "()Lcom/threatmetrix/TrustDefender/xkkkxx;");
				try {
					// For the exact type, a virtual call works. A subclass uses a nonvirtual call
					// on ThresholdClass so the Java base method runs instead of re-entering a .NET
					// override through n_GetHttpRunner. That path looks up its method ID on every
					// call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (JNIEnv.CallObjectMethod  (Handle, id_getHttpRunner), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpRunner", "()Lcom/threatmetrix/TrustDefender/xkkkxx;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_b041F041FПППП;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kmmmkk']/method[@name='b041F041FПППП' and count(parameter)=0]"
		 [Register ("b041F041FПППП", "()I", "")]
		public static unsafe int B041F041FПППП ()
		{
			// Resolves the static method ID with signature "()I" once, then calls it on the class.
			// No instance is needed.
			if (id_b041F041FПППП == IntPtr.Zero)
				id_b041F041FПППП = JNIEnv.GetStaticMethodID (class_ref, "b041F041FПППП", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b041F041FПППП);
			} finally {
			}
		}

		static IntPtr id_bПП041FППП;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kmmmkk']/method[@name='bПП041FППП' and count(parameter)=0]"
		 [Register ("bПП041FППП", "()I", "")]
		public static unsafe int BПП041FППП ()
		{
			// Follows the same pattern as B041F041FПППП for a second static int method.
			if (id_bПП041FППП == IntPtr.Zero)
				id_bПП041FППП = JNIEnv.GetStaticMethodID (class_ref, "bПП041FППП", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bПП041FППП);
			} finally {
			}
		}
	}
}
