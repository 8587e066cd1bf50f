/*
 * Drives Form1 through its live window in xUnit tests, with one freshly shown form per test and
 * one new subfolder of a temporary folder shared by the class. Klick presses a button while a 50
 * ms timer answers modal dialogs: file dialogs take the next queued name, and message boxes get OK
 * and have their titles collected. Verschluesseln chains encoding, key entry and encryption, which
 * later tests build on before saving, loading or writing WAV files. Results are checked through
 * control texts, Enabled states and bytes on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Windows Forms unter Mono verträgt keine parallel laufenden Testklassen
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PX_1000_DES.Tests
{
    /// <summary>
    /// Tests durch das echte Fenster: Knöpfe werden geklickt, Dialoge wie von einem Benutzer beantwortet.
    /// </summary>
    public class Form1Tests : IDisposable, IClassFixture<Form1Tests.Ordner>
    {
        /// <summary>
        /// Ein Ordner für alle Tests, erst am Ende gelöscht: der Dateidialog von Mono hängt, wenn sein zuletzt benutzter Ordner fehlt.
        /// </summary>
        public class Ordner : IDisposable
        {
            /// <summary>
            /// Created once per class fixture and deleted recursively only after the class's last
            /// test, so per-test subfolders need no cleanup of their own.
            /// </summary>
            public readonly string Pfad = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            public void Dispose() => Directory.Delete(Pfad, true);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Form1, shown in the
        /// constructor and disposed in Dispose.
        /// </summary>
        private readonly Form1 form = new Form1();
        private readonly string dir;

        public Form1Tests(Ordner ordner)
        {
            // A random subfolder per test keeps fixed file names such as kopf.pxc from colliding
            // between tests.
            dir = Directory.CreateDirectory(Path.Combine(ordner.Pfad, Path.GetRandomFileName())).FullName;
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The string indexer searches only the form's direct children and yields null for an
        /// unknown name.
        /// </summary>
        private Control C(string name) => form.Controls[name];

        /// <summary>
        /// Klickt den Knopf und beantwortet jeden Dialog, der sich dabei öffnet: Datei-Dialoge mit dem
        /// nächsten Dateinamen aus namen, Meldungen mit OK. Gibt die Titel der Meldungen zurück.
        /// </summary>
        private List<string> Klick(string knopf, params string[] namen)
        {
            var titel = new List<string>();
            var offen = new Queue<string>(namen);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Any visible modal form other than the main window counts as the dialog; if
                    // none is open, the tick does nothing.
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal && f.Visible);
                    if (dialog == null) return;
                    var alle = Alle(dialog).ToList();
                    // An editable combo box marks a file dialog and holds its file name; a form
                    // without one is treated as a message box.
                    var name = alle.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                    // Names are used in order, one per file dialog, and Dequeue throws once more
                    // file dialogs open than names were given.
                    if (name != null)
                        name.Text = offen.Dequeue();
                    else
                        titel.Add(dialog.Text);
                    // ein Dateiname null bricht den Dialog ab
                    var knoepfe = name != null && name.Text == "" ? new[] { "Cancel" } : new[] { "Save", "Open", "OK" };
                    // The dialog needs a button with one of these captions, otherwise First
                    // throws.
                    alle.OfType<Button>().First(b => knoepfe.Contains(b.Text)).PerformClick();
                };
                // The timer starts before the click because PerformClick blocks until its dialogs
                // close, and the ticks, running inside the dialog's message loop, are what close
                // them.
                timer.Start();
                ((Button)C(knopf)).PerformClick();
            }
            return titel;
        }

        /// <summary>
        /// Walks parent before children, so controls nested inside a dialog's containers are found
        /// too.
        /// </summary>
        private static IEnumerable<Control> Alle(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));

        /// <summary>
        /// "0xf0 0x14 " splits into "0xf0" and "0x14", the trailing empty entry is dropped, and
        /// base-16 Convert.ToByte accepts the 0x prefix, giving {0xF0, 0x14}.
        /// </summary>
        private byte[] Bytes(string hex) => hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToByte(x, 16)).ToArray();

        /// <summary>
        /// Only the titles from the encryption click are returned, so a rejected key appears as a
        /// single title.
        /// </summary>
        private List<string> Verschluesseln(string text, string schluessel)
        {
            C("TBox_Klartext").Text = text;
            Klick("Bt_Codieren");
            C("TBox_Schluessel").Text = schluessel;
            return Klick("Bt_chiff");
        }

        [Fact]
        public void RundlaufUeberDateiOhneKopf()
        {
            string datei = Path.Combine(dir, "gtx.pxc");
            // Å and £ must survive encoding, encryption, saving without a header, reset, loading,
            // decryption and decoding.
            Verschluesseln("Hallo PX-1000 Å£", "0123456789ABCDEF");
            Klick("Bt_SpeichernGTX", datei);
            Klick("Bt_New");
            Klick("Bt_GTXLaden", datei);
            C("TBox_Schluessel").Text = "0123456789ABCDEF";
            Klick("Bt_Dechiff");
            Klick("Bt_Decodieren");
            Assert.Equal("Hallo PX-1000 Å£", C("TBox_Klartext").Text);
        }

        [Fact]
        public void SonderzeichenUndZeichenzahl()
        {
            // Each special-character key appends one character, and Ll_Ktxt shows the count as
            // four digits.
            foreach (string knopf in new[] { "Ta_A", "Ta_ak", "Ta_O", "Ta_L" })
                Klick(knopf);
            Assert.Equal("ÅåØ£", C("TBox_Klartext").Text);
            Assert.Equal("0004", C("Ll_Ktxt").Text);
        }

        [Fact]
        public void CodierenMitPx1000Tabelle()
        {
            // Ten characters plus the two brackets give 12 bytes, which are padded with four zeros
            // to 16.
            C("TBox_Klartext").Text = "PX-1000 Å£";
            Klick("Bt_Codieren");
            // ( am Anfang, Å = 0x82, £ = 0x60, ) = 0x8d am Ende, Nullen bis zum vollen 8-Byte-Block
            Assert.Equal("0x28 0x50 0x58 0x2d 0x31 0x30 0x30 0x30 0x20 0x82 0x60 0x8d 0x00 0x00 0x00 0x00 ", C("TBox_HexKlartext").Text);
            Assert.False(C("Bt_Codieren").Enabled);
            Assert.True(C("Bt_chiff").Enabled);
        }

        [Fact]
        public void ChiffrierenNurMitVollemSchluessel()
        {
            // Fifteen hex digits are one short of eight key bytes, so the warning appears and no
            // ciphertext is written.
            Assert.Equal(new[] { "Kein Schlüssel eingegeben!" }, Verschluesseln("PX-1000 Å£", "314159265358979"));
            Assert.Equal("", C("TBox_HexGTX").Text);

            C("TBox_Schluessel").Text = "3141592653589793";
            Klick("Bt_chiff");
            Assert.Equal("0x31 0x41 0x59 0x26 0x53 0x58 0x97 0x93 ", C("TBox_HexSchluessel").Text);
            // openssl des-ecb -K 3141592653589793 -nopad, nach jedem Block die XOR-Paritätssumme
            Assert.Equal("0xf0 0x14 0x8b 0x1b 0x23 0x78 0xd7 0xac 0x54 0x95 0x9f 0x67 0x2e 0x6a 0xaf 0x46 0x2d 0xed ", C("TBox_HexGTX").Text);
        }

        [Fact]
        public void WavHaeltTraegerUndGeheimtext()
        {
            string datei = Path.Combine(dir, "gtx.wav");
            Verschluesseln("PX-1000 Å£", "3141592653589793");
            Klick("Bt_Wave", datei);
            byte[] wav = File.ReadAllBytes(datei);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
            Assert.Equal("WAVEfmt ", Encoding.ASCII.GetString(wav, 8, 8));
            // PCM, Mono, 48000 Hz, 96000 Bytes/s, 16 Bit
            Assert.Equal(new[] { 1, 1, 48000, 96000, 16 }, new[] { BitConverter.ToInt16(wav, 20), BitConverter.ToInt16(wav, 22), BitConverter.ToInt32(wav, 24), BitConverter.ToInt32(wav, 28), BitConverter.ToInt16(wav, 34) });
            short[] w = Enumerable.Range(0, (wav.Length - 44) / 2).Select(i => BitConverter.ToInt16(wav, 44 + 2 * i)).ToArray();
            // Träger am Anfang: 1300 Hz kreuzen in einer Sekunde etwa 2600-mal die Null
            Assert.InRange(Enumerable.Range(1, 48000).Count(i => (w[i - 1] < 0) != (w[i] < 0)), 2550, 2650);

            // Töne als Periodenlängen: 37 Abtastwerte = 1300 Hz ('1'), 28 = 1700 Hz ('0')
            var anfang = Enumerable.Range(1, w.Length - 1).Where(i => w[i - 1] < 0 && w[i] >= 0).Prepend(0).Append(w.Length).ToList();
            // Periods run between successive upward zero crossings, and 0 and the sample count
            // close the spans at both ends. 48000 / 1300 ≈ 36.9 rounds to 37, and 48000 / 1700 ≈
            // 28.2 rounds to 28.
            string toene = string.Concat(anfang.Zip(anfang.Skip(1), (a, b) => b - a == 37 ? '1' : b - a == 28 ? '0' : '?'));
            // ab dem fünften gesendeten Byte: 1700 Hz, 8 Bits vom niedrigsten an, Quersumme, zweimal 1300 Hz
            string nachricht = string.Concat(Bytes(C("TBox_HexGTX").Text).Skip(4).Select(x =>
            {
                // For 0x54, the bits from bit 0 up read 00101010, three ones give parity 1, and
                // the frame is 0 00101010 1 11, which is twelve tones per byte.
                string bits = string.Concat(Enumerable.Range(0, 8).Select(i => x >> i & 1));
                return "0" + bits + bits.Count(c => c == '1') % 2 + "11";
            }));
            // 1788 carrier periods of 37 samples last about 1.38 s, followed by four 1700 Hz
            // periods.
            Assert.StartsWith(new string('1', 1788) + "0000", toene);
            Assert.EndsWith(new string('1', 590) + nachricht + new string('1', 590), toene);
        }

        [Fact]
        public void SpeichernMitUndOhneKopf()
        {
            Verschluesseln("PX-1000 Å£", "3141592653589793");
            byte[] gesendet = Bytes(C("TBox_HexGTX").Text);
            // Saving with a header reports through exactly one message box, titled Speichern IO.
            Assert.Equal(new[] { "Speichern IO" }, Klick("Bt_GTX_Header", Path.Combine(dir, "kopf.pxc")));
            Klick("Bt_SpeichernGTX", Path.Combine(dir, "ohne.pxc"));
            // Kopf: 0x01, 0x80, Länge der Blöcke, 0x48
            Assert.Equal(new byte[] { 0x01, 0x80, 16, 0x48 }.Concat(gesendet), File.ReadAllBytes(Path.Combine(dir, "kopf.pxc")));
            Assert.Equal(gesendet, File.ReadAllBytes(Path.Combine(dir, "ohne.pxc")));
        }

        [Fact]
        public void LadenMitKopfUndFalscheAuswahl()
        {
            string datei = Path.Combine(dir, "kopf.pxc");
            Verschluesseln("PX-1000 Å£", "3141592653589793");
            string gtx = C("TBox_HexGTX").Text;
            Klick("Bt_GTX_Header", datei);
            Klick("Bt_New");
            // mit "ohne Kopf" geladen stimmen die Paritätssummen nicht
            Assert.Equal(new[] { "Falsche Prüfsumme oder falsche Auswahl -mit - ohne Kopf-" }, Klick("Bt_GTXLaden", datei));
            Assert.Equal("", C("TBox_HexGTX").Text);
            Assert.False(C("Bt_Dechiff").Enabled);

            // Loading the same file as a header file shows no message, restores the exact hex text
            // and enables decryption.
            Assert.Empty(Klick("Bt_LadenHeader", datei));
            Assert.Equal(gtx, C("TBox_HexGTX").Text);
            Assert.True(C("Bt_Dechiff").Enabled);
        }

        [Fact]
        public void LadenAbgebrochenGibtDechiffrierenNichtFrei()
        {
            // A null name cancels the file dialog, so no message appears, decryption stays off and
            // the load button stays usable.
            Assert.Empty(Klick("Bt_GTXLaden", (string)null));
            Assert.False(C("Bt_Dechiff").Enabled);
            Assert.True(C("Bt_GTXLaden").Enabled);
        }

        [Fact]
        public void NeuStartSetztFensterZurueck()
        {
            var knoepfe = new[] { "Bt_Codieren", "Bt_chiff", "Bt_Dechiff", "Bt_Decodieren", "Bt_SpeichernGTX", "Bt_GTX_Header", "Bt_Wave", "Bt_LadenHeader", "Bt_GTXLaden" };
            // Records the Enabled state of the nine buttons before any action, for comparison
            // after Bt_New alongside the five emptied text boxes.
            var anfangs = knoepfe.Select(k => C(k).Enabled).ToList();
            Verschluesseln("PX-1000 Å£", "3141592653589793");
            Klick("Bt_New");
            foreach (string box in new[] { "TBox_Klartext", "TBox_HexKlartext", "TBox_Schluessel", "TBox_HexSchluessel", "TBox_HexGTX" })
                Assert.Equal("", C(box).Text);
            Assert.Equal(anfangs, knoepfe.Select(k => C(k).Enabled));
        }
    }
}
