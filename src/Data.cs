/*
 * Holds one shared static dataset for the program and keeps a separate Lantaza_M table that is
 * copied from it. InitTable has to run first. Add_Lantaza_M imports incoming rows into the
 * dataset's table, and Get_Lantaza_M then copies them into the separate table. Because of this,
 * the two count members can give different numbers until Get is called.
 */
using System;
using System.Linq;

namespace TALLEREL
{
    class Data
    {
        public static ds ds;
        public static ds.Lantaza_MDataTable Lantaza_M;

        public static void InitTable()
        {
            // Every other member here reads ds or Lantaza_M, so calling any of them before this
            // throws, except Count_Lantaza_M, which returns 0.
            ds = new ds();
            ds.DataSetName = "ds";
            Lantaza_M = new ds.Lantaza_MDataTable();
        }

        /// <summary>
        /// Clears the copy and the dataset rows, so the next reply read replaces them.
        /// </summary>
        public static void Clear()
        {
            Lantaza_M.Clear();
            ds.Tables["Lantaza_M"].Clear();
        }

        //--------------Lantaza_M--------------
        public static ds.Lantaza_MDataTable Get_Lantaza_M()
        {
            if (Lantaza_M.Count > 0)
            {
                // Emptying the copy first makes it match the dataset table's current rows instead
                // of keeping earlier ones.
                Lantaza_M.Clear();
            }
            Lantaza_M.Merge(ds.Tables["Lantaza_M"]);
            return Lantaza_M;
        }

        /// <summary>
        /// Rows go into the dataset table; Lantaza_M shows them only after Get_Lantaza_M.
        /// </summary>
        public static void Add_Lantaza_M(ds.Lantaza_MDataTable table)
        {
            foreach (ds.Lantaza_MRow row in table)
                ds.Tables["Lantaza_M"].ImportRow(row);
        }

        /// <summary>
        /// Counts the copy, which can lag behind Lantaza_MCount.
        /// </summary>
        public static int Count_Lantaza_M()
        {
            if (Lantaza_M != null)
                return Lantaza_M.Count();
            else
                return 0;
        }

        public static int Lantaza_MCount
        {
            get { return ds.Tables["Lantaza_M"].Rows.Count; }
        }

        /// <summary>
        /// The values run from 0 to 5 and then jump to 7; no member has the value 6.
        /// </summary>
        public enum Bits_InputCompatibilityCommunication
        {
            JednaDowolnaCzujka = 0,
            JedenDowolnyRPO = 1,
            DwieDowolneCzujki = 2,
            DwaDowolneRPO = 3,
            CzujkaIRPO = 4,
            RPOasAlarm = 5,
            SSPinwersja = 7,
        }

        /// <summary>
        /// Each field shares its name with an enum member above, but nothing shown here links the
        /// two.
        /// </summary>
        public struct TInputCompatibilityCommunication
        {
            public int JednaDowolnaCzujka;
            public int JedenDowolnyRPO;
            public int DwieDowolneCzujki;
            public int DwaDowolneRPO;
            public int CzujkaIRPO;
            public int RPOasAlarm;
            public int SSPinwersja;
        }
    }
}
