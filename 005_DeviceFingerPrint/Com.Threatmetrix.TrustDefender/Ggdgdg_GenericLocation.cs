/*
 * Wraps a nested Java class built from two doubles, a java.lang.Float object and two booleans. It
 * exposes five Java fields of those kinds, two double, two boolean and one Float, as read-write
 * properties. It is the type of the fourth parameter of Dgdgdg.BГ0413ГГГГГ. Its constructor
 * follows the same two-step creation as the other nested wrappers, so a managed subclass gets its
 * own Java peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	public partial class Ggdgdg {

		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ggdgdg$GenericLocation", DoNotGenerateAcw=true)]
		public class GenericLocation : global::Java.Lang.Object {

			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ggdgdg$GenericLocation", ref java_class_handle);
				}
			}

			/// <summary>
			/// (DDLjava/lang/Float;ZZ)V: two doubles, a boxed Float object rather than a primitive
			/// float, and two booleans.
			/// </summary>
			static IntPtr id_ctor_DDLjava_lang_Float_ZZ;
			[Register (".ctor", "(DDLjava/lang/Float;ZZ)V", "")]
			public unsafe GenericLocation (double p0, double p1, global::Java.Lang.Float p2, bool p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returning on a set handle avoids creating a second Java object when the wrapper
				// is bound to one that already exists.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					// p2 is an object, so JValue takes its handle, unlike the primitive slots on
					// either side.
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					// For a managed subclass, the Java object is created from the subclass's own
					// Java type by signature.
					if (GetType () != typeof (GenericLocation)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(DDLjava/lang/Float;ZZ)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(DDLjava/lang/Float;ZZ)V", __args);
						return;
					}

					if (id_ctor_DDLjava_lang_Float_ZZ == IntPtr.Zero)
						id_ctor_DDLjava_lang_Float_ZZ = JNIEnv.GetMethodID (class_ref, "<init>", "(DDLjava/lang/Float;ZZ)V");

					// Allocate, bind the handle, then run the Java constructor, so the wrapper
					// already exists when constructor code runs.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_DDLjava_lang_Float_ZZ, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DDLjava_lang_Float_ZZ, __args);
				} finally {
					// Only p2 is a managed object, so it alone is kept alive until the Java
					// constructor has returned.
					GC.KeepAlive (p2);
				}
			}

			static IntPtr bж0436ж043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bж0436ж043604360436")]
			public global::Java.Lang.Float Bж0436ж043604360436 {
				get {
					if (bж0436ж043604360436_jfieldId == IntPtr.Zero)
						bж0436ж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436ж043604360436", "Ljava/lang/Float;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bж0436ж043604360436_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bж0436ж043604360436_jfieldId == IntPtr.Zero)
						bж0436ж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж0436ж043604360436", "Ljava/lang/Float;");
					IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, bж0436ж043604360436_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			static IntPtr bжж0436043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bжж0436043604360436")]
			public bool Bжж0436043604360436 {
				get {
					if (bжж0436043604360436_jfieldId == IntPtr.Zero)
						bжж0436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжж0436043604360436", "Z");
					// Boolean field, Z descriptor, read directly.
					bool __ret = JNIEnv.GetBooleanField (Handle, bжж0436043604360436_jfieldId);
					return __ret;
				}
				set {
					if (bжж0436043604360436_jfieldId == IntPtr.Zero)
						bжж0436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжж0436043604360436", "Z");
					try {
						JNIEnv.SetField (Handle, bжж0436043604360436_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr bжжж043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bжжж043604360436")]
			public double Bжжж043604360436 {
				get {
					if (bжжж043604360436_jfieldId == IntPtr.Zero)
						bжжж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжж043604360436", "D");
					double __ret = JNIEnv.GetDoubleField (Handle, bжжж043604360436_jfieldId);
					return __ret;
				}
				set {
					if (bжжж043604360436_jfieldId == IntPtr.Zero)
						bжжж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bжжж043604360436", "D");
					try {
						JNIEnv.SetField (Handle, bжжж043604360436_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr b04360436ж043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04360436ж043604360436")]
			public bool B04360436ж043604360436 {
				get {
					if (b04360436ж043604360436_jfieldId == IntPtr.Zero)
						b04360436ж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436ж043604360436", "Z");
					bool __ret = JNIEnv.GetBooleanField (Handle, b04360436ж043604360436_jfieldId);
					return __ret;
				}
				set {
					if (b04360436ж043604360436_jfieldId == IntPtr.Zero)
						b04360436ж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b04360436ж043604360436", "Z");
					try {
						JNIEnv.SetField (Handle, b04360436ж043604360436_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr b0436жж043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0436жж043604360436")]
			public double B0436жж043604360436 {
				get {
					if (b0436жж043604360436_jfieldId == IntPtr.Zero)
						b0436жж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жж043604360436", "D");
					double __ret = JNIEnv.GetDoubleField (Handle, b0436жж043604360436_jfieldId);
					return __ret;
				}
				set {
					if (b0436жж043604360436_jfieldId == IntPtr.Zero)
						b0436жж043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436жж043604360436", "D");
					try {
						JNIEnv.SetField (Handle, b0436жж043604360436_jfieldId, value);
					} finally {
					}
				}
			}


			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			protected override global::System.Type ThresholdType {
				get { return typeof (GenericLocation); }
			}

			/// <summary>
			/// Wraps an existing GenericLocation Java object without creating one.
			/// </summary>
			protected GenericLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}
	}
}
