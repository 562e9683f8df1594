/*
 * Main builds an ArbTestStrategy and gives it an anonymous Exchange and Symbol object. It feeds
 * the strategy one empty tick and order, prints the symbol read back through GetObject, then
 * terminates it.
 */
using System;
using CryptoTrader.Strategies;

namespace CryptoTrader
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Strategy strategy = new ArbTestStrategy();
            strategy.systemInfo = new { Exchange = "Bitmex", Symbol = "XBTUSD" };
            // The handler prints the type name of whichever object raises the event.
            strategy.OnTerminate += (sender, e) => Console.WriteLine(sender.GetType().Name + " terminated");
            strategy.OnNewTick(new Tick());
            strategy.OnNewOrder(new Order());
            Console.WriteLine("Symbol: " + strategy.GetObject("Symbol"));
            strategy.Terminate();
        }
    }
}
