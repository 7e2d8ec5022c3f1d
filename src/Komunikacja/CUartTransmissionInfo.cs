/*
 * Holds the protocol settings that CPacketReceiver and CPacketsSender share: the start and end
 * command codes, the broadcast address and the CRC seed. It also holds the kind of address of the
 * last accepted start packet; the receiver writes it and the sender reads it to skip replies after
 * a broadcast.
 */
namespace TALLEREL.Komunikacja
{
    public class CUartTransmissionInfo
    {
        /// <summary>
        /// Both sides seed their CRC-CCITT with this value at the start of each frame.
        /// </summary>
        public const ushort CRC_START_VALUE = 0xFFFF;    //wartosc poczatkowa CRC 

        #region Pola
        /// <summary>
        /// All three ids are 0 until they are assigned through the properties.
        /// </summary>
        private ushort m_transmissionStartId;     //Zakładamy 0x0001 - Rozpoczęcie transmisji
        private ushort m_transmissionEndId;       //Zakładamy 0x0002 - Zakończenie transmisji
        private ushort m_broadcastAddress;       //0xFFFF

        /// <summary>
        /// Starts as TOA_NO_ADDRESS, the enum's zero value, until the receiver handles a start
        /// packet.
        /// </summary>
        private TTypeOfAddress m_kindOfLastAcceptedAddress; 
        #endregion

        #region Dostep do pol
        public ushort TransmissionStartId
        {
            get
            {
                return m_transmissionStartId;
            }
            set
            {
                m_transmissionStartId = value;
            }
        }
        public ushort TransmissionEndId
        {
            get
            {
                return m_transmissionEndId;
            }
            set
            {
                m_transmissionEndId = value;
            }
        }
        public ushort BroadcastAddress
        {
            get
            {
                return m_broadcastAddress;
            }
            set
            {
                m_broadcastAddress = value;
            }
        } 
        #endregion

        /// <summary>
        /// Ustawia wartosc m_kindOfLastAcceptedAddress
        /// </summary>
        /// <param name="value">wartosc</param>
        public void setKindOfLastAcceptedAddress(TTypeOfAddress value)
        {
            m_kindOfLastAcceptedAddress = value;
        }

        /// <summary>
        /// Gets m_kindOfLastAcceptedAddress
        /// </summary>
        /// <returns>m_kindOfLastAcceptedAddress</returns>
        public TTypeOfAddress getKindOfLastAcceptedAddress()
        {
            return m_kindOfLastAcceptedAddress;
        }

        public enum TTypeOfAddress
        {
            TOA_NO_ADDRESS = 0,
            TOA_MY_ADDRESS = 1,
            TOA_BROADCAST_ADDRESS = 2
        } 
    }
}
