/*
 * Defines a Strategy subclass that adds no behaviour of its own.
 */
using CryptoTrader;
using CryptoTrader.Api.Bitmex;
using Bitmex.Client.Websocket.Responses.Instruments;
using Bitmex.Client.Websocket.Responses.OrderBook;
using Binance.Net.Objects;
using CryptoTrader.Api.Binance;

namespace CryptoTrader.Strategies
{
    public class ArbTestStrategy : Strategy
    {
        /// <summary>
        /// Setup comes entirely from the base Strategy constructor.
        /// </summary>
        public ArbTestStrategy() : base()
        {

        }
    }
}
