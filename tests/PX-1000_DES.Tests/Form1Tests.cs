using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    }
}
