/*
 * Configuration window that connects to a controller over a serial port, reads and writes its
 * times T1 to T4 and an input-compatibility bit mask, and logs the frames it exchanges. Button
 * clicks go through Komunikacja, which opens the port when needed (KomunikacjaPolaczClick,
 * KonfiguracjaUART, KomunikacjaUstaw) and then calls GetCommandCommunication, which resets the
 * shared static queues in Communication and Frame and starts one command. A UI timer then polls
 * the packet receiver, checks the CRC, passes GET and VERSION replies to Frame and sends the next
 * queued frame. Once the frame queue is empty, the static OdczytWersji and OdczytKonfiguracji
 * flags decide whether the title, the T4 range and the editors are refreshed from Data. Either
 * no-communication flag stops the timer and closes the port.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using TALLEREL.Komunikacja;
using TALLEREL.pdfViewer;

namespace TALLEREL
{
    /// <summary>
    /// Holds the single communication manager in a static field, so every handler here works on the
    /// same port, driver and queues.
    /// </summary>
    public class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mask built by SetInputCompatibilityCommunication just before a save and written as the
        /// last column of the Lantaza_M row.
        /// </summary>
        private UInt16 data_InputCompatibilityCommunication;

        /// <summary>
        /// Set by GetCommandCommunication and read by the timer tick, which clears it after the
        /// editors are filled once the frame queue has drained.
        /// </summary>
        public static bool OdczytKonfiguracji = false;
        /// <summary>
        /// Works like OdczytKonfiguracji but triggers WersjaOdczyt. Every button path sets it to
        /// true.
        /// </summary>
        public static bool OdczytWersji = false;

        // Zmienne dotyczace komunikacji portem szeregowym.
        private static ManagerWatkuKomunikacji m_managerWatkuKomunikacji = null;
        /// <summary>
        /// A new timer is created on every connect in KonfiguracjaUART. RozlaczKomunikacje only
        /// stops it.
        /// </summary>
        private Timer m_timerOdbioruDanych;

        /// <summary>
        /// Decoded by InputCompatibilityCommunication from the low byte that was read, then copied
        /// into the check boxes by CheckedInputCompatibilityCommunication.
        /// </summary>
        private Data.TInputCompatibilityCommunication inputCompatibilityCommunication;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinT3;
        private DevExpress.XtraEditors.SpinEdit spinT2;
        private DevExpress.XtraEditors.SpinEdit spinT1;
        private DevExpress.XtraEditors.SimpleButton btnOdczytajKonfiguracje;
        private DevExpress.XtraEditors.SimpleButton btnZapiszKonfiguracje;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ListBoxControl listBoxSend;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ListBoxControl listBoxRecived;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnPolacz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit chbRPOasAlarm;
        private DevExpress.XtraEditors.CheckEdit chbCzujkaIRPO;
        private DevExpress.XtraEditors.CheckEdit chbDwaDowolneRPO;
        private DevExpress.XtraEditors.CheckEdit chbDwieDowolneCzujki;
        private DevExpress.XtraEditors.CheckEdit chbJedenDowolnyRPO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutCzujkaIRPO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private ds ds1;
        public DevExpress.XtraEditors.SpinEdit spinT4;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton btnDokumentacja;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit chbSSPinwersja;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private ds ds2;

        public MainForm()
        {
            // Data.InitTable runs after the controls exist and before any button can start a
            // command that fills Data.
            InitializeComponent();

            Data.InitTable();

            // These handlers are attached here. The handlers for the port lookup, the
            // documentation button and simpleButton1 are attached in InitializeComponent.
            btnPolacz.Click += new EventHandler(btnPolacz_Click);
            btnOdczytajKonfiguracje.Click += new EventHandler(btnOdczytajKonfiguracje_Click);
            btnZapiszKonfiguracje.Click += new EventHandler(btnZapiszKonfiguracje_Click);
            btnZamknij.Click += new EventHandler(btnZamknij_Click);
            listBoxRecived.Click += new EventHandler(listBoxRecived_Click);
            listBoxSend.Click += new EventHandler(listBoxSend_Click);

            // The boxes are cleared before the CheckedChanged handlers are attached, so these
            // assignments show no messages.
            chbJedenDowolnyRPO.Checked = chbRPOasAlarm.Checked = chbDwieDowolneCzujki.Checked = chbDwaDowolneRPO.Checked = chbCzujkaIRPO.Checked = false;

            chbDwaDowolneRPO.CheckedChanged += new EventHandler(chbDwaDowolneRPO_CheckedChanged);
            chbDwieDowolneCzujki.CheckedChanged += new EventHandler(chbDwieDowolneCzujki_CheckedChanged);
            chbCzujkaIRPO.CheckedChanged += new EventHandler(chbCzujkaIRPO_CheckedChanged);
            // No handler is attached to chbJedenDowolnyRPO, so this default check shows no message
            // either.
            chbJedenDowolnyRPO.Checked = true;

            // Fills the port list and preselects the first port, so the first connect has a port
            // name to use.
            searchComs();
        }


        #region checkboxchange
        /// <summary>
        /// Unchecks chbJedenDowolnyRPO whenever it is checked, with a message chosen by the two
        /// states. It then disables that box while CzujkaIRPO or DwaDowolneRPO is checked and
        /// enables it otherwise.
        /// </summary>
        private void chbCzujkaIRPO_CheckedChanged(object sender, EventArgs e)
        {
            bool czujkaIRPO = false;
            bool jedenDowolnyRPO = false;
            if (chbCzujkaIRPO.Checked) czujkaIRPO = true;
            if (chbJedenDowolnyRPO.Checked) jedenDowolnyRPO = true;

            if (jedenDowolnyRPO && czujkaIRPO)
            {
                chbJedenDowolnyRPO.Checked = false;
                Message.Show("Wybierając opcję CZUJKA I RPO, ustawienie jednej dowolnej czujki oraz jednego RPO zostaje wyłączone automatycznie.");
            }
            else if(!jedenDowolnyRPO && czujkaIRPO)
            {
                Message.Show("Wybierając opcję CZUJKA I RPO, ustawienie jednej dowolnej czujki zostaje wyłączone automatycznie.");
            }
            else if(jedenDowolnyRPO && !czujkaIRPO)
            {
                chbJedenDowolnyRPO.Checked = false;
                Message.Show("Wybierając opcję CZUJKA I RPO, ustawienie jednego RPO zostaje wyłączone automatycznie.");
            }
            // Example: with CzujkaIRPO unchecked and DwaDowolneRPO checked, the box stays
            // disabled.
            chbJedenDowolnyRPO.Enabled = chbCzujkaIRPO.Checked || chbDwaDowolneRPO.Checked ? false : true;
        }

        private void chbJednaDowolnaCzujka_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chbDwieDowolneCzujki_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking DwaDowolneRPO forces RPOasAlarm on, because the tooltip of this box says two
        /// RPO inputs need the RPO-as-alarm setting. It also unchecks and locks JedenDowolnyRPO.
        /// Unchecking it unlocks JedenDowolnyRPO only when CzujkaIRPO is also unchecked.
        /// </summary>
        private void chbDwaDowolneRPO_CheckedChanged(object sender, EventArgs e)
        {
            if (chbDwaDowolneRPO.Checked)
            {
                if (chbRPOasAlarm.Checked == false)
                {
                    chbRPOasAlarm.Checked = true;
                    Message.Show("Drugie wejście RPO musi zostać ustawione jako pożar");
                }

                if (chbJedenDowolnyRPO.Checked)
                {
                    chbJedenDowolnyRPO.Checked = false;
                    Message.Show("Wybierając opcję dwa dowolne RPO, ustawienie jednego RPO zostaje wyłączone automatycznie.");
                }

                chbJedenDowolnyRPO.Enabled = false;
            }
            else
            {
                chbJedenDowolnyRPO.Enabled = chbCzujkaIRPO.Checked ? false : true;
            }
        }
        #endregion

        // Zmiana stanu przycisku.
        private void btnPolacz_Click(object sender, System.EventArgs e)
        {
            // The button caption is the connection state. While it reads "ROZŁĄCZ", _Polacz is
            // false and Komunikacja disconnects. Otherwise it connects if needed and asks for the
            // version.
            Komunikacja(Communication.CommunicationButton.Version, _OdczytWersji: true, _Polacz:(btnPolacz.Text == "ROZŁĄCZ" ? false : true));
            // This runs after Komunikacja, so it reads the updated caption. A successful connect
            // sets "ROZŁĄCZ" and passes false, which disables port selection while the port is
            // open.
            BlockSearchComs(btnPolacz.Text == "ROZŁĄCZ" ? false : true);
        }

        /// <summary>
        /// Clicking a log list empties it. The two lists sit in hidden layout items, so they may
        /// not be visible.
        /// </summary>
        private void listBoxSend_Click(object sender, System.EventArgs e)
        {
            listBoxSend.Items.Clear();
        }

        private void listBoxRecived_Click(object sender, System.EventArgs e)
        {
            listBoxRecived.Items.Clear();
        }

        // Zamkniecie programu.
        private void btnZamknij_Click(object sender, System.EventArgs e)
        {
            // The port is shut down only when the driver reports it is on. Closing without a
            // manager goes straight to Application.Exit.
            if (Message.Question(string.Format("Czy napewno zamknąć program {0}", _Program.NAZWA_PROGRAMU)))
            {
                if (KomunikacjaDziala(false))
                {
                    m_managerWatkuKomunikacji.Wylacz();
                    m_managerWatkuKomunikacji.UartDriver.WylaczKomunikacje();
                    m_timerOdbioruDanych.Stop();
                }
                Application.Exit();
            }
        }

        // Kliknieto przycisk ZapiszKonfiguracje.
        private void btnZapiszKonfiguracje_Click(object sender, System.EventArgs e)
        {
            // The check covers only these five boxes. When none is ticked, JedenDowolnyRPO is
            // ticked and the save still goes ahead.
            if (!(chbDwieDowolneCzujki.Checked || chbJedenDowolnyRPO.Checked || chbDwaDowolneRPO.Checked || chbRPOasAlarm.Checked || chbCzujkaIRPO.Checked))
            {
                Message.Warning("NIE WYBRANO KOICYDENCJI CZUJEK I RPO\nNALEŻY ZAZNACZYĆ PRZYNAJMNIEJ 1 CZUJKĘ I 1 RPO");
                chbJedenDowolnyRPO.Checked = true;
            }
            // OdczytWersji is set so the title and the T4 range are refreshed once the save
            // exchange has drained.
            Komunikacja(Communication.CommunicationButton.DataZapis, _OdczytWersji: true);
        }

        // Kliknieto przycisk OdczytajKonfiguracje.
        private void btnOdczytajKonfiguracje_Click(object sender, System.EventArgs e)
        {
            // Reading connects first if needed, so the lookup lock below is applied the same way
            // as for the connect button.
            Komunikacja(Communication.CommunicationButton.DataOdczyt, _OdczytKonfiguracji: true, _OdczytWersji: true);
            BlockSearchComs(btnPolacz.Text == "ROZŁĄCZ" ? false : true);
        }

        /// <summary>
        /// When no port is found, the list is empty and the previous selection is left as it was.
        /// </summary>
        private void searchComs()
        {
            string[] ports = SerialPort.GetPortNames();
            lookUpEdit1.Properties.DataSource = ports;
            if (ports.Count() > 0) lookUpEdit1.EditValue = ports.First();
        }

        /// <summary>
        /// Builds a fresh manager and port on every connect, at 9600 baud, 8 data bits, no parity
        /// and one stop bit, then starts polling. A fresh manager is needed because
        /// RozlaczKomunikacje disposes the previous SerialPort.
        /// </summary>
        private void KonfiguracjaUART()
        {
            m_managerWatkuKomunikacji = new ManagerWatkuKomunikacji();
            m_managerWatkuKomunikacji.UartDriver.SerialPort.PortName = Port.PortName;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.BaudRate = 9600;   //BaudRate lantaza-m
            m_managerWatkuKomunikacji.UartDriver.SerialPort.Parity = Parity.None;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.DataBits = 8;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.StopBits = StopBits.One;
            m_timerOdbioruDanych = new Timer();
            // An interval of 1 asks for the fastest tick WinForms allows. Each tick handles at
            // most one received packet.
            m_timerOdbioruDanych.Interval = 1;
            m_timerOdbioruDanych.Tick += new EventHandler(m_timerOdbioruDanych_Tick);
            m_timerOdbioruDanych.Start();
        }

        /// <summary>
        /// When the link is up, either disconnects (when _Polacz is false) or starts the command.
        /// When it is down, it tries to connect and re-checks, because a failed open is caught and
        /// reported inside KomunikacjaPolaczClick and leaves the driver off.
        /// </summary>
        private void Komunikacja(Communication.CommunicationButton comm_button, bool _OdczytKonfiguracji = false, bool _OdczytWersji = false, bool _Sprawdzaj = true, bool _Polacz = true)
        {
            if (KomunikacjaDziala(false))
            {
                if (!_Polacz)
                {
                    RozlaczKomunikacje();
                    return;
                }
                GetCommandCommunication(comm_button, _OdczytKonfiguracji, _OdczytWersji,_Sprawdzaj);
            }
            else
            {
                KomunikacjaPolaczClick();
                // The command is sent only if the connect attempt actually turned the driver on.
                if (KomunikacjaDziala(false))
                {
                    GetCommandCommunication(comm_button, _OdczytKonfiguracji, _OdczytWersji, _Sprawdzaj);
                }
            }
        }

        /// <summary>
        /// Publishes the flags the timer tick reads and rebuilds Frame.commandTable, which the tick
        /// uses to match reply codes. It then clears the logs and the receive queue before queuing
        /// the first frame, so the replies are not mixed with an earlier exchange.
        /// </summary>
        private void GetCommandCommunication(Communication.CommunicationButton cmd, bool _OdczytKonfiguracji = false, bool _OdczytWersji = false, bool _Sprawdzaj = true)
        {
            MainForm.OdczytKonfiguracji = _OdczytKonfiguracji;
            MainForm.OdczytWersji = _OdczytWersji;
            Communication.Sprawdzaj = _Sprawdzaj;
            Frame.CreateCommandTable();
            switch (cmd)
            {
                case Communication.CommunicationButton.Version:
                    listBoxRecived.Items.Clear();
                    listBoxSend.Items.Clear();
                    if (Communication.QueueReceive != null)
                        Communication.QueueReceive.Clear();
                    // The version and read paths also zero the structure counter and clear Data,
                    // so the rows read are the only ones present. The save path clears only the
                    // Lantaza_M table.
                    Communication.LiczbaStrukturLicznik = 0;
                    Data.Clear();
                    Frame.GET_COMMAND_VERSION(m_managerWatkuKomunikacji, listBoxSend);
                    break;
                case Communication.CommunicationButton.DataOdczyt:
                    listBoxRecived.Items.Clear();
                    listBoxSend.Items.Clear();
                    if (Communication.QueueReceive != null)
                        Communication.QueueReceive.Clear();
                    Communication.LiczbaStrukturLicznik = 0;
                    Data.Clear();
                    Frame.GET_COMMAND(m_managerWatkuKomunikacji, listBoxSend);
                    break;
                case Communication.CommunicationButton.DataZapis:
                    listBoxRecived.Items.Clear();
                    listBoxSend.Items.Clear();
                    // The table is emptied first so that Add_Lantaza_M receives exactly one row, the
                    // current form state.
                    Data.ds.Tables["Lantaza_M"].Clear();
                    Data.Lantaza_M.Clear();
                    SetInputCompatibilityCommunication();
                    // T1 is entered in minutes and sent in seconds. For example, 10 becomes 600,
                    // and the 300 maximum becomes 18000, which fits in UInt16. T2, T3 and T4 are
                    // sent as entered.
                    Data.Lantaza_M.AddLantaza_MRow((UInt16)(spinT1.Value * 60), (UInt16)spinT2.Value, (UInt16)spinT3.Value, (UInt16)spinT4.Value, this.data_InputCompatibilityCommunication);
                    Data.Add_Lantaza_M(Data.Lantaza_M);
                    if (Communication.QueueReceive != null)
                        Communication.QueueReceive.Clear();
                    Frame.SET_COMMAND(m_managerWatkuKomunikacji, listBoxSend);
                    break;

            }
        }

        /// <summary>
        /// Polled on the UI thread, so the frame handling, the list boxes and the spin edits are
        /// touched without any cross-thread marshalling. Each packet is handled once because the
        /// received flag is reset at the start of this block.
        /// </summary>
        private void m_timerOdbioruDanych_Tick(object sender, EventArgs e)
        {
            try
            {
                // Both flags are checked before the manager is used. The else branch calls
                // RozlaczKomunikacje, which stops this timer, so the error message appears once.
                if (!Communication.BRAK_KOMUNIKACJI && !Communication.BRAK_KOMUNIKACJI_TIMEOUT)
                {
                    if (m_managerWatkuKomunikacji.PacketReceiverObject.getPacketsReceived())
                    {
                        // This clears the received flag even when the CRC check fails, so the same
                        // packet is never handled twice. It is cleared before the next frame goes
                        // out, so a reply that arrives before this tick ends is not lost.
                        m_managerWatkuKomunikacji.PacketReceiverObject.setPacketsRecived(false);
                        error = string.Empty;
                        bool flagAction = false;
                        // FirstOrDefault returns null for a code that is not in the table. That
                        // case goes to the resend branch below.
                        dsKomunikacja.CommandRow command_data_received = Frame.commandTable.Where(x => x.Code == Communication.KodRozkazu).FirstOrDefault();
                        if (command_data_received != null)
                        {
                            // When the CRC fails, nothing is logged or sent in this tick. Only the
                            // received flag has been cleared.
                            if (Communication.Check_CRC())
                            {
                                Frame.ShowSplashText();
                                // Only GET and VERSION replies carry data to parse. Any other
                                // matched type just lets the exchange move on.
                                if (command_data_received.Type == (int)Frame.Typ.GET || command_data_received.Type == (int)Frame.Typ.VERSION)
                                {
                                    Frame.GetCommunication();
                                    flagAction = true;
                                }

                                else
                                {
                                    flagAction = true;
                                }

                                // Logs the command name and the number of bytes still in
                                // QueueReceive. The count is read before the queue is cleared on
                                // the next line.
                                listBoxRecived.Items.Add(error.Length == 0 ? string.Format("{0} -> {1}B",command_data_received.Name,Communication.QueueReceive.Count) : error);

                                // Emptying the receive queue here means the next reply is parsed
                                // from a clean buffer.
                                Communication.QueueReceive.Clear();
                                // An empty send queue means this reply answered the last queued
                                // frame, so the data gathered in Data is complete enough to show.
                                if (Frame.QueueFrameSend.Count == 0)
                                {
                                    if (OdczytWersji)
                                    {
                                        // This runs before KomunikacjaOdczyt in the same tick. When
                                        // the version flag has just changed, WersjaOdczyt resets
                                        // T4 to its default, so the value read is shown after it.
                                        WersjaOdczyt();
                                        OdczytWersji = false;
                                    }
                                    if (OdczytKonfiguracji)
                                    {
                                        KomunikacjaOdczyt();
                                        OdczytKonfiguracji = false;
                                    }
                                }
                                // Sends the next queued frame, if any, after the UI has been
                                // updated.
                                if (flagAction)
                                {
                                    Frame.SEND_FRAME_QUEUE(m_managerWatkuKomunikacji, listBoxSend);
                                    flagAction = false;
                                }
                            }
                        }
                        else
                        {
                            // For an unknown reply code, the bytes in Frame.QueueFrameSendCopy are
                            // written to the port again.
                            Frame.SEND_TO_PORT(m_managerWatkuKomunikacji, Frame.QueueFrameSendCopy);
                        }
                    }
                }

                else
                {
                    RozlaczKomunikacje();
                    if (Communication.BRAK_KOMUNIKACJI)
                    {
                        Message.Error("BRAK KOMUNIKACJI Z STEROWNIKIEM");
                    }
                    else if (Communication.BRAK_KOMUNIKACJI_TIMEOUT)
                    {
                        Message.Error("BRAK KOMUNIKACJI, SPRAWDŹ PORT COM");
                    }
                }
            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// Connects when there is no manager or its driver is off, and disconnects when it is on.
        /// The null test comes first, so the later member access never runs on a null manager.
        /// </summary>
        private void KomunikacjaPolaczClick()
        {
            try
            {
                // Cleared first so that a timeout left from an earlier session does not make the
                // first tick disconnect at once.
                Communication.BRAK_KOMUNIKACJI_TIMEOUT = false;
                if (m_managerWatkuKomunikacji == null || (!m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona && m_managerWatkuKomunikacji != null))
                {
                    // New queues drop any bytes or frames left from the previous session before
                    // the port is opened.
                    Communication.QueueReceive = new System.Collections.Generic.Queue<byte>();
                    Communication.QueueSend = new System.Collections.Generic.Queue<byte>();
                    Frame.QueueFrameSendCopy = new System.Collections.Generic.Queue<byte>();
                    Frame.QueueFrameSend = new System.Collections.Generic.Queue<byte[]>();
                    listBoxRecived.Items.Clear();
                    // The port name is taken from the lookup at the moment of connecting. Changing
                    // the selection later has no effect until the next connect.
                    Port.PortName = (string)lookUpEdit1.EditValue;
                    KonfiguracjaUART();
                    KomunikacjaUstaw();
                }

                else if (m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona && m_managerWatkuKomunikacji != null)
                {
                    RozlaczKomunikacje();
                }
            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// Assumes KonfiguracjaUART has run, since it uses the manager and the timer without null
        /// checks. The port is disposed, so reconnecting always builds a new one.
        /// </summary>
        private void RozlaczKomunikacje()
        {
            btnPolacz.Text = "POŁĄCZ";
            m_managerWatkuKomunikacji.Wylacz();
            m_managerWatkuKomunikacji.UartDriver.WylaczKomunikacje();
            m_managerWatkuKomunikacji.UartDriver.SerialPort.Dispose();
            m_timerOdbioruDanych.Stop();
            this.Text = _Program.NAZWA_PROGRAMU;
        }

        // Ustawienie komunikacji.
        private void KomunikacjaUstaw()
        {
            if (m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona)
            {
                m_managerWatkuKomunikacji.UartDriver.WylaczKomunikacje();
            }
            else
            {
                m_managerWatkuKomunikacji.UartDriver.WlaczKomunikacje();
            }

            if (m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona)
            {
                // A successful open clears the no-communication flag that a previous failure may
                // have left set.
                Communication.BRAK_KOMUNIKACJI = false;
                btnPolacz.Text = "ROZŁĄCZ";
                m_managerWatkuKomunikacji.Zalacz();
            }
            else
            {
                this.Text =_Program.NAZWA_PROGRAMU;
                btnPolacz.Text = "POŁĄCZ";
                m_managerWatkuKomunikacji.Wylacz();
                m_timerOdbioruDanych.Stop();
            }
        }

        /// <summary>
        /// Returns true only when a manager exists and its driver reports communication on. When
        /// show is true, the warning is shown in both failure cases.
        /// </summary>
        public bool KomunikacjaDziala(bool show)
        {
            bool result = false;
            if (m_managerWatkuKomunikacji == null)
            {
                if (show) Message.Warning("BRAK POŁĄCZENIA Z URZĄDZENIEM");
            }
            else
            {
                if (m_managerWatkuKomunikacji.UartDriver.KomunikacjaZalaczona)
                {
                    result = true;
                }
                else
                {
                    if (show) Message.Warning("BRAK POŁĄCZENIA Z URZĄDZENIEM");
                }
            }

            return result;
        }

        /// <summary>
        /// Uses only the first Lantaza_M row and leaves the form unchanged when there is none.
        /// </summary>
        private void KomunikacjaOdczyt()
        {
            
            ds.Lantaza_MRow lantaza_m_data_recived = Data.Get_Lantaza_M().FirstOrDefault();
            if (lantaza_m_data_recived != null)
            {
                // This reverses the ×60 applied on save. For example, 600 read back shows as 10.
                spinT1.Value = lantaza_m_data_recived.T1 / 60;
                spinT2.Value = lantaza_m_data_recived.T2;
                spinT3.Value = lantaza_m_data_recived.T3;
                spinT4.Value = lantaza_m_data_recived.T4;
                // The check boxes are set in CheckedInputCompatibilityCommunication order, and
                // each assignment fires its CheckedChanged handler. For example, if
                // DwaDowolneRPO=1 and RPOasAlarm=0 are read, the handler first ticks RPOasAlarm
                // with a message, then the read value unticks it, because RPOasAlarm is assigned
                // last.
                InputCompatibilityCommunication(BitConverter.GetBytes(lantaza_m_data_recived.InputCompatibilityCommunication));
                CheckedInputCompatibilityCommunication();
            }
        }

        /// <summary>
        /// Puts the version in the title. The T4 limits and value are replaced only when the
        /// version flag differs from the last one seen, so repeated reads on the same controller
        /// keep the user's T4.
        /// </summary>
        private void WersjaOdczyt()
        {
            this.Text = string.Format("{0} {1}", _Program.NAZWA_PROGRAMU, _Program.WERSJA_LANTAZA.Length > 0 ? _Program.WERSJA_LANTAZA : string.Empty);
            if (_Program.m_centralSoftwareVersionFlag!=_Program.m_centralSoftwareVersionFlagPrev)
            {
                _Program.m_centralSoftwareVersionFlagPrev=_Program.m_centralSoftwareVersionFlag;
                if (_Program.m_centralSoftwareVersionFlag==true)
                {
                    // nowe zakresy dla Czasu T4 ustawionego w manegerze dla centrali >= 14.09
                    spinT4.Properties.MaxValue = 600;
                    spinT4.Properties.MinValue = 0;
                    spinT4.Value = 10;
                    spinT4.ToolTip = "czas przewietrzania(jak długo klapa jest otwarta\r\n w przewietrzaniu). Możliwość ustawienia: 0 - 600 minut.";
                }
                else
                {
                    // According to the tooltips, T4 here is in seconds (60 to 3600), while the
                    // other branch uses minutes (0 to 600). The value is sent unconverted in
                    // either case.
                    spinT4.Properties.MaxValue = 3600;
                    spinT4.Properties.MinValue = 60;
                    spinT4.Value = 60;
                    spinT4.ToolTip = "Czas przewietrzania(jak długo klapa jest otwarta\r\n w przewietrzaniu). Możliwość ustawienia: 60 - 3600 sekund."; 
                }
            }
        }

        /// <summary>
        /// Uses only data[0]. On a little-endian machine this is the low byte returned by
        /// BitConverter.GetBytes.
        /// </summary>
        public void InputCompatibilityCommunication(byte[] data)
        {
            // BitArray puts the least significant bit at index 0. For example, byte 0x83 gives
            // bits[0]=1, bits[1]=1, bits[7]=1 and 0 everywhere else.
            int[] bits = new System.Collections.BitArray(new byte[] { data[0] }).Cast<bool>().Select(bit => bit ? 1 : 0).ToArray(); ;
            this.inputCompatibilityCommunication = new Data.TInputCompatibilityCommunication();
            this.inputCompatibilityCommunication.JednaDowolnaCzujka = bits[(int)Data.Bits_InputCompatibilityCommunication.JednaDowolnaCzujka];//jedna dowolna czujka
            this.inputCompatibilityCommunication.JedenDowolnyRPO = bits[(int)Data.Bits_InputCompatibilityCommunication.JedenDowolnyRPO];//jeden dowolny przycisk RPO
            this.inputCompatibilityCommunication.DwieDowolneCzujki = bits[(int)Data.Bits_InputCompatibilityCommunication.DwieDowolneCzujki];//koincydencja
            this.inputCompatibilityCommunication.DwaDowolneRPO = bits[(int)Data.Bits_InputCompatibilityCommunication.DwaDowolneRPO];//dwa dowolne przyciski RPO
            this.inputCompatibilityCommunication.CzujkaIRPO = bits[(int)Data.Bits_InputCompatibilityCommunication.CzujkaIRPO];
            this.inputCompatibilityCommunication.RPOasAlarm = bits[(int)Data.Bits_InputCompatibilityCommunication.RPOasAlarm];
            this.inputCompatibilityCommunication.SSPinwersja = bits[(int)Data.Bits_InputCompatibilityCommunication.SSPinwersja];

        }

        /// <summary>
        /// Copies the decoded bits into the check boxes. JednaDowolnaCzujka has no box and is not
        /// shown.
        /// </summary>
        private void CheckedInputCompatibilityCommunication()
        {
            this.chbJedenDowolnyRPO.Checked = this.inputCompatibilityCommunication.JedenDowolnyRPO == 1 ? true : false;
            this.chbDwieDowolneCzujki.Checked = this.inputCompatibilityCommunication.DwieDowolneCzujki == 1 ? true : false;
            this.chbDwaDowolneRPO.Checked = this.inputCompatibilityCommunication.DwaDowolneRPO == 1 ? true : false;
            this.chbCzujkaIRPO.Checked = this.inputCompatibilityCommunication.CzujkaIRPO == 1 ? true : false;
            this.chbRPOasAlarm.Checked = this.inputCompatibilityCommunication.RPOasAlarm == 1 ? true : false;
            this.chbSSPinwersja.Checked = this.inputCompatibilityCommunication.SSPinwersja == 1 ? true : false;
        }

        /// <summary>
        /// Builds the mask from only three boxes plus a fixed 0x02. For example, SSP inversion
        /// ticked and coincidence unticked gives 0x80|0x01|0x02 = 0x83, while RPO alarm plus
        /// coincidence gives 0x20|0x04|0x02 = 0x26.
        /// </summary>
        private void SetInputCompatibilityCommunication()
        {
            // Reset first, because the field keeps the previous save's bits and every step below
            // only ORs bits in.
            this.data_InputCompatibilityCommunication = 0;

            if (chbSSPinwersja.Checked)
            {
                this.data_InputCompatibilityCommunication |= 0x80;
            }

            if (chbRPOasAlarm.Checked)
            {
                this.data_InputCompatibilityCommunication |= 0x20;
            }

            if (chbDwieDowolneCzujki.Checked)
            {
                this.data_InputCompatibilityCommunication |= 0x04;
            }
            else
            {
                // Exactly one of 0x04 and 0x01 is always set, depending on the coincidence box.
                this.data_InputCompatibilityCommunication |= 0x01;
            }

            this.data_InputCompatibilityCommunication |= 0x02;
        }

        /// <summary>
        /// Sets up a manager on COM3 with the Port settings and starts polling, without turning the
        /// driver on. Its layout item is in HiddenItems, so the button is not shown.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            m_managerWatkuKomunikacji = new ManagerWatkuKomunikacji();
            m_managerWatkuKomunikacji.UartDriver.SerialPort.PortName = "COM3";
            m_managerWatkuKomunikacji.UartDriver.SerialPort.BaudRate = Port.BaudRate;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.Parity = Port.Parity;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.DataBits = Port.DataBits;
            m_managerWatkuKomunikacji.UartDriver.SerialPort.StopBits = Port.StopBits;
            m_timerOdbioruDanych = new Timer();
            m_timerOdbioruDanych.Interval = 1;
            m_timerOdbioruDanych.Tick += new EventHandler(m_timerOdbioruDanych_Tick);
            m_timerOdbioruDanych.Start();
        }

        private void lookUpEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second editor button, the one that rescans the ports. Index 0 opens
            // the list.
            if (e.Button.Index == 1)
            {
                searchComs();
            }
        }

        /// <summary>
        /// Looks for the PDF in the current working directory. When the file is missing, nothing
        /// happens. The button itself is created invisible.
        /// </summary>
        private void btnDokumentacja_Click(object sender, EventArgs e)
        {
            try
            {
                var dokumentacja = Directory.GetCurrentDirectory() + "\\N-0200 dokumentacja.pdf";
                if (File.Exists(dokumentacja))
                {
                    CPdfViewer f_pdf = new CPdfViewer();
                    f_pdf.AxAcroPDF1.src = dokumentacja;
                    f_pdf.ShowDialog();
                }
            }
            catch {}
        }

        /// <summary>
        /// Passing true enables the port lookup and passing false disables it.
        /// </summary>
        public void BlockSearchComs(bool block)
        {
            lookUpEdit1.Enabled = block;
        }

        /// <summary>
        /// Reset to empty at the start of each handled packet. When it is not empty, it replaces
        /// the name and byte count in the receive log.
        /// </summary>
        private string error = string.Empty;        

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components. The serial port is released separately by
            // RozlaczKomunikacje or on close.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. HiddenItems keeps the two log lists, the DwaDowolneRPO, JedenDowolnyRPO
        /// and CzujkaIRPO boxes, simpleButton1 and the documentation button out of the visible
        /// layout, although the code above still reads and updates them. The form is fixed at
        /// 302×280. The spin limits set here (T1 1–300, T2 0–60, T3 1–240, T4 up to 600) hold until
        /// WersjaOdczyt changes T4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnDokumentacja = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.chbRPOasAlarm = new DevExpress.XtraEditors.CheckEdit();
            this.chbCzujkaIRPO = new DevExpress.XtraEditors.CheckEdit();
            this.chbDwaDowolneRPO = new DevExpress.XtraEditors.CheckEdit();
            this.chbDwieDowolneCzujki = new DevExpress.XtraEditors.CheckEdit();
            this.chbJedenDowolnyRPO = new DevExpress.XtraEditors.CheckEdit();
            this.btnPolacz = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxRecived = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxSend = new DevExpress.XtraEditors.ListBoxControl();
            this.spinT4 = new DevExpress.XtraEditors.SpinEdit();
            this.spinT3 = new DevExpress.XtraEditors.SpinEdit();
            this.spinT2 = new DevExpress.XtraEditors.SpinEdit();
            this.spinT1 = new DevExpress.XtraEditors.SpinEdit();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.btnOdczytajKonfiguracje = new DevExpress.XtraEditors.SimpleButton();
            this.btnZapiszKonfiguracje = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCzujkaIRPO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ds1 = new ds();
            this.chbSSPinwersja = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ds2 = new ds();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRPOasAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCzujkaIRPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDwaDowolneRPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDwieDowolneCzujki.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbJedenDowolnyRPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRecived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCzujkaIRPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSSPinwersja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.chbSSPinwersja);
            this.layoutControl1.Controls.Add(this.btnDokumentacja);
            this.layoutControl1.Controls.Add(this.lookUpEdit1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.chbRPOasAlarm);
            this.layoutControl1.Controls.Add(this.chbCzujkaIRPO);
            this.layoutControl1.Controls.Add(this.chbDwaDowolneRPO);
            this.layoutControl1.Controls.Add(this.chbDwieDowolneCzujki);
            this.layoutControl1.Controls.Add(this.chbJedenDowolnyRPO);
            this.layoutControl1.Controls.Add(this.btnPolacz);
            this.layoutControl1.Controls.Add(this.listBoxRecived);
            this.layoutControl1.Controls.Add(this.listBoxSend);
            this.layoutControl1.Controls.Add(this.spinT4);
            this.layoutControl1.Controls.Add(this.spinT3);
            this.layoutControl1.Controls.Add(this.spinT2);
            this.layoutControl1.Controls.Add(this.spinT1);
            this.layoutControl1.Controls.Add(this.btnZamknij);
            this.layoutControl1.Controls.Add(this.btnOdczytajKonfiguracje);
            this.layoutControl1.Controls.Add(this.btnZapiszKonfiguracje);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem14,
            this.layoutControlItem12,
            this.layoutCzujkaIRPO,
            this.layoutControlItem15,
            this.layoutControlItem11});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2278, 84, 256, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(286, 241);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnDokumentacja
            // 
            this.btnDokumentacja.Image = ((System.Drawing.Image)(resources.GetObject("btnDokumentacja.Image")));
            this.btnDokumentacja.Location = new System.Drawing.Point(12, 174);
            this.btnDokumentacja.Name = "btnDokumentacja";
            this.btnDokumentacja.Size = new System.Drawing.Size(26, 22);
            this.btnDokumentacja.StyleController = this.layoutControl1;
            this.btnDokumentacja.TabIndex = 22;
            this.btnDokumentacja.ToolTip = "Otwiera dokumentację techniczną.\r\nWymagany program Adobe Reader.";
            this.btnDokumentacja.Visible = false;
            this.btnDokumentacja.Click += new System.EventHandler(this.btnDokumentacja_Click);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(175, 12);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Wybierz port COM.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Przeszukaj porty COM.", null, null, true)});
            this.lookUpEdit1.Properties.HotTrackItems = false;
            this.lookUpEdit1.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.lookUpEdit1.Properties.ShowFooter = false;
            this.lookUpEdit1.Properties.ShowHeader = false;
            this.lookUpEdit1.Properties.SortColumnIndex = 1;
            this.lookUpEdit1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit1_Properties_ButtonClick);
            this.lookUpEdit1.Size = new System.Drawing.Size(99, 20);
            this.lookUpEdit1.StyleController = this.layoutControl1;
            this.lookUpEdit1.TabIndex = 21;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(12, 183);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(95, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 20;
            this.simpleButton1.Text = "POŁĄCZ";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // chbRPOasAlarm
            // 
            this.chbRPOasAlarm.Location = new System.Drawing.Point(19, 121);
            this.chbRPOasAlarm.Name = "chbRPOasAlarm";
            this.chbRPOasAlarm.Properties.Caption = "RPO 2 JEST ALARMEM";
            this.chbRPOasAlarm.Size = new System.Drawing.Size(248, 19);
            this.chbRPOasAlarm.StyleController = this.layoutControl1;
            this.chbRPOasAlarm.TabIndex = 19;
            this.chbRPOasAlarm.ToolTip = "Zaznaczenie konfiguruje wejście RPO 2 jako alarm,\r\nodznaczenie konfiguruje wejście RPO 2 jako reset.";
            // 
            // chbCzujkaIRPO
            // 
            this.chbCzujkaIRPO.Location = new System.Drawing.Point(17, 155);
            this.chbCzujkaIRPO.Name = "chbCzujkaIRPO";
            this.chbCzujkaIRPO.Properties.Caption = "CZUJKA I RPO";
            this.chbCzujkaIRPO.Size = new System.Drawing.Size(160, 19);
            this.chbCzujkaIRPO.StyleController = this.layoutControl1;
            toolTipItem1.Text = "alarm może zgłosić dowolna czujka(czujki) w połączeniu z przyciskiem RPO.";
            superToolTip1.Items.Add(toolTipItem1);
            this.chbCzujkaIRPO.SuperTip = superToolTip1;
            this.chbCzujkaIRPO.TabIndex = 18;
            // 
            // chbDwaDowolneRPO
            // 
            this.chbDwaDowolneRPO.Location = new System.Drawing.Point(181, 155);
            this.chbDwaDowolneRPO.Name = "chbDwaDowolneRPO";
            this.chbDwaDowolneRPO.Properties.Caption = "DWA DOWOLNE RPO";
            this.chbDwaDowolneRPO.Size = new System.Drawing.Size(167, 19);
            this.chbDwaDowolneRPO.StyleController = this.layoutControl1;
            toolTipItem2.Text = "alarm mogą zgłosić dwa przyciski(tylko z dwóch różnych linii RPO), musi być ustawione INPUT_COMPATIBILITY_COM_RPO_AS_ALARM aby ta mogło działać";
            superToolTip2.Items.Add(toolTipItem2);
            this.chbDwaDowolneRPO.SuperTip = superToolTip2;
            this.chbDwaDowolneRPO.TabIndex = 17;
            // 
            // chbDwieDowolneCzujki
            // 
            this.chbDwieDowolneCzujki.Location = new System.Drawing.Point(19, 144);
            this.chbDwieDowolneCzujki.Name = "chbDwieDowolneCzujki";
            this.chbDwieDowolneCzujki.Properties.Caption = "KOINCYDENCJA";
            this.chbDwieDowolneCzujki.Size = new System.Drawing.Size(248, 19);
            this.chbDwieDowolneCzujki.StyleController = this.layoutControl1;
            this.chbDwieDowolneCzujki.TabIndex = 16;
            this.chbDwieDowolneCzujki.ToolTip = "Zaznaczenie powoduje aktywację \r\nkoincydencji na liniach czujek dymu.";
            // 
            // chbJedenDowolnyRPO
            // 
            this.chbJedenDowolnyRPO.Location = new System.Drawing.Point(17, 155);
            this.chbJedenDowolnyRPO.Name = "chbJedenDowolnyRPO";
            this.chbJedenDowolnyRPO.Properties.Caption = "JEDEN DOWOLNY RPO";
            this.chbJedenDowolnyRPO.Size = new System.Drawing.Size(160, 19);
            this.chbJedenDowolnyRPO.StyleController = this.layoutControl1;
            toolTipItem3.Text = "alarm może zgłaszać jeden dowolny przycisk RPO";
            superToolTip3.Items.Add(toolTipItem3);
            this.chbJedenDowolnyRPO.SuperTip = superToolTip3;
            this.chbJedenDowolnyRPO.TabIndex = 15;
            // 
            // btnPolacz
            // 
            this.btnPolacz.Location = new System.Drawing.Point(127, 36);
            this.btnPolacz.Name = "btnPolacz";
            this.btnPolacz.Size = new System.Drawing.Size(147, 22);
            this.btnPolacz.StyleController = this.layoutControl1;
            this.btnPolacz.TabIndex = 13;
            this.btnPolacz.Text = "POŁĄCZ";
            this.btnPolacz.ToolTip = "Połącz z centralą.";
            // 
            // listBoxRecived
            // 
            this.listBoxRecived.Location = new System.Drawing.Point(404, 12);
            this.listBoxRecived.Name = "listBoxRecived";
            this.listBoxRecived.Size = new System.Drawing.Size(268, 174);
            this.listBoxRecived.StyleController = this.layoutControl1;
            this.listBoxRecived.TabIndex = 12;
            // 
            // listBoxSend
            // 
            this.listBoxSend.Location = new System.Drawing.Point(404, 12);
            this.listBoxSend.Name = "listBoxSend";
            this.listBoxSend.Size = new System.Drawing.Size(132, 174);
            this.listBoxSend.StyleController = this.layoutControl1;
            this.listBoxSend.TabIndex = 11;
            // 
            // spinT4
            // 
            this.spinT4.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinT4.Location = new System.Drawing.Point(60, 84);
            this.spinT4.Name = "spinT4";
            this.spinT4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinT4.Properties.DisplayFormat.FormatString = "d";
            this.spinT4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT4.Properties.EditFormat.FormatString = "d";
            this.spinT4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT4.Properties.Mask.EditMask = "d";
            this.spinT4.Properties.MaxValue = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.spinT4.Size = new System.Drawing.Size(53, 20);
            this.spinT4.StyleController = this.layoutControl1;
            this.spinT4.TabIndex = 10;
            this.spinT4.ToolTip = "Czas przewietrzania (jak długo klapa jest otwarta \r\nw przewietrzaniu). \r\nMożliwość ustawienia: 0-600 minut.";
            this.spinT4.ToolTipTitle = "Czas T4";
            // 
            // spinT3
            // 
            this.spinT3.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinT3.Location = new System.Drawing.Point(60, 60);
            this.spinT3.Name = "spinT3";
            this.spinT3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinT3.Properties.DisplayFormat.FormatString = "d";
            this.spinT3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT3.Properties.EditFormat.FormatString = "d";
            this.spinT3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT3.Properties.Mask.EditMask = "d";
            this.spinT3.Properties.MaxValue = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.spinT3.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinT3.Size = new System.Drawing.Size(53, 20);
            this.spinT3.StyleController = this.layoutControl1;
            this.spinT3.TabIndex = 9;
            this.spinT3.ToolTip = "Czas otwierania klapy w przewietrzaniu.\r\nMożliwość ustawienia: 1 - 240 sekund.\r\n";
            this.spinT3.ToolTipTitle = "Czas T3";
            // 
            // spinT2
            // 
            this.spinT2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinT2.Location = new System.Drawing.Point(60, 36);
            this.spinT2.Name = "spinT2";
            this.spinT2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinT2.Properties.DisplayFormat.FormatString = "d";
            this.spinT2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT2.Properties.EditFormat.FormatString = "d";
            this.spinT2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT2.Properties.Mask.EditMask = "d";
            this.spinT2.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinT2.Size = new System.Drawing.Size(53, 20);
            this.spinT2.StyleController = this.layoutControl1;
            this.spinT2.TabIndex = 8;
            this.spinT2.ToolTip = "Opóźnienie wysterowania wyjść centrali w pożarze.\r\nMożliwość ustawienia: 0 - 60 sekund\r\n";
            this.spinT2.ToolTipTitle = "Czas T2";
            // 
            // spinT1
            // 
            this.spinT1.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinT1.Location = new System.Drawing.Point(60, 12);
            this.spinT1.Name = "spinT1";
            this.spinT1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinT1.Properties.DisplayFormat.FormatString = "d";
            this.spinT1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT1.Properties.EditFormat.FormatString = "d";
            this.spinT1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinT1.Properties.Mask.EditMask = "d";
            this.spinT1.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.spinT1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinT1.Size = new System.Drawing.Size(53, 20);
            this.spinT1.StyleController = this.layoutControl1;
            this.spinT1.TabIndex = 7;
            this.spinT1.ToolTip = "Czas po którym syrena alarmowa zostanie wyłączona.\r\nMożliwość ustawienia: 1 - 300 minut.\r\n";
            this.spinT1.ToolTipTitle = "Czas T1";
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(127, 197);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(147, 32);
            this.btnZamknij.StyleController = this.layoutControl1;
            this.btnZamknij.TabIndex = 6;
            this.btnZamknij.Text = "ZAMKNIJ";
            this.btnZamknij.ToolTip = "Zamknięcie programu.";
            // 
            // btnOdczytajKonfiguracje
            // 
            this.btnOdczytajKonfiguracje.Location = new System.Drawing.Point(127, 62);
            this.btnOdczytajKonfiguracje.Name = "btnOdczytajKonfiguracje";
            this.btnOdczytajKonfiguracje.Size = new System.Drawing.Size(147, 22);
            this.btnOdczytajKonfiguracje.StyleController = this.layoutControl1;
            this.btnOdczytajKonfiguracje.TabIndex = 5;
            this.btnOdczytajKonfiguracje.Text = "ODCZYTAJ KONFIGURACJE";
            this.btnOdczytajKonfiguracje.ToolTip = "Odczytanie konfiguracji z centrali.";
            // 
            // btnZapiszKonfiguracje
            // 
            this.btnZapiszKonfiguracje.Location = new System.Drawing.Point(127, 88);
            this.btnZapiszKonfiguracje.Name = "btnZapiszKonfiguracje";
            this.btnZapiszKonfiguracje.Size = new System.Drawing.Size(147, 22);
            this.btnZapiszKonfiguracje.StyleController = this.layoutControl1;
            this.btnZapiszKonfiguracje.TabIndex = 4;
            this.btnZapiszKonfiguracje.Text = "ZAPISZ KONFIGURACJE";
            this.btnZapiszKonfiguracje.ToolTip = "Zapisanie konfiguracji do centrali.";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.listBoxSend;
            this.layoutControlItem8.Location = new System.Drawing.Point(392, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(136, 178);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.listBoxRecived;
            this.layoutControlItem9.Location = new System.Drawing.Point(392, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(272, 178);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chbDwaDowolneRPO;
            this.layoutControlItem14.Location = new System.Drawing.Point(164, 23);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(171, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chbJedenDowolnyRPO;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(164, 23);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutCzujkaIRPO
            // 
            this.layoutCzujkaIRPO.Control = this.chbCzujkaIRPO;
            this.layoutCzujkaIRPO.Location = new System.Drawing.Point(0, 23);
            this.layoutCzujkaIRPO.Name = "layoutCzujkaIRPO";
            this.layoutCzujkaIRPO.Size = new System.Drawing.Size(164, 23);
            this.layoutCzujkaIRPO.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCzujkaIRPO.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.simpleButton1;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(99, 28);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnDokumentacja;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(30, 28);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.layoutControlItem17,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(286, 241);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem4.Control = this.spinT1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(105, 24);
            this.layoutControlItem4.Text = "Czas T1 :";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnZamknij;
            this.layoutControlItem3.Location = new System.Drawing.Point(115, 185);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(58, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(151, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem13,
            this.layoutControlItem18});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 102);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(266, 83);
            this.layoutControlGroup2.Text = "KOINCYDENCJA";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chbRPOasAlarm;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(252, 23);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chbDwieDowolneCzujki;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(252, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem5.Control = this.spinT2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(105, 24);
            this.layoutControlItem5.Text = "Czas T2 :";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem6.Control = this.spinT3;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(105, 24);
            this.layoutControlItem6.Text = "Czas T3 :";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnPolacz;
            this.layoutControlItem10.Location = new System.Drawing.Point(115, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(55, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(105, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 102);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.lookUpEdit1;
            this.layoutControlItem17.Location = new System.Drawing.Point(115, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem17.Text = "  Port:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem7.Control = this.spinT4;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(105, 30);
            this.layoutControlItem7.Text = "Czas T4 :";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnOdczytajKonfiguracje;
            this.layoutControlItem2.Location = new System.Drawing.Point(115, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnZapiszKonfiguracje;
            this.layoutControlItem1.Location = new System.Drawing.Point(115, 76);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 185);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(115, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ds1
            // 
            this.ds1.DataSetName = "ds";
            this.ds1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chbSSPinwersja
            // 
            this.chbSSPinwersja.Location = new System.Drawing.Point(19, 167);
            this.chbSSPinwersja.Name = "chbSSPinwersja";
            this.chbSSPinwersja.Properties.Caption = "SSP INWERSJA";
            this.chbSSPinwersja.Size = new System.Drawing.Size(248, 19);
            this.chbSSPinwersja.StyleController = this.layoutControl1;
            this.chbSSPinwersja.TabIndex = 23;
            this.chbSSPinwersja.ToolTip = "Zaznaczenie powoduje inwersję\r\nwejścia SSP. ";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.chbSSPinwersja;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(252, 23);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // ds2
            // 
            this.ds2.DataSetName = "ds";
            this.ds2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 241);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Office 2010 Black";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximumSize = new System.Drawing.Size(302, 280);
            this.MinimumSize = new System.Drawing.Size(302, 280);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "v2.2 LANTAZA-M MANAGER          ";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRPOasAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCzujkaIRPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDwaDowolneRPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDwieDowolneCzujki.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbJedenDowolnyRPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRecived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCzujkaIRPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSSPinwersja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
