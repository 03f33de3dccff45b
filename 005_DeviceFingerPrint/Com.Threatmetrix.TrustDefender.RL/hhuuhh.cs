/*
 * Lets .NET code read and write seven string fields on one Java object and call one of its
 * methods, which returns an Iyyyyy. Each accessor looks up its JNI field or method ID on first
 * use, stores it in a static IntPtr, and then works through this instance's Handle. The class_ref
 * property resolves the Java class that every lookup needs and caches it in java_class_handle. A
 * wrapper comes either from the public constructor, which creates a new Java object, or from the
 * internal handle constructor, which wraps an object Java already returned, such as the result of
 * Iiiyii.Bdd006400640064d. The cached IDs are shared by all instances and are never cleared, so
 * they stay valid only while the class they were resolved against stays loaded.
 */
using System;

using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL {
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/hhuuhh", DoNotGenerateAcw=true)]
	public sealed class Hhuuhh : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field IDs, one per string field below, where zero means not looked up yet. A
		/// field ID belongs to the class rather than to an instance, so one static per field serves
		/// every wrapper.
		/// </summary>
		static IntPtr b006C006C006Cl006Cl_jfieldId;
		static IntPtr b006C006Cl006C006Cl_jfieldId;
		static IntPtr b006Cl006C006C006Cl_jfieldId;
		static IntPtr b006Cll006C006Cl_jfieldId;
		static IntPtr bl006Cl006C006Cl_jfieldId;
		static IntPtr bll006C006C006Cl_jfieldId;
		static IntPtr blll006C006Cl_jfieldId;

		/// <summary>
		/// Cached class reference filled by FindClass; "new" hides the base class member of the
		/// same name so this type keeps its own cache.
		/// </summary>
		internal static new unsafe IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument stores the class it finds in java_class_handle on
				// the first call and returns that stored value afterwards, so every property and
				// method below resolves IDs against the same class.
				return global::Android.Runtime.JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/hhuuhh", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the runtime which Java class this wrapper stands for, so base Java.Lang.Object
		/// members dispatch against hhuuhh.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The .NET type paired with ThresholdClass; the two must name the same class pair.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Hhuuhh); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over, and
		/// later releases, the reference it is given.
		/// </summary>
		internal Hhuuhh (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/constructor[@name='hhuuhh' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Hhuuhh () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, for example when the runtime
			// activated this object from Java, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass has its own Java peer type, so the object is created from the
				// runtime type and the signature, not from hhuuhh's own constructor ID.
				if (GetType () != typeof (Hhuuhh)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type path: the no-argument init ID is looked up once and reused, and
				// TransferLocalRef lets this wrapper take over the new local reference.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='b006C006C006Cl006Cl']"
		[Register ("b006C006C006Cl006Cl")]
		public string B006C006C006Cl006Cl {
			// GetObjectField returns a local reference. GetString turns it into a .NET string and,
			// because of TransferLocalRef, releases that reference, so repeated reads do not pile
			// up local refs.
			get {
				if (b006C006C006Cl006Cl_jfieldId == IntPtr.Zero)
					b006C006C006Cl006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006C006C006Cl006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b006C006C006Cl006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// NewString creates a Java string local reference. The finally block deletes it even
			// if SetField throws, because the field keeps its own reference to the string.
			set {
				if (b006C006C006Cl006Cl_jfieldId == IntPtr.Zero)
					b006C006C006Cl006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006C006C006Cl006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b006C006C006Cl006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='b006C006Cl006C006Cl']"
		[Register ("b006C006Cl006C006Cl")]
		public string B006C006Cl006C006Cl {
			// Same get and set pattern as B006C006C006Cl006Cl, with its own field ID and field
			// name.
			get {
				if (b006C006Cl006C006Cl_jfieldId == IntPtr.Zero)
					b006C006Cl006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006C006Cl006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b006C006Cl006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b006C006Cl006C006Cl_jfieldId == IntPtr.Zero)
					b006C006Cl006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006C006Cl006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b006C006Cl006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='b006Cl006C006C006Cl']"
		[Register ("b006Cl006C006C006Cl")]
		public string B006Cl006C006C006Cl {
			// Same pattern again; the field name passed to GetFieldID must match the Register
			// attribute, or the lookup fails.
			get {
				if (b006Cl006C006C006Cl_jfieldId == IntPtr.Zero)
					b006Cl006C006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006Cl006C006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b006Cl006C006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b006Cl006C006C006Cl_jfieldId == IntPtr.Zero)
					b006Cl006C006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006Cl006C006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b006Cl006C006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='b006Cll006C006Cl']"
		[Register ("b006Cll006C006Cl")]
		public string B006Cll006C006Cl {
			// Same pattern, with the field ID cached in b006Cll006C006Cl_jfieldId.
			get {
				if (b006Cll006C006Cl_jfieldId == IntPtr.Zero)
					b006Cll006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006Cll006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b006Cll006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b006Cll006C006Cl_jfieldId == IntPtr.Zero)
					b006Cll006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "b006Cll006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, b006Cll006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='bl006Cl006C006Cl']"
		[Register ("bl006Cl006C006Cl")]
		public string Bl006Cl006C006Cl {
			// Same pattern, with the field ID cached in bl006Cl006C006Cl_jfieldId.
			get {
				if (bl006Cl006C006Cl_jfieldId == IntPtr.Zero)
					bl006Cl006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "bl006Cl006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bl006Cl006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bl006Cl006C006Cl_jfieldId == IntPtr.Zero)
					bl006Cl006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "bl006Cl006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bl006Cl006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='bll006C006C006Cl']"
		[Register ("bll006C006C006Cl")]
		public string Bll006C006C006Cl {
			// Same pattern, with the field ID cached in bll006C006C006Cl_jfieldId.
			get {
				if (bll006C006C006Cl_jfieldId == IntPtr.Zero)
					bll006C006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "bll006C006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, bll006C006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bll006C006C006Cl_jfieldId == IntPtr.Zero)
					bll006C006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "bll006C006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, bll006C006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/field[@name='blll006C006Cl']"
		[Register ("blll006C006Cl")]
		public string Blll006C006Cl {
			// Same pattern, with the field ID cached in blll006C006Cl_jfieldId.
			get {
				if (blll006C006Cl_jfieldId == IntPtr.Zero)
					blll006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "blll006C006Cl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, blll006C006Cl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (blll006C006Cl_jfieldId == IntPtr.Zero)
					blll006C006Cl_jfieldId = JNIEnv.GetFieldID (class_ref, "blll006C006Cl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, blll006C006Cl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached method ID for B006B006B006B006Bkk; zero until the first call.
		/// </summary>
		static IntPtr id_b006B006B006B006Bkk;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='hhuuhh']/method[@name='b006B006B006B006Bkk' and count(parameter)=0]"
		[Register ("b006B006B006B006Bkk", "()Lcom/threatmetrix/TrustDefender/RL/iyyyyy;", "")]
		public unsafe global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy B006B006B006B006Bkk ()
		{
			try {
				if (id_b006B006B006B006Bkk == IntPtr.Zero)
					id_b006B006B006B006Bkk = JNIEnv.GetMethodID (class_ref, "b006B006B006B006Bkk", "()Lcom/threatmetrix/TrustDefender/RL/iyyyyy;");
				// CallObjectMethod runs the no-argument Java method on this object. GetObject
				// wraps the returned local reference as an Iyyyyy and takes ownership of it
				// through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Iyyyyy> (JNIEnv.CallObjectMethod  (Handle, id_b006B006B006B006Bkk), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
