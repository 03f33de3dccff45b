// Stand-in for Mono.Android's JNI layer and Java base types: there is no JVM, so JNI calls do nothing and return defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public RegisterAttribute(string name, string signature, Type connector) : this(name, signature, connector?.AssemblyQualifiedName) { }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute { }

	public static class ResourceIdManager
	{
		// Library resource ids need no renumbering: the app has no compiled resources here.
		public static void UpdateIdValues() { }
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] bool z;
		[FieldOffset(0)] int i;
		[FieldOffset(0)] long j;
		[FieldOffset(0)] double d;
		[FieldOffset(0)] IntPtr l;
		public JValue(bool value) : this() { z = value; }
		public JValue(int value) : this() { i = value; }
		public JValue(long value) : this() { j = value; }
		public JValue(double value) : this() { d = value; }
		public JValue(IntPtr value) : this() { l = value; }
		public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The same delegate comes back unchanged. Xamarin.Android wraps it so that exceptions are
		/// caught and passed to Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass(string classname) => IntPtr.Zero;
		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
		public static string GetClassNameFromInstance(IntPtr jobject) => null;
		/// <summary>
		/// A type without [Register] gives null here. Xamarin.Android still produces a JNI name for
		/// such types.
		/// </summary>
		public static string GetJniName(Type type) => type.GetCustomAttribute<RegisterAttribute>()?.Name;

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }

		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }

		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => false;
		public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) => 0;
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }

		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
		public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;
		public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static double GetDoubleField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;
		public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) => 0;
		public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, double val) { }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { }

		public static IntPtr NewString(string text) => IntPtr.Zero;
		public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
		public static void DeleteLocalRef(IntPtr jobject) { }
		/// <summary>
		/// The same handle comes back rather than a new reference, so deleting it later releases
		/// nothing. On Android, NewGlobalRef returns a separate global reference.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
		public static void DeleteGlobalRef(IntPtr jobject) { }
		/// <summary>
		/// This returns the object's own handle rather than a new local reference. With no JVM,
		/// that handle stays zero unless one was passed to a constructor.
		/// </summary>
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) { }

		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static void CopyArray(IntPtr src, byte[] dest) { }
		public static void CopyArray(IntPtr src, string[] dest) { }
		public static void CopyArray(string[] src, IntPtr dest) { }
		public static void CopyArray<T>(IntPtr src, T[] dest) { }
		public static void CopyArray<T>(T[] src, IntPtr dest) { }
		public static IntPtr NewArray(byte[] array) => IntPtr.Zero;
		public static IntPtr NewArray(string[] array) => IntPtr.Zero;
		public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
	}

	// Java collections and streams marshalled through JNI: a null handle is a null collection.
	public class JavaDictionary
	{
		public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IDictionary dictionary) => IntPtr.Zero;
	}

	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => IntPtr.Zero;
	}

	public class JavaList
	{
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IList list) => IntPtr.Zero;
	}

	public class JavaList<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IList<T> list) => IntPtr.Zero;
	}

	public class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(ICollection<T> collection) => IntPtr.Zero;
	}

	public class JavaArray<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IList<T> array) => IntPtr.Zero;
	}

	public class InputStreamInvoker
	{
		public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public class OutputStreamInvoker
	{
		public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle(Stream s) => IntPtr.Zero;
	}

	public class OutputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle(Stream s) => IntPtr.Zero;
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	public class Object : IJavaObject
	{
		public Object() { }
		public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
		public IntPtr Handle { get; private set; }
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType();
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { Handle = value; }

		// Peers are found by their JNI handle; without a JVM no handle is ever non-null, so there is no peer.
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Nothing is released here. In Mono.Android, Dispose frees the JNI reference that links
		/// the object to its Java peer.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }
	}

	public interface ICharSequence : IJavaObject
	{
		int Length();
	}

	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	public class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public class Thread : Object
	{
		protected Thread(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public class Exception : System.Exception, IJavaObject
	{
		public IntPtr Handle => IntPtr.Zero;
		public void Dispose() { }
	}

	public sealed class Long : Object { }

	public sealed class Float : Object { }

	public static class JavaSystem
	{
		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
}

namespace Java.Lang.Reflect
{
	public sealed class Method : Java.Lang.Object { }
}

namespace Java.Util
{
	using Android.Runtime;

	public class HashSet : Java.Lang.Object { }

	public enum CalendarField { Year = 1, Month = 2, DayOfMonth = 5, HourOfDay = 11, Minute = 12 }

	public class TimeZone : Java.Lang.Object
	{
		internal TimeZoneInfo info;

		// Like Java, an unknown id gives GMT.
		public static TimeZone GetTimeZone(string id)
		{
			TimeZoneInfo info;
			try { info = TimeZoneInfo.FindSystemTimeZoneById(id); }
			catch (System.Exception) { info = TimeZoneInfo.Utc; }
			return new TimeZone { info = info };
		}
	}

	public class Calendar : Java.Lang.Object
	{
		TimeZoneInfo zone;
		readonly Dictionary<CalendarField, int> fields = new Dictionary<CalendarField, int>();
		DateTime now;

		public static Calendar GetInstance(TimeZone zone)
		{
			return new Calendar { zone = zone.info, now = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, zone.info) };
		}

		public void Set(CalendarField field, int value) { fields[field] = value; }

		int Get(CalendarField field, int current) => fields.TryGetValue(field, out var v) ? v : current;

		// Fields are resolved leniently, like Java's: a day or month out of range rolls into the next one.
		public long TimeInMillis
		{
			get
			{
				var local = new DateTime(Get(CalendarField.Year, now.Year), 1, 1)
					.AddMonths(Get(CalendarField.Month, now.Month - 1)).AddDays(Get(CalendarField.DayOfMonth, now.Day) - 1)
					.AddHours(Get(CalendarField.HourOfDay, now.Hour)).AddMinutes(Get(CalendarField.Minute, now.Minute))
					.AddSeconds(now.Second).AddMilliseconds(now.Millisecond);
				// A local time skipped by a daylight-saving change makes ConvertTimeToUtc throw an
				// ArgumentException. A lenient Java Calendar moves such a time forward instead.
				// Seconds and milliseconds always come from the moment GetInstance ran, because no
				// field here sets them.
				return new DateTimeOffset(TimeZoneInfo.ConvertTimeToUtc(local, zone)).ToUnixTimeMilliseconds();
			}
		}
	}
}

namespace Java.Util.Concurrent
{
	public sealed class TimeUnit : Java.Lang.Enum
	{
		TimeUnit() : base(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) { }
	}

	public interface IExecutor : Android.Runtime.IJavaObject { }
}

namespace Java.Util.Concurrent.Atomic
{
	public class AtomicLong : Java.Lang.Object { }
}

namespace Java.Security
{
	public interface IPrivateKey : Android.Runtime.IJavaObject { }
}

namespace Java.Security.Cert
{
	public abstract class Certificate : Java.Lang.Object { }
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string pathname) { Path = pathname; }
		public string Path { get; }
		public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
		/// <summary>
		/// No permission is changed. The result is simply whether the path exists, whereas Java
		/// returns whether the permission change succeeded.
		/// </summary>
		public bool SetReadable(bool readable) => Exists();
	}
}
