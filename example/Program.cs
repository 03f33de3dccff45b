using System;
using Android.Runtime;
using SyviRia.Dalberio.Droid;

// Android's part: start the app's process (its Application), then open it as the launcher icon does.
var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
application.OnCreate();
application.StartActivity(application.PackageManager.GetLaunchIntentForPackage(application.PackageName));

// The app runs until stopped (Ctrl+C or stdin closed).
while (Console.ReadLine() != null)
{
}
