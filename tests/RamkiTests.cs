/*
 * Checks the frame layer in isolation. Each test either loads bytes into the static receive queue
 * through Odebrano or builds requests into the static send queue. It then asks Communication,
 * Frame or CPacketReceiver to judge or decode them. The queues and the data set are static, so the
 * constructor replaces them before each test and no frame or row from an earlier test is left
 * over. Two tests drive a pair of serial ports instead of the queue, to cover the receiver that
 * reads from a port.
 */
using System.Collections.Generic;
using System.Linq;
using TALLEREL.Komunikacja;
using Xunit;

namespace TALLEREL.Tests
{
    /// <summary>
    /// The rules of the serial protocol that the jobs rest on; a window only answers message boxes.
    /// </summary>
    public class RamkiTests
    {
        /// <summary>
        /// The first test asserts that the CRC of this frame's first four bytes is 0x59FD, which is
        /// its last two bytes; the short version answer is likewise accepted by Check_CRC.
        /// </summary>
        private static readonly byte[] BRAK_KONFIGURACJI = { 0, 1, 0, 0, 0, 2, 0x59, 0xFD };
        private static readonly byte[] WERSJA_SKROCONA = { 0, 1, 0, 1, 0, 3, 0, 12, 0, 2, 0xCD, 0x15 };

        public RamkiTests()
        {
            // xUnit builds a new instance for every test, so this resets the shared send queues
            // and the table before each test runs.
            Communication.QueueSend = new Queue<byte>();
            Frame.QueueFrameSend = new Queue<byte[]>();
            Data.InitTable();
        }

        private static void Odebrano(params byte[] bajty)
        {
            // Replaces rather than appends, so each call sets the whole frame the next check
            // reads; with no arguments the queue is empty.
            Communication.QueueReceive = new Queue<byte>(bajty);
        }

        [Fact]
        public void Crc_PustaKonfiguracja_SprawdzenieCrc()
        {
            Assert.Equal(0x59FD, Communication.obliczCRC_CCITT(0xFFFF, 0, 1, 0, 0));
            Odebrano(BRAK_KONFIGURACJI);
            Assert.True(Communication.EmptyConfig() && Communication.Check_CRC());
            Odebrano(WERSJA_SKROCONA);
            Assert.True(Communication.Check_CRC());
            Assert.False(Communication.EmptyConfig());
            // Same frame with the last CRC byte lowered by one, so the check must fail.
            Odebrano(0, 1, 0, 0, 0, 2, 0x59, 0xFC);
            Assert.False(Communication.Check_CRC());
            // Cut to seven bytes, so it no longer counts as the empty-configuration answer.
            Odebrano(0, 1, 0, 0, 0, 2, 0x59);
            Assert.False(Communication.EmptyConfig());
        }

        [Fact]
        public void BrakKonfiguracji_OdpowiedzDluzszaNiz8Bajtow_JedenKomunikat()
        {
            using (Okno okno = new Okno())
            using (ParaPortow para = new ParaPortow("/dev/ttyUSB92", "/dev/ttyUSB93"))
            {
                // Empties the static receive queue, so only the bytes written to the port pair are
                // there to read.
                Odebrano();
                // Two stray bytes follow the eight-byte answer, and exactly one message box must
                // still appear.
                para.Wyslij(BRAK_KONFIGURACJI.Concat(new byte[] { 0, 0 }));
                new CPacketReceiver(true, 0, new CUartTransmissionInfo(), para.Uart).updatePacketCheck2();
                Assert.Single(okno.Komunikaty);
            }
        }

        [Fact]
        public void Pakiety_PoPrzekroczeniuCzasuRamkaInnegoAdresuOdrzucona()
        {
            using (ParaPortow para = new ParaPortow("/dev/ttyUSB92", "/dev/ttyUSB93"))
            {
                // The start and end ids match the 0,1 and 0,2 words that Ramka puts at each end of
                // a frame.
                CUartTransmissionInfo info = new CUartTransmissionInfo { TransmissionStartId = 1, TransmissionEndId = 2 };
                CPacketReceiver odbiornik = new CPacketReceiver(false, 5, info, para.Uart);
                void Odbierz()
                {
                    // Calls the receiver until nothing is left to read on the port.
                    while (para.Uart.SerialPort.BytesToRead > 0)
                        odbiornik.updatePacketCheck();
                }
                // Start and data packets for this module, then silence until the timeout.
                para.Wyslij(Ramka(5).Take(8));
                Odbierz();
                // Eleven ticks of the counter are enough for isTimeout to report true below.
                for (int i = 0; i <= 10; i++)
                    odbiornik.updateCounter();

                // A complete frame for address 7, arriving after the timeout, must not count as
                // received.
                para.Wyslij(Ramka(7));
                Odbierz();
                Assert.True(odbiornik.isTimeout());
                Assert.False(odbiornik.getPacketsReceived());

                // The same layout sent to address 5 is then accepted.
                para.Wyslij(Ramka(5));
                Odbierz();
                Assert.True(odbiornik.getPacketsReceived());
            }
        }

        /// <summary>
        /// Start packet to the address, one data packet, end packet carrying the CRC of both.
        /// </summary>
        private static byte[] Ramka(byte adres)
        {
            byte[] pakiety = { 0, 1, 0, adres, 0, 3, 0x12, 0x34 };
            ushort crc = Communication.obliczCRC_CCITT(0xFFFF, pakiety);
            // The CRC is seeded with 0xFFFF over all eight packet bytes and appended high byte
            // first after the end word.
            return pakiety.Concat(new byte[] { 0, 2, (byte)(crc >> 8), (byte)crc }).ToArray();
        }

        [Fact]
        public void ZapytaniaOWersjeIDane()
        {
            // Requests are queued in call order, so the two dequeues see type 3 and then type 4.
            Frame.GET_FRAME(3, 1, false);
            Frame.GET_FRAME(4, 1, false);
            Assert.Equal(new byte[] { 0, 1, 0, 1, 0, 3, 0, 1, 0, 2, 0x16, 0xF0 }, Frame.QueueFrameSend.Dequeue());
            Assert.Equal(new byte[] { 0, 1, 0, 1, 0, 4, 0, 1, 0, 2, 0x9A, 0xF5 }, Frame.QueueFrameSend.Dequeue());
        }

        [Fact]
        public void RamkaZapisu_JedenRekord_150RekordowDzieliNa72_72_6()
        {
            ds.Lantaza_MDataTable tabela = (ds.Lantaza_MDataTable)Data.ds.Tables["Lantaza_M"];
            // Fields go out as two bytes, high byte first: 600 = 0x0258 appears as 02 58.
            tabela.AddLantaza_MRow(600, 5, 10, 20, 0x26);
            Frame.SAVE_LANTAZA_M();
            Assert.Equal(new byte[] { 0, 1, 0, 1, 0, 5, 0, 10, 2, 0x58, 0, 5, 0, 10, 0, 20, 0, 0x26, 0, 2, 0xA9, 0xAE }, Frame.QueueFrameSend.Dequeue());

            // The first row stays in the table, so it now holds 150 rows, which are split into
            // frames of at most 72 records.
            for (int i = 1; i < 150; i++)
                tabela.AddLantaza_MRow(i, i, i, i, 3);
            Frame.SAVE_LANTAZA_M();
            byte[][] ramki = Frame.QueueFrameSend.ToArray();
            // Bytes 2 and 3 of each frame hold its record count as a big-endian number.
            Assert.Equal(new[] { 72, 72, 6 }, ramki.Select(r => r[2] << 8 | r[3]));
            // Each frame has 8 bytes of framing plus 14 per record, for example 8 + 14 * 72 =
            // 1016.
            Assert.Equal(new[] { 8 + 14 * 72, 8 + 14 * 72, 8 + 14 * 6 }, ramki.Select(r => r.Length));
            Odebrano(ramki[2]);
            Assert.True(Communication.Check_CRC());
        }

        [Fact]
        public void OdpowiedziWersji_DlugaISkrocona()
        {
            // The long answer carries three numbers, 1, 4 and 12, which become "v1.4.12" and set
            // the version flag.
            Odebrano(0, 1, 0, 1, 0, 3, 0, 0, 0, 1, 0, 0, 0, 4, 0, 0, 0, 12, 0, 2, 0x29, 0xF1);
            Frame.GetCommunication();
            Assert.Equal("v1.4.12", _Program.WERSJA_LANTAZA);
            Assert.True(_Program.m_centralSoftwareVersionFlag);
            // The short answer carries only 12, which is kept as is and clears the flag.
            Odebrano(WERSJA_SKROCONA);
            Frame.GetCommunication();
            Assert.Equal("12", _Program.WERSJA_LANTAZA);
            Assert.False(_Program.m_centralSoftwareVersionFlag);
        }

        [Fact]
        public void OdpowiedzDanych_RozmiarRekorduInnyNiz10KonczyCzytanie()
        {
            // A first record of size 10 holds the values 1 to 5, and data under another size
            // follows it; only one row may result.
            Odebrano(0, 1, 0, 2, 0, 4, 0, 10, 0, 1, 0, 2, 0, 3, 0, 4, 0, 5, 0, 4, 0, 8, 0, 1, 0, 2, 0, 3, 0, 4, 0, 2, 0x88, 0x4A);
            Frame.GetCommunication();
            ds.Lantaza_MRow wiersz = Data.Get_Lantaza_M().Single();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { wiersz.T1, wiersz.T2, wiersz.T3, wiersz.T4, wiersz.InputCompatibilityCommunication });
        }
    }
}
