/*
 * Wraps a native record of three status flags and nine usage counters. Each property reads or
 * writes the native field through swigCPtr on every access, so no managed copy exists.
 * Constructors allocate a native record that the wrapper owns. Dispose or the finalizer deletes
 * that record only while swigCMemOwn is true, and swigRelease transfers that duty to the caller.
 * GetJson returns a separately owned handle to a JSON object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking
{

    public class WaveLinkSnapshotStreamDeckData : IDisposable
    {
        /// <summary>
        /// Native record pointer; HandleRef keeps this wrapper reachable during each P/Invoke call.
        /// It becomes a zero handle after disposal.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when disposing this wrapper must delete the native record.
        /// </summary>
        protected bool swigCMemOwn;

        internal WaveLinkSnapshotStreamDeckData(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so the native side receives a null pointer.
        /// </summary>
        internal static HandleRef getCPtr(WaveLinkSnapshotStreamDeckData obj)
        {
            return obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Returns the handle and clears the owning flag before disposing, so Dispose only zeroes
        /// the handle and the caller becomes responsible for deletion. It throws when this wrapper
        /// does not own the record.
        /// </summary>
        internal static HandleRef swigRelease(WaveLinkSnapshotStreamDeckData obj)
        {
            if (obj == null)
            {
                return new HandleRef(null, IntPtr.Zero);
            }

            if (!obj.swigCMemOwn)
            {
                throw new ApplicationException("Cannot release ownership as memory is not owned");
            }

            HandleRef released = obj.swigCPtr;
            obj.swigCMemOwn = false;
            obj.Dispose();
            return released;
        }

        /// <summary>
        /// Reached only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~WaveLinkSnapshotStreamDeckData()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock stops an explicit Dispose and the finalizer from both deleting. A zero handle
        /// makes repeat calls return at once, and the flag is cleared before the delete so it
        /// cannot run twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle == IntPtr.Zero)
                {
                    return;
                }

                if (swigCMemOwn)
                {
                    swigCMemOwn = false;
                    ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotStreamDeckData(swigCPtr);
                }

                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Each property is a pass-through: get and set call a native accessor with the handle
        /// every time, and nothing is cached on this side. After Dispose the accessor receives a
        /// zero handle.
        /// </summary>
        public bool mAppInstalled
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppInstalled_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppInstalled_set(swigCPtr, value);
        }

        public bool mAppRunning
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppRunning_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppRunning_set(swigCPtr, value);
        }

        public bool mPluginConnected
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mPluginConnected_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mPluginConnected_set(swigCPtr, value);
        }

        /// <summary>
        /// The counter properties are plain int, and their setters forward any value, negatives
        /// included, with no range check here.
        /// </summary>
        public int mMethodSetChannelTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_set(swigCPtr, value);
        }

        public int mMethodAddToChannelTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_set(swigCPtr, value);
        }

        public int mMethodSetMixTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_set(swigCPtr, value);
        }

        public int mMethodSetInputDeviceTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_set(swigCPtr, value);
        }

        public int mMethodSetOutputDeviceTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_set(swigCPtr, value);
        }

        public int mMethodCreateProfileRequestedTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_set(swigCPtr, value);
        }

        /// <summary>
        /// The three link-click counters follow the same pass-through pattern and are the ones the
        /// shorter constructors leave out.
        /// </summary>
        public int mLinkClickAppTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_set(swigCPtr, value);
        }

        public int mLinkClickPluginTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_set(swigCPtr, value);
        }

        public int mLinkClickExploreTotal
        {
            get => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_get(swigCPtr);
            set => ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_set(swigCPtr, value);
        }

        /// <summary>
        /// Default native constructor; this wrapper owns the record it creates.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData()
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_0(), true)
        {
        }

        /// <summary>
        /// All twelve values are given, in the order of the properties: three flags, then nine
        /// counters.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected,
            int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal,
            int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal,
            int inLinkClickAppTotal, int inLinkClickPluginTotal, int inLinkClickExploreTotal)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_1(inAppInstalled, inAppRunning, inPluginConnected,
                inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal,
                inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal,
                inLinkClickAppTotal, inLinkClickPluginTotal, inLinkClickExploreTotal), true)
        {
        }

        /// <summary>
        /// Each shorter overload drops the last remaining counter and maps to its own native
        /// constructor, so the omitted counters are set by that constructor and not here. This
        /// overload omits mLinkClickExploreTotal.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected,
            int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal,
            int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal,
            int inLinkClickAppTotal, int inLinkClickPluginTotal)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_2(inAppInstalled, inAppRunning, inPluginConnected,
                inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal,
                inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal,
                inLinkClickAppTotal, inLinkClickPluginTotal), true)
        {
        }

        /// <summary>
        /// Omits the last two link-click counters.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected,
            int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal,
            int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal,
            int inLinkClickAppTotal)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_3(inAppInstalled, inAppRunning, inPluginConnected,
                inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal,
                inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal,
                inLinkClickAppTotal), true)
        {
        }

        /// <summary>
        /// Omits all three link-click counters.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected,
            int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal,
            int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_4(inAppInstalled, inAppRunning, inPluginConnected,
                inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal,
                inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal), true)
        {
        }

        /// <summary>
        /// Also omits the create-profile counter; eight is the fewest arguments any parameterised
        /// overload takes.
        /// </summary>
        public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected,
            int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal,
            int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal)
            : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_5(inAppInstalled, inAppRunning, inPluginConnected,
                inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal,
                inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal), true)
        {
        }

        /// <summary>
        /// Returns a wrapper created with ownership true around the native JSON object, so
        /// disposing it deletes that object; the caller should dispose it.
        /// </summary>
        public SWIGTYPE_p_nlohmann__json GetJson()
        {
            return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_GetJson(swigCPtr), true);
        }
    }
}
