/*
 * Implements the profiling connections interface with empty members, so every request, host
 * lookup, socket call or cancel routed to this instance does nothing and returns at once.
 */
using Com.Threatmetrix.TrustDefender.RL;
using Com.Threatmetrix.TrustDefender;
using System;
using System.Collections.Generic;
using Java.Lang;
using Android.Util;

namespace SyviRia.Lib.Xamarin.Droid.Bindings.FingerPrint
{
    /// <summary>
    /// Deriving from Java.Lang.Object lets Android's Java side hold this instance and call it
    /// through the bound Java interface.
    /// </summary>
    class TMXProfilingConnections : Java.Lang.Object, ITMXProfilingConnectionsInterface
    {
        public void CancelProfiling()
        {
            
        }

        public void HttpRequest(TMXProfilingConnectionsInterfaceHttpMethod p0, string p1, IDictionary<string, string> p2, byte[] p3, ITMXProfilingConnectionsInterfaceTMXCallback p4)
        {
            
        }

        public void ResolveHostByName(string p0)
        {
            
        }

        public void SocketRequest(string p0, int p1, string p2)
        {
           
        }
    }
}
