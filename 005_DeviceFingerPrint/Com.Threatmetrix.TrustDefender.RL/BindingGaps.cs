// Binding types of package com.threatmetrix.TrustDefender.RL the generated sources name but no source file declares; generator style, used members only.
using System;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender.RL {

	// Java: TMXProfilingHandle.Result, the argument of TMXEndNotifier.complete.
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingHandle$Result", DoNotGenerateAcw=true)]
	public class TMXProfilingHandleResult : global::Java.Lang.Object {
		/// <summary>
		/// The only constructor is the handle constructor the runtime calls to wrap a Java
		/// reference it already holds, so instances arrive from Java, such as the argument of
		/// complete, and are never built in C#.
		/// </summary>
		protected TMXProfilingHandleResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is generated, so the type only wraps
	/// the existing Java class named in the Register string and cannot be subclassed on the Java
	/// side.
	/// </summary>
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/uuhhuh", DoNotGenerateAcw=true)]
	public class Uuhhuh : global::Java.Lang.Object {
		protected Uuhhuh (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/iyyyyy", DoNotGenerateAcw=true)]
	public class Iyyyyy : global::Java.Lang.Object {
		protected Iyyyyy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/uuuhhu", DoNotGenerateAcw=true)]
	public abstract class Uuuhhu : global::Java.Lang.Object {

		/// <summary>
		/// Register names the Java class with a $ separator, which is how JNI spells a class nested
		/// inside uuuhhu.
		/// </summary>
		[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/uuuhhu$hhhuuu", DoNotGenerateAcw=true)]
		public class Hhhuuu : global::Java.Lang.Object {
			protected Hhhuuu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Holds the class reference; FindClass fills it on the first read of class_ref and returns
		/// the cached value on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/RL/uuuhhu", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding base which Java class and managed type
		/// this wrapper stands for when it resolves members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Uuuhhu); }
		}

		protected Uuuhhu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each Register gives the Java method name, its JNI signature and the connector name;
		/// these methods are abstract, so a subclass supplies the body for each signature.
		/// </summary>
		[Register ("b0067g0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/TMXConfig;)V", "GetB0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_Handler")]
		public abstract void B0067g0067g00670067g (global::Com.Threatmetrix.TrustDefender.RL.TMXConfig p0);

		[Register ("bgg0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;)V", "GetBgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Handler")]
		public abstract void Bgg0067g00670067g (global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy p0);
	}
}
