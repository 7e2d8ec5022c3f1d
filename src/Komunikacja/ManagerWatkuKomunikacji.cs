/*
 * Owns the UART driver, transmission info, packet sender and packet receiver, with the sender and
 * receiver sharing one driver and one info object. Zalacz starts a background thread that
 * repeatedly runs the sender's queue step and then the receiver's packet check. A thread-pool
 * timer ticks the receiver's counter and stops that thread while Communication.BRAK_KOMUNIKACJI is
 * set.
 */
using System;
using System.Threading;

namespace TALLEREL.Komunikacja
{
    public class ManagerWatkuKomunikacji
    {
        

        private bool m_wstrzymajUpdate;
        /// <summary>
        /// Volatile so the loop on the cyclic thread sees the false that Wylacz writes from another
        /// thread.
        /// </summary>
        private volatile bool m_operacjaCyklicznaZalaczona;
        private Thread m_cyclicThread;
        private CUartDriver m_uartDriver;
        private CUartTransmissionInfo m_uartTransmissionInfo;
        private CPacketsSender m_packetsSender;
        private CPacketReceiver m_packetReceiver;



        //////////////////////////////////////////////////
        //'-- functions ---------------------------------'
        //////////////////////////////////////////////////
        #region Conctructor
        public ManagerWatkuKomunikacji()
        {
            m_wstrzymajUpdate = false;
            m_operacjaCyklicznaZalaczona = false;

            m_uartDriver = new CUartDriver();
            m_uartTransmissionInfo = new CUartTransmissionInfo();
            m_uartTransmissionInfo.BroadcastAddress = 65535;

            m_packetsSender = new CPacketsSender(true, m_uartTransmissionInfo, m_uartDriver);
            m_packetReceiver = new CPacketReceiver(true, 0x00, m_uartTransmissionInfo, m_uartDriver);
            m_packetReceiver.setUpdateCounterSpeed(100);

            //Timer
            // Starts at construction, whether or not Zalacz is called. It first fires after 200
            // ms, then every 10 ms, on thread-pool threads.
            m_timer = new System.Threading.Timer(UpdateCounter,null,200,10);
        }
        #endregion

        #region Timer
        System.Threading.Timer m_timer;

        public void UpdateCounter(object stateInfo)
        {
            // Runs on timer threads alongside the cyclic thread. While the flag stays set, Wylacz
            // is called on every tick; after the first call, Join returns at once because the
            // thread has already ended.
            if (Communication.BRAK_KOMUNIKACJI)
            {
                Wylacz();
            }
            else
            {
                m_packetReceiver.updateCounter();
            }
        }
        #endregion




        //////////////////////////////////////////////////
        //'-- properties ---------------------------------'
        //////////////////////////////////////////////////
        #region Properties
        public CUartDriver UartDriver
        {
            get { return m_uartDriver; }
        }

        public CPacketsSender PacketsSenderObject
        {
            get { return m_packetsSender; }
        }

        public CPacketReceiver PacketReceiverObject
        {
            get { return m_packetReceiver; }
        }

        public CUartTransmissionInfo UartTransmissionInfo
        {
            get { return m_uartTransmissionInfo; }
        }

        public bool WstrzymajUpdate
        {
            get { return m_wstrzymajUpdate; }
            set { m_wstrzymajUpdate = value; }
        }
        #endregion



        //////////////////////////////////////////////////
        //'-- functions ---------------------------------'
        //////////////////////////////////////////////////
        #region Functions
        public void Zalacz()
        {
            // Cleared before the thread starts, so the next timer tick does not stop it straight
            // away.
            Communication.BRAK_KOMUNIKACJI = false;
            m_operacjaCyklicznaZalaczona = true;
            m_cyclicThread = new Thread(OperacjaCykliczna);
            m_cyclicThread.Start();
        }

        /// <summary>
        /// Blocks until the loop finishes its current pass and exits. Before any Zalacz the thread
        /// field is null and the exception is swallowed, so the call does nothing.
        /// </summary>
        public void Wylacz()
        {
            try
            {
                m_operacjaCyklicznaZalaczona = false;
                m_cyclicThread.Join();
            }
            catch (NullReferenceException)
            {
            }
        }

        private void OperacjaCykliczna()
        {
            while (m_operacjaCyklicznaZalaczona)
            {
                // While paused the loop keeps spinning but skips both steps; there is no wait
                // between passes.
                if (WstrzymajUpdate == false)
                {
                    m_packetsSender.updateWysylanieKolejki();
                    m_packetReceiver.updatePacketCheck2();
                }
            }
        }
        #endregion
    }
}
