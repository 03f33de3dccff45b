/*
 * Reads and writes fields of a Java object and its class, and calls its Java methods, from managed
 * code through JNI. Each member first resolves a field or method ID against class_ref, the cached
 * class handle, stores that ID in its own static and reuses it afterwards, so only the first
 * access pays for the lookup. Instance properties go to the live Java object through Handle and
 * static ones go to the class, so the managed side keeps nothing but the IDs. The three virtual
 * methods choose virtual or non-virtual Java dispatch by comparing GetType() with ThresholdType.
 * Each of them also has a static n_ callback and a handler getter through which Java can reach a
 * managed override. JNI references created for arguments are deleted in finally blocks, while
 * references returned from Java are handed to the wrappers or string conversions that release
 * them.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ggdgdg", DoNotGenerateAcw=true)]
	public partial class Ggdgdg : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it. The new modifier hides the
		/// inherited field of the same name, so this binding caches its own class handle instead of
		/// sharing the base type's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every field ID, method ID and static call below is resolved against this handle.
		/// FindClass fills java_class_handle on first use and returns the stored handle afterwards,
		/// so a wrong class path surfaces as an exception on the first member that needs it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ggdgdg", ref java_class_handle);
			}
		}

		/// <summary>
		/// Field ID cache shared by the getter and setter below, where IntPtr.Zero means not yet
		/// resolved. Two threads racing on the first access both store the same value, because JNI
		/// hands out one ID per field.
		/// </summary>
		static IntPtr b0436043604360436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b0436043604360436ж0436")]
		public global::Com.Threatmetrix.TrustDefender.Xxxkkk B0436043604360436ж0436 {
			get {
				// The lookup runs only while the cached ID is zero. The descriptor must match the
				// Java field's declared type exactly: if GetFieldID throws, the ID stays zero and
				// the next access tries the lookup again.
				if (b0436043604360436ж0436_jfieldId == IntPtr.Zero)
					b0436043604360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436043604360436ж0436", "Lcom/threatmetrix/TrustDefender/xxxkkk;");
				// GetObjectField returns a fresh local reference. GetObject with TransferLocalRef
				// gives that reference to the wrapper, which becomes responsible for freeing it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b0436043604360436ж0436_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Xxxkkk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b0436043604360436ж0436_jfieldId == IntPtr.Zero)
					b0436043604360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436043604360436ж0436", "Lcom/threatmetrix/TrustDefender/xxxkkk;");
				// ToLocalJniHandle makes a new local reference to the wrapper's Java object, and
				// once SetField has run the Java field holds the object by itself. The local
				// reference is deleted in finally even when SetField throws, which keeps the local
				// reference table from filling when the setter runs in a loop.
				IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, b0436043604360436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Static field: the value lives on the Java class rather than on one object, so it is
		/// shared by every instance and by Java code, and it is reached through class_ref instead
		/// of Handle.
		/// </summary>
		static IntPtr b043604360436ж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b043604360436ж04360436")]
		public static int B043604360436ж04360436 {
			get {
				if (b043604360436ж04360436_jfieldId == IntPtr.Zero)
					b043604360436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b043604360436ж04360436", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, b043604360436ж04360436_jfieldId);
				return __ret;
			}
			set {
				if (b043604360436ж04360436_jfieldId == IntPtr.Zero)
					b043604360436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b043604360436ж04360436", "I");
				// A primitive value needs no JNI reference, so there is nothing to clean up and
				// the finally block is empty.
				try {
					JNIEnv.SetStaticField (class_ref, b043604360436ж04360436_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr b04360436ж0436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b04360436ж0436ж0436")]
		public string B04360436ж0436ж0436 {
			get {
				if (b04360436ж0436ж0436_jfieldId == IntPtr.Zero)
					b04360436ж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436ж0436ж0436", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b04360436ж0436ж0436_jfieldId);
				// GetString turns the Java string into a new managed string and releases the local
				// reference. A null field gives null.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b04360436ж0436ж0436_jfieldId == IntPtr.Zero)
					b04360436ж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436ж0436ж0436", "Ljava/lang/String;");
				// NewString builds a java.lang.String local reference from the managed text. It is
				// deleted after SetField because the field now keeps the Java string alive on its
				// own.
				IntPtr __jnienv_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b04360436ж0436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		static IntPtr b04360436жж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b04360436жж04360436")]
		public global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg B04360436жж04360436 {
			get {
				if (b04360436жж04360436_jfieldId == IntPtr.Zero)
					b04360436жж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436жж04360436", "Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b04360436жж04360436_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b04360436жж04360436_jfieldId == IntPtr.Zero)
					b04360436жж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436жж04360436", "Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;");
				IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, b04360436жж04360436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Each get reads the Java field again, so a value changed by Java code shows up on the
		/// next read with no managed copy to refresh.
		/// </summary>
		static IntPtr b0436ж04360436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b0436ж04360436ж0436")]
		public string B0436ж04360436ж0436 {
			get {
				if (b0436ж04360436ж0436_jfieldId == IntPtr.Zero)
					b0436ж04360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436ж04360436ж0436", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b0436ж04360436ж0436_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b0436ж04360436ж0436_jfieldId == IntPtr.Zero)
					b0436ж04360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436ж04360436ж0436", "Ljava/lang/String;");
				IntPtr __jnienv_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b0436ж04360436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Class-wide int like the one above: after a write of 7 here, every later read of this
		/// property returns 7, whichever code reads it, until something writes again.
		/// </summary>
		static IntPtr b0436ж0436ж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b0436ж0436ж04360436")]
		public static int B0436ж0436ж04360436 {
			get {
				if (b0436ж0436ж04360436_jfieldId == IntPtr.Zero)
					b0436ж0436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0436ж0436ж04360436", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, b0436ж0436ж04360436_jfieldId);
				return __ret;
			}
			set {
				if (b0436ж0436ж04360436_jfieldId == IntPtr.Zero)
					b0436ж0436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0436ж0436ж04360436", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0436ж0436ж04360436_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr b0436жж0436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b0436жж0436ж0436")]
		public bool B0436жж0436ж0436 {
			get {
				if (b0436жж0436ж0436_jfieldId == IntPtr.Zero)
					b0436жж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жж0436ж0436", "Z");
				// Z is the JNI descriptor for boolean; GetBooleanField converts the JNI byte into
				// a managed bool.
				bool __ret = JNIEnv.GetBooleanField (Handle, b0436жж0436ж0436_jfieldId);
				return __ret;
			}
			set {
				if (b0436жж0436ж0436_jfieldId == IntPtr.Zero)
					b0436жж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жж0436ж0436", "Z");
				try {
					JNIEnv.SetField (Handle, b0436жж0436ж0436_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Another boolean field of this Java object, read and written in place on every access.
		/// </summary>
		static IntPtr b0436жжж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("b0436жжж04360436")]
		public bool B0436жжж04360436 {
			get {
				if (b0436жжж04360436_jfieldId == IntPtr.Zero)
					b0436жжж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жжж04360436", "Z");
				bool __ret = JNIEnv.GetBooleanField (Handle, b0436жжж04360436_jfieldId);
				return __ret;
			}
			set {
				if (b0436жжж04360436_jfieldId == IntPtr.Zero)
					b0436жжж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жжж04360436", "Z");
				try {
					JNIEnv.SetField (Handle, b0436жжж04360436_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// String field handled like the others: a new managed string on each read, and a Java
		/// string created and released on each write.
		/// </summary>
		static IntPtr bж043604360436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bж043604360436ж0436")]
		public string Bж043604360436ж0436 {
			get {
				if (bж043604360436ж0436_jfieldId == IntPtr.Zero)
					bж043604360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж043604360436ж0436", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bж043604360436ж0436_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bж043604360436ж0436_jfieldId == IntPtr.Zero)
					bж043604360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж043604360436ж0436", "Ljava/lang/String;");
				IntPtr __jnienv_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bж043604360436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Static int field; writes through any code path replace the single class-wide value.
		/// </summary>
		static IntPtr bж04360436ж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bж04360436ж04360436")]
		public static int Bж04360436ж04360436 {
			get {
				if (bж04360436ж04360436_jfieldId == IntPtr.Zero)
					bж04360436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bж04360436ж04360436", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bж04360436ж04360436_jfieldId);
				return __ret;
			}
			set {
				if (bж04360436ж04360436_jfieldId == IntPtr.Zero)
					bж04360436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bж04360436ж04360436", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bж04360436ж04360436_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr bж0436ж0436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bж0436ж0436ж0436")]
		public global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx Bж0436ж0436ж0436 {
			get {
				if (bж0436ж0436ж0436_jfieldId == IntPtr.Zero)
					bж0436ж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436ж0436ж0436", "Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bж0436ж0436ж0436_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkxkxx.Kkkxxx> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bж0436ж0436ж0436_jfieldId == IntPtr.Zero)
					bж0436ж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436ж0436ж0436", "Lcom/threatmetrix/TrustDefender/kkxkxx$kkkxxx;");
				IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, bж0436ж0436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		static IntPtr bж0436жж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bж0436жж04360436")]
		public global::Com.Threatmetrix.TrustDefender.Kkmmmk Bж0436жж04360436 {
			get {
				if (bж0436жж04360436_jfieldId == IntPtr.Zero)
					bж0436жж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436жж04360436", "Lcom/threatmetrix/TrustDefender/kkmmmk;");
				// The wrapper returned here owns the local reference, and the setter below stores
				// the Java object behind the given wrapper rather than the wrapper itself.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bж0436жж04360436_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkmmmk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bж0436жж04360436_jfieldId == IntPtr.Zero)
					bж0436жж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436жж04360436", "Lcom/threatmetrix/TrustDefender/kkmmmk;");
				IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, bж0436жж04360436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// String field; its setter deletes its temporary Java string in finally so a throwing
		/// SetField leaks no reference.
		/// </summary>
		static IntPtr bжж04360436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bжж04360436ж0436")]
		public string Bжж04360436ж0436 {
			get {
				if (bжж04360436ж0436_jfieldId == IntPtr.Zero)
					bжж04360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжж04360436ж0436", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bжж04360436ж0436_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bжж04360436ж0436_jfieldId == IntPtr.Zero)
					bжж04360436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжж04360436ж0436", "Ljava/lang/String;");
				IntPtr __jnienv_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bжж04360436ж0436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Static int field shared across all instances and Java callers.
		/// </summary>
		static IntPtr bжж0436ж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bжж0436ж04360436")]
		public static int Bжж0436ж04360436 {
			get {
				if (bжж0436ж04360436_jfieldId == IntPtr.Zero)
					bжж0436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bжж0436ж04360436", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bжж0436ж04360436_jfieldId);
				return __ret;
			}
			set {
				if (bжж0436ж04360436_jfieldId == IntPtr.Zero)
					bжж0436ж04360436_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bжж0436ж04360436", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bжж0436ж04360436_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr bжжж0436ж0436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bжжж0436ж0436")]
		public long Bжжж0436ж0436 {
			get {
				if (bжжж0436ж0436_jfieldId == IntPtr.Zero)
					bжжж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжж0436ж0436", "J");
				long __ret = JNIEnv.GetLongField (Handle, bжжж0436ж0436_jfieldId);
				return __ret;
			}
			set {
				if (bжжж0436ж0436_jfieldId == IntPtr.Zero)
					bжжж0436ж0436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжж0436ж0436", "J");
				try {
					JNIEnv.SetField (Handle, bжжж0436ж0436_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// String field read fresh from the Java object on each access.
		/// </summary>
		static IntPtr bжжжж04360436_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("bжжжж04360436")]
		public string Bжжжж04360436 {
			get {
				if (bжжжж04360436_jfieldId == IntPtr.Zero)
					bжжжж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжжж04360436", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bжжжж04360436_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bжжжж04360436_jfieldId == IntPtr.Zero)
					bжжжж04360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжжж04360436", "Ljava/lang/String;");
				IntPtr __jnienv_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bжжжж04360436_jfieldId, __jnienv_value);
				} finally {
					JNIEnv.DeleteLocalRef (__jnienv_value);
				}
			}
		}

		/// <summary>
		/// Read-only static string: there is no setter, so managed code can only see the value the
		/// Java class holds.
		/// </summary>
		static IntPtr version_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("version")]
		public static string Version {
			get {
				if (version_jfieldId == IntPtr.Zero)
					version_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "version", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference, which GetString releases after
				// the conversion.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, version_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for. The virtual methods compare GetType() with ThresholdType to tell an exact
		/// Ggdgdg from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (Ggdgdg); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, with transfer stating
		/// whether the wrapper takes over the given reference. There is no public constructor, so
		/// managed code gets instances only from Java calls and fields.
		/// </summary>
		protected Ggdgdg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the callback delegate for B0413041304130413ГГГ, built once and reused on every
		/// later request.
		/// </summary>
		static Delegate cb_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute of B0413041304130413ГГГ names this getter. The runtime calls it
		/// when a Java peer of a managed subclass needs the native method that forwards Java calls
		/// to the managed override. It is reached only by that name, which is why warning 0169 is
		/// turned off around it.
		/// </summary>
		static Delegate GetB0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_Handler ()
		{
			if (cb_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_ == null)
				cb_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_B0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_);
			return cb_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_;
		}

		static IntPtr n_B0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer: these references belong to the Java caller's frame, so the wrappers
			// made from them must not delete them.
			global::Com.Threatmetrix.TrustDefender.Ggdgdg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0;
			p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Threatmetrix.TrustDefender.IKkxxkk p1;
			p1 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.IKkxxkk> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2;
			p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the managed virtual method so that an override runs, then turns the returned
			// wrapper into a new local reference that Java receives as the result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B0413041304130413ГГГ (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the virtual path only; the non-virtual branch looks its ID up again
		/// on every call.
		/// </summary>
		static IntPtr id_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_;
		[Register ("b0413041304130413ГГГ", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;", "GetB0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg B0413041304130413ГГГ (string p0, global::Com.Threatmetrix.TrustDefender.IKkxxkk p1, string p2)
		{
			if (id_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_ == IntPtr.Zero)
				id_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "b0413041304130413ГГГ", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;");
			// The two strings become Java local references before the call and are deleted in
			// finally. p1 needs no conversion because JValue takes the handle it already has.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg __ret;
			try {
				// stackalloc keeps the three argument slots on the stack, so nothing is left to
				// free after the call. The slots must follow the descriptor's order: string,
				// kkxxkk, string.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// When the object is exactly Ggdgdg, a normal virtual call lets Java pick its own
				// override. For a managed subclass, the Java peer overrides this method and routes
				// back into managed code. The call therefore goes non-virtually to this class's
				// Java implementation, which is what a base call from the override needs, and it
				// avoids endless recursion.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (JNIEnv.CallObjectMethod  (Handle, id_b0413041304130413ГГГ_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_kkxxkk_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0413041304130413ГГГ", "(Ljava/lang/String;Lcom/threatmetrix/TrustDefender/kkxxkk;Ljava/lang/String;)Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are released whether the Java method returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// Keeps the p1 wrapper reachable until Java has returned, so it cannot be collected
			// and release its Java handle while the call is still using it.
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Static methods are called on class_ref and cannot be overridden, so there is no dispatch
		/// choice and the Register attribute names no handler.
		/// </summary>
		static IntPtr id_b04130413Г0413ГГГ;
		[Register ("b04130413Г0413ГГГ", "()I", "")]
		public static int B04130413Г0413ГГГ ()
		{
			if (id_b04130413Г0413ГГГ == IntPtr.Zero)
				id_b04130413Г0413ГГГ = JNIEnv.GetStaticMethodID (class_ref, "b04130413Г0413ГГГ", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b04130413Г0413ГГГ);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_b0413Г04130413ГГГ;
		[Register ("b0413Г04130413ГГГ", "()Z", "")]
		public static bool B0413Г04130413ГГГ ()
		{
			if (id_b0413Г04130413ГГГ == IntPtr.Zero)
				id_b0413Г04130413ГГГ = JNIEnv.GetStaticMethodID (class_ref, "b0413Г04130413ГГГ", "()Z");
			try {
				// ()Z gives a Java boolean, converted directly into a managed bool.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_b0413Г04130413ГГГ);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_b0413ГГГ0413ГГ;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback for B0413ГГГ0413ГГ, building it on first request and caching it in
		/// the field above.
		/// </summary>
		static Delegate GetB0413ГГГ0413ГГHandler ()
		{
			if (cb_b0413ГГГ0413ГГ == null)
				cb_b0413ГГГ0413ГГ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B0413ГГГ0413ГГ);
			return cb_b0413ГГГ0413ГГ;
		}

		static IntPtr n_B0413ГГГ0413ГГ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ggdgdg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Dgdgdg result goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B0413ГГГ0413ГГ ());
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_b0413ГГГ0413ГГ;
		[Register ("b0413ГГГ0413ГГ", "()Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;", "GetB0413ГГГ0413ГГHandler")]
		public virtual global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg B0413ГГГ0413ГГ ()
		{
			if (id_b0413ГГГ0413ГГ == IntPtr.Zero)
				id_b0413ГГГ0413ГГ = JNIEnv.GetMethodID (class_ref, "b0413ГГГ0413ГГ", "()Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;");
			try {
				// Same dispatch rule as B0413041304130413ГГГ, with no arguments to marshal, so the
				// finally block has nothing to release.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (JNIEnv.CallObjectMethod  (Handle, id_b0413ГГГ0413ГГ), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b0413ГГГ0413ГГ", "()Lcom/threatmetrix/TrustDefender/ggdgdg$dgdgdg;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_bГ041304130413ГГГ_Lcom_threatmetrix_TrustDefender_kkxxkk_;
		[Register ("bГ041304130413ГГГ", "(Lcom/threatmetrix/TrustDefender/kkxxkk;)V", "")]
		public static unsafe void BГ041304130413ГГГ (global::Com.Threatmetrix.TrustDefender.IKkxxkk p0)
		{
			if (id_bГ041304130413ГГГ_Lcom_threatmetrix_TrustDefender_kkxxkk_ == IntPtr.Zero)
				id_bГ041304130413ГГГ_Lcom_threatmetrix_TrustDefender_kkxxkk_ = JNIEnv.GetStaticMethodID (class_ref, "bГ041304130413ГГГ", "(Lcom/threatmetrix/TrustDefender/kkxxkk;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The wrapper's existing handle is passed as is; no local reference is created, so
				// none has to be deleted.
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_bГ041304130413ГГГ_Lcom_threatmetrix_TrustDefender_kkxxkk_, __args);
			} finally {
				// KeepAlive sits in finally so p0 stays reachable until the call ends, even when
				// the Java method throws.
				GC.KeepAlive (p0);
			}
		}

		static IntPtr id_bГ0413Г0413ГГГ;
		[Register ("bГ0413Г0413ГГГ", "()I", "")]
		public static int BГ0413Г0413ГГГ ()
		{
			if (id_bГ0413Г0413ГГГ == IntPtr.Zero)
				id_bГ0413Г0413ГГГ = JNIEnv.GetStaticMethodID (class_ref, "bГ0413Г0413ГГГ", "()I");
			try {
				// Static int method called on the class with no arguments.
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bГ0413Г0413ГГГ);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_bГГ04130413ГГГ;
		[Register ("bГГ04130413ГГГ", "()I", "")]
		public static int BГГ04130413ГГГ ()
		{
			if (id_bГГ04130413ГГГ == IntPtr.Zero)
				id_bГГ04130413ГГГ = JNIEnv.GetStaticMethodID (class_ref, "bГГ04130413ГГГ", "()I");
			try {
				// Another static int method, resolved and cached the same way.
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bГГ04130413ГГГ);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_bГГГГ0413ГГ;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback for BГГГГ0413ГГ, cached after the first request.
		/// </summary>
		static Delegate GetBГГГГ0413ГГHandler ()
		{
			if (cb_bГГГГ0413ГГ == null)
				cb_bГГГГ0413ГГ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BГГГГ0413ГГ);
			return cb_bГГГГ0413ГГ;
		}

		static IntPtr n_BГГГГ0413ГГ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Threatmetrix.TrustDefender.Ggdgdg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's managed string into the java.lang.String local reference
			// that Java expects back.
			IntPtr __ret = JNIEnv.NewString (__this.BГГГГ0413ГГ ());
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_bГГГГ0413ГГ;
		[Register ("bГГГГ0413ГГ", "()Ljava/lang/String;", "GetBГГГГ0413ГГHandler")]
		public virtual unsafe string BГГГГ0413ГГ ()
		{
			if (id_bГГГГ0413ГГ == IntPtr.Zero)
				id_bГГГГ0413ГГ = JNIEnv.GetMethodID (class_ref, "bГГГГ0413ГГ", "()Ljava/lang/String;");
			try {
				// For the exact type, a virtual call is made; for a subclass, a non-virtual call
				// to this class's Java method. In both cases GetString releases the returned
				// reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bГГГГ0413ГГ), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bГГГГ0413ГГ", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
