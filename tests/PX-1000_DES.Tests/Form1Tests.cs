using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms verträgt keine parallel laufenden Testklassen
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PX_1000_DES.Tests
{
    /// <summary>
    /// Tests durch das echte Fenster: Knöpfe werden geklickt, Dialoge wie von einem Benutzer beantwortet.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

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
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal && f.Visible);
                    if (dialog == null) return;
                    var alle = Alle(dialog).ToList();
                    var name = alle.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                    if (name != null)
                        name.Text = offen.Dequeue();
                    else
                        titel.Add(dialog.Text);
                    alle.OfType<Button>().First(b => new[] { "Save", "Open", "OK" }.Contains(b.Text)).PerformClick();
                };
                timer.Start();
                ((Button)C(knopf)).PerformClick();
            }
            return titel;
        }

        private static IEnumerable<Control> Alle(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));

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
        public void ChiffrierenNurMitVollemSchluessel()
        {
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
            string toene = string.Concat(anfang.Zip(anfang.Skip(1), (a, b) => b - a == 37 ? '1' : b - a == 28 ? '0' : '?'));
            // ab dem fünften gesendeten Byte: 1700 Hz, 8 Bits vom niedrigsten an, Quersumme, zweimal 1300 Hz
            string nachricht = string.Concat(C("TBox_HexGTX").Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(4).Select(x =>
            {
                string bits = string.Concat(Enumerable.Range(0, 8).Select(i => Convert.ToByte(x, 16) >> i & 1));
                return "0" + bits + bits.Count(c => c == '1') % 2 + "11";
            }));
            Assert.StartsWith(new string('1', 1788) + "0000", toene);
            Assert.EndsWith(new string('1', 590) + nachricht + new string('1', 590), toene);
        }
    }
}
