/*
 * Lets .NET code use a Java class through JNI. Each property reads or writes one Java instance
 * field on the wrapped object, and each method turns .NET arguments into JNI values, calls the
 * Java method and converts the result back. Field, method and class handles are looked up on first
 * use and cached in static fields, and every lookup goes through class_ref. The n_ methods and
 * their Get...Handler factories handle calls in the other direction, from Java into a managed
 * override of a virtual method. The nested GenericLocation type wraps a second Java class holding
 * two doubles, a Float and two booleans. Bgg00670067gg0067 takes one as an argument.
 */
using System;
using Android.Runtime;
namespace Com.Threatmetrix.TrustDefender.RL {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']"
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/uhuhhu", DoNotGenerateAcw=true)]
	public class Uhuhhu : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='b00690069006900690069i']"
		[Register ("b00690069006900690069i")]
		public string B00690069006900690069i {
			// Reads a Java String field. The field ID is looked up once, on first access, and
			// reused on every later call from any instance.
			get {
				// A zero ID means no lookup has happened yet. GetFieldID needs the exact Java
				// field name and JNI type signature, so a mismatch with the Java class only shows
				// up here, at run time.
				if (id_b00690069006900690069i == IntPtr.Zero)
					id_b00690069006900690069i = JNIEnv.GetFieldID (class_ref, "b00690069006900690069i", "Ljava/lang/String;");
				// GetObjectField returns a new local reference to the Java string, or zero when
				// the Java field holds null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_b00690069006900690069i);
				// TransferLocalRef passes ownership of the local reference to GetString, which
				// converts it and releases it, so this path needs no DeleteLocalRef.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The setter must first turn the .NET string into a Java string, because JNI can only
			// store a Java object handle in the field.
			set {
				if (id_b00690069006900690069i == IntPtr.Zero)
					id_b00690069006900690069i = JNIEnv.GetFieldID (class_ref, "b00690069006900690069i", "Ljava/lang/String;");
				// NewString creates a local reference that this method owns and must release.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
						JNIEnv.SetField (Handle, id_b00690069006900690069i, native_value);
				} finally {
					// The local reference is deleted in finally, so it is released even if
					// SetField throws. The Java field holds its own reference, so the stored
					// string stays alive.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// One cached field ID is shared by all instances, because a JNI field ID belongs to the
		/// class, not to an object.
		/// </summary>
		static IntPtr id_b00690069006900690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='b00690069i00690069i']"
		[Register ("b00690069i00690069i")]
		public string B00690069i00690069i {
			// Works the same way as the first String property, but for a different Java field
			// name. The name in GetFieldID must match the Register attribute.
			get {
				if (id_b00690069i00690069i == IntPtr.Zero)
					id_b00690069i00690069i = JNIEnv.GetFieldID (class_ref, "b00690069i00690069i", "Ljava/lang/String;");
				// A zero return means the Java field is null, and the getter then returns null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_b00690069i00690069i);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_b00690069i00690069i == IntPtr.Zero)
					id_b00690069i00690069i = JNIEnv.GetFieldID (class_ref, "b00690069i00690069i", "Ljava/lang/String;");
				// The Java string is created before the try, so the finally only runs once there
				// is a reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
						JNIEnv.SetField (Handle, id_b00690069i00690069i, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for this field, filled in by whichever accessor runs first.
		/// </summary>
		static IntPtr id_b00690069i00690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='b0069i006900690069i']"
		[Register ("b0069i006900690069i")]
		public string B0069i006900690069i {
			// Same read path as the other String fields: lazy ID lookup, then GetObjectField, then
			// GetString taking ownership.
			get {
				if (id_b0069i006900690069i == IntPtr.Zero)
					id_b0069i006900690069i = JNIEnv.GetFieldID (class_ref, "b0069i006900690069i", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_b0069i006900690069i);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter repeats the lazy lookup because either accessor may be the first to
				// touch the field.
				if (id_b0069i006900690069i == IntPtr.Zero)
					id_b0069i006900690069i = JNIEnv.GetFieldID (class_ref, "b0069i006900690069i", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
						JNIEnv.SetField (Handle, id_b0069i006900690069i, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID, shared by the getter and the setter.
		/// </summary>
		static IntPtr id_b0069i006900690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='b0069ii00690069i']"
		[Register ("b0069ii00690069i")]
		public long B0069ii00690069i {
			// A long field uses JNI signature "J". A primitive comes back by value, so there is no
			// reference to release.
			get {
				if (id_b0069ii00690069i == IntPtr.Zero)
					id_b0069ii00690069i = JNIEnv.GetFieldID (class_ref, "b0069ii00690069i", "J");
				try {
					// GetLongField returns the 64-bit value directly. The finally is empty because
					// there is nothing to clean up.
					return JNIEnv.GetLongField (Handle, id_b0069ii00690069i);
				} finally {
				}
			}
			set {
				if (id_b0069ii00690069i == IntPtr.Zero)
					id_b0069ii00690069i = JNIEnv.GetFieldID (class_ref, "b0069ii00690069i", "J");
				try {
						// The value is written straight into the Java long field without
						// conversion.
						JNIEnv.SetField (Handle, id_b0069ii00690069i, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached ID for the long field.
		/// </summary>
		static IntPtr id_b0069ii00690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='bi0069006900690069i']"
		[Register ("bi0069006900690069i")]
		public string Bi0069006900690069i {
			// Another String field. Its getter and setter use the same ownership rules as the
			// others: TransferLocalRef on read, DeleteLocalRef after write.
			get {
				if (id_bi0069006900690069i == IntPtr.Zero)
					id_bi0069006900690069i = JNIEnv.GetFieldID (class_ref, "bi0069006900690069i", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_bi0069006900690069i);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_bi0069006900690069i == IntPtr.Zero)
					id_bi0069006900690069i = JNIEnv.GetFieldID (class_ref, "bi0069006900690069i", "Ljava/lang/String;");
				// The local reference from NewString must be freed below, or local references
				// build up while the native frame lasts.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
						JNIEnv.SetField (Handle, id_bi0069006900690069i, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for this String field.
		/// </summary>
		static IntPtr id_bi0069006900690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='bi0069i00690069i']"
		[Register ("bi0069i00690069i")]
		public Com.Threatmetrix.TrustDefender.RL.Yiyiiy Bi0069i00690069i {
			// This field holds a Java object of type yiyiiy, so its signature is the full class
			// descriptor, not a primitive letter.
			get {
				if (id_bi0069i00690069i == IntPtr.Zero)
					id_bi0069i00690069i = JNIEnv.GetFieldID (class_ref, "bi0069i00690069i", "Lcom/threatmetrix/TrustDefender/RL/yiyiiy;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_bi0069i00690069i);
				// GetObject takes ownership of the local reference and returns a managed Yiyiiy
				// wrapper for the Java object, or null when the field is null.
				return GetObject<Com.Threatmetrix.TrustDefender.RL.Yiyiiy> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_bi0069i00690069i == IntPtr.Zero)
					id_bi0069i00690069i = JNIEnv.GetFieldID (class_ref, "bi0069i00690069i", "Lcom/threatmetrix/TrustDefender/RL/yiyiiy;");
				// ToLocalJniHandle creates a fresh local reference to the wrapper's Java object.
				// That reference is owned here and must be deleted after the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
						JNIEnv.SetField (Handle, id_bi0069i00690069i, native_value);
				} finally {
					// Deleting the temporary reference does not affect the field, which keeps its
					// own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for the object-typed field.
		/// </summary>
		static IntPtr id_bi0069i00690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='bii006900690069i']"
		[Register ("bii006900690069i")]
		public string Bii006900690069i {
			// String field accessor. It follows the same lazy lookup and conversion as the other
			// String properties.
			get {
				if (id_bii006900690069i == IntPtr.Zero)
					id_bii006900690069i = JNIEnv.GetFieldID (class_ref, "bii006900690069i", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_bii006900690069i);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_bii006900690069i == IntPtr.Zero)
					id_bii006900690069i = JNIEnv.GetFieldID (class_ref, "bii006900690069i", "Ljava/lang/String;");
				// The setter converts the string to a Java string before SetField, and the finally
				// deletes it afterward.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
						JNIEnv.SetField (Handle, id_bii006900690069i, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for this String field.
		/// </summary>
		static IntPtr id_bii006900690069i;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/field[@name='biiiii0069']"
		[Register ("biiiii0069")]
		public long Biiiii0069 {
			// A second long field with signature "J". It is read and written by value, with no
			// handles to manage.
			get {
				if (id_biiiii0069 == IntPtr.Zero)
					id_biiiii0069 = JNIEnv.GetFieldID (class_ref, "biiiii0069", "J");
				try {
					return JNIEnv.GetLongField (Handle, id_biiiii0069);
				} finally {
				}
			}
			set {
				if (id_biiiii0069 == IntPtr.Zero)
					id_biiiii0069 = JNIEnv.GetFieldID (class_ref, "biiiii0069", "J");
				try {
						// The long is stored directly. The empty finally has nothing to release.
						JNIEnv.SetField (Handle, id_biiiii0069, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached ID for the second long field.
		/// </summary>
		static IntPtr id_biiiii0069;

		/// <summary>
		/// Caches the Java class handle. It stays zero until FindClass first fills it through the
		/// ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this class passes through here. FindClass resolves the
		/// class by its JNI name once and then returns the cached handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {  return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/uhuhhu", ref java_class_handle); }
		}

		/// <summary>
		/// Tells the base binding code which Java class this wrapper stands for. Methods pass it to
		/// non-virtual calls when the object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The virtual-call methods compare GetType() with this value to choose between a normal
		/// virtual call and a non-virtual call on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Uhuhhu); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected Uhuhhu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the four-argument Java constructor, used only when the object is
		/// exactly this type.
		/// </summary>
		static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_JLjava_util_concurrent_atomic_AtomicLong_J;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/constructor[@name='uhuhhu' and count(parameter)=4 and parameter[1][@type='com.threatmetrix.TrustDefender.RL.yiyiiy'] and parameter[2][@type='long'] and parameter[3][@type='java.util.concurrent.atomic.AtomicLong'] and parameter[4][@type='long']]"
		[Register (".ctor", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;JLjava/util/concurrent/atomic/AtomicLong;J)V", "")]
		public unsafe Uhuhhu (global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy? p0, long p1, global::Java.Util.Concurrent.Atomic.AtomicLong? p2, long p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and its wrapper is being
			// attached, so creating another Java object would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments are packed in JNI order: the yiyiiy object, a long, an AtomicLong,
				// then another long. They must follow the order of the signature string.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// For a managed subclass, creation goes by the runtime type and the signature.
				// This builds the subclass's Java peer rather than a plain instance of this class.
				if (GetType () != typeof (Uhuhhu)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;JLjava/util/concurrent/atomic/AtomicLong;J)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the object and SetHandle records it. Only then
					// does FinishCreateInstance run the Java constructor with the same arguments.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;JLjava/util/concurrent/atomic/AtomicLong;J)V", __args);
					// Returning here keeps the exact-type path below from creating a second Java
					// object.
					return;
				}

				// On the exact-type path, the <init> method ID is resolved once and cached.
				if (id_ctor_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_JLjava_util_concurrent_atomic_AtomicLong_J == IntPtr.Zero)
					id_ctor_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_JLjava_util_concurrent_atomic_AtomicLong_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;JLjava/util/concurrent/atomic/AtomicLong;J)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_JLjava_util_concurrent_atomic_AtomicLong_J, __args),
						JniHandleOwnership.TransferLocalRef);
				// This runs the constructor on the object that StartCreateInstance allocated and
				// that SetHandle attached to this wrapper.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_JLjava_util_concurrent_atomic_AtomicLong_J, __args);
			} finally {
        		// KeepAlive keeps the managed wrappers p0 and p2 reachable until the JNI calls
        		// finish, since the JValue array only holds their raw handles. p1 and p3 are
        		// primitives and need no such protection.
        		global::System.GC.KeepAlive (p0);
        		global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java call into managed code for B0067gg0067gg0067. It is
		/// built once and then reused.
		/// </summary>
		static Delegate? cb_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// This factory is named in the Register attribute of B0067gg0067gg0067. The runtime calls
		/// it to get the native callback it registers for that Java method.
		/// </summary>
		static Delegate GetB0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_ZHandler ()
		{
			if (cb_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z == null)
				cb_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_B0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z);
			return cb_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java calls this entry point. It rebuilds managed arguments from the raw JNI handles and
		/// calls the virtual method, so an override in a subclass runs.
		/// </summary>
		static void n_B0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			// DoNotTransfer is used because these handles belong to the Java caller's frame, and
			// the wrappers must not release them.
			global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each string handle is copied into a .NET string. A null Java string gives null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Threatmetrix.TrustDefender.RL.Jojjjo? p1 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Jojjjo> (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The boolean arrives already converted and is passed through as is.
			__this.B0067gg0067gg0067 (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID used on the exact-type call path.
		/// </summary>
		static IntPtr id_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/method[@name='b0067gg0067gg0067' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.threatmetrix.TrustDefender.RL.jojjjo'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("b0067gg0067gg0067", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Ljava/lang/String;Z)V", "GetB0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_ZHandler")]
		public virtual unsafe void B0067gg0067gg0067 (string? p0, global::Com.Threatmetrix.TrustDefender.RL.Jojjjo? p1, string? p2, bool p3)
		{
			// The method ID is resolved once against class_ref, using the full JNI signature,
			// which has void return type V.
			if (id_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z == IntPtr.Zero)
				id_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "b0067gg0067gg0067", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Ljava/lang/String;Z)V");
			// Both Java strings are created before the try so the finally can always delete them.
			// The Jojjjo object and the bool go into JValue directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The four slots follow the Java parameter order: String, jojjjo, String, boolean.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// When the object is exactly this class, a normal virtual call lets Java dispatch.
				// For a subclass, the non-virtual call on ThresholdClass reaches this class's Java
				// code directly instead of looping back through the managed override.
				if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_b0067gg0067gg0067_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_jojjjo_Ljava_lang_String_Z, __args);
				else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0067gg0067gg0067", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/jojjjo;Ljava/lang/String;Z)V"), __args);
			} finally {
				// The two temporary Java strings are freed here, even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
        		// Keeps the p1 wrapper alive through the call, because only its handle was placed
        		// in the argument array.
        		global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the callback delegate for the collection-taking method, built on first request.
		/// </summary>
		static Delegate? cb_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// This factory is referenced by name from the Register attribute on Bg0067g0067gg0067.
		/// </summary>
		static Delegate GetBg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_Handler ()
		{
			if (cb_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_ == null)
				cb_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_);
			return cb_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_;
		}

		/// <summary>
		/// The Java Set, List and Map handles are wrapped as JavaSet, JavaList and JavaDictionary
		/// of strings before the managed method is called.
		/// </summary>
		static IntPtr n_Bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string>? p0 = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string>? p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? p2 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local Java string, which is returned to the Java
			// caller as the method's return value.
			IntPtr __ret = JNIEnv.NewString (__this.Bg0067g0067gg0067 (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Set, List, Map method, which returns a String.
		/// </summary>
		static IntPtr id_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/method[@name='bg0067g0067gg0067' and count(parameter)=3 and parameter[1][@type='java.util.Set'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.util.Map']]"
		[Register ("bg0067g0067gg0067", "(Ljava/util/Set;Ljava/util/List;Ljava/util/Map;)Ljava/lang/String;", "GetBg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_Handler")]
		public virtual unsafe string? Bg0067g0067gg0067 (global::System.Collections.Generic.ICollection<string>? p0, global::System.Collections.Generic.IList<string>? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			// The signature string must match the Register attribute exactly, or the lookup fails.
			if (id_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_ == IntPtr.Zero)
				id_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "bg0067g0067gg0067", "(Ljava/util/Set;Ljava/util/List;Ljava/util/Map;)Ljava/lang/String;");
			// Each collection is converted to a local JNI handle that this method owns and deletes
			// in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				// The arguments are packed in the order Set, List, Map, as in the signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				string __ret;
				// Same dispatch rule as the other methods. The Java String result is taken with
				// TransferLocalRef, so GetString releases it.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bg0067g0067gg0067_Ljava_util_Set_Ljava_util_List_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bg0067g0067gg0067", "(Ljava/util/Set;Ljava/util/List;Ljava/util/Map;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				// The return happens inside the try, so the finally still deletes all three local
				// references before the method exits.
				return __ret;
			} finally {
				// All three collection handles are released, and the managed collections are kept
				// reachable until the call has finished.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
        		global::System.GC.KeepAlive (p0);
        		global::System.GC.KeepAlive (p1);
        		global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the callback delegate for the seven-argument method that returns an iyyyyy
		/// object.
		/// </summary>
		static Delegate? cb_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z;
#pragma warning disable 0169
		/// <summary>
		/// The factory builds the delegate on first use. Its Func signature has eight IntPtr
		/// parameters, a bool and an IntPtr return.
		/// </summary>
		static Delegate GetBgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_ZHandler ()
		{
			if (cb_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z == null)
				cb_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_Bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z);
			return cb_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z;
		}

		/// <summary>
		/// Java calls this with seven arguments: uuhhuh, two Strings, a GenericLocation, a Map,
		/// jjojoj and a boolean.
		/// </summary>
		static IntPtr n_Bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, bool p6)
		{
			global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Threatmetrix.TrustDefender.RL.Uuhhuh? p0 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Uuhhuh> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The GenericLocation argument is the nested wrapper type defined later in this class.
			global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu.GenericLocation? p3 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu.GenericLocation> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? p4 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Com.Threatmetrix.TrustDefender.RL.Jjojoj? p5 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Jjojoj> (native_p5, JniHandleOwnership.DoNotTransfer);
			// The returned Iyyyyy is handed back to Java as a new local reference to its Java
			// peer.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Bgg00670067gg0067 (p0, p1, p2, p3, p4, p5, p6));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the seven-argument method.
		/// </summary>
		static IntPtr id_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/method[@name='bgg00670067gg0067' and count(parameter)=7 and parameter[1][@type='com.threatmetrix.TrustDefender.RL.uuhhuh'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.threatmetrix.TrustDefender.RL.uhuhhu.GenericLocation'] and parameter[5][@type='java.util.Map'] and parameter[6][@type='com.threatmetrix.TrustDefender.RL.jjojoj'] and parameter[7][@type='boolean']]"
		[Register ("bgg00670067gg0067", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/uhuhhu$GenericLocation;Ljava/util/Map;Lcom/threatmetrix/TrustDefender/RL/jjojoj;Z)Lcom/threatmetrix/TrustDefender/RL/iyyyyy;", "GetBgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_ZHandler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy Bgg00670067gg0067 (global::Com.Threatmetrix.TrustDefender.RL.Uuhhuh? p0, string? p1, string? p2, global::Com.Threatmetrix.TrustDefender.RL.Uhuhhu.GenericLocation? p3, global::System.Collections.Generic.IDictionary<string, string>? p4, global::Com.Threatmetrix.TrustDefender.RL.Jjojoj? p5, bool p6)
		{
			// The signature writes the nested class as uhuhhu$GenericLocation, the JNI form of a
			// nested class name.
			if (id_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z == IntPtr.Zero)
				id_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z = JNIEnv.GetMethodID (class_ref, "bgg00670067gg0067", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/uhuhhu$GenericLocation;Ljava/util/Map;Lcom/threatmetrix/TrustDefender/RL/jjojoj;Z)Lcom/threatmetrix/TrustDefender/RL/iyyyyy;");
			// Only the two strings and the map need temporary Java objects. The wrapper arguments
			// p0, p3 and p5 go into JValue using their existing handles.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p4 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p4);
			try {
				// The seven slots must follow the Java order, with the boolean last.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (native_p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy __ret;
				// The Java result is wrapped with GetObject, which takes ownership of the returned
				// local reference. Dispatch follows the same exact-type rule as the other methods.
				if (GetType () == ThresholdType)
					__ret = GetObject<global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy> (JNIEnv.CallObjectMethod  (Handle, id_bgg00670067gg0067_Lcom_threatmetrix_TrustDefender_RL_uuhhuh_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_RL_uhuhhu_GenericLocation_Ljava_util_Map_Lcom_threatmetrix_TrustDefender_RL_jjojoj_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = GetObject<global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bgg00670067gg0067", "(Lcom/threatmetrix/TrustDefender/RL/uuhhuh;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/RL/uhuhhu$GenericLocation;Ljava/util/Map;Lcom/threatmetrix/TrustDefender/RL/jjojoj;Z)Lcom/threatmetrix/TrustDefender/RL/iyyyyy;"), __args), JniHandleOwnership.TransferLocalRef);
				// The finally runs after this return and frees the temporary handles.
				return __ret;
			} finally {
				// Releases the two strings and the map, then keeps the four wrapper arguments
				// alive until after the call.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p4);
        		global::System.GC.KeepAlive (p0);
        		global::System.GC.KeepAlive (p3);
        		global::System.GC.KeepAlive (p4);
        		global::System.GC.KeepAlive (p5);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu$GenericLocation']"
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/uhuhhu$GenericLocation", DoNotGenerateAcw=true)]
		public class GenericLocation : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/field[@name='b00690069iii0069']"
			[Register ("b00690069iii0069")]
			public Java.Lang.Float B00690069iii0069 {
				// Reads a boxed Java Float field. Because it is an object, not a primitive, it can
				// be null.
				get {
					if (id_b00690069iii0069 == IntPtr.Zero)
						id_b00690069iii0069 = JNIEnv.GetFieldID (class_ref, "b00690069iii0069", "Ljava/lang/Float;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, id_b00690069iii0069);
					// GetObject wraps the returned reference as Java.Lang.Float, or gives null
					// when the field is null.
					return GetObject<Java.Lang.Float> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (id_b00690069iii0069 == IntPtr.Zero)
						id_b00690069iii0069 = JNIEnv.GetFieldID (class_ref, "b00690069iii0069", "Ljava/lang/Float;");
					// A temporary local reference to the Float object is stored, then deleted in
					// the finally.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
							JNIEnv.SetField (Handle, id_b00690069iii0069, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Cached ID for the Float field of the nested class.
			/// </summary>
			static IntPtr id_b00690069iii0069;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/field[@name='b0069i0069ii0069']"
			[Register ("b0069i0069ii0069")]
			public bool B0069i0069ii0069 {
				// Boolean field with JNI signature "Z", read and written by value.
				get {
					if (id_b0069i0069ii0069 == IntPtr.Zero)
						id_b0069i0069ii0069 = JNIEnv.GetFieldID (class_ref, "b0069i0069ii0069", "Z");
					try {
						return JNIEnv.GetBooleanField (Handle, id_b0069i0069ii0069);
					} finally {
					}
				}
				set {
					if (id_b0069i0069ii0069 == IntPtr.Zero)
						id_b0069i0069ii0069 = JNIEnv.GetFieldID (class_ref, "b0069i0069ii0069", "Z");
					try {
							// The bool is written directly. The empty finally releases nothing.
							JNIEnv.SetField (Handle, id_b0069i0069ii0069, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Cached ID for the first boolean field.
			/// </summary>
			static IntPtr id_b0069i0069ii0069;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/field[@name='b0069iiii0069']"
			[Register ("b0069iiii0069")]
			public double B0069iiii0069 {
				// Double field with JNI signature "D". No references are involved.
				get {
					if (id_b0069iiii0069 == IntPtr.Zero)
						id_b0069iiii0069 = JNIEnv.GetFieldID (class_ref, "b0069iiii0069", "D");
					try {
						return JNIEnv.GetDoubleField (Handle, id_b0069iiii0069);
					} finally {
					}
				}
				set {
					if (id_b0069iiii0069 == IntPtr.Zero)
						id_b0069iiii0069 = JNIEnv.GetFieldID (class_ref, "b0069iiii0069", "D");
					try {
							JNIEnv.SetField (Handle, id_b0069iiii0069, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Cached ID for the first double field.
			/// </summary>
			static IntPtr id_b0069iiii0069;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/field[@name='bi0069iii0069']"
			[Register ("bi0069iii0069")]
			public double Bi0069iii0069 {
				// Second double field. The pattern is the same, with its own cached ID.
				get {
					if (id_bi0069iii0069 == IntPtr.Zero)
						id_bi0069iii0069 = JNIEnv.GetFieldID (class_ref, "bi0069iii0069", "D");
					try {
						return JNIEnv.GetDoubleField (Handle, id_bi0069iii0069);
					} finally {
					}
				}
				set {
					if (id_bi0069iii0069 == IntPtr.Zero)
						id_bi0069iii0069 = JNIEnv.GetFieldID (class_ref, "bi0069iii0069", "D");
					try {
							JNIEnv.SetField (Handle, id_bi0069iii0069, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Cached ID for the second double field.
			/// </summary>
			static IntPtr id_bi0069iii0069;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/field[@name='bii0069ii0069']"
			[Register ("bii0069ii0069")]
			public bool Bii0069ii0069 {
				// Second boolean field, accessed the same way as the first.
				get {
					if (id_bii0069ii0069 == IntPtr.Zero)
						id_bii0069ii0069 = JNIEnv.GetFieldID (class_ref, "bii0069ii0069", "Z");
					try {
						return JNIEnv.GetBooleanField (Handle, id_bii0069ii0069);
					} finally {
					}
				}
				set {
					if (id_bii0069ii0069 == IntPtr.Zero)
						id_bii0069ii0069 = JNIEnv.GetFieldID (class_ref, "bii0069ii0069", "Z");
					try {
							JNIEnv.SetField (Handle, id_bii0069ii0069, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Cached ID for the second boolean field.
			/// </summary>
			static IntPtr id_bii0069ii0069;

			/// <summary>
			/// Gives the nested class its own class-handle cache, so its class_ref resolves
			/// uhuhhu$GenericLocation and not the outer class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// FindClass takes the JNI binary name, with $ separating the nested class from its
			/// outer class.
			/// </summary>
			internal static IntPtr class_ref {
				get {  return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/uhuhhu$GenericLocation", ref java_class_handle); }
			}

			/// <summary>
			/// Nested-class counterpart of the outer ThresholdClass: it points at the
			/// GenericLocation Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GenericLocation); }
			}

			/// <summary>
			/// Wraps an existing Java GenericLocation. The runtime uses it when such objects come
			/// back from Java, as in the n_ callback above.
			/// </summary>
			protected GenericLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached method ID of the five-argument constructor.
			/// </summary>
			static IntPtr id_ctor_DDLjava_lang_Float_ZZ;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='uhuhhu']/class[@name='GenericLocation']/constructor[@name='uhuhhu.GenericLocation' and count(parameter)=5 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.Float'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
			[Register (".ctor", "(DDLjava/lang/Float;ZZ)V", "")]
			public unsafe GenericLocation (double p0, double p1, Java.Lang.Float? p2, bool p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists, so no new one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The arguments are packed as two doubles, the nullable Float, then two
					// booleans, matching the signature.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					// Subclasses are created by runtime type so their own Java peer is built. The
					// exact type uses the cached constructor ID below.
					if (GetType () != typeof (GenericLocation)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(DDLjava/lang/Float;ZZ)V", __args),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(DDLjava/lang/Float;ZZ)V", __args);
						return;
					}

					// The constructor ID is resolved only on the exact-type path, the first time
					// it is needed.
					if (id_ctor_DDLjava_lang_Float_ZZ == IntPtr.Zero)
						id_ctor_DDLjava_lang_Float_ZZ = JNIEnv.GetMethodID (class_ref, "<init>", "(DDLjava/lang/Float;ZZ)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_DDLjava_lang_Float_ZZ, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DDLjava_lang_Float_ZZ, __args);
				} finally {
            		// p2 is the only reference-type argument, so it is the only one kept alive
            		// through the JNI call.
            		global::System.GC.KeepAlive (p2);
				}
			}

		}
	}
}
