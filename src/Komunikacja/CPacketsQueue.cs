/*
 * A fixed 40-slot circular first-in-first-out queue of TPacket references, used by both the
 * receiver and the sender. The write index and the read index both start at -1 and wrap to 0 after
 * 39, and m_bufferFillCount alone decides whether a slot can be added or taken. When a read finds
 * the queue empty, the indexes go back to -1, so a drained queue starts again at slot 0.
 */
namespace TALLEREL.Komunikacja
{
    public class CPacketsQueue
    {
        private const int ROZMIAR_KOLEJKI_ROZKAZOW = 40;

        private int m_wskaznikRozkazuKolejki;
        private int m_wskaznikKoncaKolejki;
        private int m_bufferFillCount;

        /// <summary>
        /// A command word and a 16-bit data word. As a reference type, the queue stores the object
        /// itself, so later changes to it are visible through the queue.
        /// </summary>
        public class TPacket
        {
            #region Pole prywatne
            public ushort m_command;                         
            public ushort m_data;      
            #endregion

            #region Dostep do pol
            public ushort command
            {
                get { return m_command; }
                set { m_command = value; }
            }
            public ushort data
            {
                get { return m_data; }
                set { m_data = value; }
            } 
            #endregion

            public TPacket()
            {

            }

            public TPacket(ushort command, ushort data)
            {
                m_command = command;
                m_data = data;
            }
        };

        private TPacket[] m_rozkazyKolejki = new TPacket[ROZMIAR_KOLEJKI_ROZKAZOW];

        public CPacketsQueue()
        {
            m_wskaznikRozkazuKolejki = -1;
            m_wskaznikKoncaKolejki = -1;
            m_bufferFillCount = 0;
        }

        /// <summary>
        /// Returns false and leaves the queue unchanged when it already holds 40 packets. Example:
        /// from empty, the first packet goes to slot 0, and after slot 39 the next goes to slot 0
        /// again.
        /// </summary>
        public bool dodajDoKolejki(TPacket packet)
        {
            bool bCommandPut = false;
            if (m_bufferFillCount < ROZMIAR_KOLEJKI_ROZKAZOW)
            {
                if (m_wskaznikKoncaKolejki < ROZMIAR_KOLEJKI_ROZKAZOW - 1)
                    m_wskaznikKoncaKolejki++;
                else
                    m_wskaznikKoncaKolejki = 0;
                m_rozkazyKolejki[m_wskaznikKoncaKolejki] = packet;
                m_bufferFillCount++;
                bCommandPut = true;
            }
            return bCommandPut;
        }

        /// <summary>
        /// Advances the read index before reading, just as the write index advances before writing,
        /// so both move from -1 onto slot 0. On an empty queue it returns false, leaves packet
        /// untouched and resets the indexes if anything was read before.
        /// </summary>
        public bool pobierzZKolejki(ref TPacket packet)
        {
            bool bCommandGet = false;
            if (m_bufferFillCount > 0)
            {
                bCommandGet = true;
                m_bufferFillCount--;
                if (m_wskaznikRozkazuKolejki < ROZMIAR_KOLEJKI_ROZKAZOW - 1)
                    m_wskaznikRozkazuKolejki++;
                else
                    m_wskaznikRozkazuKolejki = 0;
                packet = m_rozkazyKolejki[m_wskaznikRozkazuKolejki];
            }
            else

                if (m_wskaznikRozkazuKolejki >= 0)
                    resetujKolejke();
            return bCommandGet;
        }

        public int getBufferFillCount()
        {
            return m_bufferFillCount;
        }

        /// <summary>
        /// Test czy kolejka jest pelna
        /// </summary>
        /// <returns></returns>
        public bool kolejkaPelna()
        {
            return m_bufferFillCount == ROZMIAR_KOLEJKI_ROZKAZOW;
        }

        /// <summary>
        /// Zeruje wszystkie wskazniki kolejki
        /// </summary>
        public void resetujKolejke()
        {
            m_wskaznikRozkazuKolejki = -1;
            m_wskaznikKoncaKolejki = -1;
            m_bufferFillCount = 0;
        }
    }
}
