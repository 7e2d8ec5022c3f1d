// Stand-in for the control panel (a device, not rebuilt): a console program that speaks the
// panel's serial protocol on its standard input and output, joined to a pseudo-terminal by socat:
//   socat pty,raw,echo=0,link=/dev/ttyUSB9 EXEC:"mono Panel.exe LOG VERSION [T1 T2 T3 T4 IC]"
// VERSION with dots (1.4.12) is answered in the long form, without (12) in the short form. With
// no T1..IC the panel holds no configuration. A save replaces what it holds and is echoed back.
// Each request and what the panel then holds are written to LOG.
using System;
using System.IO;
using System.Linq;

namespace Panel
{
    static class Program
    {
        static void Main(string[] args)
        {
            StreamWriter log = new StreamWriter(args[0], true) { AutoFlush = true };
            string[] wersja = args[1].Split('.');
            byte[] konfiguracja = args.Length < 7 ? null : args.Skip(2).Take(5).SelectMany(a => Slowo(Convert.ToUInt16(a, a.StartsWith("0x") ? 16 : 10))).ToArray();
            Stream wejscie = Console.OpenStandardInput();
            Stream wyjscie = Console.OpenStandardOutput();
            byte[] naglowek;
            while ((naglowek = Czytaj(wejscie, 6)) != null)
            {
                int liczba = naglowek[2] << 8 | naglowek[3];
                int kod = naglowek[4] << 8 | naglowek[5];
                byte[] reszta = Czytaj(wejscie, kod == 5 ? 14 * liczba + 2 : 6);
                if (reszta == null)
                    break;
                byte[] ramka = naglowek.Concat(reszta).ToArray();
                log.WriteLine("odebrano: " + BitConverter.ToString(ramka).Replace('-', ' '));
                if (Crc(ramka, ramka.Length - 4) != (ramka[ramka.Length - 2] << 8 | ramka[ramka.Length - 1]))
                {
                    log.WriteLine("zly CRC");
                    continue;
                }
                byte[] odpowiedz;
                if (kod == 3)
                    odpowiedz = new byte[] { 0, 1, 0, 1, 0, 3 }.Concat(wersja.Length > 1 ? wersja.SelectMany(w => Slowo(0).Concat(Slowo(UInt16.Parse(w)))) : Slowo(UInt16.Parse(wersja[0]))).ToArray();
                else if (kod == 4 && konfiguracja != null)
                    odpowiedz = new byte[] { 0, 1, 0, 1, 0, 4, 0, 10 }.Concat(konfiguracja).ToArray();
                else if (kod == 4)
                    odpowiedz = new byte[] { 0, 1, 0, 0 };
                else if (kod == 5)
                {
                    konfiguracja = ramka.Skip(8).Take(10).ToArray();
                    odpowiedz = ramka.Take(ramka.Length - 4).ToArray();
                }
                else
                    continue;
                ushort crc = Crc(odpowiedz, odpowiedz.Length);
                odpowiedz = odpowiedz.Concat(new byte[] { 0, 2 }).Concat(Slowo(crc)).ToArray();
                wyjscie.Write(odpowiedz, 0, odpowiedz.Length);
                wyjscie.Flush();
                log.WriteLine(konfiguracja == null ? "konfiguracja: brak" : string.Format("konfiguracja: T1={0} T2={1} T3={2} T4={3} IC=0x{4:X2}",
                    konfiguracja[0] << 8 | konfiguracja[1], konfiguracja[2] << 8 | konfiguracja[3], konfiguracja[4] << 8 | konfiguracja[5], konfiguracja[6] << 8 | konfiguracja[7], konfiguracja[8] << 8 | konfiguracja[9]));
            }
        }

        static byte[] Slowo(ushort wartosc)
        {
            return new byte[] { (byte)(wartosc >> 8), (byte)wartosc };
        }

        static byte[] Czytaj(Stream wejscie, int ile)
        {
            byte[] bajty = new byte[ile];
            for (int i = 0; i < ile; )
            {
                int n = wejscie.Read(bajty, i, ile - i);
                if (n <= 0)
                    return null;
                i += n;
            }
            return bajty;
        }

        // CRC-CCITT, reflected (polynomial 0x8408), seeded with 0xFFFF, bit by bit.
        static ushort Crc(byte[] bajty, int ile)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < ile; i++)
            {
                crc ^= bajty[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1);
            }
            return crc;
        }
    }
}
