/*
 * Binds a Java class nested inside the one Ggdgdg wraps. Its public constructor takes an instance
 * of that outer class, so creating a Dgdgdg from managed code needs an existing Ggdgdg. Most
 * members are field accessors: each resolves its field ID once against class_ref and then reads or
 * writes the Java object through Handle, or the Java class for static fields, so every read sees
 * the current Java value. Several fields hold other wrappers, among them a SelinuxMode, a Gddgdg
 * and a Ggdgdg. BГ0413ГГГГГ and Bы044B044B044B044B044B044B are virtual and carry callback pairs
 * for managed overrides, while the static int methods are called on the class with no dispatch
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender {
	public partial class Ggdgdg {

		/// <summary>
		/// DoNotGenerateAcw tells the Android build that this Java class already exists, so no Java
		/// callable wrapper is made for the type. The path uses $ because that is how JNI names
		/// nested classes.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/ggdgdg$dgdgdg", DoNotGenerateAcw=true)]
		public class Dgdgdg : global::Java.Lang.Object {

			/// <summary>
			/// Separate from Ggdgdg's java_class_handle, so the nested class caches its own JNI
			/// handle.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Resolves ggdgdg$dgdgdg on first use and returns the stored handle
					// afterwards. Every field, method and constructor ID in this class is looked
					// up against it.
					return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/ggdgdg$dgdgdg", ref java_class_handle);
				}
			}

			/// <summary>
			/// Constructor ID cache, used only when the exact Dgdgdg type is being built.
			/// </summary>
			static IntPtr id_ctor_Lcom_threatmetrix_TrustDefender_ggdgdg_;
			/// <summary>
			/// A non-static Java inner class receives its enclosing instance as the first
			/// constructor argument, which is why the signature takes a ggdgdg and the managed
			/// constructor takes __self. The base call passes IntPtr.Zero, so no Java object exists
			/// until the steps below create one.
			/// </summary>
			[Register (".ctor", "(Lcom/threatmetrix/TrustDefender/ggdgdg;)V", "")]
			public unsafe Dgdgdg (global::Com.Threatmetrix.TrustDefender.Ggdgdg __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when this managed object is being attached to a Java
				// object created on the Java side. Returning here avoids making a second Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __args = stackalloc JValue [1];
					// JValue takes the outer wrapper's handle. __self is kept alive in finally, so
					// that handle stays valid until the Java constructor has finished.
					__args [0] = new JValue (__self);
					// A managed subclass must get an instance of its own Java peer class rather
					// than of ggdgdg$dgdgdg. Creation therefore goes by the runtime type and a
					// signature string instead of the cached constructor ID.
					if (GetType () != typeof (Dgdgdg)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Creation is split in two. StartCreateInstance allocates the Java object
						// and SetHandle binds it to this wrapper before FinishCreateInstance runs
						// the Java constructor, so any call the constructor makes back into
						// managed code already finds this object.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						return;
					}

					// For the exact type, the constructor ID is resolved once and cached.
					if (id_ctor_Lcom_threatmetrix_TrustDefender_ggdgdg_ == IntPtr.Zero)
						id_ctor_Lcom_threatmetrix_TrustDefender_ggdgdg_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/threatmetrix/TrustDefender/ggdgdg;)V");

					// The same two-step sequence, run against class_ref and the cached ID;
					// TransferLocalRef lets the wrapper own the new object's reference.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ggdgdg_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_threatmetrix_TrustDefender_ggdgdg_, __args);
				} finally {
					GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Static int method of the nested class, called on class_ref with no arguments; the
			/// result is returned as is.
			/// </summary>
			static IntPtr id_b044B044Bы044B044B044B044B;
			[Register ("b044B044Bы044B044B044B044B", "()I", "")]
			public static int B044B044Bы044B044B044B044B ()
			{
				if (id_b044B044Bы044B044B044B044B == IntPtr.Zero)
					id_b044B044Bы044B044B044B044B = JNIEnv.GetStaticMethodID (class_ref, "b044B044Bы044B044B044B044B", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b044B044Bы044B044B044B044B);
					return __ret;
				} finally {
				}
			}

			static IntPtr b0436ж0436043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0436ж0436043604360436")]
			public int B0436ж0436043604360436 {
				get {
					if (b0436ж0436043604360436_jfieldId == IntPtr.Zero)
						b0436ж0436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436ж0436043604360436", "I");
					int __ret = JNIEnv.GetIntField (Handle, b0436ж0436043604360436_jfieldId);
					return __ret;
				}
				set {
					if (b0436ж0436043604360436_jfieldId == IntPtr.Zero)
						b0436ж0436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "b0436ж0436043604360436", "I");
					try {
						JNIEnv.SetField (Handle, b0436ж0436043604360436_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field of this Java object. Each get reads the current Java value and returns
			/// a new managed string, so changes made from Java show up on the next read.
			/// </summary>
			static IntPtr b04110411041104110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411041104110411Б")]
			public string B04110411041104110411Б {
				get {
					if (b04110411041104110411Б_jfieldId == IntPtr.Zero)
						b04110411041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411041104110411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b04110411041104110411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b04110411041104110411Б_jfieldId == IntPtr.Zero)
						b04110411041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411041104110411Б", "Ljava/lang/String;");
					// The setter builds a Java string, stores it, and deletes its local reference
					// in finally, since the Java field keeps the string alive on its own.
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b04110411041104110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Instance int field; reads and writes go straight to the Java object, so a value set
			/// here is the one Java code reads next.
			/// </summary>
			static IntPtr b0411БББББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411БББББ")]
			public int B0411БББББ {
				get {
					if (b0411БББББ_jfieldId == IntPtr.Zero)
						b0411БББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411БББББ", "I");
					int __ret = JNIEnv.GetIntField (Handle, b0411БББББ_jfieldId);
					return __ret;
				}
				set {
					if (b0411БББББ_jfieldId == IntPtr.Zero)
						b0411БББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411БББББ", "I");
					try {
						JNIEnv.SetField (Handle, b0411БББББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field read and written like the one above, with the temporary Java string
			/// released after every write.
			/// </summary>
			static IntPtr bБ0411041104110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411041104110411Б")]
			public string BБ0411041104110411Б {
				get {
					if (bБ0411041104110411Б_jfieldId == IntPtr.Zero)
						bБ0411041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411041104110411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ0411041104110411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ0411041104110411Б_jfieldId == IntPtr.Zero)
						bБ0411041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411041104110411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБ0411041104110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Class-wide int, read and written through class_ref, so it is shared by all Dgdgdg
			/// objects and by Java. For example, after a write of 4 from anywhere, every later read
			/// returns 4.
			/// </summary>
			static IntPtr bБ0411БББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411БББ0411")]
			public static int BБ0411БББ0411 {
				get {
					if (bБ0411БББ0411_jfieldId == IntPtr.Zero)
						bБ0411БББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bБ0411БББ0411", "I");
					int __ret = JNIEnv.GetStaticIntField (class_ref, bБ0411БББ0411_jfieldId);
					return __ret;
				}
				set {
					if (bБ0411БББ0411_jfieldId == IntPtr.Zero)
						bБ0411БББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bБ0411БББ0411", "I");
					try {
						JNIEnv.SetStaticField (class_ref, bБ0411БББ0411_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Instance int field with no caching on the managed side.
			/// </summary>
			static IntPtr bБ0411ББББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411ББББ")]
			public int BБ0411ББББ {
				get {
					if (bБ0411ББББ_jfieldId == IntPtr.Zero)
						bБ0411ББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411ББББ", "I");
					int __ret = JNIEnv.GetIntField (Handle, bБ0411ББББ_jfieldId);
					return __ret;
				}
				set {
					if (bБ0411ББББ_jfieldId == IntPtr.Zero)
						bБ0411ББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411ББББ", "I");
					try {
						JNIEnv.SetField (Handle, bБ0411ББББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Holds a SelinuxMode value. The descriptor names ggdgdg$SelinuxMode, the Java enum
			/// wrapped by the SelinuxMode nested class.
			/// </summary>
			static IntPtr b04110411Б04110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411Б04110411Б")]
			public global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode B04110411Б04110411Б {
				get {
					if (b04110411Б04110411Б_jfieldId == IntPtr.Zero)
						b04110411Б04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б04110411Б", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b04110411Б04110411Б_jfieldId);
					// The getter wraps whichever enum constant the Java field holds; the static
					// properties on SelinuxMode read the same Java constants.
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.SelinuxMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b04110411Б04110411Б_jfieldId == IntPtr.Zero)
						b04110411Б04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б04110411Б", "Lcom/threatmetrix/TrustDefender/ggdgdg$SelinuxMode;");
					// Assigning a constant taken from SelinuxMode's static properties stores that
					// Java enum object in the field. The local reference made for it is deleted
					// once SetField has run.
					IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, b04110411Б04110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Object field of type kkkmkk; the wrapper returned by the getter takes ownership of
			/// the local reference.
			/// </summary>
			static IntPtr bБ0411Б04110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411Б04110411Б")]
			public global::Com.Threatmetrix.TrustDefender.Kkkmkk BБ0411Б04110411Б {
				get {
					if (bБ0411Б04110411Б_jfieldId == IntPtr.Zero)
						bБ0411Б04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б04110411Б", "Lcom/threatmetrix/TrustDefender/kkkmkk;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ0411Б04110411Б_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkmkk> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ0411Б04110411Б_jfieldId == IntPtr.Zero)
						bБ0411Б04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б04110411Б", "Lcom/threatmetrix/TrustDefender/kkkmkk;");
					IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, bБ0411Б04110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field; every write allocates a Java string that is released right after
			/// SetField.
			/// </summary>
			static IntPtr bБББ04110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБББ04110411Б")]
			public string BБББ04110411Б {
				get {
					if (bБББ04110411Б_jfieldId == IntPtr.Zero)
						bБББ04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ04110411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБББ04110411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБББ04110411Б_jfieldId == IntPtr.Zero)
						bБББ04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ04110411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБББ04110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field, converted to a managed string on every read.
			/// </summary>
			static IntPtr bБ0411ББ0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411ББ0411Б")]
			public string BБ0411ББ0411Б {
				get {
					if (bБ0411ББ0411Б_jfieldId == IntPtr.Zero)
						bБ0411ББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411ББ0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ0411ББ0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ0411ББ0411Б_jfieldId == IntPtr.Zero)
						bБ0411ББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411ББ0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБ0411ББ0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field; a get after a set returns an equal but separate managed string.
			/// </summary>
			static IntPtr b0411ББ04110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411ББ04110411Б")]
			public string B0411ББ04110411Б {
				get {
					if (b0411ББ04110411Б_jfieldId == IntPtr.Zero)
						b0411ББ04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ04110411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411ББ04110411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411ББ04110411Б_jfieldId == IntPtr.Zero)
						b0411ББ04110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ04110411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411ББ04110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field read fresh from the Java object each time.
			/// </summary>
			static IntPtr b0411БББ0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411БББ0411Б")]
			public string B0411БББ0411Б {
				get {
					if (b0411БББ0411Б_jfieldId == IntPtr.Zero)
						b0411БББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411БББ0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411БББ0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411БББ0411Б_jfieldId == IntPtr.Zero)
						b0411БББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411БББ0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411БББ0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Field typed as the outer class, holding a reference to a Ggdgdg object. The getter
			/// wraps that object, and the setter stores the Java object behind the given wrapper.
			/// </summary>
			static IntPtr b0411ББББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411ББББ0411")]
			public global::Com.Threatmetrix.TrustDefender.Ggdgdg B0411ББББ0411 {
				get {
					if (b0411ББББ0411_jfieldId == IntPtr.Zero)
						b0411ББББ0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББББ0411", "Lcom/threatmetrix/TrustDefender/ggdgdg;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411ББББ0411_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411ББББ0411_jfieldId == IntPtr.Zero)
						b0411ББББ0411_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББББ0411", "Lcom/threatmetrix/TrustDefender/ggdgdg;");
					IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, b0411ББББ0411_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Holds a Gddgdg Java object. A Gddgdg built with its five-argument constructor can be
			/// assigned here, in which case its Java object, not the managed wrapper, is what gets
			/// stored.
			/// </summary>
			static IntPtr bББ041104110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ041104110411Б")]
			public global::Com.Threatmetrix.TrustDefender.Ggdgdg.Gddgdg BББ041104110411Б {
				get {
					if (bББ041104110411Б_jfieldId == IntPtr.Zero)
						bББ041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ041104110411Б", "Lcom/threatmetrix/TrustDefender/ggdgdg$gddgdg;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bББ041104110411Б_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Gddgdg> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bББ041104110411Б_jfieldId == IntPtr.Zero)
						bББ041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ041104110411Б", "Lcom/threatmetrix/TrustDefender/ggdgdg$gddgdg;");
					IntPtr __jnienv_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, bББ041104110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field with the same conversion and cleanup on both paths.
			/// </summary>
			static IntPtr bББ04110411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ04110411ББ")]
			public string BББ04110411ББ {
				get {
					if (bББ04110411ББ_jfieldId == IntPtr.Zero)
						bББ04110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ04110411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bББ04110411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bББ04110411ББ_jfieldId == IntPtr.Zero)
						bББ04110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ04110411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bББ04110411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field, stored on the Java object rather than in managed memory.
			/// </summary>
			static IntPtr bББ0411Б0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ0411Б0411Б")]
			public string BББ0411Б0411Б {
				get {
					if (bББ0411Б0411Б_jfieldId == IntPtr.Zero)
						bББ0411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ0411Б0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bББ0411Б0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bББ0411Б0411Б_jfieldId == IntPtr.Zero)
						bББ0411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ0411Б0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bББ0411Б0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Static int field of the nested class, shared by every instance.
			/// </summary>
			static IntPtr bББ0411ББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ0411ББ0411")]
			public static int BББ0411ББ0411 {
				get {
					if (bББ0411ББ0411_jfieldId == IntPtr.Zero)
						bББ0411ББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bББ0411ББ0411", "I");
					int __ret = JNIEnv.GetStaticIntField (class_ref, bББ0411ББ0411_jfieldId);
					return __ret;
				}
				set {
					if (bББ0411ББ0411_jfieldId == IntPtr.Zero)
						bББ0411ББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bББ0411ББ0411", "I");
					try {
						JNIEnv.SetStaticField (class_ref, bББ0411ББ0411_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// J field: a 64-bit long read and written without narrowing, so a value such as
			/// 5000000000, above the int range, round-trips unchanged.
			/// </summary>
			static IntPtr bББ0411БББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББ0411БББ")]
			public long BББ0411БББ {
				get {
					if (bББ0411БББ_jfieldId == IntPtr.Zero)
						bББ0411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ0411БББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, bББ0411БББ_jfieldId);
					return __ret;
				}
				set {
					if (bББ0411БББ_jfieldId == IntPtr.Zero)
						bББ0411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bББ0411БББ", "J");
					try {
						JNIEnv.SetField (Handle, bББ0411БББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Another 64-bit long field, passed straight through with no references to release.
			/// </summary>
			static IntPtr bБББ0411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБББ0411ББ")]
			public long BБББ0411ББ {
				get {
					if (bБББ0411ББ_jfieldId == IntPtr.Zero)
						bБББ0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ0411ББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, bБББ0411ББ_jfieldId);
					return __ret;
				}
				set {
					if (bБББ0411ББ_jfieldId == IntPtr.Zero)
						bБББ0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББ0411ББ", "J");
					try {
						JNIEnv.SetField (Handle, bБББ0411ББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field with a new Java string created per write.
			/// </summary>
			static IntPtr bББББ0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bББББ0411Б")]
			public string BББББ0411Б {
				get {
					if (bББББ0411Б_jfieldId == IntPtr.Zero)
						bББББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББББ0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bББББ0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bББББ0411Б_jfieldId == IntPtr.Zero)
						bББББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bББББ0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bББББ0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field, converted on every read.
			/// </summary>
			static IntPtr bБББББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБББББ0411")]
			public string BБББББ0411 {
				get {
					if (bБББББ0411_jfieldId == IntPtr.Zero)
						bБББББ0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББББ0411", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБББББ0411_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБББББ0411_jfieldId == IntPtr.Zero)
						bБББББ0411_jfieldId = JNIEnv.GetFieldID (class_ref, "bБББББ0411", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБББББ0411_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Instance int field, read directly with GetIntField.
			/// </summary>
			static IntPtr bж04360436043604360436_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bж04360436043604360436")]
			public int Bж04360436043604360436 {
				get {
					if (bж04360436043604360436_jfieldId == IntPtr.Zero)
						bж04360436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж04360436043604360436", "I");
					int __ret = JNIEnv.GetIntField (Handle, bж04360436043604360436_jfieldId);
					return __ret;
				}
				set {
					if (bж04360436043604360436_jfieldId == IntPtr.Zero)
						bж04360436043604360436_jfieldId = JNIEnv.GetFieldID (class_ref, "bж04360436043604360436", "I");
					try {
						JNIEnv.SetField (Handle, bж04360436043604360436_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field; its setter deletes the temporary reference even when SetField throws.
			/// </summary>
			static IntPtr b0411041104110411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411041104110411ББ")]
			public string B0411041104110411ББ {
				get {
					if (b0411041104110411ББ_jfieldId == IntPtr.Zero)
						b0411041104110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411041104110411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411041104110411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411041104110411ББ_jfieldId == IntPtr.Zero)
						b0411041104110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411041104110411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411041104110411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field of this Java object.
			/// </summary>
			static IntPtr b041104110411Б0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b041104110411Б0411Б")]
			public string B041104110411Б0411Б {
				get {
					if (b041104110411Б0411Б_jfieldId == IntPtr.Zero)
						b041104110411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b041104110411Б0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b041104110411Б0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b041104110411Б0411Б_jfieldId == IntPtr.Zero)
						b041104110411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b041104110411Б0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b041104110411Б0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Long field, read as a full 64-bit value.
			/// </summary>
			static IntPtr b041104110411БББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b041104110411БББ")]
			public long B041104110411БББ {
				get {
					if (b041104110411БББ_jfieldId == IntPtr.Zero)
						b041104110411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b041104110411БББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, b041104110411БББ_jfieldId);
					return __ret;
				}
				set {
					if (b041104110411БББ_jfieldId == IntPtr.Zero)
						b041104110411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b041104110411БББ", "J");
					try {
						JNIEnv.SetField (Handle, b041104110411БББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field, read and written in place on the Java object.
			/// </summary>
			static IntPtr b04110411Б0411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411Б0411ББ")]
			public string B04110411Б0411ББ {
				get {
					if (b04110411Б0411ББ_jfieldId == IntPtr.Zero)
						b04110411Б0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б0411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b04110411Б0411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b04110411Б0411ББ_jfieldId == IntPtr.Zero)
						b04110411Б0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411Б0411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b04110411Б0411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field; the value lives only in Java between accesses.
			/// </summary>
			static IntPtr b04110411ББ0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411ББ0411Б")]
			public string B04110411ББ0411Б {
				get {
					if (b04110411ББ0411Б_jfieldId == IntPtr.Zero)
						b04110411ББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411ББ0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b04110411ББ0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b04110411ББ0411Б_jfieldId == IntPtr.Zero)
						b04110411ББ0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411ББ0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b04110411ББ0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Static int field reached through class_ref; a write replaces the value for every
			/// instance.
			/// </summary>
			static IntPtr b04110411БББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411БББ0411")]
			public static int B04110411БББ0411 {
				get {
					if (b04110411БББ0411_jfieldId == IntPtr.Zero)
						b04110411БББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04110411БББ0411", "I");
					int __ret = JNIEnv.GetStaticIntField (class_ref, b04110411БББ0411_jfieldId);
					return __ret;
				}
				set {
					if (b04110411БББ0411_jfieldId == IntPtr.Zero)
						b04110411БББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04110411БББ0411", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b04110411БББ0411_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Instance int field.
			/// </summary>
			static IntPtr b04110411ББББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b04110411ББББ")]
			public int B04110411ББББ {
				get {
					if (b04110411ББББ_jfieldId == IntPtr.Zero)
						b04110411ББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411ББББ", "I");
					int __ret = JNIEnv.GetIntField (Handle, b04110411ББББ_jfieldId);
					return __ret;
				}
				set {
					if (b04110411ББББ_jfieldId == IntPtr.Zero)
						b04110411ББББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04110411ББББ", "I");
					try {
						JNIEnv.SetField (Handle, b04110411ББББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field with the usual conversion and cleanup.
			/// </summary>
			static IntPtr b0411Б041104110411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411Б041104110411Б")]
			public string B0411Б041104110411Б {
				get {
					if (b0411Б041104110411Б_jfieldId == IntPtr.Zero)
						b0411Б041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б041104110411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411Б041104110411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411Б041104110411Б_jfieldId == IntPtr.Zero)
						b0411Б041104110411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б041104110411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411Б041104110411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field read fresh on each access.
			/// </summary>
			static IntPtr b0411Б04110411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411Б04110411ББ")]
			public string B0411Б04110411ББ {
				get {
					if (b0411Б04110411ББ_jfieldId == IntPtr.Zero)
						b0411Б04110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б04110411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411Б04110411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411Б04110411ББ_jfieldId == IntPtr.Zero)
						b0411Б04110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б04110411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411Б04110411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field; a write becomes visible to Java as soon as SetField returns.
			/// </summary>
			static IntPtr b0411Б0411Б0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411Б0411Б0411Б")]
			public string B0411Б0411Б0411Б {
				get {
					if (b0411Б0411Б0411Б_jfieldId == IntPtr.Zero)
						b0411Б0411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б0411Б0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, b0411Б0411Б0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (b0411Б0411Б0411Б_jfieldId == IntPtr.Zero)
						b0411Б0411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б0411Б0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, b0411Б0411Б0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Static int field of the nested class.
			/// </summary>
			static IntPtr b0411Б0411ББ0411_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411Б0411ББ0411")]
			public static int B0411Б0411ББ0411 {
				get {
					if (b0411Б0411ББ0411_jfieldId == IntPtr.Zero)
						b0411Б0411ББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0411Б0411ББ0411", "I");
					int __ret = JNIEnv.GetStaticIntField (class_ref, b0411Б0411ББ0411_jfieldId);
					return __ret;
				}
				set {
					if (b0411Б0411ББ0411_jfieldId == IntPtr.Zero)
						b0411Б0411ББ0411_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0411Б0411ББ0411", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b0411Б0411ББ0411_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Long field, with no conversion beyond the 64-bit copy.
			/// </summary>
			static IntPtr b0411Б0411БББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411Б0411БББ")]
			public long B0411Б0411БББ {
				get {
					if (b0411Б0411БББ_jfieldId == IntPtr.Zero)
						b0411Б0411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б0411БББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, b0411Б0411БББ_jfieldId);
					return __ret;
				}
				set {
					if (b0411Б0411БББ_jfieldId == IntPtr.Zero)
						b0411Б0411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411Б0411БББ", "J");
					try {
						JNIEnv.SetField (Handle, b0411Б0411БББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Long field read and written directly on the Java object.
			/// </summary>
			static IntPtr b0411ББ0411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("b0411ББ0411ББ")]
			public long B0411ББ0411ББ {
				get {
					if (b0411ББ0411ББ_jfieldId == IntPtr.Zero)
						b0411ББ0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ0411ББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, b0411ББ0411ББ_jfieldId);
					return __ret;
				}
				set {
					if (b0411ББ0411ББ_jfieldId == IntPtr.Zero)
						b0411ББ0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0411ББ0411ББ", "J");
					try {
						JNIEnv.SetField (Handle, b0411ББ0411ББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field of this Java object.
			/// </summary>
			static IntPtr bБ041104110411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ041104110411ББ")]
			public string BБ041104110411ББ {
				get {
					if (bБ041104110411ББ_jfieldId == IntPtr.Zero)
						bБ041104110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ041104110411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ041104110411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ041104110411ББ_jfieldId == IntPtr.Zero)
						bБ041104110411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ041104110411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБ041104110411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// String field; every read makes a new managed string.
			/// </summary>
			static IntPtr bБ04110411Б0411Б_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ04110411Б0411Б")]
			public string BБ04110411Б0411Б {
				get {
					if (bБ04110411Б0411Б_jfieldId == IntPtr.Zero)
						bБ04110411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ04110411Б0411Б", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ04110411Б0411Б_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ04110411Б0411Б_jfieldId == IntPtr.Zero)
						bБ04110411Б0411Б_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ04110411Б0411Б", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБ04110411Б0411Б_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}

			/// <summary>
			/// Long field, kept as a full 64-bit value in both directions.
			/// </summary>
			static IntPtr bБ04110411БББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ04110411БББ")]
			public long BБ04110411БББ {
				get {
					if (bБ04110411БББ_jfieldId == IntPtr.Zero)
						bБ04110411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ04110411БББ", "J");
					long __ret = JNIEnv.GetLongField (Handle, bБ04110411БББ_jfieldId);
					return __ret;
				}
				set {
					if (bБ04110411БББ_jfieldId == IntPtr.Zero)
						bБ04110411БББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ04110411БББ", "J");
					try {
						JNIEnv.SetField (Handle, bБ04110411БББ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// String field, with its temporary Java string released after each write.
			/// </summary>
			static IntPtr bБ0411Б0411ББ_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("bБ0411Б0411ББ")]
			public string BБ0411Б0411ББ {
				get {
					if (bБ0411Б0411ББ_jfieldId == IntPtr.Zero)
						bБ0411Б0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б0411ББ", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bБ0411Б0411ББ_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bБ0411Б0411ББ_jfieldId == IntPtr.Zero)
						bБ0411Б0411ББ_jfieldId = JNIEnv.GetFieldID (class_ref, "bБ0411Б0411ББ", "Ljava/lang/String;");
					IntPtr __jnienv_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, bБ0411Б0411ББ_jfieldId, __jnienv_value);
					} finally {
						JNIEnv.DeleteLocalRef (__jnienv_value);
					}
				}
			}


			/// <summary>
			/// These identify the wrapper as ggdgdg$dgdgdg and Dgdgdg. The two virtual methods
			/// compare GetType() with ThresholdType to detect managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			protected override global::System.Type ThresholdType {
				get { return typeof (Dgdgdg); }
			}

			/// <summary>
			/// Wraps a Java object that already exists, such as a Dgdgdg returned from Ggdgdg's
			/// methods or fields; it creates no new Java object.
			/// </summary>
			protected Dgdgdg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the callback delegate for BГ0413ГГГГГ, built on first request.
			/// </summary>
			static Delegate cb_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// The runtime asks for this handler, by the name in the Register attribute, when a
			/// Java peer of a managed subclass registers the native method that forwards Java calls
			/// of bГ0413ГГГГГ to the managed override.
			/// </summary>
			static Delegate GetBГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_Handler ()
			{
				if (cb_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_ == null)
					cb_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_BГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_);
				return cb_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_;
			}

			static IntPtr n_BГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
			{
				global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Threatmetrix.TrustDefender.Mmkmmm p0;
				// Each JNI argument is wrapped with DoNotTransfer because the Java caller owns
				// those references for the duration of the call.
				p0 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mmkmmm> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1;
				p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2;
				p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Com.Threatmetrix.TrustDefender.Ggdgdg.GenericLocation p3;
				p3 = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.GenericLocation> (native_p3, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string> p4;
				// FromJniHandle presents the java.util.Map as a string dictionary to the managed
				// override.
				p4 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p4, JniHandleOwnership.DoNotTransfer);
				// Calls through the virtual method so the override runs, then returns a new local
				// reference to its Kkkkxx result to Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BГ0413ГГГГГ (p0, p1, p2, p3, p4));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Virtual-path method ID cache. The descriptor lists five parameters and a kkkkxx
			/// result, in the same order as the managed parameters.
			/// </summary>
			static IntPtr id_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_;
			[Register ("bГ0413ГГГГГ", "(Lcom/threatmetrix/TrustDefender/mmkmmm;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/ggdgdg$GenericLocation;Ljava/util/Map;)Lcom/threatmetrix/TrustDefender/kkkkxx;", "GetBГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_Handler")]
			public virtual unsafe global::Com.Threatmetrix.TrustDefender.Kkkkxx BГ0413ГГГГГ (global::Com.Threatmetrix.TrustDefender.Mmkmmm p0, string p1, string p2, global::Com.Threatmetrix.TrustDefender.Ggdgdg.GenericLocation p3, global::System.Collections.Generic.IDictionary<string, string> p4)
			{
				if (id_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_ == IntPtr.Zero)
					id_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "bГ0413ГГГГГ", "(Lcom/threatmetrix/TrustDefender/mmkmmm;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/ggdgdg$GenericLocation;Ljava/util/Map;)Lcom/threatmetrix/TrustDefender/kkkkxx;");
				// The string and dictionary arguments get new local references here, while p0 and
				// p3 are wrappers and pass the handles they already have.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// ToLocalJniHandle turns the IDictionary into a local reference to a
				// java.util.Map, the type the Java signature declares.
				IntPtr native_p4 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p4);
				global::Com.Threatmetrix.TrustDefender.Kkkkxx __ret;
				try {
					// Five JValue slots are filled in descriptor order. Swapping p1 and p2 would
					// go unnoticed because both are strings, so the order matters.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (native_p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (native_p4);
					// For the exact type, a normal virtual call is made. For a managed subclass, a
					// non-virtual call goes to this class's Java method, so a base call from an
					// override does not loop back into itself; that branch looks up its method ID
					// on each call.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (JNIEnv.CallObjectMethod  (Handle, id_bГ0413ГГГГГ_Lcom_threatmetrix_TrustDefender_mmkmmm_Ljava_lang_String_Ljava_lang_String_Lcom_threatmetrix_TrustDefender_ggdgdg_GenericLocation_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Kkkkxx> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bГ0413ГГГГГ", "(Lcom/threatmetrix/TrustDefender/mmkmmm;Ljava/lang/String;Ljava/lang/String;Lcom/threatmetrix/TrustDefender/ggdgdg$GenericLocation;Ljava/util/Map;)Lcom/threatmetrix/TrustDefender/kkkkxx;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The three local references made above are released even when the Java method
					// throws.
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				// Keeps the wrapper and dictionary arguments reachable until Java has returned, so
				// their Java handles are not released during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				return __ret;
			}

			static Delegate cb_bы044B044B044B044B044B044B;
#pragma warning disable 0169
			/// <summary>
			/// Cached and handed out like the handler above; it serves the string-returning method
			/// below.
			/// </summary>
			static Delegate GetBы044B044B044B044B044B044BHandler ()
			{
				if (cb_bы044B044B044B044B044B044B == null)
					cb_bы044B044B044B044B044B044B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Bы044B044B044B044B044B044B);
				return cb_bы044B044B044B044B044B044B;
			}

			static IntPtr n_Bы044B044B044B044B044B044B (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Ggdgdg.Dgdgdg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the override's managed string into a java.lang.String local reference
				// that Java receives.
				IntPtr __ret = JNIEnv.NewString (__this.Bы044B044B044B044B044B044B ());
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_bы044B044B044B044B044B044B;
			[Register ("bы044B044B044B044B044B044B", "()Ljava/lang/String;", "GetBы044B044B044B044B044B044BHandler")]
			public virtual unsafe string Bы044B044B044B044B044B044B ()
			{
				if (id_bы044B044B044B044B044B044B == IntPtr.Zero)
					id_bы044B044B044B044B044B044B = JNIEnv.GetMethodID (class_ref, "bы044B044B044B044B044B044B", "()Ljava/lang/String;");
				try {
					// Same dispatch rule as BГ0413ГГГГГ; GetString converts the returned local
					// reference and releases it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_bы044B044B044B044B044B044B), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bы044B044B044B044B044B044B", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Static int method; like the other static methods it has no handler in its Register
			/// attribute, since it cannot be overridden.
			/// </summary>
			static IntPtr id_bы044Bы044B044B044B044B;
			[Register ("bы044Bы044B044B044B044B", "()I", "")]
			public static int Bы044Bы044B044B044B044B ()
			{
				if (id_bы044Bы044B044B044B044B == IntPtr.Zero)
					id_bы044Bы044B044B044B044B = JNIEnv.GetStaticMethodID (class_ref, "bы044Bы044B044B044B044B", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bы044Bы044B044B044B044B);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Another static int method, resolved once and then called on class_ref.
			/// </summary>
			static IntPtr id_bыы044B044B044B044B044B;
			[Register ("bыы044B044B044B044B044B", "()I", "")]
			public static int Bыы044B044B044B044B044B ()
			{
				if (id_bыы044B044B044B044B044B == IntPtr.Zero)
					id_bыы044B044B044B044B044B = JNIEnv.GetStaticMethodID (class_ref, "bыы044B044B044B044B044B", "()I");
				try {
					int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bыы044B044B044B044B044B);
					return __ret;
				} finally {
				}
			}

		}
	}
}
