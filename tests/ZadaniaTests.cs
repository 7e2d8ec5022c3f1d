using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace TALLEREL.Tests
{
    /// <summary>
    /// One test a job, through the main window against the panel stand-in.
    /// </summary>
    public class ZadaniaTests
    {
        private const string PORT = "/dev/ttyUSB90";
        /// <summary>
        /// The title expected once a panel that reports 1.4.12 has answered.
        /// </summary>
        private static readonly string WERSJA = _Program.NAZWA_PROGRAMU + " v1.4.12";

        [Fact]
        public void Start_PokazujeOknoIPorty_PrzyciskSzukaniaZnajdujeNowyPort()
        {
            using (new Centrala(PORT, "1.4.12"))
            using (Okno okno = new Okno())
            {
                LookUpEdit port = okno.Pole<LookUpEdit>("lookUpEdit1");
                string[] porty = (string[])port.Properties.DataSource;
                Assert.Contains(PORT, porty);
                Assert.Equal(porty.First(), port.EditValue);
                foreach (string nazwa in new[] { "spinT1", "spinT2", "spinT3", "spinT4", "btnPolacz", "btnOdczytajKonfiguracje", "btnZapiszKonfiguracje", "chbRPOasAlarm", "chbDwieDowolneCzujki", "chbSSPinwersja", "btnZamknij" })
                    Assert.True(okno.Pole<Control>(nazwa).Visible, nazwa);
                foreach (string nazwa in new[] { "listBoxSend", "listBoxRecived", "chbJedenDowolnyRPO", "chbCzujkaIRPO", "chbDwaDowolneRPO", "simpleButton1", "btnDokumentacja" })
                    Assert.False(okno.Pole<Control>(nazwa).Visible, nazwa);

                // This second panel appears after the window is built, so the lookup editor's own
                // button has to rescan the ports to list it.
                using (new Centrala("/dev/ttyUSB91", "1.4.12"))
                {
                    port.Controls.OfType<Button>().Single().PerformClick();
                    Assert.Contains("/dev/ttyUSB91", (string[])port.Properties.DataSource);
                }
            }
        }

        [Fact]
        public void Polacz_TytulZWersja_Rozlacz_OdblokowujePort()
        {
            // Kept out of a using block so it can be closed while the window still lists its port.
            Centrala znika = new Centrala("/dev/ttyUSB91", "1.4.12");
            using (new Centrala(PORT, "1.4.12"))
            using (Okno okno = new Okno("/dev/ttyUSB91"))
            {
                // A listed port that has gone away does not open, and leaves no timer running.
                znika.Dispose();
                okno.Kliknij("btnPolacz");
                Assert.Equal("POŁĄCZ", okno.Pole<Button>("btnPolacz").Text);
                // The receive timer is private, so reflection checks that the failed open left it
                // stopped.
                Assert.False(((System.Windows.Forms.Timer)typeof(MainForm).GetField("m_timerOdbioruDanych", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno.Form)).Enabled);

                okno.Pole<LookUpEdit>("lookUpEdit1").EditValue = PORT;
                okno.Kliknij("btnPolacz");
                // The title gains the version only after the panel has answered, so the test waits
                // for it before checking the button state.
                okno.Czekaj(() => okno.Form.Text == WERSJA);
                Assert.Equal("ROZŁĄCZ", okno.Pole<Button>("btnPolacz").Text);
                Assert.False(okno.Pole<LookUpEdit>("lookUpEdit1").Enabled);

                okno.Kliknij("btnPolacz");
                Assert.Equal("POŁĄCZ", okno.Pole<Button>("btnPolacz").Text);
                Assert.True(okno.Pole<LookUpEdit>("lookUpEdit1").Enabled);
                // After disconnecting, communication must report that it is not running and the
                // title must drop the version.
                Assert.False(okno.Form.KomunikacjaDziala(false));
                Assert.Equal(_Program.NAZWA_PROGRAMU, okno.Form.Text);
            }
        }

        [Fact]
        public void Odczyt_WersjaSkrocona_PrzelaczaZakresT4IZachowujeOdczytaneT4()
        {
            // A short version string followed by stored values 600 5 10 120 and option 0x26.
            using (new Centrala(PORT, "12 600 5 10 120 0x26"))
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnOdczytajKonfiguracje");
                okno.Czekaj(() => !MainForm.OdczytKonfiguracji);
                Assert.Equal(_Program.NAZWA_PROGRAMU + " 12", okno.Form.Text);
                // T1 is shown in minutes and sent as seconds, so the panel's 600 appears as 10;
                // the other three values appear unchanged.
                Assert.Equal(new decimal[] { 10, 5, 10, 120 }, new[] { okno.Spin("spinT1"), okno.Spin("spinT2"), okno.Spin("spinT3"), okno.Spin("spinT4") });
                SpinEdit t4 = okno.Pole<SpinEdit>("spinT4");
                // A short version answer switches T4 to the 60–3600 range and updates its tooltip
                // to match.
                Assert.Equal(new decimal[] { 60, 3600 }, new[] { t4.Properties.MinValue, t4.Properties.MaxValue });
                Assert.Contains("60 - 3600 sekund", t4.ToolTip);
                // Option value 0x26 must check these three boxes and leave chbSSPinwersja clear.
                Assert.True(okno.Zaznaczone("chbRPOasAlarm") && okno.Zaznaczone("chbDwieDowolneCzujki") && okno.Zaznaczone("chbJedenDowolnyRPO"));
                Assert.False(okno.Zaznaczone("chbSSPinwersja"));
            }
        }

        [Fact]
        public void Odczyt_PonownyOdczyt_PokazujeOdpowiedzNowejCentrali()
        {
            // Not in a using block, so it can be closed during the test and replaced on the same
            // port name.
            Centrala pierwsza = new Centrala(PORT, "1.4.12 600 5 10 20 0x26");
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnOdczytajKonfiguracje");
                okno.Czekaj(() => !MainForm.OdczytKonfiguracji);
                okno.Kliknij("btnPolacz");
                pierwsza.Dispose();
                using (new Centrala(PORT, "1.4.12 1200 30 10 20 0x83"))
                {
                    okno.Kliknij("btnOdczytajKonfiguracje");
                    okno.Czekaj(() => !MainForm.OdczytKonfiguracji);
                }
                // The second panel's 1200 appears as 20 in T1, which shows its reply replaced the
                // first reading.
                Assert.Equal(new decimal[] { 20, 30 }, new[] { okno.Spin("spinT1"), okno.Spin("spinT2") });
                // Option value 0x83 checks these two boxes and clears the other two.
                Assert.True(okno.Zaznaczone("chbSSPinwersja") && okno.Zaznaczone("chbJedenDowolnyRPO"));
                Assert.False(okno.Zaznaczone("chbRPOasAlarm") || okno.Zaznaczone("chbDwieDowolneCzujki"));
            }
        }

        [Fact]
        public void Odczyt_BrakKonfiguracji_PokazujeKomunikat()
        {
            using (new Centrala(PORT, "1.4.12"))
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnOdczytajKonfiguracje");
                // The reply arrives asynchronously, so the test waits until a message box has been
                // raised.
                okno.Czekaj(() => okno.Komunikaty.Count > 0);
                Assert.Equal("Brak konfiguracji w sterowniku. Zapisz konfigurację, aby ją odczytać!", okno.Komunikaty.Single());
            }
        }

        [Fact]
        public void Zapis_JakoPierwszy_PytaOWersjeIWysylaCzasyIOpcje()
        {
            using (Centrala centrala = new Centrala(PORT, "1.4.12"))
            using (Okno okno = new Okno(PORT))
            {
                okno.Pole<SpinEdit>("spinT1").Value = 5;
                okno.Pole<SpinEdit>("spinT2").Value = 7;
                okno.Pole<SpinEdit>("spinT3").Value = 20;
                okno.Pole<SpinEdit>("spinT4").Value = 30;
                okno.Pole<CheckBox>("chbRPOasAlarm").Checked = true;
                okno.Pole<CheckBox>("chbDwieDowolneCzujki").Checked = true;
                okno.Kliknij("btnZapiszKonfiguracje");
                okno.Czekaj(() => okno.Form.Text == WERSJA);
                string[] log = centrala.Log;
                // The first bytes the panel receives equal the version query that GET_FRAME(3, 1,
                // false) builds, so saving asks for the version first.
                Assert.Equal("odebrano: 00 01 00 01 00 03 00 01 00 02 16 F0", log[0]);
                // The save frame starts like the one SAVE_LANTAZA_M produces in the frame tests.
                Assert.StartsWith("odebrano: 00 01 00 01 00 05 00 0A", log[2]);
                // The 5 entered in spinT1 arrives as 300 seconds; T2 to T4 go out unchanged.
                Assert.Equal("konfiguracja: T1=300 T2=7 T3=20 T4=30 IC=0x26", log.Last());
            }
        }

        [Fact]
        public void Zapis_BezOpcji_OstrzegaIUstawiaJedenRPO()
        {
            // Option value 0x01 leaves none of the coincidence boxes that the save requires
            // checked.
            using (Centrala centrala = new Centrala(PORT, "1.4.12 600 5 10 20 0x01"))
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnOdczytajKonfiguracje");
                okno.Czekaj(() => !MainForm.OdczytKonfiguracji);
                okno.Kliknij("btnZapiszKonfiguracje");
                // A save begins with a version read, so the test waits until that flag clears.
                okno.Czekaj(() => !MainForm.OdczytWersji);
                Assert.Equal("NIE WYBRANO KOICYDENCJI CZUJEK I RPO\nNALEŻY ZAZNACZYĆ PRZYNAJMNIEJ 1 CZUJKĘ I 1 RPO", okno.Komunikaty.Single());
                Assert.True(okno.Zaznaczone("chbJedenDowolnyRPO"));
                // Once chbJedenDowolnyRPO is checked, the saved option value becomes 0x03 instead
                // of the 0x01 that was read.
                Assert.Equal("konfiguracja: T1=600 T2=5 T3=10 T4=20 IC=0x03", centrala.Log.Last());
            }
        }

        [Fact]
        public void Zamknij_NieZostawiaOkno_TakZatrzymujeWatekIZamykaPort()
        {
            using (new Centrala(PORT, "1.4.12"))
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnPolacz");
                okno.Czekaj(() => okno.Form.Text == WERSJA);
                // Answering No keeps the window open with communication still running.
                okno.Odpowiedz = "No";
                okno.Kliknij("btnZamknij");
                Assert.Equal("Czy napewno zamknąć program " + _Program.NAZWA_PROGRAMU, okno.Komunikaty.Single());
                Assert.True(okno.Form.Visible && okno.Form.KomunikacjaDziala(false));

                object manager = typeof(MainForm).GetField("m_managerWatkuKomunikacji", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // The thread is fetched before closing so that it can be checked after the form is
                // disposed.
                Thread watek = (Thread)manager.GetType().GetField("m_cyclicThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                okno.Odpowiedz = "Yes";
                // Answering Yes must stop the thread, close the port and dispose the form.
                okno.Kliknij("btnZamknij");
                Assert.False(okno.Form.KomunikacjaDziala(false));
                Assert.False(watek.IsAlive);
                Assert.True(okno.Form.IsDisposed);
            }
        }

        [Fact]
        public void UtrataPolaczenia_CentralaZnika_ZapisDoPortuZglaszaBlad()
        {
            // Not in a using block, so the panel can vanish while the window is still connected.
            Centrala centrala = new Centrala(PORT, "1.4.12");
            using (Okno okno = new Okno(PORT))
            {
                okno.Kliknij("btnPolacz");
                okno.Czekaj(() => okno.Form.Text == WERSJA);
                centrala.Dispose();
                // This read writes to a port whose far end has already been closed.
                okno.Kliknij("btnOdczytajKonfiguracje");
                okno.Czekaj(() => okno.Komunikaty.Count > 0);
                // Mono empties the output buffer of a hung-up pseudo-terminal with an error before
                // any byte is written, so the exception is shown instead of the lost-link message.
                Assert.StartsWith("System.IO.IOException", okno.Komunikaty.Single());
            }
        }
    }
}
