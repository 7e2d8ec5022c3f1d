/*
 * Wraps one System.IO.Ports.SerialPort and offers single-byte reads and writes that do not wait,
 * for the packet sender and receiver. Each method catches exceptions and turns them into false
 * results or flag changes, and sendByte reports the link state through
 * Communication.BRAK_KOMUNIKACJI.
 */
using System;
using System.IO.Ports;

namespace TALLEREL.Komunikacja
{
    public class CUartDriver
    {
        #region Pola
        SerialPort m_serialPort = new SerialPort();
        bool m_bKomunikacjaZalaczona, m_bTransmitterIsOn;
        #endregion

        #region Pole publiczne
        /// <summary>
        /// Port szeregowy
        /// </summary>
        public SerialPort SerialPort { get { return m_serialPort; } }
        /// <summary>
        /// true - zalaczony, false - wylaczony
        /// </summary>
        public bool KomunikacjaZalaczona { get { return m_bKomunikacjaZalaczona; } }
        #endregion

        #region Otwiera port serialny - dla ustawionych parametrów
        /// <summary>
        /// Otwiera port serialny - dla ustawionych parametrów
        /// </summary>
        public bool WlaczKomunikacje()
        {
            try
            {
            // Open uses whatever name, baud rate and framing were set on SerialPort beforehand;
            // any failure leaves KomunikacjaZalaczona false.
            m_serialPort.Open();
            m_bKomunikacjaZalaczona = true;
            }
            catch(Exception)
            {
            m_bKomunikacjaZalaczona = false;
            }
            return m_bKomunikacjaZalaczona;
        }
        #endregion

        #region Zamyka port szeregowy
        /// <summary>
        ///  Zamyka port szeregowy
        /// </summary>
        public void WylaczKomunikacje()
        {
            try
            { 
            m_serialPort.Close();
            // The port object is disposed as well as closed.
            m_serialPort.Dispose();
            m_bKomunikacjaZalaczona = false;
            }
            catch (Exception)
            {
                m_bKomunikacjaZalaczona = false;
            }
        }
        #endregion

        #region Wysylanie jednego bajtu
        /// <summary>
        /// Wysylanie jednego bajtu
        /// </summary>
        public bool sendByte(byte data)
        {
            try
            { 
            bool byl_wyslany = false;
            // A closed port returns false without an exception, and CPacketsSender treats that
            // like a full transmit buffer and tries again on its next call.
            if (m_serialPort.IsOpen == true)
            {
                byte[] bajt = new byte[1];
                bajt[0] = data;
                m_serialPort.Write(bajt, 0, bajt.Length);
                byl_wyslany = true;
                Communication.BRAK_KOMUNIKACJI = false;
            }  
            return byl_wyslany;
            }
            catch (Exception)
            {
                // Any write error marks the link as lost for code that reads
                // Communication.BRAK_KOMUNIKACJI.
                Communication.BRAK_KOMUNIKACJI = true;
                return false;
            }

        }
        #endregion

        #region Odczytuje bajt
        /// <summary>
        ///  Metoda odczytuje bajt z portu szeregowego
        /// </summary>
        /// <param name="bajt">Zawiera odczytany bajt</param>
        /// <returns>-true, gdy udalo sie odczytac, false - gdy nastapil blad</returns>
        public bool getByte(ref byte bajt)
        {
            try
            { 
            bool byl_odebrany = false;
            // Checking BytesToRead first keeps ReadByte from waiting when nothing has arrived, so
            // callers can loop until it returns false.
            if (m_serialPort.IsOpen == true)
                if (m_serialPort.BytesToRead > 0)
                {
                    bajt = (byte)m_serialPort.ReadByte();
                    byl_odebrany = true;
                }
            return byl_odebrany;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Metody puste (niepotrzebne z tamtego systemu) tu tylko dla pusej wartosci
        public void turnOffTransmitter()
        {
            m_bTransmitterIsOn = false;
        }
        public void turnOnTransmitter()
        {
            m_bTransmitterIsOn = true;
        }
        /// <summary>
        /// Reports the transmitter as on whatever m_bTransmitterIsOn holds, so the turn-on branch
        /// in CPacketsSender never runs; the on and off methods only update that field.
        /// </summary>
        public bool transmitterIsOn()
        {
            return true;
        } 
        #endregion
    }
}
