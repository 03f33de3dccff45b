/*
 * Exposes a Java class to .NET through JNI: each property reads or writes one field of the Java
 * object, or of the Java class for the static ones, and each method forwards a call into Java.
 * Field and method IDs are looked up by name and JNI signature on first use and cached in static
 * IntPtr fields, all resolved through class_ref, which caches the class handle in
 * java_class_handle. Values that are references are turned into JNI local references for the call
 * and deleted in a finally block, while values coming back take over the returned local reference.
 * Virtual methods also have a static callback path, so Java code can reach overrides in a .NET
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Threatmetrix.TrustDefender
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']"
    [Register("com/threatmetrix/TrustDefender/mmkmmm", DoNotGenerateAcw = true)]
    public class Mmkmmm : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417041704170417ЗЗ']"
        [Register("b0417041704170417ЗЗ")]
        public int B0417041704170417ЗЗ
        {
            // The field ID is fetched once and then reused. The "I" signature is the JNI code for
            // a Java int, which maps one to one onto C# int, so no conversion is needed.
            get
            {
                // A zero ID means the field has not been looked up yet. There is no lock here, so
                // two threads on their first use may both run the lookup; each of them stores an
                // ID for the same field.
                if (b0417041704170417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417041704170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417041704170417ЗЗ", "I");
                // Reads from Handle, the Java object this wrapper is bound to. Handle is set only
                // by a constructor, so a wrapper without a live Java peer has nothing to read
                // from.
                return JNIEnv.GetIntField (Handle, b0417041704170417ЗЗ_jfieldId);
            }
            // Setter and getter share the cached ID, so whichever of them runs first pays for the
            // lookup.
            set
            {
                if (b0417041704170417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417041704170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417041704170417ЗЗ", "I");
                // An int is passed by value, so no local reference is created and the finally
                // block has nothing to release.
                try {
                    JNIEnv.SetField (Handle, b0417041704170417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417041704170417ЗЗ; zero until the first get or set.
        /// </summary>
        static IntPtr b0417041704170417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b041704170417З0417З']"
        [Register("b041704170417З0417З")]
        public global::System.Collections.IList B041704170417З0417З
        {
            // Reads a Java field whose declared type is java.util.ArrayList. The signature must
            // name that exact class, because JNI matches field signatures exactly and a different
            // list type would make the lookup fail.
            get
            {
                if (b041704170417З0417З_jfieldId == IntPtr.Zero)
                    b041704170417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b041704170417З0417З", "Ljava/util/ArrayList;");
                // GetObjectField hands back a new local reference to whatever list the Java field
                // holds at this moment.
                var __v = Android.Runtime.JNIEnv.GetObjectField (Handle, b041704170417З0417З_jfieldId);
                // TransferLocalRef gives that local reference to the returned wrapper to release,
                // which is why this getter has no DeleteLocalRef of its own.
                return global::Android.Runtime.JavaList.FromJniHandle (__v, JniHandleOwnership.TransferLocalRef);
            }
            // Setting replaces the list object held by the Java field; it does not add to or merge
            // with the old contents.
            set
            {
                if (b041704170417З0417З_jfieldId == IntPtr.Zero)
                    b041704170417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b041704170417З0417З", "Ljava/util/ArrayList;");
                // Converts the .NET list into a Java-side handle so that it can be stored in a
                // Java field.
                IntPtr __value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    // Once stored, the Java object holds its own reference to the list, so it does
                    // not depend on the local reference.
                    JNIEnv.SetField (Handle, b041704170417З0417З_jfieldId, __value);
                } finally {
                    // Deleting the local reference in finally frees a slot in the limited JNI
                    // local reference table even when SetField throws, and it does not clear the
                    // stored field.
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the ArrayList field behind B041704170417З0417З.
        /// </summary>
        static IntPtr b041704170417З0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b041704170417ЗЗЗ']"
        [Register("b041704170417ЗЗЗ")]
        public global::Java.Util.HashSet B041704170417ЗЗЗ
        {
            // This field is exposed as the Java HashSet wrapper type rather than as a .NET
            // collection interface, so callers use the Java set API on it.
            get
            {
                if (b041704170417ЗЗЗ_jfieldId == IntPtr.Zero)
                    b041704170417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b041704170417ЗЗЗ", "Ljava/util/HashSet;");
                // Produces a new local reference to the set held by the field.
                var __v = JNIEnv.GetObjectField (Handle, b041704170417ЗЗЗ_jfieldId);
                // GetObject with TransferLocalRef takes over the local reference while producing a
                // HashSet wrapper.
                return global::Java.Lang.Object.GetObject<global::Java.Util.HashSet> (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (b041704170417ЗЗЗ_jfieldId == IntPtr.Zero)
                    b041704170417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b041704170417ЗЗЗ", "Ljava/util/HashSet;");
                // The value is already a Java object wrapper, so ToLocalJniHandle only has to make
                // a local reference to its handle; no conversion of the contents takes place.
                IntPtr __value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, b041704170417ЗЗЗ_jfieldId, __value);
                } finally {
                    // Released after the store for the same reason as in the list setter: the
                    // field keeps its own reference.
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the HashSet field.
        /// </summary>
        static IntPtr b041704170417ЗЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b04170417З04170417З']"
        [Register("b04170417З04170417З")]
        public static int B04170417З04170417З
        {
            // A static field belongs to the Java class, so this reads through class_ref and needs
            // no instance; every instance and every caller sees the same value.
            get
            {
                // Static and instance field IDs come from different JNI calls; looking up a static
                // field with GetFieldID would not find it.
                if (b04170417З04170417З_jfieldId == IntPtr.Zero)
                    b04170417З04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04170417З04170417З", "I");
                // Passes class_ref, not Handle, as the target of the read, matching the static ID.
                return JNIEnv.GetStaticIntField (class_ref, b04170417З04170417З_jfieldId);
            }
            set
            {
                if (b04170417З04170417З_jfieldId == IntPtr.Zero)
                    b04170417З04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04170417З04170417З", "I");
                try {
                    // Writes to the class-wide field, so the change is visible through every
                    // Mmkmmm wrapper at once.
                    JNIEnv.SetStaticField (class_ref, b04170417З04170417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached static field ID; it is valid only together with class_ref.
        /// </summary>
        static IntPtr b04170417З04170417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b04170417З0417ЗЗ']"
        [Register("b04170417З0417ЗЗ")]
        public int B04170417З0417ЗЗ
        {
            // Another instance int field, with the same lazy ID lookup and direct value read as
            // B0417041704170417ЗЗ.
            get
            {
                if (b04170417З0417ЗЗ_jfieldId == IntPtr.Zero)
                    b04170417З0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417З0417ЗЗ", "I");
                // Each read goes to the Java object; nothing is cached on the .NET side except the
                // field ID.
                return JNIEnv.GetIntField (Handle, b04170417З0417ЗЗ_jfieldId);
            }
            // The value is written straight into the Java field, so a later get through any
            // wrapper of the same Java object returns it.
            set
            {
                if (b04170417З0417ЗЗ_jfieldId == IntPtr.Zero)
                    b04170417З0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417З0417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, b04170417З0417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B04170417З0417ЗЗ.
        /// </summary>
        static IntPtr b04170417З0417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b04170417ЗЗ0417З']"
        [Register("b04170417ЗЗ0417З")]
        public global::System.Collections.Generic.IList<short> B04170417ЗЗ0417З
        {
            // "[S" is the JNI signature for a Java short[], which is surfaced here as
            // IList<short>.
            get
            {
                if (b04170417ЗЗ0417З_jfieldId == IntPtr.Zero)
                    b04170417ЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417ЗЗ0417З", "[S");
                // Local reference to the array object, or zero when the Java field holds null.
                var __v = JNIEnv.GetObjectField (Handle, b04170417ЗЗ0417З_jfieldId);
                // JavaArray<short>.FromJniHandle takes over the local reference while wrapping the
                // Java array as IList<short>.
                return global::Android.Runtime.JavaArray<short>.FromJniHandle (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (b04170417ЗЗ0417З_jfieldId == IntPtr.Zero)
                    b04170417ЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417ЗЗ0417З", "[S");
                // Builds a Java short[] from the .NET list, element for element; for example, a
                // list of 3 shorts becomes a Java array of length 3.
                IntPtr __value = global::Android.Runtime.JavaArray<short>.ToLocalJniHandle (value);
                try {
                    // The field now refers to that array, so its length follows the assigned list
                    // and not any earlier array.
                    JNIEnv.SetField (Handle, b04170417ЗЗ0417З_jfieldId, __value);
                } finally {
                    // The array stays reachable through the field after its local reference is
                    // deleted here.
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the short[] field.
        /// </summary>
        static IntPtr b04170417ЗЗ0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b04170417ЗЗЗЗ']"
        [Register("b04170417ЗЗЗЗ")]
        public long B04170417ЗЗЗЗ
        {
            // "J" is the JNI code for a Java long, a 64-bit signed value, matching C# long with no
            // widening or narrowing.
            get
            {
                if (b04170417ЗЗЗЗ_jfieldId == IntPtr.Zero)
                    b04170417ЗЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417ЗЗЗЗ", "J");
                // GetLongField must be paired with a "J" field ID; reading a long field through
                // the int getter would be a JNI type mismatch.
                return JNIEnv.GetLongField (Handle, b04170417ЗЗЗЗ_jfieldId);
            }
            set
            {
                if (b04170417ЗЗЗЗ_jfieldId == IntPtr.Zero)
                    b04170417ЗЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b04170417ЗЗЗЗ", "J");
                try {
                    // The long is passed by value, so as with the int setters nothing needs
                    // releasing.
                    JNIEnv.SetField (Handle, b04170417ЗЗЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the long field B04170417ЗЗЗЗ.
        /// </summary>
        static IntPtr b04170417ЗЗЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417З04170417ЗЗ']"
        [Register("b0417З04170417ЗЗ")]
        public int B0417З04170417ЗЗ
        {
            // Instance int field; reads and writes go through Handle like the other instance int
            // properties.
            get
            {
                if (b0417З04170417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417З04170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З04170417ЗЗ", "I");
                return JNIEnv.GetIntField (Handle, b0417З04170417ЗЗ_jfieldId);
            }
            set
            {
                if (b0417З04170417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417З04170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З04170417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, b0417З04170417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417З04170417ЗЗ.
        /// </summary>
        static IntPtr b0417З04170417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417З0417З0417З']"
        [Register("b0417З0417З0417З")]
        public string B0417З0417З0417З
        {
            // "Ljava/lang/String;" marks a Java String field; it is surfaced as a .NET string.
            get
            {
                if (b0417З0417З0417З_jfieldId == IntPtr.Zero)
                    b0417З0417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З0417З0417З", "Ljava/lang/String;");
                // Local reference to the Java string held by the field.
                var __v = JNIEnv.GetObjectField (Handle, b0417З0417З0417З_jfieldId);
                // GetString copies the characters into a .NET string, and TransferLocalRef lets it
                // release the Java local reference afterwards.
                return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
            }
            // A .NET string cannot be stored in a Java field directly, so the setter first builds
            // a Java string.
            set
            {
                if (b0417З0417З0417З_jfieldId == IntPtr.Zero)
                    b0417З0417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З0417З0417З", "Ljava/lang/String;");
                // NewString creates a new Java String holding the same characters and returns a
                // local reference to it.
                IntPtr __value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, b0417З0417З0417З_jfieldId, __value);
                } finally {
                    // After SetField the field holds the Java string, so the local reference can
                    // be dropped here.
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417З0417З0417З.
        /// </summary>
        static IntPtr b0417З0417З0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417З0417ЗЗЗ']"
        [Register("b0417З0417ЗЗЗ")]
        public string B0417З0417ЗЗЗ
        {
            // Second String field, with the same copy-in and copy-out handling as
            // B0417З0417З0417З.
            get
            {
                if (b0417З0417ЗЗЗ_jfieldId == IntPtr.Zero)
                    b0417З0417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З0417ЗЗЗ", "Ljava/lang/String;");
                var __v = JNIEnv.GetObjectField (Handle, b0417З0417ЗЗЗ_jfieldId);
                // Because the characters are copied, later changes to the Java field do not affect
                // a string already returned.
                return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (b0417З0417ЗЗЗ_jfieldId == IntPtr.Zero)
                    b0417З0417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417З0417ЗЗЗ", "Ljava/lang/String;");
                // Each set creates a fresh Java String object rather than reusing one.
                IntPtr __value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, b0417З0417ЗЗЗ_jfieldId, __value);
                } finally {
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417З0417ЗЗЗ.
        /// </summary>
        static IntPtr b0417З0417ЗЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417ЗЗ04170417З']"
        [Register("b0417ЗЗ04170417З")]
        public static int B0417ЗЗ04170417З
        {
            // Static int field; like B04170417З04170417З it is read through class_ref and is
            // shared by every instance.
            get
            {
                if (b0417ЗЗ04170417З_jfieldId == IntPtr.Zero)
                    b0417ЗЗ04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0417ЗЗ04170417З", "I");
                return JNIEnv.GetStaticIntField (class_ref, b0417ЗЗ04170417З_jfieldId);
            }
            set
            {
                if (b0417ЗЗ04170417З_jfieldId == IntPtr.Zero)
                    b0417ЗЗ04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0417ЗЗ04170417З", "I");
                try {
                    // Updates the class-wide value, so it needs no wrapper instance and no Handle.
                    JNIEnv.SetStaticField (class_ref, b0417ЗЗ04170417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached static field ID for B0417ЗЗ04170417З.
        /// </summary>
        static IntPtr b0417ЗЗ04170417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417ЗЗ0417ЗЗ']"
        [Register("b0417ЗЗ0417ЗЗ")]
        public int B0417ЗЗ0417ЗЗ
        {
            // Instance int field with the same read path as the other "I" fields.
            get
            {
                if (b0417ЗЗ0417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417ЗЗ0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417ЗЗ0417ЗЗ", "I");
                return JNIEnv.GetIntField (Handle, b0417ЗЗ0417ЗЗ_jfieldId);
            }
            set
            {
                if (b0417ЗЗ0417ЗЗ_jfieldId == IntPtr.Zero)
                    b0417ЗЗ0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417ЗЗ0417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, b0417ЗЗ0417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417ЗЗ0417ЗЗ.
        /// </summary>
        static IntPtr b0417ЗЗ0417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='b0417ЗЗЗ0417З']"
        [Register("b0417ЗЗЗ0417З")]
        public int B0417ЗЗЗ0417З
        {
            // Instance int field; its own ID cache keeps it independent of the other int fields,
            // whose IDs are cached separately.
            get
            {
                if (b0417ЗЗЗ0417З_jfieldId == IntPtr.Zero)
                    b0417ЗЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417ЗЗЗ0417З", "I");
                return JNIEnv.GetIntField (Handle, b0417ЗЗЗ0417З_jfieldId);
            }
            set
            {
                if (b0417ЗЗЗ0417З_jfieldId == IntPtr.Zero)
                    b0417ЗЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "b0417ЗЗЗ0417З", "I");
                try {
                    JNIEnv.SetField (Handle, b0417ЗЗЗ0417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for B0417ЗЗЗ0417З.
        /// </summary>
        static IntPtr b0417ЗЗЗ0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ041704170417ЗЗ']"
        [Register("bЗ041704170417ЗЗ")]
        public int BЗ041704170417ЗЗ
        {
            // Instance int field, read from the object behind Handle.
            get
            {
                if (bЗ041704170417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗ041704170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ041704170417ЗЗ", "I");
                return JNIEnv.GetIntField (Handle, bЗ041704170417ЗЗ_jfieldId);
            }
            set
            {
                if (bЗ041704170417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗ041704170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ041704170417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, bЗ041704170417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗ041704170417ЗЗ.
        /// </summary>
        static IntPtr bЗ041704170417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ04170417З0417З']"
        [Register("bЗ04170417З0417З")]
        public string BЗ04170417З0417З
        {
            // String field; the getter copies the Java characters out and releases the local
            // reference.
            get
            {
                if (bЗ04170417З0417З_jfieldId == IntPtr.Zero)
                    bЗ04170417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ04170417З0417З", "Ljava/lang/String;");
                var __v = JNIEnv.GetObjectField (Handle, bЗ04170417З0417З_jfieldId);
                return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bЗ04170417З0417З_jfieldId == IntPtr.Zero)
                    bЗ04170417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ04170417З0417З", "Ljava/lang/String;");
                // A new Java String is made for each assignment and its local reference is
                // released once stored.
                IntPtr __value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, bЗ04170417З0417З_jfieldId, __value);
                } finally {
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗ04170417З0417З.
        /// </summary>
        static IntPtr bЗ04170417З0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ04170417ЗЗЗ']"
        [Register("bЗ04170417ЗЗЗ")]
        public global::System.Collections.IList BЗ04170417ЗЗЗ
        {
            // Second ArrayList field, handled like B041704170417З0417З: the getter wraps the Java
            // list and takes over the local reference.
            get
            {
                if (bЗ04170417ЗЗЗ_jfieldId == IntPtr.Zero)
                    bЗ04170417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ04170417ЗЗЗ", "Ljava/util/ArrayList;");
                var __v = Android.Runtime.JNIEnv.GetObjectField (Handle, bЗ04170417ЗЗЗ_jfieldId);
                return global::Android.Runtime.JavaList.FromJniHandle (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bЗ04170417ЗЗЗ_jfieldId == IntPtr.Zero)
                    bЗ04170417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ04170417ЗЗЗ", "Ljava/util/ArrayList;");
                // Converts the assigned .NET list into a Java handle for storing in the field.
                IntPtr __value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, bЗ04170417ЗЗЗ_jfieldId, __value);
                } finally {
                    // Released in finally so that a failed store does not leave a local reference
                    // behind.
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗ04170417ЗЗЗ.
        /// </summary>
        static IntPtr bЗ04170417ЗЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ0417З04170417З']"
        [Register("bЗ0417З04170417З")]
        public static int BЗ0417З04170417З
        {
            // Static int field, read from the class, not from any object.
            get
            {
                if (bЗ0417З04170417З_jfieldId == IntPtr.Zero)
                    bЗ0417З04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЗ0417З04170417З", "I");
                return JNIEnv.GetStaticIntField (class_ref, bЗ0417З04170417З_jfieldId);
            }
            set
            {
                if (bЗ0417З04170417З_jfieldId == IntPtr.Zero)
                    bЗ0417З04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЗ0417З04170417З", "I");
                try {
                    // Changes the single class-wide value.
                    JNIEnv.SetStaticField (class_ref, bЗ0417З04170417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached static field ID for BЗ0417З04170417З.
        /// </summary>
        static IntPtr bЗ0417З04170417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ0417З0417ЗЗ']"
        [Register("bЗ0417З0417ЗЗ")]
        public int BЗ0417З0417ЗЗ
        {
            // Instance int field on the object behind Handle.
            get
            {
                if (bЗ0417З0417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗ0417З0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ0417З0417ЗЗ", "I");
                return JNIEnv.GetIntField (Handle, bЗ0417З0417ЗЗ_jfieldId);
            }
            set
            {
                if (bЗ0417З0417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗ0417З0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ0417З0417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, bЗ0417З0417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗ0417З0417ЗЗ.
        /// </summary>
        static IntPtr bЗ0417З0417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗ0417ЗЗ0417З']"
        [Register("bЗ0417ЗЗ0417З")]
        public int BЗ0417ЗЗ0417З
        {
            // Instance int field; like every instance property here, it needs the constructor to
            // have set Handle.
            get
            {
                if (bЗ0417ЗЗ0417З_jfieldId == IntPtr.Zero)
                    bЗ0417ЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ0417ЗЗ0417З", "I");
                return JNIEnv.GetIntField (Handle, bЗ0417ЗЗ0417З_jfieldId);
            }
            set
            {
                if (bЗ0417ЗЗ0417З_jfieldId == IntPtr.Zero)
                    bЗ0417ЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗ0417ЗЗ0417З", "I");
                try {
                    JNIEnv.SetField (Handle, bЗ0417ЗЗ0417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗ0417ЗЗ0417З.
        /// </summary>
        static IntPtr bЗ0417ЗЗ0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗ04170417ЗЗ']"
        [Register("bЗЗ04170417ЗЗ")]
        public int BЗЗ04170417ЗЗ
        {
            // Instance int field with the plain "I" read and write pattern.
            get
            {
                if (bЗЗ04170417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗ04170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ04170417ЗЗ", "I");
                return JNIEnv.GetIntField (Handle, bЗЗ04170417ЗЗ_jfieldId);
            }
            set
            {
                if (bЗЗ04170417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗ04170417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ04170417ЗЗ", "I");
                try {
                    JNIEnv.SetField (Handle, bЗЗ04170417ЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗЗ04170417ЗЗ.
        /// </summary>
        static IntPtr bЗЗ04170417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗ0417З0417З']"
        [Register("bЗЗ0417З0417З")]
        public string BЗЗ0417З0417З
        {
            // String field, copied out of Java on every get; two gets return two separate .NET
            // strings with equal content.
            get
            {
                if (bЗЗ0417З0417З_jfieldId == IntPtr.Zero)
                    bЗЗ0417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ0417З0417З", "Ljava/lang/String;");
                var __v = JNIEnv.GetObjectField (Handle, bЗЗ0417З0417З_jfieldId);
                return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bЗЗ0417З0417З_jfieldId == IntPtr.Zero)
                    bЗЗ0417З0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ0417З0417З", "Ljava/lang/String;");
                // Builds the Java String that the field will hold.
                IntPtr __value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, bЗЗ0417З0417З_jfieldId, __value);
                } finally {
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗЗ0417З0417З.
        /// </summary>
        static IntPtr bЗЗ0417З0417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗ0417ЗЗЗ']"
        [Register("bЗЗ0417ЗЗЗ")]
        public long BЗЗ0417ЗЗЗ
        {
            // Second long field; "J" makes the read and write 64-bit.
            get
            {
                if (bЗЗ0417ЗЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗ0417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ0417ЗЗЗ", "J");
                return JNIEnv.GetLongField (Handle, bЗЗ0417ЗЗЗ_jfieldId);
            }
            set
            {
                if (bЗЗ0417ЗЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗ0417ЗЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗ0417ЗЗЗ", "J");
                try {
                    JNIEnv.SetField (Handle, bЗЗ0417ЗЗЗ_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗЗ0417ЗЗЗ.
        /// </summary>
        static IntPtr bЗЗ0417ЗЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗЗ04170417З']"
        [Register("bЗЗЗ04170417З")]
        public static int BЗЗЗ04170417З
        {
            // Static int field, shared through the class like the other static properties.
            get
            {
                if (bЗЗЗ04170417З_jfieldId == IntPtr.Zero)
                    bЗЗЗ04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЗЗЗ04170417З", "I");
                return JNIEnv.GetStaticIntField (class_ref, bЗЗЗ04170417З_jfieldId);
            }
            set
            {
                if (bЗЗЗ04170417З_jfieldId == IntPtr.Zero)
                    bЗЗЗ04170417З_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЗЗЗ04170417З", "I");
                try {
                    JNIEnv.SetStaticField (class_ref, bЗЗЗ04170417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached static field ID for BЗЗЗ04170417З.
        /// </summary>
        static IntPtr bЗЗЗ04170417З_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗЗ0417ЗЗ']"
        [Register("bЗЗЗ0417ЗЗ")]
        public string BЗЗЗ0417ЗЗ
        {
            // String field with the same NewString and GetString handling as the other string
            // properties.
            get
            {
                if (bЗЗЗ0417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗЗ0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗЗ0417ЗЗ", "Ljava/lang/String;");
                var __v = JNIEnv.GetObjectField (Handle, bЗЗЗ0417ЗЗ_jfieldId);
                return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bЗЗЗ0417ЗЗ_jfieldId == IntPtr.Zero)
                    bЗЗЗ0417ЗЗ_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗЗ0417ЗЗ", "Ljava/lang/String;");
                IntPtr __value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, bЗЗЗ0417ЗЗ_jfieldId, __value);
                } finally {
                    JNIEnv.DeleteLocalRef (__value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗЗЗ0417ЗЗ.
        /// </summary>
        static IntPtr bЗЗЗ0417ЗЗ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/field[@name='bЗЗЗЗ0417З']"
        [Register("bЗЗЗЗ0417З")]
        public int BЗЗЗЗ0417З
        {
            // Instance int field, the last of the field properties.
            get
            {
                if (bЗЗЗЗ0417З_jfieldId == IntPtr.Zero)
                    bЗЗЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗЗЗ0417З", "I");
                return JNIEnv.GetIntField (Handle, bЗЗЗЗ0417З_jfieldId);
            }
            set
            {
                if (bЗЗЗЗ0417З_jfieldId == IntPtr.Zero)
                    bЗЗЗЗ0417З_jfieldId = JNIEnv.GetFieldID (class_ref, "bЗЗЗЗ0417З", "I");
                try {
                    JNIEnv.SetField (Handle, bЗЗЗЗ0417З_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for BЗЗЗЗ0417З.
        /// </summary>
        static IntPtr bЗЗЗЗ0417З_jfieldId;
        // Metadata.xml XPath class reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']"
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method lookup in this class goes through this property, so the Java
        /// class must be loadable under this slash-separated JNI name before any member can be
        /// used.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                // FindClass with a ref argument stores the class handle in java_class_handle on
                // the first call and returns the stored handle after that, so repeated member
                // lookups do not search for the class again.
                return JNIEnv.FindClass ("com/threatmetrix/TrustDefender/mmkmmm", ref java_class_handle);
            }
        }

        /// <summary>
        /// The virtual methods compare GetType() with ThresholdType to choose between an ordinary
        /// virtual call and a non-virtual call on this Java class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Only an instance whose .NET type is exactly Mmkmmm takes the ordinary virtual call path
        /// in those methods.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Mmkmmm); }
        }

        /// <summary>
        /// Wraps an existing Java object rather than creating one; transfer says whether the
        /// wrapper takes over the given reference. The callbacks reach Java objects through
        /// GetObject, which relies on a constructor of this shape.
        /// </summary>
        protected Mmkmmm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/constructor[@name='mmkmmm' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Mmkmmm () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means the peer is already bound to a Java object, for example
            // one created on the Java side, so making a second Java object would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // For a .NET subclass, the Java object is created from the Java type registered
                // for that subclass through its "()V" constructor, so that Java calls on it can
                // reach the subclass overrides.
                if (GetType () != typeof (Mmkmmm)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance runs the Java constructor only after SetHandle has
                    // bound the handle, so callbacks made during construction can find this .NET
                    // peer.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    // The subclass path is complete here; without this return a second Java object
                    // would be made below.
                    return;
                }

                // For the exact type, the no-argument <init> ID is looked up once and used with
                // class_ref.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                // Same two-step creation as above, first allocating the object and then running
                // <init> with the handle already bound.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Cached method ID of the Java no-argument constructor; zero until the first exact-type
        /// construction.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Cached static method ID for B042F042F042FЯЯ042F042F; zero until its first call.
        /// </summary>
        static IntPtr id_b042F042F042FЯЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='b042F042F042FЯЯ042F042F' and count(parameter)=3 and parameter[1][@type='InputStream'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register ("b042F042F042FЯЯ042F042F", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string B042F042F042FЯЯ042F042F (global::System.IO.Stream p0, string p1, string p2)
        {
            // A static Java method that takes an InputStream and two Strings and returns a String;
            // the signature string must list the parameters in exactly that order.
            if (id_b042F042F042FЯЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_b042F042F042FЯЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b042F042F042FЯЯ042F042F", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            // InputStreamAdapter presents the .NET Stream as a Java InputStream, so reads made by
            // the Java method pull bytes from p0.
            IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                // Three JValue slots on the stack, one per parameter, in the order of the JNI
                // signature.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // The call returns a local reference to a Java string; GetString copies it into a
                // .NET string and takes over that reference, so it needs no separate release.
                var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_b042F042F042FЯЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rsval;
            } finally {
                // The three argument references are released in finally, so they are freed whether
                // the call returns or throws.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='b042F042FЯ042FЯ042F042F' and count(parameter)=1 and parameter[1][@type='InputStream']]"
        [Register ("b042F042FЯ042FЯ042F042F", "(Ljava/io/InputStream;)V", "GetB042F042FЯ042FЯ042F042F_Ljava_io_InputStream_Handler")]
        public virtual unsafe void B042F042FЯ042FЯ042F042F (global::System.IO.Stream p0)
        {
            // Instance method taking one InputStream and returning nothing; its ID is cached apart
            // from the static methods' IDs.
            if (id_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_ == IntPtr.Zero)
                id_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "b042F042FЯ042FЯ042F042F", "(Ljava/io/InputStream;)V");
            // Wraps the .NET Stream as a Java InputStream for the duration of the call.
            IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // For an exact Mmkmmm the Java method is called virtually; for a subclass the Java
                // implementation of this class is called non-virtually, so a .NET override that
                // calls base reaches the Java code instead of dispatching back to itself.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b042F042FЯ042FЯ042F042F", "(Ljava/io/InputStream;)V"), __args);
            } finally {
                // Frees the adapter's local reference after the Java method has finished with the
                // stream.
                JNIEnv.DeleteLocalRef (native_p0);
                // Keeps p0 reachable until the Java call is over, since Java reads through the
                // adapter during the call.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached callback delegate, created on first request and then reused.
        /// </summary>
        static Delegate cb_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the third argument of this method's Register attribute; the runtime asks for it
        /// when a subclass overrides the method, so it has no direct callers here, which is why the
        /// unused-member warning is turned off around it.
        /// </summary>
        static Delegate GetB042F042FЯ042FЯ042F042F_Ljava_io_InputStream_Handler ()
        {
            if (cb_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_ == null)
                cb_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B042F042FЯ042FЯ042F042F_Ljava_io_InputStream_);
            return cb_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_;
        }

        /// <summary>
        /// Entry point used when Java calls the method on an object bound to a .NET subclass: the
        /// JNI environment, the Java object and the stream argument arrive as raw handles.
        /// </summary>
        static void n_B042F042FЯ042FЯ042F042F_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer because these references belong to the Java caller and must not be
            // released by the wrappers.
            global::Com.Threatmetrix.TrustDefender.Mmkmmm __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mmkmmm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // InputStreamInvoker presents the Java InputStream as a .NET Stream for the override.
            global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so it lands on the subclass override.
            __this.B042F042FЯ042FЯ042F042F (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for B042F042FЯ042FЯ042F042F; the subclass path looks up its own ID from
        /// ThresholdClass on each call.
        /// </summary>
        static IntPtr id_b042F042FЯ042FЯ042F042F_Ljava_io_InputStream_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='b042F042FЯЯЯ042F042F' and count(parameter)=0]"
        [Register ("b042F042FЯЯЯ042F042F", "()I", "")]
        public static unsafe int B042F042FЯЯЯ042F042F ()
        {
            // Static Java method with no parameters returning a Java int; it needs no instance,
            // only class_ref.
            if (id_b042F042FЯЯЯ042F042F == IntPtr.Zero)
                id_b042F042FЯЯЯ042F042F = JNIEnv.GetStaticMethodID (class_ref, "b042F042FЯЯЯ042F042F", "()I");
            try {
                // The int comes back by value, so no reference needs releasing and the finally
                // block is empty.
                var __rsval = JNIEnv.CallStaticIntMethod (class_ref, id_b042F042FЯЯЯ042F042F);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached static method ID for B042F042FЯЯЯ042F042F.
        /// </summary>
        static IntPtr id_b042F042FЯЯЯ042F042F;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='b042FЯ042FЯЯ042F042F' and count(parameter)=0]"
        [Register ("b042FЯ042FЯЯ042F042F", "()I", "")]
        public static unsafe int B042FЯ042FЯЯ042F042F ()
        {
            // Another parameterless static int method; its ID is cached separately.
            if (id_b042FЯ042FЯЯ042F042F == IntPtr.Zero)
                id_b042FЯ042FЯЯ042F042F = JNIEnv.GetStaticMethodID (class_ref, "b042FЯ042FЯЯ042F042F", "()I");
            try {
                // Calls through class_ref, returning the Java int unchanged.
                var __rsval = JNIEnv.CallStaticIntMethod (class_ref, id_b042FЯ042FЯЯ042F042F);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached static method ID for B042FЯ042FЯЯ042F042F.
        /// </summary>
        static IntPtr id_b042FЯ042FЯЯ042F042F;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='bЯ042FЯ042FЯ042F042F' and count(parameter)=0]"
        [Register ("bЯ042FЯ042FЯ042F042F", "()Z", "GetBЯ042FЯ042FЯ042F042FHandler")]
        public virtual unsafe bool BЯ042FЯ042FЯ042F042F ()
        {
            // Virtual instance method returning a Java boolean ("Z"), which maps onto C# bool.
            if (id_bЯ042FЯ042FЯ042F042F == IntPtr.Zero)
                id_bЯ042FЯ042FЯ042F042F = JNIEnv.GetMethodID (class_ref, "bЯ042FЯ042FЯ042F042F", "()Z");
            try {
                // Same choice as in the stream method: a virtual call for the exact type and a
                // non-virtual call on ThresholdClass for subclasses, to keep base calls from
                // looping back into the override.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_bЯ042FЯ042FЯ042F042F);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЯ042FЯ042FЯ042F042F", "()Z"));
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for the boolean method.
        /// </summary>
        static Delegate cb_bЯ042FЯ042FЯ042F042F;
#pragma warning disable 0169
        /// <summary>
        /// Supplies the callback the runtime registers when a .NET subclass overrides
        /// BЯ042FЯ042FЯ042F042F.
        /// </summary>
        static Delegate GetBЯ042FЯ042FЯ042F042FHandler ()
        {
            if (cb_bЯ042FЯ042FЯ042F042F == null)
                cb_bЯ042FЯ042FЯ042F042F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BЯ042FЯ042FЯ042F042F);
            return cb_bЯ042FЯ042FЯ042F042F;
        }

        /// <summary>
        /// Called from Java on a subclass instance; finds the .NET peer and returns its answer to
        /// Java.
        /// </summary>
        static bool n_BЯ042FЯ042FЯ042F042F (IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the existing .NET peer without taking over the Java caller's reference.
            global::Com.Threatmetrix.TrustDefender.Mmkmmm __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mmkmmm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so the override's result is what Java receives.
            return __this.BЯ042FЯ042FЯ042F042F ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for BЯ042FЯ042FЯ042F042F.
        /// </summary>
        static IntPtr id_bЯ042FЯ042FЯ042F042F;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='bЯЯ042F042FЯ042F042F' and count(parameter)=3 and parameter[1][@type='InputStream'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register ("bЯЯ042F042FЯ042F042F", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)V", "GetBЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void BЯЯ042F042FЯ042F042F (global::System.IO.Stream p0, string p1, string p2)
        {
            // Virtual instance method taking an InputStream and two Strings and returning nothing;
            // it combines the argument handling of the static three-argument method with the
            // dispatch rule of the virtual ones.
            if (id_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "bЯЯ042F042FЯ042F042F", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)V");
            // Each argument gets its own local reference, and all three are released in the
            // finally block.
            IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                // Argument slots in signature order: stream, then the two strings.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // Exact type calls virtually; a subclass calls this Java class's implementation
                // directly through a method ID fetched from ThresholdClass on each call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bЯЯ042F042FЯ042F042F", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)V"), __args);
            } finally {
                // Frees all three argument references whether or not the Java call threw.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
                // Holds p0 alive until the Java method has returned from reading it.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for the three-argument virtual method.
        /// </summary>
        static Delegate cb_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute; it builds the callback once and reuses it after
        /// that.
        /// </summary>
        static Delegate GetBЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_BЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_);
            return cb_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-.NET entry for subclasses that override BЯЯ042F042FЯ042F042F.
        /// </summary>
        static void n_BЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            // Finds the existing .NET peer of the Java object, leaving the reference with Java.
            global::Com.Threatmetrix.TrustDefender.Mmkmmm __this = global::Java.Lang.Object.GetObject<global::Com.Threatmetrix.TrustDefender.Mmkmmm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Presents the Java InputStream as a .NET Stream without taking over its reference.
            global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a .NET string; DoNotTransfer leaves the reference with
            // the Java caller.
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually to the subclass override with the converted arguments.
            __this.BЯЯ042F042FЯ042F042F (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for the three-argument virtual method.
        /// </summary>
        static IntPtr id_bЯЯ042F042FЯ042F042F_Ljava_io_InputStream_Ljava_lang_String_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.threatmetrix.TrustDefender']/class[@name='mmkmmm']/method[@name='bЯЯ042FЯЯ042F042F' and count(parameter)=0]"
        [Register ("bЯЯ042FЯЯ042F042F", "()I", "")]
        public static unsafe int BЯЯ042FЯЯ042F042F ()
        {
            // Parameterless static method returning a Java int, with the same lazy ID lookup as
            // the other static int methods.
            if (id_bЯЯ042FЯЯ042F042F == IntPtr.Zero)
                id_bЯЯ042FЯЯ042F042F = JNIEnv.GetStaticMethodID (class_ref, "bЯЯ042FЯЯ042F042F", "()I");
            try {
                // The result is returned as is, and the empty finally block has nothing to
                // release.
                var __rsval = JNIEnv.CallStaticIntMethod (class_ref, id_bЯЯ042FЯЯ042F042F);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached static method ID for BЯЯ042FЯЯ042F042F.
        /// </summary>
        static IntPtr id_bЯЯ042FЯЯ042F042F;

    }
}
