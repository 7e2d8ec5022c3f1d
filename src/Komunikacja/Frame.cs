/*
 * Builds outgoing frames, holds them as a queue of whole frames and sends them over the UART one
 * at a time. It also decodes received frames into the application's data tables. Each builder
 * fills Communication.QueueSend through START, SEND and STOP, after which ADD_FRAME or
 * ADD_NEW_FRAME moves those bytes into QueueFrameSend as one array and clears the staging buffer.
 * SEND_FRAME_QUEUE takes only the head frame, copies it into QueueFrameSendCopy, optionally lists
 * its bytes and writes it to the port. GetCommunication dispatches a received frame by its command
 * code.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALLEREL.Komunikacja
{
    class Frame
    {
        /// <summary>
        /// Rebuilt by CreateCommandTable; its Name values are what
        /// Communication.GetMaxCountOnPackage switches on.
        /// </summary>
        public static dsKomunikacja.CommandDataTable commandTable = new dsKomunikacja.CommandDataTable();
        /// <summary>
        /// Used only as a row factory in SAVE_LANTAZA_M; the rows are created from it but never
        /// added to it.
        /// </summary>
        public static dsKomunikacja.TLantaza_MDataTable lantazaMTable = new dsKomunikacja.TLantaza_MDataTable();
        /// <summary>
        /// One array per complete frame, in send order, except that ADD_NEW_FRAME puts a frame at
        /// the head.
        /// </summary>
        public static Queue<Byte[]> QueueFrameSend;
        public static Queue<Byte> QueueFrameSendCopy;
        /// <summary>
        /// SHOW_ON_LIST adds nothing while this is false; each command method sets it to true.
        /// </summary>
        public static bool showOnList = false;

        public enum Typ
        {
            VERSION = 0,
            SET = 1,
            GET = 2
        }

        /// <summary>
        /// Queues a version request followed by one frame per 72 records, then sends only the head
        /// frame. The record frames stay in QueueFrameSend for later SEND_FRAME_QUEUE calls.
        /// </summary>
        public static void SET_COMMAND(ManagerWatkuKomunikacji m_managerWatkuKomunikacji, DevExpress.XtraEditors.ListBoxControl list)
        {
            CreateCommandTable();
            QueueFrameSend.Clear();
            GET_FRAME((UInt16)Rozkaz.ROZKAZY.COM_GET_VERSION, 1, false);
            SAVE_LANTAZA_M();
            showOnList = true;
            SEND_FRAME_QUEUE(m_managerWatkuKomunikacji, list);
        }

        public static void GET_COMMAND_VERSION(ManagerWatkuKomunikacji m_managerWatkuKomunikacji, DevExpress.XtraEditors.ListBoxControl list)
        {
            CreateCommandTable();
            QueueFrameSend.Clear();
            GET_FRAME((UInt16)Rozkaz.ROZKAZY.COM_GET_VERSION, 1, false);
            showOnList = true;
            SEND_FRAME_QUEUE(m_managerWatkuKomunikacji, list);
        }

        /// <summary>
        /// Only the version request leaves in this call; the data request stays queued behind it.
        /// </summary>
        public static void GET_COMMAND(ManagerWatkuKomunikacji m_managerWatkuKomunikacji, DevExpress.XtraEditors.ListBoxControl list)
        {
            CreateCommandTable();
            QueueFrameSend.Clear();
            GET_FRAME((UInt16)Rozkaz.ROZKAZY.COM_GET_VERSION, 1, false);
            GET_FRAME((UInt16)Rozkaz.ROZKAZY.COM_GET_DATA, 1, false);
            showOnList = true;
            SEND_FRAME_QUEUE(m_managerWatkuKomunikacji, list);
        }

        /// <summary>
        /// Does nothing unless a manager exists and its driver reports communication as enabled.
        /// Bytes are listed before sending because SEND_TO_PORT empties QueueFrameSendCopy. Any
        /// exception is shown in an error box, not rethrown.
        /// </summary>
        public static void SEND_FRAME_QUEUE(ManagerWatkuKomunikacji m_managerWatkuKomunikacji, DevExpress.XtraEditors.ListBoxControl lista)
        {
            try
            {
                if (m_managerWatkuKomunikacji != null && m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona)
                {
                    GET_ELEMENT_QUEUE();
                    if(lista!=null)
                        SHOW_ON_LIST(QueueFrameSendCopy, lista);
                    SEND_TO_PORT(m_managerWatkuKomunikacji, QueueFrameSendCopy);
                }
            }
            catch (Exception b)
            {
                Message.Error(b);
            }
        }

        private static void GET_ELEMENT_QUEUE()
        {
            if (QueueFrameSend.Count > 0)
            {
                foreach (Byte c in QueueFrameSend.Dequeue())
                {
                    QueueFrameSendCopy.Enqueue(c);
                }
            }
        }

        /// <summary>
        /// An empty queue leaves the port untouched. Otherwise any output still pending in the port
        /// is discarded first, the queue is written and drained byte by byte, and the stream is
        /// flushed.
        /// </summary>
        public static void SEND_TO_PORT(ManagerWatkuKomunikacji m_managerWatkuKomunikacji, Queue<byte> queue)
        {
            if (queue.Count > 0)
            {
                m_managerWatkuKomunikacji.UartDriver.SerialPort.DiscardOutBuffer();
                do
                {
                    Byte c = queue.Dequeue();
                    m_managerWatkuKomunikacji.UartDriver.sendByte(c);
                }
                while (queue.Count > 0);
                m_managerWatkuKomunikacji.UartDriver.SerialPort.BaseStream.Flush();
            }
        }


        //Tworzenie ramki TESTU
        public static void INIT_FRAME(UInt16 init_command, UInt16 element_count)
        {
            // The frame is twelve bytes: start code, count 1, command, element_count, end code and
            // CRC. The CRC covers the first eight.
            UInt16 CRC = CUartTransmissionInfo.CRC_START_VALUE;
            Communication.START(ref CRC, 1);
            Communication.SEND(ref CRC, init_command);
            Communication.SEND(ref CRC, element_count);
            Communication.STOP(CRC);
            ADD_FRAME();
        }

        //Tworzenie ramki GET
        public static void GET_FRAME(UInt16 init_command, UInt16 element_count, bool newElement)
        {
            // Same twelve-byte frame as INIT_FRAME; newElement puts it at the head of the queue
            // instead of the tail.
            UInt16 CRC = CUartTransmissionInfo.CRC_START_VALUE;
            Communication.START(ref CRC, 1);
            Communication.SEND(ref CRC, init_command);
            Communication.SEND(ref CRC, element_count);
            Communication.STOP(CRC);

            if (newElement)
                ADD_NEW_FRAME();
            else
                ADD_FRAME();
        }



        private static void ADD_FRAME()
        {
            // QueueSend is cleared after the copy; otherwise the next frame built would start with
            // these bytes.
            QueueFrameSend.Enqueue(Communication.QueueSend.ToArray());
            Communication.QueueSend.Clear();
        }


        private static void ADD_NEW_FRAME()
        {
            // Takes a snapshot of the queued frames, empties the queue, adds the new frame and
            // then restores the snapshot behind it. The new frame goes out next and the others
            // keep their order.
            Byte[][] Bajty = QueueFrameSend.ToArray();
        	QueueFrameSend.Clear();
        	
            QueueFrameSend.Enqueue(Communication.QueueSend.ToArray());
            Communication.QueueSend.Clear();

            foreach (Byte[] b in Bajty)
            {
                QueueFrameSend.Enqueue(b);
            }
        }

        public static void SHOW_ON_LIST(Queue<Byte> queue, DevExpress.XtraEditors.ListBoxControl list)
        {
            if (showOnList)
            {
                foreach (Byte c in queue)
                {
                    // Each byte is listed as a decimal string, so 0x0A appears as "10";
                    // enumerating does not remove bytes.
                    list.Items.Add(c.ToString());
                }
            }
        }

        public static void SAVE_LANTAZA_M()
        {
            // Copies every Lantaza_M row into a queue as 16-bit values, then emits frames of up to
            // 72 rows until the queue is empty. For example, 100 rows give one frame of 72 and one
            // of 28. A field outside 0–65535 makes Convert.ToUInt16 throw, and the message is
            // shown in an error box.
            Queue<dsKomunikacja.TLantaza_MRow> lantazaMRow = new Queue<dsKomunikacja.TLantaza_MRow>();
            try
            {
                if (Data.Lantaza_MCount > 0)
                {
                    foreach (ds.Lantaza_MRow lantaza_MRow in Data.ds.Tables["Lantaza_M"].Rows)
                    {
                        dsKomunikacja.TLantaza_MRow startConfigRow = lantazaMTable.NewTLantaza_MRow();

                        startConfigRow.T1 = System.Convert.ToUInt16(lantaza_MRow.T1);
                        startConfigRow.T2 = System.Convert.ToUInt16(lantaza_MRow.T2);
                        startConfigRow.T3 = System.Convert.ToUInt16(lantaza_MRow.T3);
                        startConfigRow.T4 = System.Convert.ToUInt16(lantaza_MRow.T4);
                        startConfigRow.InputCompatibilityCommunication = System.Convert.ToUInt16(lantaza_MRow.InputCompatibilityCommunication);

                        lantazaMRow.Enqueue(startConfigRow);
                    }

                    do
                    {
                        UInt16 CRC = CUartTransmissionInfo.CRC_START_VALUE;
                        // The count passed to START must match the number of records written
                        // below, so the header agrees with the body.
                        UInt16 tempCount = lantazaMRow.Count >= Communication.Lantaza_M_MaxCountOnPackage ? (UInt16)Communication.Lantaza_M_MaxCountOnPackage : (UInt16)lantazaMRow.Count;


                        Communication.START(ref CRC, tempCount);

                        for (int i = 0; i < tempCount; i++)
                        {
                            Communication.SEND(ref CRC, (UInt16)Rozkaz.ROZKAZY.COM_SET_DATA);
                            Communication.SEND(ref CRC, (UInt16)Communication.Lantaza_M_Size);
                            
                            dsKomunikacja.TLantaza_MRow row = lantazaMRow.Dequeue();
                            Communication.SEND(ref CRC, row.T1);
                            Communication.SEND(ref CRC, row.T2);
                            Communication.SEND(ref CRC, row.T3);
                            Communication.SEND(ref CRC, row.T4);
                            Communication.SEND(ref CRC, row.InputCompatibilityCommunication);
                            
                        }

                        Communication.STOP(CRC);

                        ADD_FRAME();
                    }
                    while (lantazaMRow.Count > 0);
                }
            }
            catch (Exception k)
            {
                Message.Error(k.Message);
            }
        }

        /// <summary>
        /// Works on a copy so QueueReceive keeps the full frame for the header properties. The four
        /// bytes dropped are the start code and the count; the command code stays at the front for
        /// the handlers to skip. Codes other than version and data are ignored.
        /// </summary>
        public static void GetCommunication()
        {
            Queue<byte> Queue = new Queue<byte>(Communication.QueueReceive);
            Queue.Dequeue();
            Queue.Dequeue();
            Queue.Dequeue();
            Queue.Dequeue();
            UInt16 KodRozkazu = Communication.KodRozkazu;
            switch (KodRozkazu)
            {
                case (UInt16)Rozkaz.ROZKAZY.COM_GET_VERSION:
                    GET_Recived_Version(Queue);
                    break;
                case (UInt16)Rozkaz.ROZKAZY.COM_GET_DATA:
                    GET_Recived_Lantaza_M(Queue);
                    break;              
            }
        }

        private static void GET_Recived_Lantaza_M(Queue<Byte> Queue)
        {
            // Emptied first so that only this frame's records get merged.
            if (Data.Lantaza_M.Count > 0)
            {
                Data.Lantaza_M.Clear();
            }
            // Each record is a two-byte command, a two-byte size and ten data bytes, all
            // big-endian. The loop ends when fewer than 10 bytes remain, as with the trailing
            // 4-byte end code and CRC, or at the first record whose size is not 10.
            while (Queue.Count >= Communication.Lantaza_M_Size)
            {
                Queue.Dequeue();
                Queue.Dequeue();//podwójnie, aby usunąc 2 bajyt nrż 1 większy od 255

                int size = Queue.Dequeue() << 8 | Queue.Dequeue();
                if (size == Communication.Lantaza_M_Size)
                {
                    
                    ds.Lantaza_MRow r = Data.Lantaza_M.NewLantaza_MRow();
                    r.T1 = Queue.Dequeue() << 8 | Queue.Dequeue();
                    r.T2 = Queue.Dequeue() << 8 | Queue.Dequeue();
                    r.T3 = Queue.Dequeue() << 8 | Queue.Dequeue();
                    r.T4 = Queue.Dequeue() << 8 | Queue.Dequeue();
                    r.InputCompatibilityCommunication = Queue.Dequeue() << 8 | Queue.Dequeue();
                   
                    Data.Lantaza_M.AddLantaza_MRow(r);
                }
                else
                {
                    break;
                }
            }
            // An empty reply leaves the main table as it was.
            if (Data.Lantaza_M.Count > 0)
            {
                Data.ds.Tables["Lantaza_M"].Merge(Data.Lantaza_M);
            }
        }

        private static void GET_Recived_Version(Queue<Byte> Queue)
        {
            // Skips the command code. With the end code and CRC still queued, a 16-bit version
            // leaves 6 bytes and a three-part version leaves 16, so the byte count selects the
            // format.
            Queue.Dequeue();
            Queue.Dequeue();

            if (Queue.Count <= 6)
            {
                // Stored as a plain number, so bytes 00 15 become "21".
                Int32 WERSJA = Queue.Dequeue() << 8 | Queue.Dequeue();
                _Program.WERSJA_LANTAZA = WERSJA.ToString();
                _Program.m_centralSoftwareVersionFlag = false;
            }
            else
            {
                // Three big-endian 32-bit parts: 00 00 00 01, 00 00 00 02 and 00 00 00 0A become
                // "v1.2.10".
                Int32 WERSJA_LANTAZA_Major = Queue.Dequeue() << 24 | Queue.Dequeue() << 16 | Queue.Dequeue() << 8 | Queue.Dequeue();
                Int32 WERSJA_LANTAZA_Minor = Queue.Dequeue() << 24 | Queue.Dequeue() << 16 | Queue.Dequeue() << 8 | Queue.Dequeue();
                Int32 WERSJA_LANTAZA_Build = Queue.Dequeue() << 24 | Queue.Dequeue() << 16 | Queue.Dequeue() << 8 | Queue.Dequeue();
                _Program.WERSJA_LANTAZA = "v" + WERSJA_LANTAZA_Major.ToString() + "." + WERSJA_LANTAZA_Minor.ToString() + "." + WERSJA_LANTAZA_Build.ToString();
                _Program.m_centralSoftwareVersionFlag = true;
            }
        }

        public static void CreateCommandTable()
        {
            if (commandTable != null)
                commandTable.Clear();

            // The same codes are used by GET_FRAME, GetCommunication and SAVE_LANTAZA_M.
            AddCommand((UInt16)Rozkaz.ROZKAZY.COM_GET_VERSION, (UInt16)Communication.Version_Size, (int)Frame.Typ.VERSION, "VERSION");
            AddCommand((UInt16)Rozkaz.ROZKAZY.COM_SET_DATA, (UInt16)Communication.Lantaza_M_Size, (int)Frame.Typ.SET, "SET DATA");
            AddCommand((UInt16)Rozkaz.ROZKAZY.COM_GET_DATA, (UInt16)Communication.Lantaza_M_Size, (int)Frame.Typ.GET, "GET DATA");
        }

        public static void AddCommand(UInt16 Code, UInt16 DataCount, int Type, String Name)
        {
            // Type holds a Frame.Typ value cast to int.
            dsKomunikacja.CommandRow comandRow = commandTable.NewCommandRow();
            comandRow.Code = Code;
            comandRow.DataCount = DataCount;
            comandRow.Type = Type;
            comandRow.Name = Name;
            commandTable.AddCommandRow(comandRow);
        }

        public static string ShowSplashText()
        {
            return string.Empty;
        }
    }
}
