/*
 * Program-wide static strings and flags, of which Frame.GET_Recived_Version writes WERSJA_LANTAZA
 * and sets m_centralSoftwareVersionFlag true for the three-part version and false for the short
 * one.
 */
using TALLEREL.Komunikacja;
using Microsoft.Win32;
using System;

namespace TALLEREL
{
    class _Program
    {
        public static String HASŁO = "CHANGE_ME";
        public static String USUN = "Czy napewno usunąć?";
        public static String NAZWA_PROGRAMU = "v2.2 LANTAZA-M MANAGER";
        public static String WERSJA_PROGRAMU = "2.2.0";
        public static String WERSJA_LANTAZA = "";
        public static Boolean m_centralSoftwareVersionFlag = true;
        public static Boolean m_centralSoftwareVersionFlagPrev = true;
    }
}
