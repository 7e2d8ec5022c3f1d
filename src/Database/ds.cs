/*
 * Defines a DataSet that creates its single Lantaza_M table with five int columns (T1, T2, T3, T4,
 * InputCompatibilityCommunication) and a row type whose properties read and write those columns by
 * name. Callers get a row from the table's NewLantaza_MRow, which works because NewRowFromBuilder
 * returns a Lantaza_MRow so the cast succeeds, and attach it with either AddLantaza_MRow overload.
 */
using System.Data;

namespace TALLEREL
{
    /// <summary>
    /// Typed DataSet of the panel's configuration: one Lantaza_M row holds T1 to T4 and the option
    /// byte (InputCompatibilityCommunication).
    /// </summary>
    public class ds : DataSet
    {
        public ds()
        {
            // The table exists on every new ds, but it holds no rows until a caller adds one.
            Tables.Add(new Lantaza_MDataTable());
        }

        public class Lantaza_MDataTable : TypedTableBase<Lantaza_MRow>
        {
            public Lantaza_MDataTable()
            {
                TableName = "Lantaza_M";
                Columns.Add("T1", typeof(int));
                Columns.Add("T2", typeof(int));
                Columns.Add("T3", typeof(int));
                Columns.Add("T4", typeof(int));
                Columns.Add("InputCompatibilityCommunication", typeof(int));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public Lantaza_MRow NewLantaza_MRow()
            {
                // NewRow calls the NewRowFromBuilder override below, so this cast holds. The row
                // returned is detached, and its columns stay DBNull until they are set.
                return (Lantaza_MRow)NewRow();
            }

            public void AddLantaza_MRow(Lantaza_MRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Sets all five columns before adding, so a row added this way has no DBNull field.
            /// For example, AddLantaza_MRow(1, 2, 3, 4, 0) stores T1 = 1 through T4 = 4 and an
            /// option value of 0, and returns the row for later edits.
            /// </summary>
            public Lantaza_MRow AddLantaza_MRow(int T1, int T2, int T3, int T4, int InputCompatibilityCommunication)
            {
                Lantaza_MRow row = NewLantaza_MRow();
                row.T1 = T1;
                row.T2 = T2;
                row.T3 = T3;
                row.T4 = T4;
                row.InputCompatibilityCommunication = InputCompatibilityCommunication;
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Lantaza_MRow(builder);
            }
        }

        public class Lantaza_MRow : DataRow
        {
            internal Lantaza_MRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int T1
            {
                // The (int) cast unboxes the stored value, so reading a column that was never set
                // (DBNull) throws InvalidCastException rather than giving 0. The same holds for
                // the other four properties.
                get { return (int)this["T1"]; }
                set { this["T1"] = value; }
            }

            public int T2
            {
                get { return (int)this["T2"]; }
                set { this["T2"] = value; }
            }

            public int T3
            {
                get { return (int)this["T3"]; }
                set { this["T3"] = value; }
            }

            public int T4
            {
                get { return (int)this["T4"]; }
                set { this["T4"] = value; }
            }

            public int InputCompatibilityCommunication
            {
                get { return (int)this["InputCompatibilityCommunication"]; }
                set { this["InputCompatibilityCommunication"] = value; }
            }
        }
    }
}
