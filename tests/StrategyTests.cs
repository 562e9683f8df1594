/*
 * xUnit facts check three things about strategies. A strategy accepts ticks and orders and raises
 * OnTerminate with itself as sender. GetObject reads properties of the anonymous systemInfo
 * object. Settings are written and read back as strings, matched by property name.
 */
using System;
using System.Collections.Generic;
using CryptoTrader.Strategies;
using Xunit;

namespace CryptoTrader.Tests
{
    /// <summary>
    /// Has one bool, double, TimeSpan and string property, so the settings tests cover how each
    /// type is parsed from and written back to text.
    /// </summary>
    public class SettingsStrategy : Strategy
    {
        public bool Enabled { get; set; }
        public double Spread { get; set; }
        public TimeSpan Interval { get; set; }
        public string Symbol { get; set; }
    }

    public class StrategyTests
    {
        [Fact]
        public void ArbTestStrategyTakesTicksAndOrdersAndRaisesOnTerminate()
        {
            Strategy strategy = new ArbTestStrategy();
            object sender = null;
            strategy.OnTerminate += (s, e) => sender = s;
            strategy.OnNewTick(new Tick());
            strategy.OnNewOrder(new Order());
            strategy.Terminate();
            Assert.Same(strategy, sender);
        }

        [Fact]
        public void GetObjectReadsNamedPropertyOfSystemInfo()
        {
            Strategy strategy = new ArbTestStrategy { systemInfo = new { Symbol = "XBTUSD" } };
            Assert.Equal("XBTUSD", strategy.GetObject("Symbol"));
            // A name the anonymous object lacks yields null rather than an error.
            Assert.Null(strategy.GetObject("Exchange"));
        }

        [Fact]
        public void SettingsRoundTripAsStringsAndUnknownKeysAreIgnored()
        {
            var settings = new Dictionary<string, string>
            {
                ["Enabled"] = "True", ["Spread"] = "0.5", ["Interval"] = "00:01:30", ["Symbol"] = "ETHUSD"
            };
            var strategy = new SettingsStrategy();
            // The extra key names no property, and the comparison below shows it is skipped and
            // never reaches the returned settings.
            strategy.SetStrategyProperties(new Dictionary<string, string>(settings) { ["Missing"] = "x" });
            // Equality needs each value back in the same text, for example 0.5 as "0.5" and ninety
            // seconds as "00:01:30".
            Assert.Equal(settings, strategy.GetStrategyProperties());
            // An unset string property still appears as a key, with a null value.
            Assert.Null(new SettingsStrategy().GetStrategyProperties()["Symbol"]);
        }

        [Fact]
        public void UnreadableBooleanSetsFalse()
        {
            var strategy = new SettingsStrategy { Enabled = true };
            // "yes" is not read as a boolean, so the property becomes false instead of keeping its
            // earlier true.
            strategy.SetStrategyProperties(new Dictionary<string, string> { ["Enabled"] = "yes" });
            Assert.False(strategy.Enabled);
        }
    }
}
