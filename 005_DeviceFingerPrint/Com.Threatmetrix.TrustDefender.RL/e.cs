using Android.Content;
using Android.Runtime;
using System;
using System.IO;

namespace Com.Threatmetrix.TrustDefender.RL
{
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/uuuhhu", DoNotGenerateAcw = true)]
    internal class UuuhhuInvoker : global::Com.Threatmetrix.TrustDefender.RL.Uuuhhu
    {
        public UuuhhuInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(UuuhhuInvoker); }
        }

        static IntPtr id_b0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_;
        [global::Android.Runtime.Register("b0067g0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/TMXConfig;)V", "GetB0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_Handler")]
        public override unsafe void B0067g0067g00670067g(global::Com.Threatmetrix.TrustDefender.RL.TMXConfig p0)
        {
            if (id_b0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_ == IntPtr.Zero)
                id_b0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_ = JNIEnv.GetMethodID(class_ref, "b0067g0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/TMXConfig;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(Handle, id_b0067g0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_TMXConfig_, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        static IntPtr id_bgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_;
        [global::Android.Runtime.Register("bgg0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;)V", "GetBgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_Handler")]
        public override unsafe void Bgg0067g00670067g(global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy p0)
        {
            if (id_bgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_ == IntPtr.Zero)
                id_bgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_ = JNIEnv.GetMethodID(class_ref, "bgg0067g00670067g", "(Lcom/threatmetrix/TrustDefender/RL/yiyiiy;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(Handle, id_bgg0067g00670067g_Lcom_threatmetrix_TrustDefender_RL_yiyiiy_, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='yiyiiy']"
    [global::Android.Runtime.Register("com/threatmetrix/TrustDefender/RL/yiyiiy", DoNotGenerateAcw = true)]
    public class Yiyiiy : global::Java.Lang.Object
    {
        static IntPtr bnn006E006E006E006E_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='yiyiiy']/field[@name='bnn006E006E006E006E']"
        [Register("bnn006E006E006E006E")]
        public Android.Content.Context Bnn006E006E006E006E
        {
            get
            {
                if (bnn006E006E006E006E_jfieldId == IntPtr.Zero)
                    bnn006E006E006E006E_jfieldId = JNIEnv.GetFieldID(class_ref, "bnn006E006E006E006E", "Landroid/content/Context;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, bnn006E006E006E006E_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Android.Content.Context>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bnn006E006E006E006E_jfieldId == IntPtr.Zero)
                    bnn006E006E006E006E_jfieldId = JNIEnv.GetFieldID(class_ref, "bnn006E006E006E006E", "Landroid/content/Context;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, bnn006E006E006E006E_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/threatmetrix/TrustDefender/RL/yiyiiy", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Yiyiiy); }
        }

        protected Yiyiiy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='yiyiiy']/constructor[@name='yiyiiy' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe Yiyiiy(Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() != typeof(Yiyiiy))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        static Delegate cb_b0075u00750075uu;
#pragma warning disable 0169
        static Delegate GetB0075u00750075uuHandler()
        {
            if (cb_b0075u00750075uu == null)
                cb_b0075u00750075uu = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_B0075u00750075uu);
            return cb_b0075u00750075uu;
        }

        static IntPtr n_B0075u00750075uu(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.B0075u00750075uu ());
        }
#pragma warning restore 0169

        static IntPtr id_b0075u00750075uu;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='yiyiiy']/method[@name='b0075u00750075uu' and count(parameter)=0]"
        [Register("b0075u00750075uu", "()Ljava/lang/String;", "GetB0075u00750075uuHandler")]
        public virtual unsafe string B0075u00750075uu()
        {
            if (id_b0075u00750075uu == IntPtr.Zero)
                id_b0075u00750075uu = JNIEnv.GetMethodID(class_ref, "b0075u00750075uu", "()Ljava/lang/String;");
            try
            {
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_b0075u00750075uu), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b0075u00750075uu", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate cb_bu007500750075uu_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetBu007500750075uu_Ljava_lang_String_Handler()
        {
            if (cb_bu007500750075uu_Ljava_lang_String_ == null)
                cb_bu007500750075uu_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Bu007500750075uu_Ljava_lang_String_);
            return cb_bu007500750075uu_Ljava_lang_String_;
        }

        static IntPtr n_Bu007500750075uu_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.RL.Yiyiiy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle(__this.Bu007500750075uu(p0));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_bu007500750075uu_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender.RL']/class[@name='yiyiiy']/method[@name='bu007500750075uu' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("bu007500750075uu", "(Ljava/lang/String;)Ljava/io/FileOutputStream;", "GetBu007500750075uu_Ljava_lang_String_Handler")]
        public virtual unsafe global::System.IO.Stream Bu007500750075uu(string p0)
        {
            if (id_bu007500750075uu_Ljava_lang_String_ == IntPtr.Zero)
                id_bu007500750075uu_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "bu007500750075uu", "(Ljava/lang/String;)Ljava/io/FileOutputStream;");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                global::System.IO.Stream __ret;
                if (GetType() == ThresholdType)
                    __ret = global::Android.Runtime.OutputStreamInvoker.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_bu007500750075uu_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Android.Runtime.OutputStreamInvoker.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "bu007500750075uu", "(Ljava/lang/String;)Ljava/io/FileOutputStream;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

    }
}

internal delegate bool _JniMarshal_PPILL_Z(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPIL_L(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPI_L(IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
internal delegate bool _JniMarshal_PPI_Z(IntPtr jnienv, IntPtr klass, int p0);
internal delegate IntPtr _JniMarshal_PPJL_L(IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPJ_L(IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLIL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLI_L(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate IntPtr _JniMarshal_PPLJL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2);
internal delegate bool _JniMarshal_PPLLLJIL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, long p3, int p4, IntPtr p5);
internal delegate IntPtr _JniMarshal_PPLLLLLLZ_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, bool p6);
internal delegate IntPtr _JniMarshal_PPLLLLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLLLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLLLZ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
internal delegate IntPtr _JniMarshal_PPLLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLLZ_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
internal delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PPLL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate int _JniMarshal_PPL_I(IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPZL_Z(IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPZ_L(IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z(IntPtr jnienv, IntPtr klass, bool p0);
internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J(IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);

namespace Com.Threatmetrix.TrustDefender.RL
{
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXEndNotifier", "", "Com.Threatmetrix.TrustDefender.RL.ITMXEndNotifierInvoker")]
	public interface ITMXEndNotifier : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		[global::Android.Runtime.Register ("complete", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingHandle$Result;)V", "GetComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingHandle_Result_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXEndNotifierInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void Complete (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingHandleResult p0);
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface", "", "Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceInvoker")]
	public interface ITMXProfilingConnectionsInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		[global::Android.Runtime.Register ("cancelProfiling", "()V", "GetCancelProfilingHandler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void CancelProfiling ();

		[global::Android.Runtime.Register ("httpRequest", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$HttpMethod;Ljava/lang/String;Ljava/util/Map;[BLcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXCallback;)V", "GetHttpRequest_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_HttpMethod_Ljava_lang_String_Ljava_util_Map_arrayBLcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXCallback_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void HttpRequest (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceHttpMethod p0, string p1, global::System.Collections.Generic.IDictionary<string, string> p2, byte[] p3, global::Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallback p4);

		[global::Android.Runtime.Register ("resolveHostByName", "(Ljava/lang/String;)V", "GetResolveHostByName_Ljava_lang_String_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void ResolveHostByName (string p0);

		[global::Android.Runtime.Register ("socketRequest", "(Ljava/lang/String;ILjava/lang/String;)V", "GetSocketRequest_Ljava_lang_String_ILjava_lang_String_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void SocketRequest (string p0, int p1, string p2);
	}

#if false // declared again, partial, in DeviceFingerPrint/ApiDefinition.cs: that one is built
	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXCallback", "", "Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallbackInvoker")]
	public interface ITMXProfilingConnectionsInterfaceTMXCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		[global::Android.Runtime.Register ("onComplete", "(Lcom/threatmetrix/TrustDefender/RL/TMXProfilingConnectionsInterface$TMXHttpResponseCode;Ljava/io/InputStream;)Z", "GetOnComplete_Lcom_threatmetrix_TrustDefender_RL_TMXProfilingConnectionsInterface_TMXHttpResponseCode_Ljava_io_InputStream_Handler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingConnectionsInterfaceTMXCallbackInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		bool OnComplete (global::Com.Threatmetrix.TrustDefender.RL.TMXProfilingConnectionsInterfaceTMXHttpResponseCode p0, global::System.IO.Stream p1);
	}
#endif

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXProfilingHandle", "", "Com.Threatmetrix.TrustDefender.RL.ITMXProfilingHandleInvoker")]
	public interface ITMXProfilingHandle : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		string SessionID {
			[global::Android.Runtime.Register ("getSessionID", "()Ljava/lang/String;", "GetGetSessionIDHandler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingHandleInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
			get;
		}

		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Com.Threatmetrix.TrustDefender.RL.ITMXProfilingHandleInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void Cancel ();
	}

	[global::Android.Runtime.Register ("com/threatmetrix/TrustDefender/RL/TMXScanEndNotifier", "", "Com.Threatmetrix.TrustDefender.RL.ITMXScanEndNotifierInvoker")]
	public interface ITMXScanEndNotifier : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		[global::Android.Runtime.Register ("complete", "()V", "GetCompleteHandler:Com.Threatmetrix.TrustDefender.RL.ITMXScanEndNotifierInvoker, SyviRia.Dalberio.Droid.Bindings.DeviceFingerPrint")]
		void Complete ();
	}
}
