/*
 * Wraps the Java class kxxkkk as a plain java.lang.Object whose only members are constructors,
 * with the class handle and the no-argument constructor ID each looked up once and cached.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/kxxkkk", DoNotGenerateAcw=true)]
	public class Kxxkkk : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/kxxkkk", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Kxxkkk); }
		}

		protected Kxxkkk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='kxxkkk']/constructor[@name='kxxkkk' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Kxxkkk ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already bound a Java peer.
			if (Handle != IntPtr.Zero) {
				return;
			}

			try {
			// A managed subclass needs its own Java peer type, so creation goes by GetType() and
			// the "()V" signature.
			if (GetType () != typeof (Kxxkkk)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For the exact type, the cached no-argument <init> ID is used, resolved on first
			// construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
