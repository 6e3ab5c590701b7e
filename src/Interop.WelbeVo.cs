/*
 * Declares .NET views of COM dual interfaces and the plumbing that turns the IChemNotifySink
 * outgoing interface into ordinary .NET events. The read-only interfaces expose collections:
 * IChemFormatDesc yields IChemFormat items, and IChemLocKeyword yields IChemParamDesc items plus
 * an opaque _ComstubDLL handle that IChemAbsorbIMO.Absorb accepts. For events, the
 * ComEventInterface attribute links IChemNotifySink_Event to IChemNotifySink_EventProvider. Each
 * handler the provider adds gets its own IChemNotifySink_SinkHelper, registered on one shared
 * connection point. That connection point is found lazily on the first add and released when the
 * last helper of any event kind is removed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
#pragma warning disable CS1591

namespace WelbeVo
{
    /// <summary>
    /// Dual collection interface; redeclaring GetEnumerator with new routes a C# foreach through
    /// the COM enumeration member instead of a managed IEnumerable implementation. The Guid must
    /// match the server's interface id or the cast from the COM object fails.
    /// </summary>
    [ComImport]
    [Guid("EB4C4225-6670-11D1-9883-0060B03CFD68")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemFormatDesc : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for the enumerator member, and the custom marshaler
        /// wraps the returned IEnumVARIANT as an IEnumerator. FRestricted hides it from late-bound
        /// script callers.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The dispatch ids come from the server's type library, and IDispatch callers bind by
        /// these numbers, so they must not be changed. A dual interface also calls through the
        /// vtable, where declaration order decides the slot.
        /// </summary>
        [DispId(1610743809)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610743809)] get; }
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can write coll(x). Index
        /// is marshaled as a VARIANT, and which index kinds are accepted is decided by the server.
        /// </summary>
        [DispId(0)]
        IChemFormat this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Read-only pair of strings for each entry returned by IChemFormatDesc's indexer or
    /// enumerator.
    /// </summary>
    [ComImport]
    [Guid("EB4C4226-6670-11D1-9883-0060B03CFD68")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemFormat
    {
        /// <summary>
        /// The BSTR returned by the server is converted to a managed string by the marshaler, and
        /// the interop layer frees the native BSTR.
        /// </summary>
        [DispId(1610743808)]
        string FormatId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1610743808)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743809)]
        string FormatDescription { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1610743809)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Collection interface that also carries two string properties and the IMO handle. Its members
    /// are listed in vtable order, so inserting or reordering them shifts every later slot.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("EB4C4222-6670-11D1-9883-0060B03CFD68")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemLocKeyword : IEnumerable
    {
        [DispId(1610743808)]
        string location { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743809)]
        string Keyword { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1610743809)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Returns the opaque _ComstubDLL reference, which can be handed straight to
        /// IChemAbsorbIMO.Absorb as its source argument.
        /// </summary>
        [DispId(1610743810)]
        _ComstubDLL IMO { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610743810)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Count has a different id here than in IChemFormatDesc because dispatch ids are assigned
        /// per interface from each one's own type info.
        /// </summary>
        [DispId(1610743812)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610743812)] get; }
        [DispId(0)]
        IChemParamDesc this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Single-method dual interface whose Absorb takes a _ComstubDLL such as the one read from
    /// IChemLocKeyword.IMO.
    /// </summary>
    [ComImport]
    [Guid("E6A631C0-7FD5-11D4-870E-00D0B7206C0A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IChemAbsorbIMO
    {
        /// <summary>
        /// An explicit DispId 1 is used here; the int argument is passed by value to the server
        /// unchanged.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Absorb([In, MarshalAs(UnmanagedType.Interface)] _ComstubDLL pSourceIMO, [In] int wait);
    }

    /// <summary>
    /// Declares no members, so managed code can only hold the reference and pass it along; its Guid
    /// still gives it a distinct identity for casts and marshaling.
    /// </summary>
    [ComImport]
    [Guid("A1E0F096-8D6C-45D6-8606-0EAEBAB99395")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _ComstubDLL
    {
    }

    // --- Events ---

    [ComImport]
    [Guid("EB4C4212-6670-11D1-9883-0060B03CFD68")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemNotifySink
    {
        /// <summary>
        /// No DispIds are declared on these methods, so the server reaches them through the vtable:
        /// the order of the six declarations must match the source's interface exactly.
        /// InitConnection's two strings are in/out, so values assigned by the handler go back to
        /// the caller.
        /// </summary>
        void InitConnection([In] int a, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string b, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string c);
        void NotifyCreated([In] int a, [In, MarshalAs(UnmanagedType.BStr)] string b, [In, MarshalAs(UnmanagedType.BStr)] string c, [In, MarshalAs(UnmanagedType.Struct)] object d);
        void NotifyDeleted([In] int a, [In, MarshalAs(UnmanagedType.BStr)] string b);
        void NotifyChanged([In] int a, [In, MarshalAs(UnmanagedType.BStr)] string b, [In, MarshalAs(UnmanagedType.BStr)] string c, [In, MarshalAs(UnmanagedType.Struct)] object d);
        void NotifyMoved([In] int a, [In, MarshalAs(UnmanagedType.BStr)] string b, [In, MarshalAs(UnmanagedType.BStr)] string c);
        void NotifyExchanged([In] int a, [In, MarshalAs(UnmanagedType.BStr)] string b, [In, MarshalAs(UnmanagedType.BStr)] string c);
    }

    /// <summary>
    /// Each delegate mirrors one sink method's signature so the helper can forward arguments
    /// untouched; only the InitConnection delegate keeps ref for its two strings.
    /// </summary>
    public delegate void IChemNotifySink_InitConnectionEventHandler(int a, ref string b, ref string c);
    public delegate void IChemNotifySink_NotifyCreatedEventHandler(int a, string b, string c, object d);
    public delegate void IChemNotifySink_NotifyDeletedEventHandler(int a, string b);
    public delegate void IChemNotifySink_NotifyChangedEventHandler(int a, string b, string c, object d);
    public delegate void IChemNotifySink_NotifyMovedEventHandler(int a, string b, string c);
    public delegate void IChemNotifySink_NotifyExchangedEventHandler(int a, string b, string c);

    /// <summary>
    /// The runtime uses this attribute pair: += or -= on an event of a COM object cast to
    /// IChemNotifySink_Event creates IChemNotifySink_EventProvider with that object and calls its
    /// matching add_ or remove_ method.
    /// </summary>
    [ComEventInterface(typeof(IChemNotifySink), typeof(IChemNotifySink_EventProvider))]
    public interface IChemNotifySink_Event
    {
        event IChemNotifySink_InitConnectionEventHandler InitConnection;
        event IChemNotifySink_NotifyCreatedEventHandler NotifyCreated;
        event IChemNotifySink_NotifyDeletedEventHandler NotifyDeleted;
        event IChemNotifySink_NotifyChangedEventHandler NotifyChanged;
        event IChemNotifySink_NotifyMovedEventHandler NotifyMoved;
        event IChemNotifySink_NotifyExchangedEventHandler NotifyExchanged;
    }

    /// <summary>
    /// The object handed to the source through Advise. A helper holds exactly one non-null
    /// delegate, so calls for the other five methods are silently ignored. ClassInterface None
    /// keeps COM seeing only IChemNotifySink.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IChemNotifySink_SinkHelper : IChemNotifySink
    {
        /// <summary>
        /// Cookie written by IConnectionPoint.Advise and later passed to Unadvise to cancel this
        /// helper's registration; it stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie = 0;
        public IChemNotifySink_InitConnectionEventHandler m_InitConnectionDelegate = null;

        /// <summary>
        /// Invoked by the source; the null check lets helpers that were registered for other event
        /// kinds accept this call without effect.
        /// </summary>
        public void InitConnection(int a, ref string b, ref string c)
        {
            if (m_InitConnectionDelegate != null)
                m_InitConnectionDelegate(a, ref b, ref c);
        }

        /// <summary>
        /// Set by add_NotifyCreated after Advise returns, so a callback that arrives before this
        /// assignment finds null and does nothing.
        /// </summary>
        public IChemNotifySink_NotifyCreatedEventHandler m_NotifyCreatedDelegate = null;

        /// <summary>
        /// The VARIANT argument arrives as an object whose runtime type depends on what the source
        /// sent.
        /// </summary>
        public void NotifyCreated(int a, string b, string c, [MarshalAs(UnmanagedType.Struct)] object d)
        {
            if (m_NotifyCreatedDelegate != null)
                m_NotifyCreatedDelegate(a, b, c, d);
        }

        public IChemNotifySink_NotifyDeletedEventHandler m_NotifyDeletedDelegate = null;

        /// <summary>
        /// Forwards to the handler only when this helper was created by add_NotifyDeleted.
        /// </summary>
        public void NotifyDeleted(int a, string b)
        {
            if (m_NotifyDeletedDelegate != null)
                m_NotifyDeletedDelegate(a, b);
        }

        public IChemNotifySink_NotifyChangedEventHandler m_NotifyChangedDelegate = null;

        /// <summary>
        /// Same forwarding rule as NotifyCreated; d is the marshaled VARIANT.
        /// </summary>
        public void NotifyChanged(int a, string b, string c, [MarshalAs(UnmanagedType.Struct)] object d)
        {
            if (m_NotifyChangedDelegate != null)
                m_NotifyChangedDelegate(a, b, c, d);
        }

        public IChemNotifySink_NotifyMovedEventHandler m_NotifyMovedDelegate = null;

        /// <summary>
        /// Forwards to the handler only when this helper was created by add_NotifyMoved.
        /// </summary>
        public void NotifyMoved(int a, string b, string c)
        {
            if (m_NotifyMovedDelegate != null)
                m_NotifyMovedDelegate(a, b, c);
        }

        public IChemNotifySink_NotifyExchangedEventHandler m_NotifyExchangedDelegate = null;

        /// <summary>
        /// Forwards to the handler only when this helper was created by add_NotifyExchanged.
        /// </summary>
        public void NotifyExchanged(int a, string b, string c)
        {
            if (m_NotifyExchangedDelegate != null)
                m_NotifyExchangedDelegate(a, b, c);
        }

        /// <summary>
        /// Internal, so helpers are created only by the event provider in this assembly.
        /// </summary>
        internal IChemNotifySink_SinkHelper()
        {
        }
    }

    internal sealed partial class IChemNotifySink_EventProvider : IChemNotifySink_Event, IDisposable
    {
        /// <summary>
        /// The COM object whose events are wanted; the connection point is looked up from it
        /// lazily.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The cast throws InvalidCastException at construction when the object doesn't implement
        /// IConnectionPointContainer; no COM call is made until the first add.
        /// </summary>
        public IChemNotifySink_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Finds the IChemNotifySink connection point by the interface's Guid attribute; a failing
        /// HRESULT surfaces as an exception and leaves the list unallocated. It runs again after
        /// each full teardown, starting a fresh list.
        /// </summary>
        private void Init()
        {
            Guid g = typeof(IChemNotifySink).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Holds helpers for all six event kinds together, so its Count spans every kind. It is
        /// null before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value marks the disconnected state that makes the next add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// lock(this) serializes every add and remove against the shared list and connection point.
        /// Each call advises a new helper, so adding the same handler twice makes the source call
        /// it twice.
        /// </summary>
        public void add_InitConnection(IChemNotifySink_InitConnectionEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                // If Advise throws, the helper never reaches the list, so no Unadvise is ever
                // attempted with its zero cookie.
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_InitConnectionDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// A null list means nothing was ever added or everything was already torn down, so the
        /// call does nothing.
        /// </summary>
        public void remove_InitConnection(IChemNotifySink_InitConnectionEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // count is taken before RemoveAt, so count <= 1 below means the list held
                    // exactly one helper, now removed. For example, with one InitConnection helper
                    // and one NotifyMoved helper, count is 2 and the connection point stays.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method (and the invocation list for
                        // multicast delegates). Only the first match is removed, so a handler
                        // added twice needs two removes.
                        if ((helper.m_InitConnectionDelegate == null) || (!helper.m_InitConnectionDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        // The cookie from Advise identifies which registration the source drops.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releasing the runtime callable wrapper and nulling both fields sends
                            // the next add through Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as add_InitConnection, storing the handler in the helper's NotifyCreated
        /// slot; it shares the list and connection point with every other kind.
        /// </summary>
        public void add_NotifyCreated(IChemNotifySink_NotifyCreatedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_NotifyCreatedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches only helpers whose NotifyCreated delegate equals the handler; the teardown still
        /// depends on the combined count of all kinds.
        /// </summary>
        public void remove_NotifyCreated(IChemNotifySink_NotifyCreatedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_NotifyCreatedDelegate == null) || (!helper.m_NotifyCreatedDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Advises one new NotifyDeleted helper per call under the shared lock.
        /// </summary>
        public void add_NotifyDeleted(IChemNotifySink_NotifyDeletedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_NotifyDeletedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first matching NotifyDeleted helper and tears down when it was the last
        /// helper of any kind.
        /// </summary>
        public void remove_NotifyDeleted(IChemNotifySink_NotifyDeletedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_NotifyDeletedDelegate == null) || (!helper.m_NotifyDeletedDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Advises one new NotifyChanged helper per call under the shared lock.
        /// </summary>
        public void add_NotifyChanged(IChemNotifySink_NotifyChangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_NotifyChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first matching NotifyChanged helper; removing an unknown handler changes
        /// nothing.
        /// </summary>
        public void remove_NotifyChanged(IChemNotifySink_NotifyChangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_NotifyChangedDelegate == null) || (!helper.m_NotifyChangedDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Advises one new NotifyMoved helper per call under the shared lock.
        /// </summary>
        public void add_NotifyMoved(IChemNotifySink_NotifyMovedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_NotifyMovedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first matching NotifyMoved helper, with the same last-helper teardown.
        /// </summary>
        public void remove_NotifyMoved(IChemNotifySink_NotifyMovedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_NotifyMovedDelegate == null) || (!helper.m_NotifyMovedDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Advises one new NotifyExchanged helper per call under the shared lock.
        /// </summary>
        public void add_NotifyExchanged(IChemNotifySink_NotifyExchangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IChemNotifySink_SinkHelper eventSinkHelper = new IChemNotifySink_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_NotifyExchangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first matching NotifyExchanged helper, with the same last-helper teardown.
        /// </summary>
        public void remove_NotifyExchanged(IChemNotifySink_NotifyExchangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IChemNotifySink_SinkHelper helper = (IChemNotifySink_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_NotifyExchangedDelegate == null) || (!helper.m_NotifyExchangedDelegate.Equals(eventHandler)))
                        {
                            continue;
                        }

                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the finalization logic directly, then suppresses the finalizer so it doesn't run a
        /// second time when the object is collected.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }

    // --- Enumerations ---

    public enum AgTCOMServerState
    {
        /// <summary>
        /// No member has the value 0, so default(AgTCOMServerState) or an uninitialized field
        /// matches neither named state.
        /// </summary>
        TALLALOR_COMSERVERSTATE_RUNNING = 1,
        TALLALOR_COMSERVERSTATE_STOPPING = 2,
    }
}
