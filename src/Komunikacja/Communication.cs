/*
 * Shared static state for the serial protocol: a staging queue for the frame being built, a queue
 * holding one received frame, checksum helpers and packet-count bookkeeping. A frame is built by
 * calling START with a CRC variable set to CUartTransmissionInfo.CRC_START_VALUE, then SEND
 * overloads with that same variable, then STOP with the result. The bytes collect in QueueSend
 * until Frame moves them out. Received bytes stay in QueueReceive, where the header properties
 * read them in place and Check_CRC validates them.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
namespace TALLEREL.Komunikacja
{
    class Communication
    {
        public enum CommunicationButton { Version = 0x01, DataZapis = 0x02, DataOdczyt = 0x03 };

        public const int TextLength = 40; //Najdluższy wyraz przeznaczony do przesłania
        public const int PackageSize = 1024;
        public const int StartPackageSize = 4;
        public const int StopPackageSize = 4;
        public const int UniversalPackageSize = 4;
        /// <summary>
        /// Ten bytes per record: the five 16-bit fields T1–T4 and InputCompatibilityCommunication,
        /// written by Frame.SAVE_LANTAZA_M and parsed by Frame.GET_Recived_Lantaza_M.
        /// </summary>
        public const int Lantaza_M_Size = 10;
        public const int Version_Size = 22;
        public const int Version_Size2 = 22;
        /// <summary>
        /// Each record takes 14 bytes on the wire (command, size, 10 data bytes), so 72 records
        /// plus the 4-byte start and 4-byte stop give 8 + 72 × 14 = 1016 bytes, within PackageSize.
        /// </summary>
        public const int Lantaza_M_MaxCountOnPackage = 72;

        /// <summary>
        /// Staging buffer for every SEND, START and STOP call; it must be emptied between frames,
        /// or the next frame is appended to the previous bytes.
        /// </summary>
        public static Queue<byte> QueueSend;
        public static Queue<byte> QueueReceive;

        public static bool showOnList = false;

        private static bool _BRAK_KOMUNIKACJI = false;
        public static bool BRAK_KOMUNIKACJI
        {
            get { return _BRAK_KOMUNIKACJI; }
            set { _BRAK_KOMUNIKACJI = value; }
        }

        private static bool _BRAK_KOMUNIKACJI_TIMEOUT = false;
        public static bool BRAK_KOMUNIKACJI_TIMEOUT
        {
            get { return _BRAK_KOMUNIKACJI_TIMEOUT; }
            set { _BRAK_KOMUNIKACJI_TIMEOUT = value; }
        }

        /// <summary>
        /// Bytes 0–1, big-endian; like the other header readers it returns 0 until at least eight
        /// bytes are queued.
        /// </summary>
        public static UInt16 KodStart
        {
            get
            {
                return QueueReceive.Count < 8 ? (UInt16)0 : System.Convert.ToUInt16((QueueReceive.ElementAt(0) << 8) | QueueReceive.ElementAt(1));
            }
        }

        public static UInt16 LiczbaStruktur
        {
            get
            {
                return QueueReceive.Count < 8 ? (UInt16)0 : System.Convert.ToUInt16((QueueReceive.ElementAt(2) << 8) | QueueReceive.ElementAt(3));
            }
        }

        private static UInt16 _LiczbaStruktur_GET=0;
        public static UInt16 LiczbaStruktur_GET
        {
            get { return _LiczbaStruktur_GET; }
            set { _LiczbaStruktur_GET = value; }
        }

        private static UInt16 _LiczbaStrukturLicznik = 0;
        public static UInt16 LiczbaStrukturLicznik
        {
            get { return _LiczbaStrukturLicznik; }
            set { _LiczbaStrukturLicznik = value; }
        }


        private static UInt16 _LiczbaStrukturLicznikOdbior = 0;
        public static UInt16 LiczbaStrukturLicznikOdbior
        {
            get { return _LiczbaStrukturLicznikOdbior; }
            set { _LiczbaStrukturLicznikOdbior = value; }
        }

        private static Boolean _Sprawdzaj =false;
        public static Boolean Sprawdzaj
        {
            get { return _Sprawdzaj; }
            set { _Sprawdzaj = value; }
        }

        private static UInt16 _LiczbaStruktur_GET2 = 0;
        public static UInt16 LiczbaStruktur_GET2
        {
            get { return _LiczbaStruktur_GET2; }
            set { _LiczbaStruktur_GET2 = value; }
        }

        public static UInt16 KodRozkazu
        {
            get { return QueueReceive.Count < 8 ? (UInt16)0 : System.Convert.ToUInt16((QueueReceive.ElementAt(4) << 8) | QueueReceive.ElementAt(5)); }
        }

        public static UInt16 LiczbaBajtowStruktury
        {
            get
            {
                return QueueReceive.Count < 8 ? (UInt16)0 : System.Convert.ToUInt16((QueueReceive.ElementAt(6) << 8) | QueueReceive.ElementAt(7));
            }
        }

        /// <summary>
        /// Header plus four bytes per structure; for LiczbaStruktur = 3 this gives 8 + 12 = 20.
        /// </summary>
        public static int LiczbaBajtow
        {
            get
            {
                return 8 + LiczbaStruktur*4;
            }
        }

        /// <summary>
        /// Needs at least eight bytes, or it returns false. It is true only when the start code is
        /// COM_START_TRANSMISSION, the count is 0, bytes 4–5 hold COM_END_TRANSMISSION and bytes
        /// 6–7 equal 23037.
        /// </summary>
        public static Boolean EmptyConfig()
        {
            Boolean config = false;
            if (QueueReceive.Count >= 8)
            {
                UInt16 kodStart = System.Convert.ToUInt16((QueueReceive.ElementAt(0) << 8) | QueueReceive.ElementAt(1));
                UInt16 liczbaStruktur = System.Convert.ToUInt16((QueueReceive.ElementAt(2) << 8) | QueueReceive.ElementAt(3));
                UInt16 kodRozkazu = System.Convert.ToUInt16((QueueReceive.ElementAt(4) << 8) | QueueReceive.ElementAt(5));
                UInt16 liczbaBajtow = System.Convert.ToUInt16((QueueReceive.ElementAt(6) << 8) | QueueReceive.ElementAt(7));
                if (kodStart == (UInt16)Rozkaz.ROZKAZY.COM_START_TRANSMISSION && liczbaStruktur == 0 && kodRozkazu == (UInt16)Rozkaz.ROZKAZY.COM_END_TRANSMISSION && liczbaBajtow == 23037)
                {
                    config = true;
                }
            }
            return config;
        }

        /// <summary>
        /// Recomputes the CRC over every byte except the last four and compares it with the
        /// big-endian value in the last two. The end code is skipped because STOP writes it without
        /// feeding it into the checksum. With fewer than two bytes queued, ElementAt throws.
        /// </summary>
        public static Boolean Check_CRC()
        {
            Boolean crc_ok = false;
            UInt16 CRC_RECEIVE = System.Convert.ToUInt16((QueueReceive.ElementAt(QueueReceive.Count - 2) << 8) | QueueReceive.ElementAt(QueueReceive.Count - 1));
            UInt16 CRC_CHECK = CUartTransmissionInfo.CRC_START_VALUE;

            for (int i = 0; i < QueueReceive.Count - 4; i++)
            {
                CRC_CHECK = obliczCRC_CCITT(CRC_CHECK, QueueReceive.ElementAt(i));
                
            }
            if (CRC_CHECK == CRC_RECEIVE)
            {
                crc_ok = true;
            }
            return crc_ok;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        #region RAMKI
        public static void STOP(UInt16 previousCrc)
        {
            SEND((UInt16)Rozkaz.ROZKAZY.COM_END_TRANSMISSION);
            SEND(previousCrc);
        }

        /// <summary>
        /// Start code and count are both folded into previousCrc, so the caller must pass a
        /// variable already set to the start value.
        /// </summary>
        public static void START(ref UInt16 previousCrc, UInt16 LiczbaRozkazow)
        {
            SEND(ref previousCrc, (UInt16)Rozkaz.ROZKAZY.COM_START_TRANSMISSION);
           
            SEND(ref previousCrc, LiczbaRozkazow);
        }



        /// <summary>
        /// Queues the high byte first on a little-endian host and updates the CRC in the same
        /// order, so the checksum follows the byte stream. For example, 0x1234 goes out as 0x12
        /// then 0x34.
        /// </summary>
        public static void SEND(ref UInt16 previousCrc, UInt16 value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[1]);
            QueueSend.Enqueue(bytes[1]);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[0]);
            QueueSend.Enqueue(bytes[0]);
        }

        public static void SEND(ref UInt16 previousCrc, UInt32 value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[3]);
            QueueSend.Enqueue(bytes[3]);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[2]);
            QueueSend.Enqueue(bytes[2]);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[1]);
            QueueSend.Enqueue(bytes[1]);
            previousCrc = obliczCRC_CCITT(previousCrc, bytes[0]);
            QueueSend.Enqueue(bytes[0]);
        }

        public static void SEND(UInt16 value)
        {
            byte[] bytes = BitConverter.GetBytes(value);

            QueueSend.Enqueue(bytes[1]);
            QueueSend.Enqueue(bytes[0]);
        }

        /// <summary>
        /// Bitwise 8-bit step: eight right shifts, XORing 0x8C whenever the bit shifted out is 1.
        /// From 0 with value 0x01 it yields 0x5E.
        /// </summary>
        public static byte obliczCRC(byte previousCrc, byte value)
        {
            byte tmp = (byte)(previousCrc ^ value);
            for (byte i = 0; i < 8; i++)
            {
                if ((tmp & 0x01) != 0)
                {
                    tmp = (byte)((tmp >> 1) ^ 0x8C);
                }
                else
                {
                    tmp >>= 1;
                }
            }
            return tmp;
        }

        public static byte obliczCRC(params byte[] wartosci)
        {
            byte crc = 0x00;
            foreach (byte wartosc in wartosci)
            {
                crc = obliczCRC(crc, wartosc);
            }
            return crc;
        }

        /// <summary>
        /// Table-free 16-bit update that mixes the byte with the CRC's low byte and with its own
        /// shifted copy. From crc 0x0000 and byte 0x01, value becomes 0x01 and then 0x11, and the
        /// result is 0x1100 ^ 0x01 ^ 0x88 = 0x1189.
        /// </summary>
        public static UInt16 obliczCRC_CCITT(UInt16 previousCrc, byte value)
        {
            value ^= (byte)(previousCrc & 0xFF);
            value ^= (byte)(value << 4);
            return (UInt16)(((UInt16)(value << 8) | (UInt16)((previousCrc >> 8) & 0xFF)) ^ (byte)(value >> 4) ^ (UInt16)(value << 3));
        }

        public static UInt16 obliczCRC_CCITT(UInt16 crc, params byte[] wartosci)
        {
            foreach (byte wartosc in wartosci)
            {
                crc = obliczCRC_CCITT(crc, wartosc);
            }
            return crc;
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////////

        public static int GetLiczba(int Liczba)
        {
            // Each structure has a 4-byte prefix plus LiczbaBajtowStruktury payload bytes. With a
            // payload of 10 and Liczba = 2, this is 8 + 14 × 2 = 36.
            return 8 + (4 + LiczbaBajtowStruktury) * Liczba;
        }

        //Pobierz liczbe bajtów zależnie od testu
        public static void GetLiczbaBajtow(dsKomunikacja.CommandRow rozkaz)
        {
            // Splits LiczbaStruktur_GET into full packets of the command's maximum and counts each
            // one in LiczbaStrukturLicznik, which is not reset here. For "GET DATA" with 160
            // requested and the counter at 0, the steps run 160 → 88 → 16. That leaves the counter
            // at 2, LiczbaStruktur_GET at 72, LiczbaStruktur_GET2 at 16 and
            // LiczbaStrukturLicznikOdbior at 4. If no pass runs, GET2 takes the header's
            // LiczbaStruktur. A null command zeroes the three outputs.
            if (rozkaz != null)
            {
                Int32 WYNIK = GetMaxCountOnPackage(rozkaz);
                int param = Communication.LiczbaStruktur;
                while (WYNIK > 0 && LiczbaStruktur_GET > WYNIK)
                {
                    LiczbaStrukturLicznik++;
                    LiczbaStruktur_GET = (UInt16)(LiczbaStruktur_GET - Convert.ToUInt16(WYNIK)); 
                    param = LiczbaStruktur_GET;
                    Sprawdzaj=false;
                }

                LiczbaStruktur_GET = Convert.ToUInt16(WYNIK);
                LiczbaStruktur_GET2 = Convert.ToUInt16(param);
                LiczbaStrukturLicznikOdbior=(ushort) (LiczbaStrukturLicznik + 2);
            }
            else
            {
                LiczbaStruktur_GET = 0;
                LiczbaStruktur_GET2 = 0;
                LiczbaStrukturLicznikOdbior = 0;
            }
        }


        //Zwraca liczbe rozkazów na pakiet w zależności od wywylanego TESTU
        public static int GetMaxCountOnPackage(dsKomunikacja.CommandRow rozkaz)
        {
            // Only the name "GET DATA" has a limit; every other name returns 0, which skips the
            // split and sets LiczbaStruktur_GET to 0. Renaming it in Frame.CreateCommandTable
            // would change this.
            int param = 0;
            switch (rozkaz.Name)
            {
                case "GET DATA":
                    param = Communication.Lantaza_M_MaxCountOnPackage;
                    break;
            }
            return param;


        }

    }
}
