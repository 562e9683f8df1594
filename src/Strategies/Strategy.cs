/*
 * Provides a strategy base class with tick and order hooks for subclasses to override. Reflection
 * helpers read and write the runtime subclass's public properties as strings, and look up named
 * properties on the attached systemInfo object. systemInfo must be set before GetObject is called,
 * because GetProperty calls GetType on it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CryptoTrader.Strategies
{
    public struct Tick
    {
        private string exchange;
        private string symbol;
        private double bid;
        private double ask;
        private double bidVolume;
        private double askVolume;
    }

    public class Order
    {
        public Order()
        {
        }
    }

    public class Strategy
    {
        public object systemInfo;

        public event EventHandler OnTerminate;
        public virtual void OnNewTick(Tick tick)
        {
        }
        public virtual void OnNewOrder(Order order)
        {
        }
        public void Terminate()
        {
            // With no subscribers the null-conditional call does nothing.
            OnTerminate?.Invoke(this, EventArgs.Empty);
        }

        public object GetObject(string ObjectName)
        {
            return GetProperty(ObjectName);
        }

        public Dictionary<string, string> GetStrategyProperties()
        {
            Dictionary<string, string> props = new Dictionary<string, string>();
            PropertyInfo[] info = GetType().GetProperties();
            foreach (PropertyInfo prop in info)
            {
                // GetType gives the runtime subclass, so derived properties are included; a null
                // property value is stored as a null string.
                props.Add(prop.Name, prop.GetValue(this)?.ToString());
            }
            return props;
        }

        public void SetStrategyProperties(Dictionary<string, string> props)
        {
            foreach (var prop in props)
            {
                PropertyInfo[] info = GetType().GetProperties();
                foreach (PropertyInfo prop2 in info)
                {
                    // Names match case-sensitively, and keys that match no property are ignored.
                    if (prop2.Name == prop.Key)
                    {
                        if (prop2.PropertyType == typeof(Boolean))
                        {
                            Boolean val;
                            // A failed parse leaves val false, so unparsable text sets the
                            // property to false.
                            Boolean.TryParse(prop.Value, out val);
                            prop2.SetValue(this, val);
                        }
                        else if (prop2.PropertyType == typeof(Double))
                        {
                            // Double.Parse and TimeSpan.Parse throw on bad text, and properties
                            // set by earlier keys keep their new values.
                            prop2.SetValue(this, Double.Parse(prop.Value));
                        }
                        else if (prop2.PropertyType == typeof(TimeSpan))
                        {
                            prop2.SetValue(this, TimeSpan.Parse(prop.Value));
                        }
                        else
                            prop2.SetValue(this, prop.Value);
                    }
                }
            }
        }

        private object GetProperty(string PropertyName)
        {
            PropertyInfo[] info = systemInfo.GetType().GetProperties();
            foreach (PropertyInfo prop in info)
            {
                // The first property with this name wins; null is returned when none matches.
                if(prop.Name == PropertyName)
                    return prop.GetValue(systemInfo);
            }
            return null;
        }
    }
}
