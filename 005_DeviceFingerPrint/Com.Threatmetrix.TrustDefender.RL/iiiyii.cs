/*
 * Wraps a Java subclass of Oojjoj, exposing one two-argument constructor and six instance methods.
 * Every method follows the same steps. It resolves and caches its JNI method ID on first call, and
 * turns .NET strings and byte arrays into Java local references. It then packs the arguments into
 * a stack-allocated JValue array in Java parameter order, calls through Handle, and wraps the
 * result. Its finally block releases the local references it created. Three methods return
 * TMXStrongAuth.AuthParamResult, and Bdd006400640064d returns a Hhuuhh whose string fields can
 * then be read. Byte arrays are copied back after the call, and GC.KeepAlive keeps the managed
 * wrappers passed as arguments alive until the call has returned.
 */
using System;

using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/iiiyii", DoNotGenerateAcw=true)]
	public sealed class Iiiyii : global::Com.Threatmetrix.TrustDefender.RL.Oojjoj {
		/// <summary>
		/// "new" hides Oojjoj's class cache and class_ref, so IDs here resolve against iiiyii
		/// rather than the base class.
		/// </summary>
		internal static new unsafe IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/iiiyii", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Iiiyii); }
		}

		/// <summary>
		/// Wraps a reference Java already holds, such as an object returned from a Java call.
		/// </summary>
		internal Iiiyii (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Object_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/constructor[@name='iiiyii' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
		public unsafe Iiiyii (global::Java.Lang.Object p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer already exists, for example because Java created this object, the
			// constructor stops here and creates nothing.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of p1 is created before the try block, so the finally block can always
			// delete it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The two arguments sit on the stack in signature order, Object then String;
				// swapping them would pass the wrong types to the Java constructor.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// A .NET subclass has its own Java peer type, so the object is created from the
				// runtime type and the signature instead of the cached iiiyii constructor ID.
				if (GetType () != typeof (Iiiyii)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Object;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Object;Ljava/lang/String;)V", __args);
					return;
				}

				// Exact type path: the constructor ID is looked up once and then reused for every
				// later instance.
				if (id_ctor_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Object;Ljava/lang/String;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_String_, __args);
			} finally {
				// The string reference is no longer needed once construction finishes. KeepAlive
				// stops p0's wrapper from being collected, and its Java reference from being
				// released, while JNI is still using it.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		static IntPtr id_b0064d006400640064d_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='b0064d006400640064d' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b0064d006400640064d", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;", "")]
		public unsafe TMXStrongAuth.AuthParamResult B0064d006400640064d(string p0)
		{
			// The method ID is resolved once per class and shared by all instances.
			if (id_b0064d006400640064d_Ljava_lang_String_ == System.IntPtr.Zero)
				id_b0064d006400640064d_Ljava_lang_String_ = Android.Runtime.JNIEnv.GetMethodID(class_ref, "b0064d006400640064d", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;");
			System.IntPtr native_p0 = Android.Runtime.JNIEnv.NewString(p0);
			try
			{
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[1];
				__args[0] = new Android.Runtime.JValue(native_p0);
				// The single argument is the Java copy of p0. GetObject wraps the returned local
				// reference as an AuthParamResult and takes ownership of it.
				TMXStrongAuth.AuthParamResult __ret = global::Java.Lang.Object.GetObject<TMXStrongAuth.AuthParamResult>(Android.Runtime.JNIEnv.CallObjectMethod(base.Handle, id_b0064d006400640064d_Ljava_lang_String_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			finally
			{
				// The string reference is deleted even when the call throws, which keeps the JNI
				// local reference table from filling up.
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		static IntPtr id_b0064dddd0064_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='b0064dddd0064' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.threatmetrix.TrustDefender.RL.TMXStrongAuth.StrongAuthCallback']]"
		[Register ("b0064dddd0064", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;", "")]
		public unsafe TMXStrongAuth.AuthParamResult B0064dddd0064(global::Android.Content.Context p0, string p1, string p2, string p3, global::System.Byte[] p4, TMXStrongAuth.IStrongAuthCallback p5)
		{
			// The cache field name spells out the full parameter list, so each overload has its
			// own ID slot.
			if (id_b0064dddd0064_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ == System.IntPtr.Zero)
				id_b0064dddd0064_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ = Android.Runtime.JNIEnv.GetMethodID(class_ref, "b0064dddd0064", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback;)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;");
			System.IntPtr native_p1 = Android.Runtime.JNIEnv.NewString(p1);
			System.IntPtr native_p2 = Android.Runtime.JNIEnv.NewString(p2);
			System.IntPtr native_p3 = Android.Runtime.JNIEnv.NewString(p3);
			// NewArray copies the .NET bytes into a new Java byte array that is passed instead of
			// p4.
			System.IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray(p4);
			try
			{
				// The six values are packed in the Java parameter order: Context, three strings,
				// byte[], then the callback.
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[6];
				__args[0] = new Android.Runtime.JValue(p0);
				__args[1] = new Android.Runtime.JValue(native_p1);
				__args[2] = new Android.Runtime.JValue(native_p2);
				__args[3] = new Android.Runtime.JValue(native_p3);
				__args[4] = new Android.Runtime.JValue(native_p4);
				// p5 is passed as its Java peer, so the Java side can call it back through that
				// reference.
				__args[5] = new Android.Runtime.JValue(p5);
				TMXStrongAuth.AuthParamResult __ret = global::Java.Lang.Object.GetObject<TMXStrongAuth.AuthParamResult>(Android.Runtime.JNIEnv.CallObjectMethod(base.Handle, id_b0064dddd0064_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p3);
				// The null check skips the copy-back and the delete when no array was passed.
				// Otherwise CopyArray writes the Java array's contents back into p4, so any
				// in-place changes the Java method made show up in the caller's array.
				if (p4 != null)
				{
					Android.Runtime.JNIEnv.CopyArray(native_p4, p4);
					Android.Runtime.JNIEnv.DeleteLocalRef(native_p4);
				}
				// The context, byte array and callback wrappers are kept alive until the native
				// call has returned.
				GC.KeepAlive(p0);
				GC.KeepAlive(p4);
				GC.KeepAlive(p5);
			}
		}

		static IntPtr id_bd0064006400640064d_Landroid_content_Context_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='bd0064006400640064d' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("bd0064006400640064d", "(Landroid/content/Context;Z)Ljava/lang/String;", "")]
		public unsafe string Bd0064006400640064d(global::Android.Content.Context p0, bool p1)
		{
			// Resolves the ID for the (Context, boolean) overload that returns a Java string.
			if (id_bd0064006400640064d_Landroid_content_Context_Z == System.IntPtr.Zero)
				id_bd0064006400640064d_Landroid_content_Context_Z = Android.Runtime.JNIEnv.GetMethodID(class_ref, "bd0064006400640064d", "(Landroid/content/Context;Z)Ljava/lang/String;");
			// No try/finally is needed here, since this method creates no local references of its
			// own: p0 is passed as its existing peer and p1 as a JNI boolean.
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[2];
			__args[0] = new Android.Runtime.JValue(p0);
			__args[1] = new Android.Runtime.JValue(p1);
			// GetString converts the returned Java string and releases its local reference; a Java
			// null comes back as null.
			string __ret = Android.Runtime.JNIEnv.GetString(Android.Runtime.JNIEnv.CallObjectMethod(base.Handle, id_bd0064006400640064d_Landroid_content_Context_Z, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive(p0);
			return __ret;
		}

		static IntPtr id_bd0064ddd0064_Landroid_content_Context_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthMethod_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ZLjava_security_PrivateKey_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='bd0064ddd0064' and count(parameter)=10 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.threatmetrix.TrustDefender.RL.TMXStrongAuth.AuthMethod'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='byte[]'] and parameter[7][@type='com.threatmetrix.TrustDefender.RL.TMXStrongAuth.StrongAuthCallback'] and parameter[8][@type='boolean'] and parameter[9][@type='java.security.PrivateKey'] and parameter[10][@type='long']]"
		[Register ("bd0064ddd0064", "(Landroid/content/Context;Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback;ZLjava/security/PrivateKey;J)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;", "")]
		public unsafe TMXStrongAuth.AuthParamResult Bd0064ddd0064(global::Android.Content.Context p0, TMXStrongAuth.AuthMethod p1, string p2, string p3, string p4, global::System.Byte[] p5, TMXStrongAuth.IStrongAuthCallback p6, bool p7, global::Java.Security.IPrivateKey p8, long p9)
		{
			// This ID covers the ten-parameter signature; a change in the Java parameter list
			// needs both the string and the cache field to match.
			if (id_bd0064ddd0064_Landroid_content_Context_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthMethod_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ZLjava_security_PrivateKey_J == System.IntPtr.Zero)
				id_bd0064ddd0064_Landroid_content_Context_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthMethod_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ZLjava_security_PrivateKey_J = Android.Runtime.JNIEnv.GetMethodID(class_ref, "bd0064ddd0064", "(Landroid/content/Context;Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthMethod;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$StrongAuthCallback;ZLjava/security/PrivateKey;J)Lcom/threatmetrix/TrustDefender/RL/TMXStrongAuth$AuthParamResult;");
			// Java copies are made for the three strings and the byte array; the other arguments
			// already have Java peers or are primitive values.
			System.IntPtr native_p2 = Android.Runtime.JNIEnv.NewString(p2);
			System.IntPtr native_p3 = Android.Runtime.JNIEnv.NewString(p3);
			System.IntPtr native_p4 = Android.Runtime.JNIEnv.NewString(p4);
			System.IntPtr native_p5 = Android.Runtime.JNIEnv.NewArray(p5);
			try
			{
				// Ten slots in signature order. p1, the AuthMethod, goes as a Java object, while
				// p7 (bool) and p9 (long) are passed by value.
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[10];
				__args[0] = new Android.Runtime.JValue(p0);
				__args[1] = new Android.Runtime.JValue(p1);
				__args[2] = new Android.Runtime.JValue(native_p2);
				__args[3] = new Android.Runtime.JValue(native_p3);
				__args[4] = new Android.Runtime.JValue(native_p4);
				__args[5] = new Android.Runtime.JValue(native_p5);
				__args[6] = new Android.Runtime.JValue(p6);
				__args[7] = new Android.Runtime.JValue(p7);
				__args[8] = new Android.Runtime.JValue(p8);
				__args[9] = new Android.Runtime.JValue(p9);
				TMXStrongAuth.AuthParamResult __ret = global::Java.Lang.Object.GetObject<TMXStrongAuth.AuthParamResult>(Android.Runtime.JNIEnv.CallObjectMethod(base.Handle, id_bd0064ddd0064_Landroid_content_Context_Lcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_AuthMethod_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayBLcom_threatmetrix_TrustDefender_RL_TMXStrongAuth_StrongAuthCallback_ZLjava_security_PrivateKey_J, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p3);
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p4);
				// As in B0064dddd0064, any changes the Java side made to the byte array are copied
				// back into p5 before its local reference is deleted.
				if (p5 != null)
				{
					Android.Runtime.JNIEnv.CopyArray(native_p5, p5);
					Android.Runtime.JNIEnv.DeleteLocalRef(native_p5);
				}
				// Only reference arguments need KeepAlive; p7 and p9 are plain values, so they are
				// left out.
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
				GC.KeepAlive(p5);
				GC.KeepAlive(p6);
				GC.KeepAlive(p8);
			}
		}

		static IntPtr id_bdd006400640064d_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='bdd006400640064d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("bdd006400640064d", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Lcom/threatmetrix/TrustDefender/RL/hhuuhh;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.RL.Hhuuhh Bdd006400640064d(string p0, string p1, global::Android.Content.Context p2)
		{
			// Resolves the ID for the (String, String, Context) method that returns an hhuuhh
			// object.
			if (id_bdd006400640064d_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ == System.IntPtr.Zero)
				id_bdd006400640064d_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ = Android.Runtime.JNIEnv.GetMethodID(class_ref, "bdd006400640064d", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Lcom/threatmetrix/TrustDefender/RL/hhuuhh;");
			System.IntPtr native_p0 = Android.Runtime.JNIEnv.NewString(p0);
			System.IntPtr native_p1 = Android.Runtime.JNIEnv.NewString(p1);
			try
			{
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[3];
				__args[0] = new Android.Runtime.JValue(native_p0);
				__args[1] = new Android.Runtime.JValue(native_p1);
				__args[2] = new Android.Runtime.JValue(p2);
				// The result is wrapped as a Hhuuhh, whose string properties then read and write
				// the fields of this returned Java object.
				global::Com.Threatmetrix.TrustDefender.RL.Hhuuhh __ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Hhuuhh>(Android.Runtime.JNIEnv.CallObjectMethod(base.Handle, id_bdd006400640064d_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			finally
			{
				// Both string references are deleted, and p2 is kept alive until the call has
				// returned.
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
				Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
				GC.KeepAlive(p2);
			}
		}

		static IntPtr id_bddddd0064;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='iiiyii']/method[@name='bddddd0064' and count(parameter)=0]"
		[Register ("bddddd0064", "()Z", "")]
		public bool Bddddd0064()
		{
			// The method ID is cached on first use, like the others.
			if (id_bddddd0064 == System.IntPtr.Zero)
				id_bddddd0064 = Android.Runtime.JNIEnv.GetMethodID(class_ref, "bddddd0064", "()Z");
			try
			{
				// CallBooleanMethod returns a primitive, so there is no reference to release and
				// the finally block stays empty.
				bool __ret = Android.Runtime.JNIEnv.CallBooleanMethod(base.Handle, id_bddddd0064);
				return __ret;
			}
			finally
			{
			}
		}

	}
}
