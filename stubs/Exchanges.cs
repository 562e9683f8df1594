// Stand-in for the NuGet packages Bitmex.Client.Websocket and Binance.Net, which the registry
// reached here does not serve. ArbTestStrategy.cs names these namespaces and calls nothing in them.
namespace Bitmex.Client.Websocket.Responses.Instruments { }
namespace Bitmex.Client.Websocket.Responses.OrderBook { }
namespace Binance.Net.Objects { }
