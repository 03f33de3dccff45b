/*
 * Lets managed code call four methods on an existing Java object of the registered Java type. Each
 * override looks up its Java method ID on first use and caches it in a static field. It then puts
 * its one argument into a stack-allocated JValue array and calls the method on Handle through
 * JNIEnv. Object results come back as local references and are wrapped as managed objects.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
	[Register ("com/threatmetrix/TrustDefender/dddgdg", DoNotGenerateAcw=true)]
	internal class DddgdgInvoker : Dddgdg {
		/// <summary>
		/// Cached JNI method IDs, one per Java method, shared by all instances; IntPtr.Zero means
		/// the lookup has not run yet.
		/// </summary>
		private static IntPtr id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;
		private static IntPtr id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_;
		private static IntPtr id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;
		private static IntPtr id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_;

		/// <summary>
		/// Passes the raw Java reference and its ownership mode straight to the base class.
		/// </summary>
		public DddgdgInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports DddgdgInvoker as the threshold type to the base binding class.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (DddgdgInvoker); }
		}

		[Register ("b044Bы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)Lcom/threatmetrix/TrustDefender/xxxkkk;", "GetB044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
		public override unsafe global::Com.Threatmetrix.TrustDefender.Xxxkkk B044Bы044Bы044B044B044B (global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx p0)
		{
			// The lookup runs only while the cached ID is still zero, so later calls reuse the
			// stored ID.
			if (id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == IntPtr.Zero)
				id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNIEnv.GetMethodID (class_ref, "b044Bы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)Lcom/threatmetrix/TrustDefender/xxxkkk;");
			global::Com.Threatmetrix.TrustDefender.Xxxkkk __ret;
			// One slot per Java parameter; the array lives on the stack only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef gives GetObject ownership of the returned local reference, so
			// nothing here releases it.
			__ret = Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (JNIEnv.CallObjectMethod  (Handle, id_b044Bы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, __args), JniHandleOwnership.TransferLocalRef);
		// Keeps the p0 wrapper from being collected, and its Java reference freed, before the
		// native call returns.
		System.GC.KeepAlive (p0);
			return __ret;
		}

		[Register ("b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V", "GetB044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_Handler")]
		public override unsafe void B044Bыыы044B044B044B (global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx p0)
		{
			if (id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ == IntPtr.Zero)
				id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_ = JNIEnv.GetMethodID (class_ref, "b044Bыыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;)V");
			// The finally block keeps p0 alive even when the Java method throws into managed code.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_b044Bыыы044B044B044B_Lcom_threatmetrix_TrustDefender_kkxkxx_kkkxxx_, __args);
			} finally {
				System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Follows the same steps as the first method, but takes a Config and returns a wrapped
		/// Ddgggg.
		/// </summary>
		[Register ("bы044Bыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)Lcom/threatmetrix/TrustDefender/ddgggg;", "GetBы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
		public override unsafe global::Com.Threatmetrix.TrustDefender.Ddgggg Bы044Bыы044B044B044B (global::Com.Threatmetrix.TrustDefender.Config p0)
		{
			if (id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == IntPtr.Zero)
				id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNIEnv.GetMethodID (class_ref, "bы044Bыы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)Lcom/threatmetrix/TrustDefender/ddgggg;");
			global::Com.Threatmetrix.TrustDefender.Ddgggg __ret;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			__ret = Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgggg> (JNIEnv.CallObjectMethod  (Handle, id_bы044Bыы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_, __args), JniHandleOwnership.TransferLocalRef);
		System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Void form that takes a Config and keeps p0 alive in a finally block.
		/// </summary>
		[Register ("bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V", "GetBыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_Handler")]
		public override unsafe void Bыы044Bы044B044B044B (global::Com.Threatmetrix.TrustDefender.Config p0)
		{
			if (id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ == IntPtr.Zero)
				id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_ = JNIEnv.GetMethodID (class_ref, "bыы044Bы044B044B044B", "(Lcom/threatmetrix/TrustDefender/Config;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_bыы044Bы044B044B044B_Lcom_threatmetrix_TrustDefender_Config_, __args);
			} finally {
				System.GC.KeepAlive (p0);
			}
		}

	}
}
