/*
 * Assembles incoming serial bytes into 4-byte packets, checks each frame's address and CRC, and
 * hands the packets to a caller that polls it. The caller drives everything from outside:
 * updateCounter ticks the response timeout, updatePacketCheck pulls bytes from the CUartDriver
 * into the private CPacketsQueue, and getPacket drains that queue once a whole frame has passed
 * its check. Results are shared through flags, not events, so callers read isTimeout, isBadCRC and
 * getPacketsReceived after each poll. updatePacketCheck2 is a separate path: it feeds
 * Communication.QueueReceive and decides when a response is complete from byte counts per command
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLEREL.Komunikacja {
    #region Klasy nie uzywane***
    public class CPacketReceiver
    {
        /// <summary>
        /// Also returned by getWaitForResponse. setTimeout with a positive value sets it. It is
        /// cleared by a timeout, by a finished frame, by getPacket emptying the queue, or by
        /// setTimeout with zero or less.
        /// </summary>
        public bool WaitForResponse = false;

        #region Definicje stalych pakietu*****
        //Definicje stalych pakietu ************************************************************************************
        private const int PACKET_SIZE = 4;  //Wielkosc pakietu  
        #endregion

        #region Pola prywatne
        //Pola na obiekty *******************************************************************************************
        private CUartTransmissionInfo m_uartTransmissionInfo;   
        private CUartDriver m_uartDriver;
        private CPacketsQueue m_packetsQueue = new CPacketsQueue();
     
        //Pola zwykle*************************************************************************************************
        private bool m_bHostMode, m_bIsInTransmission;           
        private ushort m_moduleAddress;                         
        private ushort m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;                  //Crc liczone na podstawie odebranych pakietow 
        /// <summary>
        /// m_daneGotowe marks a complete, accepted frame waiting in the queue, and while it is true
        /// updatePacketCheck decodes no new packets. m_ignoreCRC lets a frame through whatever
        /// value its end packet carries.
        /// </summary>
        private bool m_daneGotowe, m_ignoreCRC;
        /// <summary>
        /// Only stored and returned by its setter and getter.
        /// </summary>
        private int m_updateCounterSpeed = 100;
        /// <summary>
        /// Limits how many bytes one updatePacketCheck call reads; 0 removes the limit.
        /// </summary>
        private int m_maxReceivedBytesInOneLoop = PACKET_SIZE;
        /// <summary>
        /// Response countdown: a positive value counts down in updateCounter, 0 means it expires on
        /// the next tick, and -1 means no timeout is armed.
        /// </summary>
        private int m_timeoutCounter = -1;
        /// <summary>
        /// Number of updateCounter ticks armed when the first packet of a frame goes into the empty
        /// queue.
        /// </summary>
        private int m_receiveAutomaticTimeout = 10;
        /// <summary>
        /// updateCounter raises m_bTimeout, and the next updatePacketCheck turns it into
        /// m_isTimeout. m_isTimeout and m_badCrc stay set until setTimeout clears them.
        /// </summary>
        private bool m_bTimeout, m_isTimeout, m_badCrc;
        private bool m_operacjeNaKolejce;
        //Pole na tablie************************************************************************************************
        private byte[] m_arrayPacketBytesPreview = new byte[PACKET_SIZE];

        /// <summary>
        /// Index of the last byte written into m_arrayPacketBytesPreview: -1 means the window is
        /// empty and 3 means it holds a full packet.
        /// </summary>
        private int m_wskaznikBajtuPakietu = -1;
        #endregion

        #region Kolejka danych niezrozumialych i klasa danch niezrozumialych
        /// <summary>
        /// A received byte run stamped with a time. ListaBajtow returns the list itself, so callers
        /// can change its contents.
        /// </summary>
        public class DaneNiezrozumiale
        {
            #region Dostep do pol
            private DateTime m_date;
            public DateTime Date { get { return m_date; } }
            List<byte> m_listaBajtow = new List<byte>();
            public List<byte> ListaBajtow { get { return m_listaBajtow; } } 
            #endregion

            public DaneNiezrozumiale(DateTime date)
            {
                m_date = date;
            }
        }
        /// <summary>
        /// Read through GetDaneNiezrozumiale, which guards each Dequeue with m_operacjeNaKolejce.
        /// </summary>
        private Queue<DaneNiezrozumiale> m_kolejkaDaneNiezrozumiale = new Queue<DaneNiezrozumiale>();
        #endregion

        /// <summary>
        /// Only stores its arguments. In host mode every start packet is accepted without an
        /// address check.
        /// </summary>
        public CPacketReceiver(bool bHostMode, ushort moduleAddress, CUartTransmissionInfo uartTransmissionInfo, CUartDriver uartDriver)
        {
            m_bHostMode = bHostMode;
            m_uartTransmissionInfo = uartTransmissionInfo;
            m_uartDriver = uartDriver;
            m_moduleAddress = moduleAddress;
        }

        /// <summary>
        /// Meant to be called on a regular tick. With the counter at 3 the calls go 3 to 2, 2 to 1
        /// and 1 to 0, and the fourth call raises m_bTimeout and parks the counter at -1, so the
        /// flag is raised once. At -1 nothing happens.
        /// </summary>
        public void updateCounter()
        {
            if (m_timeoutCounter > 0)
            {
                m_timeoutCounter--;
                return;
            }

            if (m_timeoutCounter == 0)
            {
                //zasygnalizuj ze nastapil error i zmniejsz licznik
                m_bTimeout = true;
                m_timeoutCounter--;
            }
        }

        /// <summary>
        /// Reads every byte now available into Communication.QueueReceive. Once at least 8 bytes
        /// are queued, it compares the count with the sizes known for the current command to decide
        /// when a response is complete. DataAnalize is local, so after ZbadajCRC turns it off the
        /// rest of the call only queues bytes, and the next call starts analysing again.
        /// </summary>
        public void updatePacketCheck2()
        {
            int liczbaOdebranych = 0;
            bool DataAnalize = true;
            try
            {
                byte data = 0;
                #region Nowy Algorytm
                while (m_uartDriver.getByte(ref data))
                {
                    Communication.QueueReceive.Enqueue(data);
                    liczbaOdebranych = Communication.QueueReceive.Count;
                    // Nothing is analysed before 8 bytes are queued, or after a CRC check has
                    // ended analysis in this call.
                    if (liczbaOdebranych >= 8 & DataAnalize)
                    {
                        if (!Communication.EmptyConfig())
                        {
                            // Copies the structure count into its GET field on every analysed
                            // byte.
                            Communication.LiczbaStruktur_GET = Communication.LiczbaStruktur;
                            // Looks up the command row for the code Communication holds.
                            // FirstOrDefault gives null for an unknown code, and that stops
                            // reading.
                            dsKomunikacja.CommandRow commandRow = Frame.commandTable.Where(x =>
                                x.Code == Communication.KodRozkazu).FirstOrDefault();
                            if (commandRow != null)
                            {
                                // At exactly 8 bytes, the expected byte count is fetched for
                                // command types other than VERSION and SET.
                                if ((liczbaOdebranych == 8) && Communication.Sprawdzaj && commandRow.Type != (int)Frame.Typ.SET && commandRow.Type != (int)Frame.Typ.VERSION) 
                                {
                                    Communication.GetLiczbaBajtow(commandRow);
                                }
                                if (commandRow.Type == (int)Frame.Typ.GET)
                                {
                                    //Wielkosc pakietu 
                                    int MaxCountOnPackage = Communication.GetLiczba(Communication.GetMaxCountOnPackage(commandRow));//Ilosc struktur jakie powinny znalezc sie w pakiecie
                                    // The byte count GetLiczba derives from LiczbaStruktur_GET2,
                                    // compared below once no more full packages are expected.
                                    int Liczba = Communication.GetLiczba(Communication.LiczbaStruktur_GET2);

                                    // A full package arrived while more are expected: one is
                                    // counted off, the CRC is checked and Frame.GET_FRAME asks for
                                    // the next package. continue skips the empty-configuration
                                    // test below.
                                    if (MaxCountOnPackage == liczbaOdebranych && Communication.LiczbaStrukturLicznik != 0)
                                    {
                                        Communication.LiczbaStrukturLicznik--;
                                        DataAnalize = ZbadajCRC(DataAnalize);
                                        Frame.GET_FRAME(Communication.KodRozkazu, 0, true);
                                        continue;
                                    }
                                    else if (Liczba == liczbaOdebranych && Communication.LiczbaStrukturLicznik == 0)
                                    {
                                        // The last, shorter package: its CRC is checked and
                                        // Sprawdzaj is set so the next response has its size
                                        // fetched again at 8 bytes.
                                        DataAnalize = ZbadajCRC(DataAnalize);
                                        Communication.Sprawdzaj = true;
                                        if (Communication.LiczbaStrukturLicznik != 0)
                                        { Frame.GET_FRAME(Communication.KodRozkazu, 0, true); }
                                        continue;
                                    }
                                }
                                else
                                {
                                    // For other command types, a response is complete at
                                    // Version_Size bytes or at 12 bytes.
                                    if (Communication.Version_Size == liczbaOdebranych)
                                    {
                                        DataAnalize = ZbadajCRC(DataAnalize);
                                        continue;
                                    }
                                    else if (12 == liczbaOdebranych)
                                    {
                                        // The result of ZbadajCRC is not stored here, so
                                        // DataAnalize stays true and later bytes in this call are
                                        // still analysed.
                                        ZbadajCRC(DataAnalize);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                // An unknown command code shows a message and stops reading; bytes
                                // still on the port wait for the next call.
                                Message.Show(string.Format("Nie rozpoznano rozkazu, kod rozkazu: {0}", Communication.KodRozkazu));
                                break;
                            }
                        }
                        // With an empty configuration the message is shown when the count is
                        // exactly 8.
                        if (liczbaOdebranych == 8 && Communication.EmptyConfig())
                        {
                            Message.Show("Brak konfiguracji w sterowniku. Zapisz konfigurację, aby ją odczytać!");
                        }
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Any exception ends the call and is reported through Message.Error; bytes already
                // queued stay in QueueReceive.
                Message.Error(err);
            }

        }

        /// <summary>
        /// Runs Communication.Check_CRC and records the outcome in m_badCrc or m_daneGotowe. The
        /// argument is overwritten, so the method returns false in every case, and the caller uses
        /// that to stop analysis.
        /// </summary>
        private bool ZbadajCRC(bool DataAnalize)
        {
            DataAnalize = false;
            if(!Communication.Check_CRC())
            { m_badCrc = true; }
            else
            { m_daneGotowe = true; }

            return DataAnalize;
        }

        /// <summary>
        /// Reads up to m_maxReceivedBytesInOneLoop bytes, or all available ones when that limit is
        /// 0, through a sliding 4-byte window. Outside a frame the window moves one byte at a time
        /// until it holds an accepted start packet, which re-aligns after lost bytes. Inside a
        /// frame the window is emptied after each packet, so the next four bytes form the next
        /// packet. Every frame packet, start and end included, goes into the queue, and the end
        /// packet's data must equal the CRC-CCITT of all earlier packets in the frame.
        /// </summary>
        public void updatePacketCheck()
        {
            try
            {
                byte data = 0;

                CPacketsQueue.TPacket packet = new CPacketsQueue.TPacket();

                int iLp = 0;
                // A timeout raised by updateCounter is handled first: the partial frame is dropped
                // and m_isTimeout is set for the caller.
                if (m_bTimeout)
                {
                    //jeeli flaga timeoutu zalozona to wyzeruj bufor i zasygnalizuj blad
                    m_bTimeout = false;
                    m_isTimeout = true;
                    clearPacketBuffer();
                    WaitForResponse = false;
                }

                // Example: with the default limit of 4 and 10 bytes waiting, one call reads 4
                // bytes and leaves 6 for later calls.
                while ((m_maxReceivedBytesInOneLoop == 0 || iLp < m_maxReceivedBytesInOneLoop) && (m_uartDriver.getByte(ref data)))
                {
                    iLp++;
                    // Once the window is full, the oldest byte is shifted out so the newest lands
                    // at index 3.
                    if (m_wskaznikBajtuPakietu == PACKET_SIZE - 1)
                    {
                        for (int i = 1; i < PACKET_SIZE; i++)
                            m_arrayPacketBytesPreview[i - 1] = m_arrayPacketBytesPreview[i];
                    }
                    else
                        m_wskaznikBajtuPakietu++;
                    
                    m_arrayPacketBytesPreview[m_wskaznikBajtuPakietu] = data;

                    // Nothing is decoded while a finished frame waits for getPacket, but incoming
                    // bytes still slide through the window.
                    if (m_daneGotowe == false && m_wskaznikBajtuPakietu == PACKET_SIZE - 1)
                    {
                        bool bDataReady = false;
        
                        // Big-endian: bytes 01 02 00 05 give command 0x0102 and data 0x0005.
                        packet.command = (ushort)((m_arrayPacketBytesPreview[0] << 8) + m_arrayPacketBytesPreview[1]);
                        packet.data = (ushort)((m_arrayPacketBytesPreview[2] << 8) + m_arrayPacketBytesPreview[3]);

                        bool bDataPacket = false;
                        if (m_bIsInTransmission == false)
                        {
                            if (packet.command == m_uartTransmissionInfo.TransmissionStartId)
                            {
                                bool bAcceptStart = true;
                                // In host mode any start packet counts as addressed here;
                                // otherwise its data must be this module's address or the
                                // broadcast address. CPacketsSender reads the recorded kind to
                                // decide whether to queue a reply.
                                if (m_bHostMode || packet.data == m_moduleAddress)
                                    m_uartTransmissionInfo.setKindOfLastAcceptedAddress(CUartTransmissionInfo.TTypeOfAddress.TOA_MY_ADDRESS);
                                else if (packet.data == m_uartTransmissionInfo.BroadcastAddress)
                                    m_uartTransmissionInfo.setKindOfLastAcceptedAddress(CUartTransmissionInfo.TTypeOfAddress.TOA_BROADCAST_ADDRESS);
                                else
                                {
                                    m_uartTransmissionInfo.setKindOfLastAcceptedAddress(CUartTransmissionInfo.TTypeOfAddress.TOA_NO_ADDRESS);
                                    bAcceptStart = false;
                                }

                                if (bAcceptStart == true)
                                {
                                    m_bIsInTransmission = true;
                                    bDataPacket = true;
                                    // A newly accepted start packet discards anything left from an
                                    // earlier frame.
                                    m_packetsQueue.resetujKolejke();
                                    m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;
                                }
                            }
                        }
                        else
                        {
                            // Inside a frame every packet is kept, and an end packet closes the
                            // frame and triggers the CRC comparison.
                            bDataPacket = true;
                            if (packet.command == m_uartTransmissionInfo.TransmissionEndId)
                            {
                                m_bIsInTransmission = false;
                                bDataReady = true;
                            }
                        }

                        if (bDataPacket == true)
                        {   
                            // Empties the window so the next packet is built from four fresh bytes
                            // instead of sliding.
                            m_wskaznikBajtuPakietu = -1;
                            // The first packet of a frame seeds the CRC and arms the automatic
                            // timeout of m_receiveAutomaticTimeout ticks.
                            if (m_packetsQueue.getBufferFillCount() == 0)
                            {  
                                m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;
                                m_timeoutCounter = m_receiveAutomaticTimeout;
                            }
                            #region Jezeli kolejka jest pelna - nowy pakiet jest rownoznaczny z bledem
                            // When the 40-slot queue is full, the frame is dropped and reported as
                            // a timeout, not as a CRC error.
                            if (m_packetsQueue.dodajDoKolejki(packet) == false)
                            {
                                clearPacketBuffer();
                                m_isTimeout = true;
                            }
                            #endregion
                            else
                                if (bDataReady)
                                {
                                    // The end packet is not folded into the CRC; its data carries
                                    // the value to compare against.
                                    if (m_ignoreCRC || m_obliczoneCrc == packet.data)
                                        m_daneGotowe = true;
                                    else
                                    {
                                        clearPacketBuffer();
                                        m_badCrc = true;
                                        // A bad CRC also counts as a timeout only while a
                                        // countdown is still running.
                                        if (m_timeoutCounter >= 0)
                                            m_isTimeout = true;
                                    }

                                    // Either way the frame is finished, so the countdown stops and
                                    // the response wait ends.
                                    m_timeoutCounter = -1;
                                    WaitForResponse = false;
                                }
                                else
                                {
                                    // Folds the packet in the order it arrived (command high,
                                    // command low, data high, data low), the same order
                                    // CPacketsSender uses to compute the CRC.
                                    m_obliczoneCrc = Communication.obliczCRC_CCITT(m_obliczoneCrc, (byte)(packet.command >> 8));
                                    m_obliczoneCrc = Communication.obliczCRC_CCITT(m_obliczoneCrc, (byte)(packet.command));
                                    m_obliczoneCrc = Communication.obliczCRC_CCITT(m_obliczoneCrc, (byte)(packet.data >> 8));
                                    m_obliczoneCrc = Communication.obliczCRC_CCITT(m_obliczoneCrc, (byte)(packet.data));
                                }
                        }
                    }
                }
            }
            #region obsluga bledow
            catch (Exception er)
            {
                Message.Error(er);
            }
            #endregion
        }

        #region Modul obslugi kolejki danych niezrozumialych
        /// <summary>
        /// Returns the oldest record, or null when the queue is empty. It spins while
        /// m_operacjeNaKolejce is set, then holds that flag around Dequeue.
        /// </summary>
        public DaneNiezrozumiale GetDaneNiezrozumiale()
        {
            DaneNiezrozumiale daneNiezrozumiale = null;
            if (m_kolejkaDaneNiezrozumiale.Count > 0)
            {
                do
                {
                }
                while (m_operacjeNaKolejce == true);
                m_operacjeNaKolejce = true;
                daneNiezrozumiale = m_kolejkaDaneNiezrozumiale.Dequeue();
                m_operacjeNaKolejce = false;
            }
            return daneNiezrozumiale;
        }
        #endregion

        /// <summary>
        /// While a frame is ready, each call hands out the next queued packet, start and end
        /// packets included, and returns true. The first call that finds the queue empty clears the
        /// buffer, stops the countdown and returns false, which lets updatePacketCheck decode a new
        /// frame. Before a frame is ready it returns false and leaves packet unchanged.
        /// </summary>
        public bool getPacket(ref CPacketsQueue.TPacket packet)
        {
            if (m_daneGotowe == true && m_packetsQueue.pobierzZKolejki(ref packet) == false)
            {
                clearPacketBuffer();
                m_timeoutCounter = -1;
                WaitForResponse = false;
            }
            return m_daneGotowe;
        }
        public bool getIsInTransmission()
        {
            return m_bIsInTransmission;
        }

        /// <summary>
        /// Drops the partial or finished frame and empties the window; the error flags and the
        /// countdown are left as they are.
        /// </summary>
        public void clearPacketBuffer()
        {
            m_packetsQueue.resetujKolejke();
            m_wskaznikBajtuPakietu = -1;
            m_bIsInTransmission = false;
            m_daneGotowe = false;
            m_obliczoneCrc = CUartTransmissionInfo.CRC_START_VALUE;
        }

        public bool isTimeout()
        {
            return m_isTimeout;
        }

        public bool isBadCRC()
        {
            return m_badCrc;
        }

        /// <summary>
        /// Setting true stops decoding until getPacket empties the queue or the buffer is cleared.
        /// </summary>
        public void setPacketsRecived(bool value)
        {
            m_daneGotowe = value;
        }
        public void setIgnoreCRC(bool value)
        {
            m_ignoreCRC = value;
        }
        public bool getIgnoreCRC()
        {
            return m_ignoreCRC;
        }
        public void setUpdateCounterSpeed(int value)
        {
            m_updateCounterSpeed = value;
        }
        public int getUpdateCounterSpeed()
        {
            return m_updateCounterSpeed;
        }
        public void setMaxReceivedBytesInOneLoop(int value)
        {
            m_maxReceivedBytesInOneLoop = value;
        }
        public int getMaxReceivedBytesInOneLoop()
        {
            return m_maxReceivedBytesInOneLoop;
        }

        public bool getPacketsReceived()
        {
            return m_daneGotowe;
        }

        public bool getWaitForResponse()
        {
            return WaitForResponse;
        }

        /// <summary>
        /// Arms a response wait and clears m_isTimeout and m_badCrc, so any error from the previous
        /// exchange is lost. The value is cast to ushort, so a value above 65535 wraps: 70000 gives
        /// 4464. Zero or less disarms the wait.
        /// </summary>
        public void setTimeout(int value)
        {
            if (value > 0)
            {
                WaitForResponse = true;
                m_timeoutCounter = (ushort)value;
            }
            else
            {
                WaitForResponse = false;
                m_timeoutCounter = -1;
            }
            m_isTimeout = false;
            m_badCrc = false;
        }
    }
    #endregion
}
