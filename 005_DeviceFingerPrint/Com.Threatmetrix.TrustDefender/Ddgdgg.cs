/*
 * Binds a Java class to C# over JNI so that managed code can read and write its fields, call its
 * methods, and subclass it with the abstract members implemented in C#. Instance fields hold
 * object references and static fields hold ints. Each property looks up its JNI field ID on first
 * use and keeps it in a static, so later accesses skip the lookup. Calls run in two directions:
 * the virtual wrappers call into Java, while each n_ callback, found through the handler name in
 * its Register attribute, converts the Java arguments and invokes the C# override. A managed
 * instance must have its Java peer in Handle, set by the public constructor or by the protected
 * handle constructor, before any instance member is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
	/// <summary>
	/// The string is the JNI name this type maps to. Setting DoNotGenerateAcw to true tells the
	/// Android build to make no Java wrapper class for Ddgdgg itself, because the Java class it
	/// names already exists.
	/// </summary>
	[global::Android.Runtime.Register("com/threatmetrix/TrustDefender/ddgdgg", DoNotGenerateAcw = true)]
	public abstract class Ddgdgg : global::Java.Lang.Object
	{

		/// <summary>
		/// Field IDs belong to the class, not to an object, so one static cache serves every
		/// instance. IntPtr.Zero means the ID has not been looked up yet.
		/// </summary>
		private static IntPtr b04120412В041204120412_jfieldId;
		/// <summary>
		/// The Register name is the Java field name. The getter and setter pass this same name to
		/// GetFieldID.
		/// </summary>
		[Register("b04120412В041204120412")]
		public global::Com.Threatmetrix.TrustDefender.IKkxxkk B04120412В041204120412
		{
			get
			{
				// The type signature passed here must match the Java field's declared type
				// exactly; otherwise the lookup fails and no ID is stored.
				if (b04120412В041204120412_jfieldId == IntPtr.Zero)
					b04120412В041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "b04120412В041204120412", "Lcom/threatmetrix/TrustDefender/kkxxkk;");

				// GetObjectField returns a new local reference, or zero when the Java field is
				// null.
				IntPtr __ret = JNIEnv.GetObjectField(Handle, b04120412В041204120412_jfieldId);
				// TransferLocalRef hands the local reference to the returned wrapper, so this
				// getter must not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.IKkxxkk>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (b04120412В041204120412_jfieldId == IntPtr.Zero)
					b04120412В041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "b04120412В041204120412", "Lcom/threatmetrix/TrustDefender/kkxxkk;");

				// The managed value becomes a fresh local reference that lives only for this call.
				// Once SetField stores it, the Java field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, b04120412В041204120412_jfieldId, native_value);
				} finally {
					// The local reference is released in finally so that repeated sets, or a
					// SetField that throws, do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		private static IntPtr b0412В0412041204120412_jfieldId;
		[Register("b0412В0412041204120412")]
		public global::System.Collections.IDictionary B0412В0412041204120412
		{
			get
			{
				if (b0412В0412041204120412_jfieldId == IntPtr.Zero)
					b0412В0412041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "b0412В0412041204120412", "Ljava/util/Map;");

				IntPtr __ret = JNIEnv.GetObjectField(Handle, b0412В0412041204120412_jfieldId);
				// JavaDictionary.FromJniHandle takes ownership of the local reference from
				// GetObjectField and returns a dictionary over the Java map.
				return global::Android.Runtime.JavaDictionary.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (b0412В0412041204120412_jfieldId == IntPtr.Zero)
					b0412В0412041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "b0412В0412041204120412", "Ljava/util/Map;");

				// JavaDictionary.ToLocalJniHandle produces a Java Map handle for the managed
				// dictionary. That handle is a local reference and is deleted after the store.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, b0412В0412041204120412_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// Static int fields use GetStaticFieldID and the class reference instead of Handle, so
		/// they can be read and written with no instance.
		/// </summary>
		private static IntPtr b04340434дддд_jfieldId;
		[Register("b04340434дддд")]
		public static int B04340434дддд
		{
			get
			{
				if (b04340434дддд_jfieldId == IntPtr.Zero)
					b04340434дддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04340434дддд", "I");
				// Each read asks the Java class again and keeps no managed copy, so a value
				// changed by Java code shows up on the next get.
				return JNIEnv.GetStaticIntField(class_ref, b04340434дддд_jfieldId);
			}
			set
			{
				if (b04340434дддд_jfieldId == IntPtr.Zero)
					b04340434дддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04340434дддд", "I");
				// The int is passed by value through SetStaticField, so unlike the object fields
				// there is no local reference to free.
				JNIEnv.SetStaticField(class_ref, b04340434дддд_jfieldId, value);
			}
		}

		/// <summary>
		/// Uses the same static int pattern as the field above, with its own ID cache. The name
		/// string in the lookup must match this field and not a neighbour with a similar name.
		/// </summary>
		private static IntPtr b0434д0434ддд_jfieldId;
		[Register("b0434д0434ддд")]
		public static int B0434д0434ддд
		{
			get
			{
				if (b0434д0434ддд_jfieldId == IntPtr.Zero)
					b0434д0434ддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0434д0434ддд", "I");
				return JNIEnv.GetStaticIntField(class_ref, b0434д0434ддд_jfieldId);
			}
			set
			{
				if (b0434д0434ддд_jfieldId == IntPtr.Zero)
					b0434д0434ддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0434д0434ддд", "I");
				JNIEnv.SetStaticField(class_ref, b0434д0434ддд_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds a THMStatusCode object of the Java instance. Reads and writes use the same
		/// local-reference handling as the other object fields.
		/// </summary>
		private static IntPtr bВ0412В041204120412_jfieldId;
		[Register("bВ0412В041204120412")]
		public global::Com.Threatmetrix.TrustDefender.THMStatusCode BВ0412В041204120412
		{
			get
			{
				if (bВ0412В041204120412_jfieldId == IntPtr.Zero)
					bВ0412В041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "bВ0412В041204120412", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");

				IntPtr __ret = JNIEnv.GetObjectField(Handle, bВ0412В041204120412_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (bВ0412В041204120412_jfieldId == IntPtr.Zero)
					bВ0412В041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "bВ0412В041204120412", "Lcom/threatmetrix/TrustDefender/THMStatusCode;");

				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, bВ0412В041204120412_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// An object field typed as the bound Ddgggg class. The field signature names the same Java
		/// class that the constructor takes as its first argument.
		/// </summary>
		private static IntPtr bВВ0412041204120412_jfieldId;
		[Register("bВВ0412041204120412")]
		public global::Com.Threatmetrix.TrustDefender.Ddgggg BВВ0412041204120412
		{
			get
			{
				if (bВВ0412041204120412_jfieldId == IntPtr.Zero)
					bВВ0412041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "bВВ0412041204120412", "Lcom/threatmetrix/TrustDefender/ddgggg;");

				IntPtr __ret = JNIEnv.GetObjectField(Handle, bВВ0412041204120412_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgggg>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (bВВ0412041204120412_jfieldId == IntPtr.Zero)
					bВВ0412041204120412_jfieldId = JNIEnv.GetFieldID(class_ref, "bВВ0412041204120412", "Lcom/threatmetrix/TrustDefender/ddgggg;");

				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, bВВ0412041204120412_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// A static int field, accessed the same way as the other static ints, with its own cached
		/// ID.
		/// </summary>
		private static IntPtr bд0434дддд_jfieldId;
		[Register("bд0434дддд")]
		public static int Bд0434дддд
		{
			get
			{
				if (bд0434дддд_jfieldId == IntPtr.Zero)
					bд0434дддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bд0434дддд", "I");
				return JNIEnv.GetStaticIntField(class_ref, bд0434дддд_jfieldId);
			}
			set
			{
				if (bд0434дддд_jfieldId == IntPtr.Zero)
					bд0434дддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bд0434дддд", "I");
				JNIEnv.SetStaticField(class_ref, bд0434дддд_jfieldId, value);
			}
		}

		/// <summary>
		/// Another static int field. The names differ only in the order of similar characters, so
		/// when editing, the lookup string must be copied exactly.
		/// </summary>
		private static IntPtr bдд0434ддд_jfieldId;
		[Register("bдд0434ддд")]
		public static int Bдд0434ддд
		{
			get
			{
				if (bдд0434ддд_jfieldId == IntPtr.Zero)
					bдд0434ддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bдд0434ддд", "I");
				return JNIEnv.GetStaticIntField(class_ref, bдд0434ддд_jfieldId);
			}
			set
			{
				if (bдд0434ддд_jfieldId == IntPtr.Zero)
					bдд0434ддд_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bдд0434ддд", "I");
				JNIEnv.SetStaticField(class_ref, bдд0434ддд_jfieldId, value);
			}
		}

		/// <summary>
		/// Global class reference filled in by FindClass on first use. Every field, method and
		/// constructor lookup in this class reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes java_class_handle by ref, so the first call stores the resolved
				// class and later calls return it without a new lookup.
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ddgdgg", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the virtual wrappers which Java class and managed
		/// type this binding stands for. Subclasses can override them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each virtual wrapper compares this with GetType(). Ddgdgg is abstract, so for a subclass
		/// that does not override this property the comparison is always false, and the call takes
		/// the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Ddgdgg); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether
		/// this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected Ddgdgg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The delegate for the Java-to-managed callback is built once and kept here, so it stays
		/// alive while Java may still call it. Warning 0169 is silenced because the field and the
		/// handler are reached by name, not by direct calls.
		/// </summary>
		static Delegate cb_b04130413Г041304130413_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third Register argument and registers the
		/// delegate it returns as the native body of the Java method.
		/// </summary>
		static Delegate GetB04130413Г041304130413_Ljava_lang_String_Handler ()
		{
			// CreateDelegate wraps the callback so that Java can call it. The null check means the
			// wrapping happens only once.
			if (cb_b04130413Г041304130413_Ljava_lang_String_ == null)
				cb_b04130413Г041304130413_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_B04130413Г041304130413_Ljava_lang_String_);
			return cb_b04130413Г041304130413_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls the method on an object whose managed peer implements it.
		/// DoNotTransfer is used because native__this and native_p0 belong to Java's call frame.
		/// </summary>
		static long n_B04130413Г041304130413_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A subclass implements the abstract member. Its long result goes back to Java
			// unchanged, as the J return type of the signature.
			long __ret = __this.B04130413Г041304130413 (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature takes one String and returns long. It must match the Java method, or
		/// the callback registration will not bind.
		/// </summary>
		[Register ("b04130413Г041304130413", "(Ljava/lang/String;)J", "GetB04130413Г041304130413_Ljava_lang_String_Handler")]
		public abstract long B04130413Г041304130413 (string p0);

		static Delegate cb_b0413Г0413041304130413;
#pragma warning disable 0169
		static Delegate GetB0413Г0413041304130413Handler ()
		{
			if (cb_b0413Г0413041304130413 == null)
				cb_b0413Г0413041304130413 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B0413Г0413041304130413);
			return cb_b0413Г0413041304130413;
		}

		static IntPtr n_B0413Г0413041304130413 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string for the result. It is returned to Java's caller,
			// so it is not deleted here.
			return JNIEnv.NewString (__this.B0413Г0413041304130413 ());
		}
#pragma warning restore 0169

		[Register ("b0413Г0413041304130413", "()Ljava/lang/String;", "GetB0413Г0413041304130413Handler")]
		public abstract string B0413Г0413041304130413 ();

		static Delegate cb_b041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_;
#pragma warning disable 0169
		static Delegate GetB041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_Handler ()
		{
			if (cb_b041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_ == null)
				cb_b041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_B041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_);
			return cb_b041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_;
		}

		/// <summary>
		/// Converts each Java argument in order: the String becomes a managed string and the kkkkxx
		/// reference becomes its bound Kkkkxx wrapper, both without taking ownership.
		/// </summary>
		static long n_B041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Threatmetrix.TrustDefender.Kkkkxx p1 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (native_p1, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.B041D041DНННН (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("b041D041DНННН", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkkkxx;)J", "GetB041D041DНННН_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkkkxx_Handler")]
		public abstract long B041D041DНННН (string p0, global::Com.Threatmetrix.TrustDefender.Kkkkxx p1);

		static Delegate cb_b041DННННН;
#pragma warning disable 0169
		static Delegate GetB041DНННННHandler ()
		{
			if (cb_b041DННННН == null)
				cb_b041DННННН = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B041DННННН);
			return cb_b041DННННН;
		}

		static IntPtr n_B041DННННН (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamAdapter.ToLocalJniHandle wraps the managed Stream from the override in a
			// Java InputStream, so Java code can read from it.
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.B041DННННН ());
		}
#pragma warning restore 0169

		[Register ("b041DННННН", "()Ljava/io/InputStream;", "GetB041DНННННHandler")]
		public abstract global::System.IO.Stream B041DННННН ();

		/// <summary>
		/// Cached method ID for a static Java method. The empty third Register argument means there
		/// is no callback handler, so this method is only called from C# into Java and has no
		/// managed override.
		/// </summary>
		static IntPtr id_b044B044B044Bыыы044B;
		[Register ("b044B044B044Bыыы044B", "()I", "")]
		public static unsafe int B044B044B044Bыыы044B ()
		{
			if (id_b044B044B044Bыыы044B == IntPtr.Zero)
				id_b044B044B044Bыыы044B = JNIEnv.GetStaticMethodID (class_ref, "b044B044B044Bыыы044B", "()I");
			try {
				// Calls the static int method on the class with no arguments and returns its
				// result directly.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b044B044B044Bыыы044B);
			} finally {
			}
		}

		static Delegate cb_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetB044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_Handler ()
		{
			if (cb_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ == null)
				cb_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_B044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_);
			return cb_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for the virtual method below, used when a managed subclass overrides it. The
		/// override's THMStatusCode result is turned into a local reference for Java to receive.
		/// </summary>
		static IntPtr n_B044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Cert.Certificate p0 = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.Certificate> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.B044B044Bы044Bыы044B (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
		[Register ("b044B044Bы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetB044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Threatmetrix.TrustDefender.THMStatusCode B044B044Bы044Bыы044B (global::Java.Security.Cert.Certificate p0, string p1)
		{
			if (id_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ == IntPtr.Zero)
				id_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b044B044Bы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// stackalloc holds the JValue arguments for this call only. The order must follow
				// the signature: certificate first, string second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				global::Com.Threatmetrix.TrustDefender.THMStatusCode __ret;
				// When the runtime type is exactly ThresholdType, a normal virtual call is used.
				// Otherwise the object may be a managed subclass whose override calls this base
				// method, and a virtual Java call would land back in that override; a nonvirtual
				// call on ThresholdClass runs the Java body instead. On that path the method ID is
				// looked up again on every call rather than cached.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod  (Handle, id_b044B044Bы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b044B044Bы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes the string reference made by NewString even when the Java call throws.
				// The returned object was already handed to its wrapper.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_b044Bы044B044Bыы044B_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetB044Bы044B044Bыы044B_Ljava_lang_Exception_Handler ()
		{
			if (cb_b044Bы044B044Bыы044B_Ljava_lang_Exception_ == null)
				cb_b044Bы044B044Bыы044B_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B044Bы044B044Bыы044B_Ljava_lang_Exception_);
			return cb_b044Bы044B044Bыы044B_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Wraps the Java Exception argument in its managed Java.Lang.Exception peer and calls the
		/// override, which returns nothing.
		/// </summary>
		static void n_B044Bы044B044Bыы044B_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B044Bы044B044Bыы044B (p0);
		}
#pragma warning restore 0169

		static IntPtr id_b044Bы044B044Bыы044B_Ljava_lang_Exception_;
		[Register ("b044Bы044B044Bыы044B", "(Ljava/lang/Exception;)V", "GetB044Bы044B044Bыы044B_Ljava_lang_Exception_Handler")]
		public unsafe virtual void B044Bы044B044Bыы044B (global::Java.Lang.Exception p0)
		{
			// The method ID is cached on the first call. The nonvirtual branch looks the method up
			// again on ThresholdClass.
			if (id_b044Bы044B044Bыы044B_Ljava_lang_Exception_ == IntPtr.Zero)
				id_b044Bы044B044Bыы044B_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "b044Bы044B044Bыы044B", "(Ljava/lang/Exception;)V");
			try {
				// p0 is already a Java object, so its handle goes straight into the argument and
				// no local reference is created for it.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b044Bы044B044Bыы044B_Ljava_lang_Exception_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b044Bы044B044Bыы044B", "(Ljava/lang/Exception;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_b044Bы044Bыыы044B_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetB044Bы044Bыыы044B_Ljava_util_Map_Handler ()
		{
			if (cb_b044Bы044Bыыы044B_Ljava_util_Map_ == null)
				cb_b044Bы044Bыыы044B_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B044Bы044Bыыы044B_Ljava_util_Map_);
			return cb_b044Bы044Bыыы044B_Ljava_util_Map_;
		}

		static void n_B044Bы044Bыыы044B_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as a string-to-string dictionary without taking ownership of the
			// reference Java passed.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B044Bы044Bыыы044B (p0);
		}
#pragma warning restore 0169

		static IntPtr id_b044Bы044Bыыы044B_Ljava_util_Map_;
		[Register ("b044Bы044Bыыы044B", "(Ljava/util/Map;)V", "GetB044Bы044Bыыы044B_Ljava_util_Map_Handler")]
		public unsafe virtual void B044Bы044Bыыы044B (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_b044Bы044Bыыы044B_Ljava_util_Map_ == IntPtr.Zero)
				id_b044Bы044Bыыы044B_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "b044Bы044Bыыы044B", "(Ljava/util/Map;)V");
			// The Java Map argument is built before the try block, so it exists for both dispatch
			// paths and is freed in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b044Bы044Bыыы044B_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b044Bы044Bыыы044B", "(Ljava/util/Map;)V"), __args);
			} finally {
				// Frees the Map reference made for this call. If the Java method keeps the map, it
				// holds its own reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same shape as the other certificate-and-string method, but with its own cached delegate,
		/// method name and IDs. The two must not be swapped when editing.
		/// </summary>
		static Delegate cb_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetB044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_Handler ()
		{
			if (cb_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ == null)
				cb_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_B044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_);
			return cb_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
		}

		static IntPtr n_B044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Cert.Certificate p0 = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.Certificate> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.B044Bыы044Bыы044B (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_;
		[Register ("b044Bыы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetB044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Threatmetrix.TrustDefender.THMStatusCode B044Bыы044Bыы044B (global::Java.Security.Cert.Certificate p0, string p1)
		{
			if (id_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ == IntPtr.Zero)
				id_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b044Bыы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			// As in the other certificate method, only the string becomes a fresh Java reference,
			// because the certificate already has one.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				global::Com.Threatmetrix.TrustDefender.THMStatusCode __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod  (Handle, id_b044Bыы044Bыы044B_Ljava_security_cert_Certificate_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b044Bыы044Bыы044B", "(Ljava/security/cert/Certificate;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the string reference on every exit path, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_bГ04130413041304130413;
#pragma warning disable 0169
		static Delegate GetBГ04130413041304130413Handler ()
		{
			if (cb_bГ04130413041304130413 == null)
				cb_bГ04130413041304130413 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_BГ04130413041304130413);
			return cb_bГ04130413041304130413;
		}

		/// <summary>
		/// The override's int result is returned directly as the Java int. No conversion or
		/// reference handling is needed.
		/// </summary>
		static int n_BГ04130413041304130413 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BГ04130413041304130413 ();
		}
#pragma warning restore 0169

		[Register ("bГ04130413041304130413", "()I", "GetBГ04130413041304130413Handler")]
		public abstract int BГ04130413041304130413 ();

		static Delegate cb_bГ0413Г041304130413;
#pragma warning disable 0169
		static Delegate GetBГ0413Г041304130413Handler ()
		{
			if (cb_bГ0413Г041304130413 == null)
				cb_bГ0413Г041304130413 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BГ0413Г041304130413);
			return cb_bГ0413Г041304130413;
		}

		/// <summary>
		/// Callback with no arguments and no result. It only finds the managed peer and calls the
		/// override.
		/// </summary>
		static void n_BГ0413Г041304130413 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BГ0413Г041304130413 ();
		}
#pragma warning restore 0169

		[Register ("bГ0413Г041304130413", "()V", "GetBГ0413Г041304130413Handler")]
		public abstract void BГ0413Г041304130413 ();

		static Delegate cb_bГГ0413Г04130413;
#pragma warning disable 0169
		static Delegate GetBГГ0413Г04130413Handler ()
		{
			if (cb_bГГ0413Г04130413 == null)
				cb_bГГ0413Г04130413 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BГГ0413Г04130413);
			return cb_bГГ0413Г04130413;
		}

		/// <summary>
		/// Same argument-free void callback shape, bound to a different Java method name.
		/// </summary>
		static void n_BГГ0413Г04130413 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BГГ0413Г04130413 ();
		}
#pragma warning restore 0169

		[Register ("bГГ0413Г04130413", "()V", "GetBГГ0413Г04130413Handler")]
		public abstract void BГГ0413Г04130413 ();

		static Delegate cb_bН041DНННН;
#pragma warning disable 0169
		static Delegate GetBН041DННННHandler ()
		{
			if (cb_bН041DНННН == null)
				cb_bН041DНННН = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BН041DНННН);
			return cb_bН041DНННН;
		}

		static IntPtr n_BН041DНННН (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string to Java as a new Java string reference.
			return JNIEnv.NewString (__this.BН041DНННН ());
		}
#pragma warning restore 0169

		[Register ("bН041DНННН", "()Ljava/lang/String;", "GetBН041DННННHandler")]
		public abstract string BН041DНННН ();

		static Delegate cb_bНН041DННН;
#pragma warning disable 0169
		static Delegate GetBНН041DНННHandler ()
		{
			if (cb_bНН041DННН == null)
				cb_bНН041DННН = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BНН041DННН);
			return cb_bНН041DННН;
		}

		/// <summary>
		/// Another argument-free void callback. The handler name in the Register attribute below
		/// must match GetBНН041DНННHandler, or Java cannot reach it.
		/// </summary>
		static void n_BНН041DННН (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BНН041DННН ();
		}
#pragma warning restore 0169

		[Register ("bНН041DННН", "()V", "GetBНН041DНННHandler")]
		public abstract void BНН041DННН ();

		/// <summary>
		/// A static int method with its own cached ID, called only from C#.
		/// </summary>
		static IntPtr id_bы044B044Bыыы044B;
		[Register ("bы044B044Bыыы044B", "()I", "")]
		public static unsafe int Bы044B044Bыыы044B ()
		{
			if (id_bы044B044Bыыы044B == IntPtr.Zero)
				id_bы044B044Bыыы044B = JNIEnv.GetStaticMethodID (class_ref, "bы044B044Bыыы044B", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bы044B044Bыыы044B);
			} finally {
			}
		}

		static Delegate cb_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_Handler ()
		{
			if (cb_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_ == null)
				cb_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_Bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_);
			return cb_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_;
		}

		static IntPtr n_Bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java List as a list of Certificate objects without taking the reference
			// Java passed.
			global::System.Collections.Generic.IList<global::Java.Security.Cert.Certificate> p1 = global::Android.Runtime.JavaList<global::Java.Security.Cert.Certificate>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Bы044Bы044Bыы044B (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_;
		[Register ("bы044Bы044Bыы044B", "(ZLjava/util/List;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetBы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Threatmetrix.TrustDefender.THMStatusCode Bы044Bы044Bыы044B (bool p0, global::System.Collections.Generic.IList<global::Java.Security.Cert.Certificate> p1, string p2)
		{
			if (id_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_ == IntPtr.Zero)
				id_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bы044Bы044Bыы044B", "(ZLjava/util/List;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			// Both converted arguments become local references that live until the finally block.
			// The bool is passed by value and needs no conversion.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Java.Security.Cert.Certificate>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				// Arguments follow the signature order: bool, then List, then String.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				global::Com.Threatmetrix.TrustDefender.THMStatusCode __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod  (Handle, id_bы044Bы044Bыы044B_ZLjava_util_List_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bы044Bы044Bыы044B", "(ZLjava/util/List;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/THMStatusCode;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes both local references made above once the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_bыы044B044Bыы044B;
#pragma warning disable 0169
		static Delegate GetBыы044B044Bыы044BHandler ()
		{
			if (cb_bыы044B044Bыы044B == null)
				cb_bыы044B044Bыы044B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bыы044B044Bыы044B);
			return cb_bыы044B044Bыы044B;
		}

		static IntPtr n_Bыы044B044Bыы044B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ddgdgg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's THMStatusCode back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Bыы044B044Bыы044B ());
		}
#pragma warning restore 0169

		static IntPtr id_bыы044B044Bыы044B;
		[Register ("bыы044B044Bыы044B", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetBыы044B044Bыы044BHandler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.THMStatusCode Bыы044B044Bыы044B ()
		{
			if (id_bыы044B044Bыы044B == IntPtr.Zero)
				id_bыы044B044Bыы044B = JNIEnv.GetMethodID (class_ref, "bыы044B044Bыы044B", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;");
			try {

				// No arguments are needed, so the call passes only the handle and method ID.
				// Dispatch follows the same ThresholdType rule as the other virtual wrappers.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod  (Handle, id_bыы044B044Bыы044B), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bыы044B044Bыы044B", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_bыыы044Bыы044B;
		[Register ("bыыы044Bыы044B", "()I", "")]
		public static unsafe int Bыыы044Bыы044B ()
		{
			if (id_bыыы044Bыы044B == IntPtr.Zero)
				id_bыыы044Bыы044B = JNIEnv.GetStaticMethodID (class_ref, "bыыы044Bыы044B", "()I");
			try {
				// A static call with no arguments and an int result, like the other static
				// methods.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bыыы044Bыы044B);
			} finally {
			}
		}

		/// <summary>
		/// The constructor ID is cached on first use. It is only needed when the object is created
		/// as exactly this Java class.
		/// </summary>
		static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_util_List_Ljava_util_List_;
		/// <summary>
		/// base(IntPtr.Zero, ...) leaves the wrapper with no Java peer. The body creates one and
		/// attaches it with SetHandle.
		/// </summary>
		[Register (".ctor", "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/util/List;Ljava/util/List;)V", "")]
		public unsafe Ddgdgg (global::Com.Threatmetrix.TrustDefender.Ddgggg p0, global::Com.Threatmetrix.TrustDefender.IKkxxkk p1, global::System.Collections.Generic.IList<string> p2, global::System.Collections.Generic.IList<string> p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means a Java peer is present, so no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// The two string lists become Java List references, while p0 and p1 go in as their
			// existing handles.
			IntPtr native_p2 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p3);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				// For a managed subclass, StartCreateInstance uses the runtime type to create the
				// Java class registered for that subclass, with the same constructor signature, so
				// its Java methods call back into the C# overrides. The early return ends
				// construction on that path.
				if (GetType () != typeof (Ddgdgg)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/util/List;Ljava/util/List;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor after SetHandle has bound the
					// new object, so callbacks made during construction can find the managed peer.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/util/List;Ljava/util/List;)V", __args);
					return;
				}

				if (id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
					id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/util/List;Ljava/util/List;)V");
				// SetHandle takes over the local reference from StartCreateInstance and makes it
				// the wrapper's own handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_util_List_Ljava_util_List_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_util_List_Ljava_util_List_, __args);
			} finally {
				// Frees the two list references in every case. If the Java object stores the
				// lists, it keeps its own references.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}
}
