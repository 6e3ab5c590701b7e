// Stand-in for the WelbeVo COM server, which does not exist off Windows: it is not the real server.
// It offers the IChemNotifySink connection point and sends the six notifications to every advised sink.
// ComEventBinding below stands in for the Windows runtime's COM event binding.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelbeVo.Stubs
{
    public sealed class StandInServer : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, IChemNotifySink> sinks = new Dictionary<int, IChemNotifySink>();
        private int lastCookie;

        public int AdvisedSinks => sinks.Count;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IChemNotifySink).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (IChemNotifySink)pUnkSink);
        }

        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        public void InitConnection(int a, ref string b, ref string c)
        {
            foreach (IChemNotifySink sink in sinks.Values.ToArray())
                sink.InitConnection(a, ref b, ref c);
        }

        public void NotifyCreated(int a, string b, string c, object d) => Send(sink => sink.NotifyCreated(a, b, c, d));
        public void NotifyDeleted(int a, string b) => Send(sink => sink.NotifyDeleted(a, b));
        public void NotifyChanged(int a, string b, string c, object d) => Send(sink => sink.NotifyChanged(a, b, c, d));
        public void NotifyMoved(int a, string b, string c) => Send(sink => sink.NotifyMoved(a, b, c));
        public void NotifyExchanged(int a, string b, string c) => Send(sink => sink.NotifyExchanged(a, b, c));

        private void Send(Action<IChemNotifySink> notify)
        {
            foreach (IChemNotifySink sink in sinks.Values.ToArray())
                notify(sink);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }

    public static class ComEventBinding
    {
        // What the runtime does on Windows when a COM object is cast to IChemNotifySink_Event:
        // create the provider that the interface's [ComEventInterface] names, over that object.
        public static IChemNotifySink_Event Bind(object server)
        {
            Type provider = typeof(IChemNotifySink_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (IChemNotifySink_Event)Activator.CreateInstance(provider, server);
        }
    }
}
