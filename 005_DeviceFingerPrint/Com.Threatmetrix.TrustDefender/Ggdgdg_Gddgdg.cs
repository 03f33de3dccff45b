/*
 * Wraps a nested Java class built from four ints and a boolean, and exposes five Java fields, four
 * int and one boolean, as read-write properties. The constructor creates the Java object in two
 * steps so that a managed subclass gets its own Java peer. Each property resolves its field ID
 * once and then reads or writes the live Java object, keeping no value on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	public partial class Ggdgdg {

		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ggdgdg$gddgdg", DoNotGenerateAcw=true)]
		public class Gddgdg : global::Java.Lang.Object {

			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Resolved on first use and cached in java_class_handle.
					return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ggdgdg$gddgdg", ref java_class_handle);
				}
			}

			/// <summary>
			/// Constructor ID cache. (IIIIZ)V means four ints and a boolean returning void,
			/// matching the managed parameters in order.
			/// </summary>
			static IntPtr id_ctor_IIIIZ;
			[Register (".ctor", "(IIIIZ)V", "")]
			public unsafe Gddgdg (int p0, int p1, int p2, int p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means this object is being bound to an existing
				// Java instance, so no new one is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// All five arguments are primitives copied into JValue slots, so there is
					// nothing to keep alive or delete and the finally block is empty.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					// A managed subclass gets its Java object from its own Java type, located by
					// signature, in the same start-then-finish order.
					if (GetType () != typeof (Gddgdg)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(IIIIZ)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(IIIIZ)V", __args);
						return;
					}

					if (id_ctor_IIIIZ == IntPtr.Zero)
						id_ctor_IIIIZ = JNIEnv.GetMethodID (class_ref, "<init>", "(IIIIZ)V");

					// StartCreateInstance allocates the object and SetHandle binds the wrapper,
					// then FinishCreateInstance runs the Java constructor. This way the wrapper is
					// live before any Java constructor code calls back.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_IIIIZ, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIIIZ, __args);
				} finally {
				}
			}

			/// <summary>
			/// Int field read straight from the Java object; how the constructor arguments reach it
			/// is decided by the Java constructor.
			/// </summary>
			static IntPtr b04110411Б0411Б0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411Б0411Б0411")]
			public int B04110411Б0411Б0411 {
				get {
					if (b04110411Б0411Б0411_jfieldId == IntPtr.Zero)
						b04110411Б0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б0411Б0411", "I");
					int __ret = JNIEnv.GetIntField (Handle, b04110411Б0411Б0411_jfieldId);
					return __ret;
				}
				set {
					if (b04110411Б0411Б0411_jfieldId == IntPtr.Zero)
						b04110411Б0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б0411Б0411", "I");
					try {
						JNIEnv.SetField (Handle, b04110411Б0411Б0411_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr b0411ББ0411Б0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411ББ0411Б0411")]
			public int B0411ББ0411Б0411 {
				get {
					if (b0411ББ0411Б0411_jfieldId == IntPtr.Zero)
						b0411ББ0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ0411Б0411", "I");
					int __ret = JNIEnv.GetIntField (Handle, b0411ББ0411Б0411_jfieldId);
					return __ret;
				}
				set {
					if (b0411ББ0411Б0411_jfieldId == IntPtr.Zero)
						b0411ББ0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ0411Б0411", "I");
					try {
						JNIEnv.SetField (Handle, b0411ББ0411Б0411_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr bБ0411Б0411Б0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411Б0411Б0411")]
			public int BБ0411Б0411Б0411 {
				get {
					if (bБ0411Б0411Б0411_jfieldId == IntPtr.Zero)
						bБ0411Б0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б0411Б0411", "I");
					int __ret = JNIEnv.GetIntField (Handle, bБ0411Б0411Б0411_jfieldId);
					return __ret;
				}
				set {
					if (bБ0411Б0411Б0411_jfieldId == IntPtr.Zero)
						bБ0411Б0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б0411Б0411", "I");
					try {
						JNIEnv.SetField (Handle, bБ0411Б0411Б0411_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// The one boolean field, descriptor Z, read and written in place.
			/// </summary>
			static IntPtr bББ04110411Б0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ04110411Б0411")]
			public bool BББ04110411Б0411 {
				get {
					if (bББ04110411Б0411_jfieldId == IntPtr.Zero)
						bББ04110411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ04110411Б0411", "Z");
					bool __ret = JNIEnv.GetBooleanField (Handle, bББ04110411Б0411_jfieldId);
					return __ret;
				}
				set {
					if (bББ04110411Б0411_jfieldId == IntPtr.Zero)
						bББ04110411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ04110411Б0411", "Z");
					try {
						JNIEnv.SetField (Handle, bББ04110411Б0411_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr bБББ0411Б0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБББ0411Б0411")]
			public int BБББ0411Б0411 {
				get {
					if (bБББ0411Б0411_jfieldId == IntPtr.Zero)
						bБББ0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ0411Б0411", "I");
					int __ret = JNIEnv.GetIntField (Handle, bБББ0411Б0411_jfieldId);
					return __ret;
				}
				set {
					if (bБББ0411Б0411_jfieldId == IntPtr.Zero)
						bБББ0411Б0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ0411Б0411", "I");
					try {
						JNIEnv.SetField (Handle, bБББ0411Б0411_jfieldId, value);
					} finally {
					}
				}
			}


			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			protected override global::System.Type ThresholdType {
				get { return typeof (Gddgdg); }
			}

			/// <summary>
			/// Wraps an existing Java object, such as the one returned when the Gddgdg field of a
			/// Dgdgdg is read.
			/// </summary>
			protected Gddgdg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}
	}
}
