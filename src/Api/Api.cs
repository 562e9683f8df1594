namespace CryptoTrader.Api.Bitmex
{
}

namespace CryptoTrader.Api.Binance
{
}
