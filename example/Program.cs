// Receives the WelbeVo server's notifications; the stand-in server sends them here.
using System;
using WelbeVo;
using WelbeVo.Stubs;

var server = new StandInServer();
IChemNotifySink_Event events = ComEventBinding.Bind(server); // on Windows: (IChemNotifySink_Event)comObject

// Kept in a variable because removal needs this same delegate instance; an identical second lambda
// would be a different delegate and remove nothing.
IChemNotifySink_NotifyDeletedEventHandler onDeleted = (a, b) => Console.WriteLine($"NotifyDeleted: {a} {b}");
events.InitConnection += (int a, ref string b, ref string c) => { Console.WriteLine($"InitConnection: {a} {b} {c}"); b = "client"; };
events.NotifyCreated += (a, b, c, d) => Console.WriteLine($"NotifyCreated: {a} {b} {c} {d}");
events.NotifyDeleted += onDeleted;
events.NotifyChanged += (a, b, c, d) => Console.WriteLine($"NotifyChanged: {a} {b} {c} {d}");
events.NotifyMoved += (a, b, c) => Console.WriteLine($"NotifyMoved: {a} {b} {c}");
events.NotifyExchanged += (a, b, c) => Console.WriteLine($"NotifyExchanged: {a} {b} {c}");

string name = "server", version = "1.0";
server.InitConnection(1, ref name, ref version);
Console.WriteLine($"InitConnection answered: {name}");
server.NotifyCreated(2, "Mol1", "Atom", 6);
server.NotifyDeleted(3, "Mol1.Atom7");
server.NotifyChanged(4, "Mol1.Atom2", "Charge", -1);
server.NotifyMoved(5, "Mol1.Atom3", "Mol2");
server.NotifyExchanged(6, "Mol1.Atom4", "Mol1.Atom5");

// After this removal, notification 7 reaches no handler and prints nothing, while the other five
// events keep their handlers.
events.NotifyDeleted -= onDeleted;
server.NotifyDeleted(7, "Mol1.Atom8");
Console.WriteLine($"After removing the NotifyDeleted handler the server holds {server.AdvisedSinks} sinks.");

try
{
    ((IDisposable)events).Dispose();
}
catch (PlatformNotSupportedException)
{
    // Dispose has already unadvised the sinks before releasing the connection point throws, so the
    // count printed here is zero.
    Console.WriteLine($"Dispose left the server holding {server.AdvisedSinks} sinks; releasing the connection point is COM, which only Windows runs.");
}
