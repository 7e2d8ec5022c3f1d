/*
 * Declares two typed tables: Command, whose rows carry a 16-bit Code and DataCount, an int Type
 * and a string Name; and TLantaza_M, which repeats the five Lantaza_M columns of ds as UInt16.
 * Unlike ds, dsKomunikacja has no constructor that adds these tables, so each one is used as a
 * standalone DataTable or added to a set by the caller. Rows of both tables come from NewRow,
 * whose NewRowFromBuilder overrides build the typed row classes, so the casts in the New…Row
 * helpers succeed.
 */
using System;
using System.Data;

namespace TALLEREL
{
    /// <summary>
    /// Typed tables of the serial protocol: the command table that replies are matched against,
    /// and the 16-bit form of a Lantaza_M record as it goes out.
    /// </summary>
    public class dsKomunikacja : DataSet
    {
        public class CommandDataTable : TypedTableBase<CommandRow>
        {
            public CommandDataTable()
            {
                TableName = "Command";
                Columns.Add("Code", typeof(UInt16));
                Columns.Add("DataCount", typeof(UInt16));
                Columns.Add("Type", typeof(int));
                Columns.Add("Name", typeof(string));
            }

            public CommandRow NewCommandRow()
            {
                return (CommandRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws ArgumentException for a row that already belongs to a table, so pass
            /// a fresh row from NewCommandRow of this same table.
            /// </summary>
            public void AddCommandRow(CommandRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommandRow(builder);
            }
        }

        public class CommandRow : DataRow
        {
            internal CommandRow(DataRowBuilder builder) : base(builder)
            {
            }

            public UInt16 Code
            {
                // The (UInt16) cast unboxes the stored value exactly, so an unset Code or
                // DataCount (DBNull) throws InvalidCastException instead of reading as 0.
                get { return (UInt16)this["Code"]; }
                set { this["Code"] = value; }
            }

            public UInt16 DataCount
            {
                get { return (UInt16)this["DataCount"]; }
                set { this["DataCount"] = value; }
            }

            public int Type
            {
                get { return (int)this["Type"]; }
                set { this["Type"] = value; }
            }

            public string Name
            {
                // DBNull cannot be cast to string, so reading an unset Name throws as well.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }
        }

        public class TLantaza_MDataTable : TypedTableBase<TLantaza_MRow>
        {
            public TLantaza_MDataTable()
            {
                TableName = "TLantaza_M";
                // These columns hold 0 to 65535, so a value taken from the int columns of ds must
                // lie in that range to fit. For example, an int of 70000 cannot be held here.
                Columns.Add("T1", typeof(UInt16));
                Columns.Add("T2", typeof(UInt16));
                Columns.Add("T3", typeof(UInt16));
                Columns.Add("T4", typeof(UInt16));
                Columns.Add("InputCompatibilityCommunication", typeof(UInt16));
            }

            /// <summary>
            /// This table has no add helper, so the row stays detached until the caller adds it
            /// through Rows.Add.
            /// </summary>
            public TLantaza_MRow NewTLantaza_MRow()
            {
                return (TLantaza_MRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TLantaza_MRow(builder);
            }
        }

        public class TLantaza_MRow : DataRow
        {
            internal TLantaza_MRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The five properties cast the same way and fail the same way on a field that was
            /// never set.
            /// </summary>
            public UInt16 T1
            {
                get { return (UInt16)this["T1"]; }
                set { this["T1"] = value; }
            }

            public UInt16 T2
            {
                get { return (UInt16)this["T2"]; }
                set { this["T2"] = value; }
            }

            public UInt16 T3
            {
                get { return (UInt16)this["T3"]; }
                set { this["T3"] = value; }
            }

            public UInt16 T4
            {
                get { return (UInt16)this["T4"]; }
                set { this["T4"] = value; }
            }

            public UInt16 InputCompatibilityCommunication
            {
                get { return (UInt16)this["InputCompatibilityCommunication"]; }
                set { this["InputCompatibilityCommunication"] = value; }
            }
        }
    }
}
