using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALLEREL.Tests
{
    /// <summary>
    /// The panel stand-in of stubs/Panel behind socat's pseudo-terminal at Port.
    /// </summary>
    sealed class Centrala : IDisposable
    {
        private readonly Process socat;
        private readonly string log = Path.GetTempFileName();
        public readonly string Port;

        public Centrala(string port, string argumenty)
        {
            Port = port;
            // The path is resolved from the test binary's folder, so the Panel project must
            // already be built to that Debug net48 output.
            string panel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Panel/bin/Debug/net48/Panel.exe");
            // The EXEC address is quoted so that socat takes the whole mono command line as one
            // address. The log path comes first, then argumenty, which supplies VERSION and
            // optionally T1..IC.
            socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0} \"EXEC:mono {1} {2} {3}\"", port, Path.GetFullPath(panel), log, argumenty));
            // socat creates the link asynchronously. This loop waits up to about 5 s (500 × 10 ms)
            // and carries on silently if the link never appears.
            for (int i = 0; i < 500 && !File.Exists(port); i++)
                Thread.Sleep(10);
        }

        public string[] Log
        {
            // The file is read afresh on each access, because the panel appends and flushes a line
            // for each request.
            get { return File.ReadAllLines(log); }
        }

        public void Dispose()
        {
            // Waits for both the kill command and socat itself, so the log is deleted only once
            // socat has ended.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            File.Delete(log);
        }
    }

    /// <summary>
    /// Two joined pseudo-terminals: the bytes given to Wyslij are read through Uart, opened on Port.
    /// </summary>
    sealed class ParaPortow : IDisposable
    {
        private readonly Process socat;
        private readonly FileStream drugi;
        public readonly TALLEREL.Komunikacja.CUartDriver Uart = new TALLEREL.Komunikacja.CUartDriver();

        public ParaPortow(string port, string drugiPort)
        {
            socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", port, drugiPort));
            for (int i = 0; i < 500 && !(File.Exists(port) && File.Exists(drugiPort)); i++)
                Thread.Sleep(10);
            Uart.SerialPort.PortName = port;
            // The assertion makes a port that cannot be opened fail here, at construction, rather
            // than later in the test.
            Assert.True(Uart.WlaczKomunikacje());
            // The second end is opened as a plain write-only file, and the bytes written to it are
            // read through Uart on Port.
            drugi = new FileStream(drugiPort, FileMode.Open, FileAccess.Write);
        }

        public void Wyslij(IEnumerable<byte> bajty)
        {
            byte[] tablica = bajty.ToArray();
            drugi.Write(tablica, 0, tablica.Length);
            drugi.Flush();
            // Waits until all the written bytes are readable on the serial port, for at most about
            // 5 s. If fewer arrive, this method does not report it.
            for (int i = 0; i < 500 && Uart.SerialPort.BytesToRead < tablica.Length; i++)
                Thread.Sleep(10);
        }

        public void Dispose()
        {
            // Closes the writer first, then the serial port, and only then removes the
            // pseudo-terminals by ending socat.
            drugi.Dispose();
            Uart.WylaczKomunikacje();
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }

    /// <summary>
    /// MainForm as Program.Main creates it, shown and pumped by the test. Message boxes are
    /// answered with the button named Odpowiedz, and their texts are kept in Komunikaty.
    /// </summary>
    sealed class Okno : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Komunikaty = new List<string>();
        public string Odpowiedz = "OK";
        private readonly HashSet<Form> odpowiedziane = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Okno(string port = null)
        {
            // The state of a program just started.
            _Program.WERSJA_LANTAZA = "";
            // Static fields outlive a form, so an earlier test in the same process could otherwise
            // leave its version state behind.
            _Program.m_centralSoftwareVersionFlag = _Program.m_centralSoftwareVersionFlagPrev = true;
            Form = new MainForm();
            Form.Show();
            if (port != null)
                Pole<DevExpress.XtraEditors.LookUpEdit>("lookUpEdit1").EditValue = port;
            timer.Tick += Odpowiadaj;
            timer.Start();
        }

        public T Pole<T>(string nazwa) where T : Control
        {
            // Single throws unless exactly one control of that name exists anywhere in the form's
            // tree, and the cast throws if that control is not a T.
            return (T)Form.Controls.Find(nazwa, true).Single();
        }

        public decimal Spin(string nazwa)
        {
            return Pole<DevExpress.XtraEditors.SpinEdit>(nazwa).Value;
        }

        public bool Zaznaczone(string nazwa)
        {
            return Pole<CheckBox>(nazwa).Checked;
        }

        public void Kliknij(string nazwa)
        {
            Pole<Button>(nazwa).PerformClick();
        }

        public void Czekaj(Func<bool> warunek)
        {
            // Pumps messages so the form and the answering timer keep working, and gives up after
            // about 10 s (1000 × 10 ms). The failure message then names the window title and every
            // message-box text seen.
            for (int i = 0; i < 1000 && !warunek(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(warunek(), "Nie doczekano się: " + Form.Text + " | " + string.Join(" | ", Komunikaty));
        }

        private void Odpowiadaj(object sender, EventArgs e)
        {
            foreach (Form okno in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo tekst = okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only a form whose type has a non-public instance field msgbox_text counts as a
                // message box. The set stops a box from being answered again, because the click
                // runs later and the next tick can still find that form open.
                if (tekst == null || !odpowiedziane.Add(okno))
                    continue;
                Komunikaty.Add((string)tekst.GetValue(okno));
                // Prefers the button whose text equals Odpowiedz and falls back to OK; First
                // throws if the box has neither.
                Button przycisk = okno.Controls.OfType<Button>().First(b => b.Text == Odpowiedz || b.Text == "OK");
                // BeginInvoke queues the click so that it runs after this Tick handler returns.
                okno.BeginInvoke((Action)przycisk.PerformClick);
            }
        }

        public void Dispose()
        {
            // An open message box disables the main window, and ROZŁĄCZ would not be clicked.
            Czekaj(() => Application.OpenForms.Count <= 1);
            if (!Form.IsDisposed && Pole<Button>("btnPolacz").Text == "ROZŁĄCZ")
                Kliknij("btnPolacz");
            // The timer is stopped before the form is disposed, so that no tick runs against a
            // disposed window.
            timer.Stop();
            Form.Dispose();
        }
    }
}
