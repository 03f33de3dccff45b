/*
 * Exposes a Java class and its nested Java enum to .NET through JNI. Every field, method and
 * constructor looks up its Java ID on first use, caches it in a static IntPtr, and then goes
 * through JNIEnv on the instance Handle or on class_ref. The outer class implements IRunnable. Its
 * virtual members name handler methods in their Register attributes, so calls from Java can reach
 * managed overrides. No setup call is needed first, because the class reference and all IDs are
 * looked up lazily.
 */
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
	/// <summary>
	/// DoNotGenerateAcw=true stops an Android callable wrapper being generated for this type; the
	/// Register name binds it to the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/xkkkxx", DoNotGenerateAcw=true)]
	public class Xkkkxx : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Binds the nested Java enum xkkkxx$kxkkxx: four constants, four static int methods, and
		/// the standard valueOf and values.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/xkkkxx$kxkkxx", DoNotGenerateAcw=true)]
		public sealed class Kxkkxx : global::Java.Lang.Enum {

			/// <summary>
			/// Static field ID for the GET constant; it stays IntPtr.Zero until the first read of
			/// Get.
			/// </summary>
			static IntPtr GET_jfieldId;
			[Register ("GET")]
			public static global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx Get {
				get {
					// The ID is fetched once and reused on every later read.
					if (GET_jfieldId == IntPtr.Zero)
						GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
					// GetStaticObjectField returns a local reference; TransferLocalRef hands it to
					// the wrapper, which releases it, so no DeleteLocalRef is needed here.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GET_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy lookup and read as Get, for the GET_CONSUME constant.
			/// </summary>
			static IntPtr GET_CONSUME_jfieldId;
			[Register ("GET_CONSUME")]
			public static global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx GetConsume {
				get {
					if (GET_CONSUME_jfieldId == IntPtr.Zero)
						GET_CONSUME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET_CONSUME", "Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GET_CONSUME_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern, for the POST constant.
			/// </summary>
			static IntPtr POST_jfieldId;
			[Register ("POST")]
			public static global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx Post {
				get {
					if (POST_jfieldId == IntPtr.Zero)
						POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POST_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern, for the POST_CONSUME constant.
			/// </summary>
			static IntPtr POST_CONSUME_jfieldId;
			[Register ("POST_CONSUME")]
			public static global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx PostConsume {
				get {
					if (POST_CONSUME_jfieldId == IntPtr.Zero)
						POST_CONSUME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST_CONSUME", "Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POST_CONSUME_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Holds the class reference filled in by FindClass; `new` hides the member of the same
			/// name in the base type.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// FindClass returns the handle already stored in java_class_handle if there is
					// one; otherwise it looks the class up and stores it there.
					return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/xkkkxx$kxkkxx", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType are overrides the base wrapper requires; this
			/// sealed enum defines no virtual members of its own.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Kxkkxx); }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer tells the wrapper whether it now owns
			/// that reference.
			/// </summary>
			internal Kxkkxx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Calls a no-argument static Java method and returns its int unchanged; the value
			/// comes entirely from the Java side.
			/// </summary>
			static IntPtr id_b042D042D042D042DЭЭ;
			[Register ("b042D042D042D042DЭЭ", "()I", "")]
			public static unsafe int B042D042D042D042DЭЭ ()
			{
				if (id_b042D042D042D042DЭЭ == IntPtr.Zero)
					id_b042D042D042D042DЭЭ = JNIEnv.GetStaticMethodID (class_ref, "b042D042D042D042DЭЭ", "()I");
				// The finally block is empty because there are no arguments to release.
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b042D042D042D042DЭЭ);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Same static int pass-through as the method above, for another Java method.
			/// </summary>
			static IntPtr id_b042DЭ042D042DЭЭ;
			[Register ("b042DЭ042D042DЭЭ", "()I", "")]
			public static unsafe int B042DЭ042D042DЭЭ ()
			{
				if (id_b042DЭ042D042DЭЭ == IntPtr.Zero)
					id_b042DЭ042D042DЭЭ = JNIEnv.GetStaticMethodID (class_ref, "b042DЭ042D042DЭЭ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b042DЭ042D042DЭЭ);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Same static int pass-through.
			/// </summary>
			static IntPtr id_bЭ042D042D042DЭЭ;
			[Register ("bЭ042D042D042DЭЭ", "()I", "")]
			public static unsafe int BЭ042D042D042DЭЭ ()
			{
				if (id_bЭ042D042D042DЭЭ == IntPtr.Zero)
					id_bЭ042D042D042DЭЭ = JNIEnv.GetStaticMethodID (class_ref, "bЭ042D042D042DЭЭ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bЭ042D042D042DЭЭ);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Same static int pass-through.
			/// </summary>
			static IntPtr id_bЭЭЭЭ042DЭ;
			[Register ("bЭЭЭЭ042DЭ", "()I", "")]
			public static unsafe int BЭЭЭЭ042DЭ ()
			{
				if (id_bЭЭЭЭ042DЭ == IntPtr.Zero)
					id_bЭЭЭЭ042DЭ = JNIEnv.GetStaticMethodID (class_ref, "bЭЭЭЭ042DЭ", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bЭЭЭЭ042DЭ);
					return __ret;
				} finally {
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;", "")]
			public static unsafe global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
				// The name must cross JNI as a Java string, so a local reference is made here and
				// released in finally, even when the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// valueOf takes one argument, so a single JValue is allocated on the stack.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx __ret = global::Java.Lang.Object.GetObject<Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;", "")]
			public static unsafe global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx[] Values ()
			{
				// values() is looked up once and returns a fresh Java array on every call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;");
				try {
					// GetArray copies the Java array into a managed Kxkkxx[] and releases the
					// array's local reference.
					return (global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx));
				} finally {
				}
			}

		}

		/// <summary>
		/// Instance string field: the getter converts the Java string and frees its local
		/// reference, and the setter builds a temporary Java string.
		/// </summary>
		static IntPtr b044C044C044Cььь_jfieldId;
		[Register ("b044C044C044Cььь")]
		public string B044C044C044Cььь {
			get {
				if (b044C044C044Cььь_jfieldId == IntPtr.Zero)
					b044C044C044Cььь_jfieldId = JNIEnv.GetFieldID (class_ref, "b044C044C044Cььь", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b044C044C044Cььь_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b044C044C044Cььь_jfieldId == IntPtr.Zero)
					b044C044C044Cььь_jfieldId = JNIEnv.GetFieldID (class_ref, "b044C044C044Cььь", "Ljava/lang/String;");
				// SetField makes the Java field hold the string itself, so our local reference can
				// be deleted right after the store.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b044C044C044Cььь_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static int field read and written directly; ints are primitives, so there are no
		/// references to create or free.
		/// </summary>
		static IntPtr b044C044Cь044Cьь_jfieldId;
		[Register ("b044C044Cь044Cьь")]
		public static int B044C044Cь044Cьь {
			get {
				if (b044C044Cь044Cьь_jfieldId == IntPtr.Zero)
					b044C044Cь044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044C044Cь044Cьь", "I");
				return JNIEnv.GetStaticIntField  (class_ref, b044C044Cь044Cьь_jfieldId);
			}
			set {
				if (b044C044Cь044Cьь_jfieldId == IntPtr.Zero)
					b044C044Cь044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044C044Cь044Cьь", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b044C044Cь044Cьь_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Another static int field with the same direct get and set.
		/// </summary>
		static IntPtr b044Cь044C044Cьь_jfieldId;
		[Register ("b044Cь044C044Cьь")]
		public static int B044Cь044C044Cьь {
			get {
				if (b044Cь044C044Cьь_jfieldId == IntPtr.Zero)
					b044Cь044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Cь044C044Cьь", "I");
				return JNIEnv.GetStaticIntField  (class_ref, b044Cь044C044Cьь_jfieldId);
			}
			set {
				if (b044Cь044C044Cьь_jfieldId == IntPtr.Zero)
					b044Cь044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Cь044C044Cьь", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b044Cь044C044Cьь_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance field holding a Ddgdgg; the getter wraps the returned local reference with
		/// TransferLocalRef.
		/// </summary>
		static IntPtr b044Cь044Cььь_jfieldId;
		[Register ("b044Cь044Cььь")]
		public global::Com.Threatmetrix.TrustDefender.Ddgdgg B044Cь044Cььь {
			get {
				if (b044Cь044Cььь_jfieldId == IntPtr.Zero)
					b044Cь044Cььь_jfieldId = JNIEnv.GetFieldID (class_ref, "b044Cь044Cььь", "Lcom/threatmetrix/TrustDefender/ddgdgg;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b044Cь044Cььь_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b044Cь044Cььь_jfieldId == IntPtr.Zero)
					b044Cь044Cььь_jfieldId = JNIEnv.GetFieldID (class_ref, "b044Cь044Cььь", "Lcom/threatmetrix/TrustDefender/ddgdgg;");
				// ToLocalJniHandle gives a new local reference for the wrapper's Java object,
				// which is dropped in finally once the field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, b044Cь044Cььь_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static int field, same pattern as the other int fields.
		/// </summary>
		static IntPtr bь044C044C044Cьь_jfieldId;
		[Register ("bь044C044C044Cьь")]
		public static int Bь044C044C044Cьь {
			get {
				if (bь044C044C044Cьь_jfieldId == IntPtr.Zero)
					bь044C044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bь044C044C044Cьь", "I");
				return JNIEnv.GetStaticIntField  (class_ref, bь044C044C044Cьь_jfieldId);
			}
			set {
				if (bь044C044C044Cьь_jfieldId == IntPtr.Zero)
					bь044C044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bь044C044C044Cьь", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bь044C044C044Cьь_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static int field, same pattern.
		/// </summary>
		static IntPtr bьь044C044Cьь_jfieldId;
		[Register ("bьь044C044Cьь")]
		public static int Bьь044C044Cьь {
			get {
				if (bьь044C044Cьь_jfieldId == IntPtr.Zero)
					bьь044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bьь044C044Cьь", "I");
				return JNIEnv.GetStaticIntField  (class_ref, bьь044C044Cьь_jfieldId);
			}
			set {
				if (bьь044C044Cьь_jfieldId == IntPtr.Zero)
					bьь044C044Cьь_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bьь044C044Cьь", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bьь044C044Cьь_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance field holding a Kkkkxx, read and written like the Ddgdgg field above.
		/// </summary>
		static IntPtr bььь044Cьь_jfieldId;
		[Register ("bььь044Cьь")]
		public global::Com.Threatmetrix.TrustDefender.Kkkkxx Bььь044Cьь {
			get {
				if (bььь044Cьь_jfieldId == IntPtr.Zero)
					bььь044Cьь_jfieldId = JNIEnv.GetFieldID (class_ref, "bььь044Cьь", "Lcom/threatmetrix/TrustDefender/kkkkxx;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bььь044Cьь_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bььь044Cьь_jfieldId == IntPtr.Zero)
					bььь044Cьь_jfieldId = JNIEnv.GetFieldID (class_ref, "bььь044Cьь", "Lcom/threatmetrix/TrustDefender/kkkkxx;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, bььь044Cьь_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Class reference cache for the outer Java class, separate from the enum's cache.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/xkkkxx", ref java_class_handle);
			}
		}

		/// <summary>
		/// Virtual members compare GetType() with ThresholdType. On a managed subclass they call
		/// the method nonvirtually on ThresholdClass, so the Java base version runs instead of
		/// dispatching back into the managed override and recursing.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Xkkkxx); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped rather than created.
		/// </summary>
		protected Xkkkxx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor ID, used only when the exact type is Xkkkxx.
		/// </summary>
		static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_xkkkxx_kxkkxx_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_;
		[Register (".ctor", "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;)V", "")]
		public unsafe Xkkkxx (global::Com.Threatmetrix.TrustDefender.Ddgggg p0, global::Com.Threatmetrix.TrustDefender.Xkkkxx.Kxkkxx p1, string p2, global::Com.Threatmetrix.TrustDefender.IKkxxkk p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so creating
			// another one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Only p2 needs conversion to a Java string; p0, p1 and p3 are already Java-backed
			// objects.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Four JValues in the order of the Java constructor signature: ddgggg, kxkkxx,
				// String, kkxxkk.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// A managed subclass needs its own Java peer class. StartCreateInstance is
				// therefore given the runtime type, and the cached ctor ID for xkkkxx is not used.
				if (GetType () != typeof (Xkkkxx)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;)V", __args);
					return;
				}

				// This branch runs only when the exact type is Xkkkxx, so the base class's <init>
				// is called through class_ref.
				if (id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_xkkkxx_kxkkxx_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_ == IntPtr.Zero)
					id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_xkkkxx_kxkkxx_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/ddgggg;Lcom/threatmetrix/TrustDefender/xkkkxx$kxkkxx;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;)V");
				// Creation happens in two steps: the object is allocated and its handle bound with
				// SetHandle, then FinishCreateInstance runs <init> with the same arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_xkkkxx_kxkkxx_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ddgggg_Lcom_threatmetrix_TrustDefender_xkkkxx_kxkkxx_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_, __args);
			} finally {
				// Runs on every path, including the early return in the subclass branch, so the
				// temporary Java string is always released.
				JNIEnv.DeleteLocalRef (native_p2);
				// KeepAlive keeps the argument wrappers reachable until the JNI calls finish, so
				// their Java handles are not released while the call still uses them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Cached callback delegate, created on the first request.
		/// </summary>
		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of getStatusCode; it supplies the delegate through which
		/// a Java call reaches a managed override of StatusCode.
		/// </summary>
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// Resolves the managed wrapper with DoNotTransfer because Java still owns native__this,
		/// then returns StatusCode as a new local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xkkkxx __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StatusCode);
		}
#pragma warning restore 0169

		static IntPtr id_getStatusCode;
		/// <summary>
		/// Returns the Java getStatusCode result, wrapped as THMStatusCode.
		/// </summary>
		public virtual global::Com.Threatmetrix.TrustDefender.THMStatusCode StatusCode {
			[Register ("getStatusCode", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;");
				try {
					// The same virtual or nonvirtual choice explained at ThresholdClass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallObjectMethod (Handle, id_getStatusCode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.THMStatusCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()Lcom/threatmetrix/TrustDefender/THMStatusCode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for abort, cached like cb_getStatusCode.
		/// </summary>
		static Delegate cb_abort;
#pragma warning disable 0169
		static Delegate GetAbortHandler ()
		{
			if (cb_abort == null)
				cb_abort = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Abort);
			return cb_abort;
		}

		/// <summary>
		/// Entry point from Java into the managed Abort, which may be overridden.
		/// </summary>
		static void n_Abort (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xkkkxx __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Abort ();
		}
#pragma warning restore 0169

		static IntPtr id_abort;
		[Register ("abort", "()V", "GetAbortHandler")]
		public virtual unsafe void Abort ()
		{
			if (id_abort == IntPtr.Zero)
				id_abort = JNIEnv.GetMethodID (class_ref, "abort", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_abort);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "abort", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Static int pass-through on the outer class; the finally block has nothing to release.
		/// </summary>
		static IntPtr id_b042D042DЭЭ042DЭ;
		[Register ("b042D042DЭЭ042DЭ", "()I", "")]
		public static unsafe int B042D042DЭЭ042DЭ ()
		{
			if (id_b042D042DЭЭ042DЭ == IntPtr.Zero)
				id_b042D042DЭЭ042DЭ = JNIEnv.GetStaticMethodID (class_ref, "b042D042DЭЭ042DЭ", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b042D042DЭЭ042DЭ);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the Ddgdgg-returning method.
		/// </summary>
		static Delegate cb_b042DЭ042DЭ042DЭ;
#pragma warning disable 0169
		static Delegate GetB042DЭ042DЭ042DЭHandler ()
		{
			if (cb_b042DЭ042DЭ042DЭ == null)
				cb_b042DЭ042DЭ042DЭ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B042DЭ042DЭ042DЭ);
			return cb_b042DЭ042DЭ042DЭ;
		}

		/// <summary>
		/// Converts the managed result to a local JNI handle, since Java expects an object
		/// reference, not a wrapper.
		/// </summary>
		static IntPtr n_B042DЭ042DЭ042DЭ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xkkkxx __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.B042DЭ042DЭ042DЭ ());
		}
#pragma warning restore 0169

		static IntPtr id_b042DЭ042DЭ042DЭ;
		[Register ("b042DЭ042DЭ042DЭ", "()Lcom/threatmetrix/TrustDefender/ddgdgg;", "GetB042DЭ042DЭ042DЭHandler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Ddgdgg B042DЭ042DЭ042DЭ ()
		{
			if (id_b042DЭ042DЭ042DЭ == IntPtr.Zero)
				id_b042DЭ042DЭ042DЭ = JNIEnv.GetMethodID (class_ref, "b042DЭ042DЭ042DЭ", "()Lcom/threatmetrix/TrustDefender/ddgdgg;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (JNIEnv.CallObjectMethod (Handle, id_b042DЭ042DЭ042DЭ), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ddgdgg> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b042DЭ042DЭ042DЭ", "()Lcom/threatmetrix/TrustDefender/ddgdgg;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static int pass-through.
		/// </summary>
		static IntPtr id_b042DЭЭЭ042DЭ;
		[Register ("b042DЭЭЭ042DЭ", "()I", "")]
		public static unsafe int B042DЭЭЭ042DЭ ()
		{
			if (id_b042DЭЭЭ042DЭ == IntPtr.Zero)
				id_b042DЭЭЭ042DЭ = JNIEnv.GetStaticMethodID (class_ref, "b042DЭЭЭ042DЭ", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b042DЭЭЭ042DЭ);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the int-returning instance method.
		/// </summary>
		static Delegate cb_bЭ042D042DЭ042DЭ;
#pragma warning disable 0169
		static Delegate GetBЭ042D042DЭ042DЭHandler ()
		{
			if (cb_bЭ042D042DЭ042DЭ == null)
				cb_bЭ042D042DЭ042DЭ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_BЭ042D042DЭ042DЭ);
			return cb_bЭ042D042DЭ042DЭ;
		}

		/// <summary>
		/// The int is returned as it is, because primitives need no handle conversion.
		/// </summary>
		static int n_BЭ042D042DЭ042DЭ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xkkkxx __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BЭ042D042DЭ042DЭ ();
		}
#pragma warning restore 0169

		static IntPtr id_bЭ042D042DЭ042DЭ;
		[Register ("bЭ042D042DЭ042DЭ", "()I", "GetBЭ042D042DЭ042DЭHandler")]
		public virtual unsafe int BЭ042D042DЭ042DЭ ()
		{
			if (id_bЭ042D042DЭ042DЭ == IntPtr.Zero)
				id_bЭ042D042DЭ042DЭ = JNIEnv.GetMethodID (class_ref, "bЭ042D042DЭ042DЭ", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_bЭ042D042DЭ042DЭ);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЭ042D042DЭ042DЭ", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Static int pass-through.
		/// </summary>
		static IntPtr id_bЭ042DЭЭ042DЭ;
		[Register ("bЭ042DЭЭ042DЭ", "()I", "")]
		public static unsafe int BЭ042DЭЭ042DЭ ()
		{
			if (id_bЭ042DЭЭ042DЭ == IntPtr.Zero)
				id_bЭ042DЭЭ042DЭ = JNIEnv.GetStaticMethodID (class_ref, "bЭ042DЭЭ042DЭ", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bЭ042DЭЭ042DЭ);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Static int pass-through.
		/// </summary>
		static IntPtr id_bЭЭ042DЭ042DЭ;
		[Register ("bЭЭ042DЭ042DЭ", "()I", "")]
		public static unsafe int BЭЭ042DЭ042DЭ ()
		{
			if (id_bЭЭ042DЭ042DЭ == IntPtr.Zero)
				id_bЭЭ042DЭ042DЭ = JNIEnv.GetStaticMethodID (class_ref, "bЭЭ042DЭ042DЭ", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bЭЭ042DЭ042DЭ);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for run, so Java callers that treat this object as a Runnable reach a
		/// managed override of Run.
		/// </summary>
		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Resolves the wrapper without taking ownership and forwards to the virtual Run.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Xkkkxx __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xkkkxx> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		static IntPtr id_run;
		/// <summary>
		/// Implements IRunnable by calling Java run(); on a managed subclass, calling the base Run
		/// runs the Java implementation nonvirtually.
		/// </summary>
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			} finally {
			}
		}

	}
}
