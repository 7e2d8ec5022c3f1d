/*
 * Holds serial port settings as static properties, so every part of the program reads and writes
 * the same values. Each property is a plain get and set over a static field with no checks; until
 * assigned, the name is null and the other values are zero or their enum's zero value.
 */
using System;
using System.IO.Ports;
namespace TALLEREL.Komunikacja
{
    class Port
    {
        private static System.String _PortName;
        private static System.Int32 _BaudRate;
        private static Parity _Parity;
        private static StopBits _StopBits;
        private static System.Int32 _DataBits;

        #region Dostep
        public static string PortName
        {
            get { return _PortName; }
            set { _PortName = value; }
        }
        public static Int32 BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        public static Parity Parity
        {
            get { return _Parity; }
            set { _Parity = value; }
        }
        public static StopBits StopBits
        {
            get { return _StopBits; }
            set { _StopBits = value; }
        }
        public static int DataBits
        {
            get { return _DataBits; }
            set { _DataBits = value; }
        } 
        #endregion
    }
}
