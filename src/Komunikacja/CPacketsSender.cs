/*
 * Queues outgoing packets and, when polled, writes them byte by byte to the CUartDriver.
 * dodajDoKolejki collects packets, and queuing the end packet enables sending and resets the CRC.
 * updateWysylanieKolejki then sends each packet's four bytes, folding them into the CRC-CCITT, and
 * puts that CRC into the end packet's data. Nothing is queued while the last address accepted by
 * the receiver was broadcast.
 */
using System.Windows.Forms;
namespace TALLEREL.Komunikacja
{
    public class CPacketsSender
    {
        private const int MAX_ROZMIAR_PAKIETU = 4;   //wielkosc pakietu   max 4
        private CPacketsQueue m_packetsQueue = new CPacketsQueue(); 

        /// <summary>
        /// Holds the packet being sent, with the command high byte at index 3; bytes go out from
        /// index 3 down to 0.
        /// </summary>
        private byte[] m_pakietWysylany = new byte[MAX_ROZMIAR_PAKIETU]; 
        /// <summary>
        /// Index of the next byte to send; -1 means no packet is in progress.
        /// </summary>
        private int m_wskaznikBajtuPakietu = -1;

        private ushort m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE; 

        private CUartDriver m_uartDriver;
        private CUartTransmissionInfo m_uartTransmissionInfo;
        /// <summary>
        /// m_wysylanieZalaczone keeps the send loop running. m_wysylaniePoZapelnieniu marks that a
        /// queued end packet enabled sending, so the loop stops itself when the queue runs dry.
        /// </summary>
        private bool m_wysylanieZalaczone, m_wysylaniePoZapelnieniu; 
        private bool m_bHostMode;  

        public CPacketsSender(bool bHostMode, CUartTransmissionInfo uartTransmissionInfo, CUartDriver uartDriver)
        {
            m_bHostMode = bHostMode;
            m_uartTransmissionInfo = uartTransmissionInfo;
            m_uartDriver = uartDriver;
        }
      
        /// <summary>
        /// Sends as many bytes as the driver accepts in one call. When sendByte returns false, the
        /// current byte stays pending and the loop ends, and the next call resumes at the same
        /// index. After sending is disabled, the loop still runs until the current packet's last
        /// byte is out.
        /// </summary>
        public void updateWysylanieKolejki()
        {
            bool wyjdz = true;
            if (m_uartDriver == null)
                return;

            while ((m_wysylanieZalaczone || m_wskaznikBajtuPakietu >= 0) && wyjdz)
            {
                //omija jezeli nie podpieto transmitera - tylko w przypadku modulu modbus (Slave)
                if (m_uartDriver.transmitterIsOn() == false)
                {
                    m_uartDriver.turnOnTransmitter();
                    wyjdz = false;
                    continue;
                }
                if (m_wskaznikBajtuPakietu < 0)
                {
                    CPacketsQueue.TPacket packet = new CPacketsQueue.TPacket();
                    if (m_packetsQueue.pobierzZKolejki(ref packet))
                    {
                        m_wskaznikBajtuPakietu = MAX_ROZMIAR_PAKIETU - 1;
                        bool bInitCRC = true;
                        // The end packet takes as data the CRC of everything sent before it and is
                        // not folded in itself, which matches the check in CPacketReceiver.
                        if (packet.command == m_uartTransmissionInfo.TransmissionEndId)
                        {
                            packet.data = m_obliczoneCrc;
                            bInitCRC = false;
                            m_wysylanieZalaczone = false;
                            m_wysylaniePoZapelnieniu = false;
                        }
                        #region Pakiet
                        m_pakietWysylany[3] = (byte)(packet.command >> 8);
                        m_pakietWysylany[2] = (byte)(packet.command);
                        m_pakietWysylany[1] = (byte)(packet.data >> 8);
                        m_pakietWysylany[0] = (byte)(packet.data);
                        #endregion

                        // Order example: command 0x0001 with data 0x0042 goes out as 00 01 00 42,
                        // and the CRC takes the bytes in that same order.
                        if (bInitCRC)

                            for (int i = MAX_ROZMIAR_PAKIETU - 1; i >= 0; i--)
                                m_obliczoneCrc = Communication.obliczCRC_CCITT(m_obliczoneCrc, m_pakietWysylany[i]);
                    }
                    else
                        if (m_wysylaniePoZapelnieniu)
                        {
                            // The queue ran dry after an end packet had enabled sending, so
                            // sending stops.
                            m_wysylanieZalaczone = false;
                            m_wysylaniePoZapelnieniu = false;
                        }
                }

                if (m_wskaznikBajtuPakietu >= 0)
                {
                    if (m_uartDriver.sendByte(m_pakietWysylany[m_wskaznikBajtuPakietu]))
                        m_wskaznikBajtuPakietu--;
                    else
                        wyjdz = false; // Tx buff full
                }
            }

            // Nadajnik WYLACZONY na slave
            if (m_wysylanieZalaczone == false && m_wskaznikBajtuPakietu < 0 && (m_bHostMode == false))
                m_uartDriver.turnOffTransmitter();
        }

        /// <summary>
        /// While the last accepted address was broadcast, nothing is queued and any waiting packets
        /// are discarded. When the 40-slot queue is full, the packet is not kept, and an end packet
        /// that is not kept does not enable sending.
        /// </summary>
        public void dodajDoKolejki(ushort command, ushort data)
        {
            if (m_uartTransmissionInfo.getKindOfLastAcceptedAddress() != CUartTransmissionInfo.TTypeOfAddress.TOA_BROADCAST_ADDRESS)
            {
                CPacketsQueue.TPacket packet = new CPacketsQueue.TPacket();
                packet.command = command;
                packet.data = data;

                if (m_packetsQueue.dodajDoKolejki(packet))
                    if (packet.command == m_uartTransmissionInfo.TransmissionEndId)
                    {
                        // After this reset, the CRC covers only the packets dequeued from now on.
                        m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;
                        m_wysylaniePoZapelnieniu = true;
                        m_wysylanieZalaczone = true;
                    }
            }
            else
                m_packetsQueue.resetujKolejke();

        }

        public bool isKolejkaPusta()
        {
            return m_packetsQueue.getBufferFillCount() == 0;
        }
        public void setWysylanieZalaczone(bool value)
        {
            m_wysylanieZalaczone = value;
        }
        public bool getWysylanieZalaczone()
        {
            return m_wysylanieZalaczone;
        }
        /// <summary>
        /// Zeruje kolejke poleceń czekających na wysłanie i ustawia obliczone crc
        /// </summary>
        public void resetujKolejke()
        {
            m_packetsQueue.resetujKolejke();
            m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;
        }
    }
}
