/*
 * Turns typed text into DES ciphertext for a PX-1000 style exchange and back again, using form
 * fields as the shared state between button handlers. Outgoing: encoding wraps the text in start
 * and end marker bytes, zero-fills it to whole 8-byte blocks and maps every byte through
 * Ersetzung. Encryption then runs DES in ECB mode without padding and places one XOR parity byte
 * after each 8-byte block in Senden, which is saved to a file or rendered as WAV audio. Incoming:
 * loading checks the parity of each 9-byte group and strips it into Empfangen, decryption stops at
 * the first zero byte, and decoding maps back through Decodierung. The bloecke count set by
 * encoding is read again by encryption and saving, and the Enabled flags of the buttons keep the
 * steps in this order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;//für DES

namespace PX_1000_DES
{
    public partial class Form1 : Form
    {
        #region PX-1000 Sonderzeichen und Decodierarray

        /// <summary>
        /// 256-entry lookup indexed by the raw byte value, so every possible byte has an entry and
        /// the lookup cannot go out of range. Encoding replaces each byte of Array_Ktext with its
        /// entry here.
        /// </summary>
        private static readonly byte[] Ersetzung  // Codiert den Text mit COuplerersetzer.
            =
            {
                0x00,0x01,0x82,0x03,0x84,0x05,0x06,0x07,
                0x08,0x09,0x0A,0x0B,0x0C,0x0D,0x0E,0x0F,
                0x10,0x11,0x12,0x13,0x14,0x15,0x16,0x17,
                0x18,0x19,0x1A,0x1B,0x1C,0x1D,0x1E,0x1F,
                0x20,0x21,0x22,0x23,0x24,0x25,0x26,0x27,
                0x28,0x29,0x2A,0x2B,0x2C,0x2D,0x2E,0x2F,
                0x30,0x31,0x32,0x33,0x34,0x35,0x36,0x37,
                0x38,0x39,0x3A,0x3B,0x3C,0x3D,0x3E,0x3F,

                0x40,0x41,0x42,0x43,0x44,0x45,0x46,0x47,
                0x48,0x49,0x4A,0x4B,0x4C,0x4D,0x4E,0x4F,
                0x50,0x51,0x52,0x53,0x54,0x55,0x56,0x57,
                0x58,0x59,0x5A,0x5B,0x5C,0x5D,0xDE,0x5F,
                0x60,0x61,0x62,0x63,0x64,0x65,0x66,0x67,
                0x68,0x69,0x6A,0x6B,0x6C,0x6D,0x6E,0x6F,
                0x70,0x71,0x72,0x73,0x74,0x75,0x76,0x77,
                0x78,0x79,0x7A,0x7B,0x7C,0x7D,0x7E,0xFF,

                0x80,0x81,0x82,0x83,0x84,0x85,0x86,0x87,
                0x88,0x89,0x8A,0x8B,0x8C,0x8D,0x8E,0x8F,
                0x90,0x91,0x92,0x93,0x94,0x95,0x96,0x97,
                0x98,0x99,0x9A,0x9B,0x9C,0x9D,0x9E,0x9F,
                0xA0,0xA1,0xA2,0x60,0xA4,0xA5,0xA6,0xA7,
                0xA8,0xA9,0xAA,0xAB,0xAC,0xAD,0xAE,0xAF,
                0xB0,0xB1,0xB2,0xB3,0xB4,0xB5,0xB6,0xB7,
                0xB8,0xB9,0xBA,0xBB,0xBC,0xBD,0xBE,0xBF,

                0xC0,0xC1,0xC2,0xC3,0x84,0x82,0xC6,0xC7,
                0xC8,0xC9,0xCA,0xCB,0xCC,0xCD,0xCE,0xCF,
                0xD0,0xD1,0xD2,0xD3,0x05,0xD5,0xFF,0xD7,
                0xD8,0xD9,0xDA,0xDB,0xDE,0xDD,0xDC,0xDF,
                0xE0,0xE1,0xE2,0xE3,0x7B,0x03,0xE6,0xE7,
                0xE8,0xE9,0xEA,0xEB,0xEC,0xED,0xEE,0xEF,
                0xF0,0xF1,0xF2,0xF3,0xF4,0xF5,0xFC,0xF7,
                0xF8,0xF9,0xFA,0xFB,0x7E,0xFD,0xFE,0xFF
            };
        /// <summary>
        /// 256-entry reverse lookup used by decoding and indexed by the coded byte. Its output is
        /// cast straight to a char and appended to the plaintext box.
        /// </summary>
        private static readonly byte[] Decodierung // Decodierarray für COuplerersetzer
            =
            {
                0x20,0x01,0x02,0xE5,0x04,0xD6,0x06,0x07,
                0x08,0x09,0x0A,0x0B,0x0C,0x0D,0x0E,0x0F,
                0x10,0x11,0x12,0x13,0x14,0x15,0x16,0x17,
                0x18,0x19,0x1A,0x1B,0x1C,0x1D,0x1E,0x1F,
                0x20,0x21,0x22,0x23,0x24,0x25,0x26,0x27,
                0x28,0x29,0x2A,0x2B,0x2C,0x2D,0x2E,0x2F,
                0x30,0x31,0x32,0x33,0x34,0x35,0x36,0x37,
                0x38,0x39,0x3A,0x3B,0x3C,0x3D,0x3E,0x3F,

                0x40,0x41,0x42,0x43,0x44,0x45,0x46,0x47,
                0x48,0x49,0x4A,0x4B,0x4C,0x4D,0x4E,0x4F,
                0x50,0x51,0x52,0x53,0x54,0x55,0x56,0x57,
                0x58,0x59,0x5A,0x5B,0x5C,0x5D,0x5E,0x5F,
                0xA3,0x61,0x62,0x63,0x64,0x65,0x66,0x67,
                0x68,0x69,0x6A,0x6B,0x6C,0x6D,0x6E,0x6F,
                0x70,0x71,0x72,0x73,0x74,0x75,0x76,0x77,
                0x78,0x79,0x7A,0xE4,0x7C,0x7D,0xFC,0x7F,

                0x80,0x81,0xC5,0x83,0xC4,0x85,0x86,0x87,
                0x88,0x89,0x8A,0x8B,0x8C,0x0D,0x8E,0x8F,  // Alternativ 8C schließt mit C> zu <C ab
                0x90,0x91,0x92,0x93,0x94,0x95,0x96,0x97,
                0x98,0x99,0x9A,0x9B,0x9C,0x9D,0x9E,0x9F,
                0xA0,0xA1,0xA2,0xA3,0xA4,0xA5,0xA6,0xA7,
                0xA8,0xA9,0xAA,0xAB,0xAC,0xAD,0xAE,0xAF,
                0xB0,0x31,0x32,0xB3,0x34,0xB5,0xB6,0xB7,
                0x38,0xB9,0xBA,0x3B,0xBC,0x3D,0x3E,0xBF,

                0xC0,0xC1,0xC2,0xC3,0xC4,0xC5,0xC6,0xC7,
                0xC8,0xC9,0xCA,0xCB,0xCC,0xCD,0xCE,0xCF,
                0xD0,0xD1,0xD2,0xD3,0xD4,0xD5,0xD5,0xD7,
                0xD8,0xD9,0xDA,0xDB,0xDE,0xDD,0xDC,0xDF,
                0xE0,0xE1,0xE2,0xE3,0xE4,0xE5,0xE6,0xE7,
                0xE8,0xE9,0xEA,0xEB,0xEC,0xED,0xEE,0xEF,
                0xF0,0xF1,0xF2,0xF3,0xF4,0xF5,0xF6,0xF7,
                0xF8,0xF9,0xFA,0xFB,0xF6,0xFD,0xFE,0xD8
            };

        #endregion

        #region Arrays

        /// <summary>
        /// Holds the start marker, the text bytes, the end marker and trailing zero bytes, always a
        /// multiple of 8 long.
        /// </summary>
        private byte[] Array_Ktext; // Klartext
        /// <summary>
        /// Filled by encoding and also overwritten by decryption. Encryption reads it, and decoding
        /// turns it back into text.
        /// </summary>
        private byte[] Array_Zwitext; // codierter Klartext
        /// <summary>
        /// Raw DES output before the parity bytes are interleaved.
        /// </summary>
        private byte[] Array_GTX;    // Geheimtext
        /// <summary>
        /// Ciphertext with one parity byte after each 8-byte block. Saving and WAV export both
        /// write this array.
        /// </summary>
        private byte[] Senden;      // Sendearray
        /// <summary>
        /// Filled by loading with the parity bytes removed, so its length is a multiple of 8, which
        /// the unpadded DES decryptor requires.
        /// </summary>
        public byte[] Empfangen;    // Empfangsarray
        /// <summary>
        /// Block count shared across handlers: encoding sets it, encryption recounts it to the same
        /// value while interleaving, and saving writes it times eight into the file header.
        /// </summary>
        private int bloecke;          // zähler für den weitere Blocknummervariable entnommen werden

        #endregion

        #region DES Schlüssel, Vektor

        /// <summary>
        /// Static, so it is shared by all instances, and it is overwritten on every encrypt and
        /// decrypt from the current key text.
        /// </summary>
        private static byte[] Array_key = new byte[8]; // DES Schlüssel
        /// <summary>
        /// ECB mode does not use the IV, so its contents do not affect the result.
        /// </summary>
        private static byte[] IV = new byte[8];        // Vektor
        #endregion

        #region Header

        /// <summary>
        /// 44-byte WAV header. Bytes 4 to 7 and 40 to 43 are patched in place with little-endian
        /// lengths before every WAV export, so the array keeps the values of the last export.
        /// </summary>
        public byte[] b_WHeader = new byte[] { 0x52 , 0x49 , 0x46 , 0x46 , 0X00, 0X00, 0X00, 0x00, 0x57 , 0x41 , 0x56 , 0x45 , 0x66 , 0x6D , 0x74 , 0x20 , 0x10, 0X00, 0X00, 0x00 , 0x01, 0X00 , 0x01, 0X00 , 0x80, 0xBB, 0x00, 0X00, 0X00, 0x77, 0X01 , 0X00, 0X02 , 0X00 , 0x10, 0X00 , 0x64 , 0x61 , 0x74 , 0x61 , 0x00 , 0X00, 0X00, 0X00 };
        #endregion

        /// <summary>
        /// Raw sample bytes written as one unit. A set bit, the odd parity symbol, the carrier and
        /// the trailing gap all repeat this unit.
        /// </summary>
        private static readonly byte[] B_1300 = { 0, 0, 215, 10, 93, 21, 69, 31, 71, 40, 31, 48, 144, 54, 116, 59, 151, 62, 246, 63, 114, 63, 32, 61, 6, 57, 72, 51, 13, 44, 144, 35, 6, 26, 195, 15, 4, 5, 37, 250, 113, 239, 50, 229, 195, 219, 84, 211, 60, 204, 152, 198, 164, 194, 112, 192, 24, 192, 146, 193, 225, 196, 223, 201, 112, 208, 97, 216, 118, 225, 110, 235, 253, 245 };
        /// <summary>
        /// Raw sample bytes for the other symbol, used for clear bits, the start unit of each byte
        /// and even parity.
        /// </summary>
        private static readonly byte[] B_1700 = { 0, 0, 32, 14, 141, 27, 160, 39, 188, 49, 104, 57, 57, 62, 1, 64, 151, 62, 34, 58, 197, 50, 237, 40, 15, 29, 191, 15, 174, 1, 132, 243, 247, 229, 183, 217, 83, 207, 94, 199, 46, 194, 13, 192, 17, 193, 52, 197, 55, 204, 207, 213, 119, 225, 159, 238 };

        public Form1()
        {
            InitializeComponent();
        }
        #region                                                                 Codieren
        /// <summary>
        /// Codieren des Klartextes mit Okulartext nach PX-1000
        /// </summary>
       
        private void Bt_Codieren_Click(object sender, EventArgs e)
        {
            // Both output boxes are cleared before the empty check, so clicking with no text still
            // wipes earlier results.
            TBox_HexGTX.Clear();
            TBox_HexKlartext.Clear();
            if ((TBox_Klartext.TextLength) < 1) // kleiner 1 ????
            {
                return;
            }
            int u;                             // Zähler für Zeilen , und letzter Block
            // Two extra bytes hold the start and end markers. Example: 5 characters give u = 7, so
            // bloecke = 0 with remainder 7 and is raised to 1, which yields one 8-byte block.
            u = TBox_Klartext.TextLength + 2;  // Länge ermitteln und 2 für Header hinzufügen
            bloecke = u / 8;                   // Blockanzahl
            if ((u - (bloecke * 8)) > 0)       // Wird ein neuer Block benötigt?
            {
                bloecke++;                  // Block wird benötigt also erhöhen
            }
            // A new byte array starts zeroed, so the positions after the end marker stay 0x00.
            // Decryption later treats the first zero byte as the end of the data.
            Array_Ktext = new byte[(bloecke * 8)]; // Klartextarray entsprechend groß machen
            // The start marker is written unconditionally. Decoding skips it only when the first
            // coded byte still equals 0x28.
            Array_Ktext[0] = 0x28; // Startwert am Anfang immer ein Klammer auf
            ushort a = 0; // Zähler
            do
            {
                // The char is cast to byte, which keeps only the low 8 bits. Characters such as Å,
                // å, Ø and £ are below 256 and so index the table directly.
                Array_Ktext[(a + 1)] = (byte)TBox_Klartext.Text[a]; // eingegebener Text ins Array
                a++;
            }
            while (a < TBox_Klartext.TextLength);
            // The end marker sits right after the last character. Decoding stops when it meets
            // 0x8D in the coded bytes.
            Array_Ktext[(TBox_Klartext.TextLength + 1)] = 0x8D; // am Ende immer ein Klammer zu
            Array_Zwitext = new byte[Array_Ktext.Length];       // Codiertesarray erstellen
            a = 0;  // Zähler zurück auf 0
            do
            {
                // Every byte is mapped, including the markers and the zero fill. The hex box
                // therefore shows the whole block-aligned buffer.
                Array_Zwitext[a] = Ersetzung[(Array_Ktext[a])]; //codieren der Arrayelemente
                TBox_HexKlartext.AppendText("0x" + Array_Zwitext[a].ToString("x2") + " "); //Anzeige des codierten Klartextes
                a++;
            }
            while (a < Array_Ktext.Length);
            // Enables encryption and locks encoding until the New button resets the buttons.
            Bt_chiff.Enabled = true;
            Bt_Codieren.Enabled = false;
        }
        #endregion
        #region                                                                 Decodieren
        /// <summary>
        /// Decodieren dess Codierten Erhaltenen-entschlüsselten Textes
        /// </summary>
        private void Bt_Decodieren_Click(object sender, EventArgs e)
        {
            // Leaves without doing anything when there is no coded data.
            if (Array_Zwitext.Length < 1) // Array ist vorhanden?
            {
                return;
            }
            TBox_Klartext.Clear();
            ushort Zeiger;
            // Chooses whether the first byte is skipped as a start marker. When it is not 0x28,
            // decoding starts at index 0.
            if (Array_Zwitext[0] == 0x28) // Anfangswert ist | ( 
            {                            // wenn ja muss dieser Wert bei der decodierung ausgelassen werden
                Zeiger = 1;
            }
            else
            {
                Zeiger = 0;
            }
            do
            {
                // Stops at the first end marker, so the zero fill and anything after the marker
                // never reach the text box.
                if (Array_Zwitext[Zeiger] == 0x8D) // Ende ist / )
                {
                    Bt_Decodieren.Enabled = false;
                    return;
                }
                // Each byte is looked up in Decodierung and appended as a single character. The
                // text box is reassigned once per byte.
                TBox_Klartext.Text += ((char)Decodierung[(Array_Zwitext[Zeiger])]).ToString(); // Decodierung der Textelemente von Zwitext
                Zeiger++;
            }
            while (Zeiger < Array_Zwitext.Length);
            Bt_Decodieren.Enabled = false;
        }
        #endregion
        #region                                                                 Sonderzeichen
        /// <summary>
        /// Sonderzeichen
        /// </summary>

        private void Ta_A_Click(object sender, EventArgs e)
        {
            // Appends characters that are hard to type but are still below 256. Encoding can
            // therefore cast them to a byte without losing bits.
            TBox_Klartext.Text += "Å";
        }

        private void Ta_ak_Click(object sender, EventArgs e)
        {
            TBox_Klartext.Text += "å";
        }

        private void Ta_O_Click(object sender, EventArgs e)
        {
            TBox_Klartext.Text += "Ø";
        }

        private void Ta_L_Click(object sender, EventArgs e)
        {
            TBox_Klartext.Text += "£";
        }

        #endregion
        #region                                                                 Krypt,Verschlüsseln
        /// <summary>
        /// Krypt, Verschlüsseln.
        /// </summary>
        private void Bt_chiff_Click(object sender, EventArgs e)
        {
            // Needs coded data and a full 16-character key. If either is missing, the user sees
            // the key message.
            if ((Array_Zwitext.Length < 1) | (TBox_Schluessel.TextLength < 16)) // Array muss vorhanden sein, DES Schlüssel auch
            {
                MessageBox.Show("Bitte geben Sie einen Schlüssel ein!", "Kein Schlüssel eingegeben!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TBox_HexSchluessel.Clear();
            TBox_HexGTX.Clear();
            byte T = 0;
            byte s;
            do
            {
                // Each key byte is built from two characters: the low four bits of the first form
                // the high nibble, and the low four bits of the second form the low nibble.
                // Example: "12" gives 0x31&0xF = 1 and 0x32&0xF = 2, so the byte is 0x12. A letter
                // contributes only its low bits, so 'A' (0x41) gives 1. DES ignores the lowest bit
                // of every key byte, so "12" and "13" in the same position produce the same
                // effective key.
                s = (byte)(TBox_Schluessel.Text[2 * T] & 0xF);  // erster byte beim Schlüssel immer unten anfangen
                s = (byte)(s << 4);                        // 4 Bit nach oben schieben
                T++;
                s = (byte)(s | (TBox_Schluessel.Text[2 * T - 1]) & 0xF);  // zweiter byte  am unteren Platz
                Array_key[T - 1] = s;
                TBox_HexSchluessel.AppendText("0x" + s.ToString("x2") + " ");
            }
            while (T < 8);
            // Ks is the plaintext source and Ts collects the ciphertext.
            var Ks = new MemoryStream(Array_Zwitext);           //Byte Array wird zu Stream um verschlüsselt werden zu können
            var Ts = new MemoryStream();
            // ECB mode with no padding means the input must be a whole number of 8-byte blocks,
            // which encoding guarantees. The output then has exactly the input length, for example
            // 72 bytes for 63 characters (63 + 2 = 65, rounded up to 9 blocks).
            var DesCryptoService = new DESCryptoServiceProvider() { BlockSize = 64, Mode = CipherMode.ECB };
            DesCryptoService.Padding = PaddingMode.None;  // kein Padding
            var CrypStream = new CryptoStream(Ts, DesCryptoService.CreateEncryptor(Array_key, IV), CryptoStreamMode.Write);
            //Erstelle Cryptostrom, die Daten im Stream werden mit encryptor verschlüsselt.

            byte[] dataBytes = new byte[Array_Zwitext.Length];  // für die Daten im Stream
            // The whole buffer is copied through the stream in one read and one write.
            // FlushFinalBlock completes the transform before Ts is turned into Array_GTX.
            int BytesRead = Ks.Read(dataBytes, 0, dataBytes.Length);
            //Lese die Daten aus dem Stream
            CrypStream.Write(dataBytes, 0, BytesRead);
            //Verschlüssle die Daten
            CrypStream.FlushFinalBlock();
            //Download der Daten bzw. füller noch am Stream löschen
            Ts.Seek(0, SeekOrigin.Begin);
            //Streamposition auf Anfang
            Array_GTX = Ts.ToArray();   // Verschlüsselte Daten auf Array geben 72 Bytes bei 63 Zeichen
            // One XOR accumulator per block. It starts at zero because new arrays are zero-filled.
            byte[] Array_PS = new byte[bloecke]; // 8 Array für Paritysumme
            Senden = new byte[Array_Zwitext.Length + bloecke]; // Sendearray 8 weitere Bytes für die Paritätssumme
            ushort Zeiger = 0;
            // bloecke is reset and reused as the running block index, so at the end of the loop it
            // equals the block count again for saving.
            bloecke = 0;
            // GTX + Paritätssumme
            do
            {
                // The index is shifted by the number of parity bytes already written. For 16
                // cipher bytes the layout is c0..c7, P0, c8..c15, P1, which gives 18 bytes.
                Senden[(Zeiger + bloecke)] = Array_GTX[Zeiger];
                TBox_HexGTX.AppendText("0x" + (Array_GTX[Zeiger]).ToString("x2") + " ");
                // The parity byte is the XOR of the eight cipher bytes of its block. Example: if a
                // block XORs to 0x5A, then 0x5A follows it.
                Array_PS[bloecke] = (byte)((Array_PS[bloecke]) ^ (Array_GTX[Zeiger])); // Paritätssumme xor verknüpfen
                Zeiger++;
                // After every eighth cipher byte, that block's parity byte is written and
                // displayed.
                if (Zeiger % 8 == 0) // 0x07-0x00   und Werte nach 0x00+1 bis 0x07+1
                {
                    Senden[(Zeiger + bloecke)] = Array_PS[bloecke];
                    TBox_HexGTX.AppendText("0x" + Array_PS[bloecke].ToString("x2") + " ");
                    bloecke++;
                }
            }
            while (Zeiger < Array_Zwitext.Length);
            Ks.Close();     // beide Bearbeitungsstreams wieder Schliesen
            Ts.Close();
            // Enables the three export buttons and blocks a second encryption of the same data.
            Bt_SpeichernGTX.Enabled = true;
            Bt_GTX_Header.Enabled = true;
            Bt_Wave.Enabled = true;
            Bt_chiff.Enabled = false;
            return;


        }
        #endregion
        #region                                                                 Decrypt Entschlüsseln
        /// <summary>
        /// Decrypt Entschlüsseln
        /// </summary>
        private void Bt_Dechiff_Click(object sender, EventArgs e)
        {
            // Needs at least one loaded 8-byte block and a 16-character key.
            if ((Empfangen.Length < 8) | (TBox_Schluessel.TextLength < 16)) // eingelesener GTX muss Vorhanden sein Länge <8
            {
                MessageBox.Show("Bitte geben Sie einen Schlüssel ein!", "Kein Schlüssel eingegeben!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TBox_HexKlartext.Clear();
            TBox_HexSchluessel.Clear();
            TBox_Klartext.Clear();
            byte w = 0;
            byte s;
            do
            {
                // Uses the same nibble packing as encryption, so the same key text gives the same
                // key bytes.
                s = (byte)(TBox_Schluessel.Text[2 * w] & 0xF);
                s = (byte)(s << 4);
                w++;
                s = (byte)(s | (TBox_Schluessel.Text[2 * w - 1]) & 0xF);  // Rechnung wie bei Codieren DES encryption
                Array_key[w - 1] = s;
                TBox_HexSchluessel.AppendText("0x" + s.ToString("x2") + " ");
            }
            while (w < 8);
            var Ec = new MemoryStream(Empfangen);     // Byte-array wird zu Stream um verschlüsselt werden zu können
            var DesCryptoService = new DESCryptoServiceProvider() { BlockSize = 64, Mode = CipherMode.ECB };
            DesCryptoService.Padding = PaddingMode.None;  // Kein Padding
            // Decrypts while reading from the received bytes. No padding is expected because
            // loading produced whole blocks.
            var CrypStream = new CryptoStream(Ec, DesCryptoService.CreateDecryptor(Array_key, IV), CryptoStreamMode.Read);
            // Erstelle eingehenden Cryptostrom, die Daten im Stream werden mit Decryptor enntschlüsselt
            byte[] dataBytes = new byte[Empfangen.Length];  // für die Daten im Stream
            // Lesen is the number of decrypted bytes this single read returned, and it bounds the
            // copy loop below.
            int Lesen = CrypStream.Read(dataBytes, 0, Empfangen.Length);
            //Lese die Daten aus dem Stream
            CrypStream.FlushFinalBlock();
            //Download der Daten bzw. füller noch am Stream löschen
            Array_Zwitext = new byte[dataBytes.Length];
            for (int z = 0; z < Lesen; z++) // Einlesen derr entschlüsselten Daten und anzeigen im Textfeld
            {
                // The first zero byte is taken as the end of the data, which matches the zero fill
                // that encoding adds after the end marker. Bytes before it go to the hex box and
                // to Array_Zwitext.
                if (dataBytes[z] == 0) { Bt_Dechiff.Enabled = false; Bt_Decodieren.Enabled = true; return; } // wenn letzte Beute die Paritätssumme waren da 0
                TBox_HexKlartext.AppendText("0x" + dataBytes[z].ToString("x2") + " ");
                Array_Zwitext[z] = dataBytes[z];
            }
            
            
            Bt_Dechiff.Enabled = false;
            Bt_Decodieren.Enabled = true;
            return;
        }
        #endregion
        #region                                                                 Textlängenanzeige
        /// <summary>
        ///  Textlängenanzeige
        /// </summary>  
        private void TBox_Klartext_TextChanged(object sender, EventArgs e)
        {
            // Shows the plaintext length as four digits, for example 0037.
            Ll_Ktxt.Text = TBox_Klartext.TextLength.ToString("D4");
        }

        #endregion
        #region                                                                 Speichern
        /// <summary>
        /// Speichern 
        /// </summary>

        private void Speichern(byte header)  // header 1 mit Kopf, 0 ohne Kopf
        {
            SFD_Speichern.Filter = "PX-1000 DES (*.pxc)|*.pxc";    // Filter für Dialog 
            SFD_Speichern.FilterIndex = 1;
            SFD_Speichern.RestoreDirectory = true;
            SFD_Speichern.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (SFD_Speichern.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream myStream;
                    // The parameter chooses between writing the ciphertext alone and writing it
                    // behind a 4-byte header.
                    if ((myStream = SFD_Speichern.OpenFile()) != null)
                    {
                        ushort a;
                        if (header == 1)
                        {
                            // The four header bytes are fixed except the third. Loading with a
                            // header skips exactly these four bytes.
                            myStream.WriteByte(0x01); // Header GTX legt die Sendelänge fest
                            myStream.WriteByte(0x80);     // Kategorie Header /PX-1000
                            // Block count times eight equals the number of cipher bytes without
                            // the parity bytes. The cast to byte keeps only the low eight bits of
                            // that value.
                            myStream.WriteByte((byte)((bloecke * 8)));   // Länge des Geheimtextes inclusive Paritaetssumme
                            myStream.WriteByte(0x48);     // PG CL400R3
                        }
                        // Writes every byte of Senden, parity bytes included.
                        for (a = 0; a < Senden.Length; a++)
                        {
                            myStream.WriteByte(Senden[a]);  // Bytewerte schreiben 
                        }
                        myStream.Close();
                    }
                }
                catch (Exception esp)
                {
                    // Any exception while opening or writing shows this message and skips the
                    // success message.
                    MessageBox.Show("Fehler: Datei ist schon offen oder\nwird von einem anderen Programm bearbeitet!.\nOriginal Fehler: " + esp.Message);
                    return;
                }
                MessageBox.Show("PX-1000 Geheimtext DES gespeichert", "Speichern IO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("PX-1000 Geheimtext nicht gespeichert", "Speichern n.IO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        private void Bt_SpeichernGTX_Click(object sender, EventArgs e)      // GTX ohne Header
        {
            Speichern(0);
        }

        private void Bt_GTX_Header_Click(object sender, EventArgs e)          // GTX mit Header
        {
            Speichern(1);
        }
        #endregion
        #region                                                                 Laden
        /// <summary>
        /// Laden
        /// </summary>  
        private void Laden(byte Header)                      // GTX mit Header laden ,header = 1
                                                             // GTX ohne Header laden, header = 0
        {
            int i, j, Laenge;
            byte Paritaetssumme;

            OFD_Oeffnen.Filter = "PX-1000 DES (*.pxc)|*.pxc";
            OFD_Oeffnen.FilterIndex = 1;
            OFD_Oeffnen.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (OFD_Oeffnen.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                if ((myStream = OFD_Oeffnen.OpenFile()) != null)
                {
                    byte[] lesen;
                    
                    try // GTX in ein Array einlesen
                    {
                        TBox_HexGTX.Clear();
                        TBox_HexKlartext.Clear();
                        TBox_Klartext.Clear();
                        using (myStream)
                        {
                            // The number of bytes to read comes from the file size, reduced by
                            // four when a header is expected.
                            long Zahl = myStream.Length;
                            if (Header == 1)
                            {
                                // With a header, reading starts at offset 4. A file shorter than
                                // four bytes gives a negative size, the array allocation below
                                // then throws, and the catch shows the GTX error.
                                Zahl = Zahl - 4;    // Header abziehen
                                myStream.Position = 4; // Stream auf 4 setzen um die Länge GTX ins Array zu übernehmen
                            }
                            // An empty file (or exactly four bytes with a header) makes the
                            // do-while write index 0 of a zero-length array. That throws and the
                            // catch reports the error.
                            lesen = new byte[Zahl];
                            ushort Zeiger = 0;
                            do
                            {
                                // ReadByte returns -1 at the end of the stream, and the cast turns
                                // that into 0xFF.
                                lesen[Zeiger] = (byte)(myStream.ReadByte());  // Byte auslesen
                                TBox_HexGTX.AppendText("0x" + lesen[Zeiger].ToString("x2") + " ");
                                Zeiger++;
                            }
                            while (Zeiger < Zahl);
                            myStream.Close();
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Fehler, GTX", "Fehler, GTX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Parity is checked in groups of nine: i runs from 1, eight bytes are XORed,
                    // and when i reaches a multiple of 9 the byte at i-1 is compared and then
                    // skipped. Example: bytes 0 to 7 are XORed, and at i = 9 the value is compared
                    // with byte 8.
                    i = 1;
                    Paritaetssumme = 0x00;    // für 0x00 wird der nächste Wert beginnend unten gerechnet (im Grunde richtig)
                    bool Fehler = false;

                    do
                    {
                        Paritaetssumme ^= (lesen[i - 1]);
                        i++;
                        // A mismatch in any group sets Fehler but the loop continues. A trailing
                        // group shorter than nine bytes is XORed and never compared.
                        if (i % 9 == 0)
                        {
                            if (Paritaetssumme != (lesen[(i - 1)]))
                            {
                                Fehler = true;
                            }
                            Paritaetssumme = 0;
                            i++;
                        }
                    }
                    while (((i - 1) < lesen.Length));
                    // A parity error can also mean the wrong load mode was chosen, because a
                    // four-byte offset moves the group boundaries.
                    if (Fehler)
                    {
                        MessageBox.Show("Fehler Prüfsumme oder GTX mit/ohne Kopf", "Falsche Prüfsumme oder falsche Auswahl -mit - ohne Kopf-");
                        TBox_HexGTX.Clear();
                        return;
                    }
                    // Each full group of nine bytes gives eight cipher bytes. Example: 18 bytes
                    // give Laenge = 16, and 20 bytes also give 16.
                    Laenge = (lesen.Length / 9) * 8;
                    Empfangen = new byte[Laenge];
                    i = 0;
                    j = 0;
                    try // GTX in das Entschlüsselungsarray Empfangen kopieren
                    {
                        do
                        {
                            
                            // j counts the parity bytes skipped so far, so lesen[i + j] steps over
                            // them. With 18 bytes, i 0 to 7 read bytes 0 to 7 and i 8 to 15 read
                            // bytes 9 to 16.
                            Empfangen[i] = lesen[i + j];
                            i++;
                            // When i passes the end of a block, j moves on, so the next read skips
                            // that block's parity byte.
                            if (i >= (8 * (j + 1))) // Paritätsübernahme
                            {
                                j++;
                                // Stops after Laenge / 8 blocks. When Laenge is 0, Empfangen[0]
                                // throws first and this catch message appears.
                                if (j >= Laenge / 8) // Decodierung fertig
                                {
                                    break;
                                }
                            }
                        }
                        while (true);
                    }
                    catch
                    {
                        MessageBox.Show("GTX ist ohne Kopf", "Falsche Auswahl -mit Kopf-");
                        TBox_HexGTX.Clear();
                        return;


                    }

                }
            }
            else
            {
                return; // abgebrochen, kein GTX geladen
            }

            // Loading is locked and decryption is enabled only after a successful read, parity
            // check and copy. Each failure path returns before this point.
            Bt_LadenHeader.Enabled = false;
            Bt_GTXLaden.Enabled = false;
            Bt_Dechiff.Enabled = true;
        }
        private void Bt_GTXLaden_Click(object sender, EventArgs e)  // einlesen ohne HEader GTX
        {
            Laden(0);
            return;
        }

        private void Bt_LadenHeader_Click(object sender, EventArgs e) // einlesen mit Header GTX
        {
            Laden(1);
            
        }
        #endregion
        #region                                                                 NeuStart
        /// <summary>
        /// Neustart
        /// </summary>
        private void Bt_New_Click(object sender, EventArgs e)
        {
            // Restores the button states of a fresh start and clears all text boxes. The byte
            // arrays and bloecke keep their old contents until the next encode or load.
            Bt_Codieren.Enabled = true;
            Bt_chiff.Enabled = false;
            Bt_SpeichernGTX.Enabled = false;
            Bt_GTX_Header.Enabled = false;
            Bt_Wave.Enabled = false;
            Bt_LadenHeader.Enabled = true;
            Bt_GTXLaden.Enabled = true;
            Bt_Decodieren.Enabled = false;
            TBox_HexGTX.Clear();
            TBox_HexKlartext.Clear();
            TBox_HexSchluessel.Clear();
            TBox_Klartext.Clear();
            TBox_Schluessel.Clear();
        }
        #endregion
        #region                                                                 WAV Sendearray
        /// <summary>
        /// GTX als WAV
        /// Sendung enthält Dummybytes damit a la PX-1000 Sendung etwa 5 sekunden ist
        /// 596 * 200 einträge für den 2.4 tscl. Ausdruck
        /// </summary>
        private void Bt_Wave_Click(object sender, EventArgs e)
        {
            // j is the full length of Senden, parity bytes included.
            int j = Senden.Length;
            SFD_Speichern.Filter = "PX-1000 DES Wave Datei (*.wav)|*.wav";
            SFD_Speichern.RestoreDirectory = true;
            DateTime CurrentTime = DateTime.Now;
            SFD_Speichern.FileName = CurrentTime.ToShortDateString() + ".wav";
            
            if (SFD_Speichern.ShowDialog() == DialogResult.OK)
            {

                using (BinaryWriter writter = new BinaryWriter(System.IO.File.Open(SFD_Speichern.FileName, FileMode.Create)))
                {

                    // The declared length is an estimate from the byte count. Example: with 18
                    // bytes, (18 + 18) * 596 * 200 = 4,291,200.
                    int Tlaenge = (j + 18) * 596 * 200;
                    UInt32 Zahl;
                    Zahl = (uint)(Tlaenge - 8);       // 4 Stellen in den Header
                    // Stores the estimate minus 8 in little-endian order: the lowest byte goes
                    // first, then the value is shifted right 8, 16 and 24 bits.
                    b_WHeader[4] = (byte)((Zahl) & 0xFF);
                    b_WHeader[5] = (byte)((Zahl >> 8) & 0xFF);
                    b_WHeader[6] = (byte)((Zahl >> 16) & 0xFF);
                    b_WHeader[7] = (byte)((Zahl >> 24) & 0xFF);
                    Zahl = (uint)(Tlaenge - 44);
                    // Stores the estimate minus 44, the header size, in the same little-endian
                    // order.
                    b_WHeader[40] = (byte)((Zahl) & 0xFF);       // 4 Stellen in den Header
                    b_WHeader[41] = (byte)((Zahl >> 8) & 0xFF);
                    b_WHeader[42] = (byte)((Zahl >> 16) & 0xFF);
                    b_WHeader[43] = (byte)((Zahl >> 24) & 0xFF);
                    writter.Write(b_WHeader); // RIFFXXXXWAVEfmt ................data
                    
                    // Leading carrier of 1788 copies before the first four bytes are sent.
                    for (ushort TW = 0; TW < 1788; TW++)
                    {
                        writter.Write(B_1300);     // Trägersignal vor der Sendung (Start)
                    }
                    // Dummysequenz Anfang beginnt immer mit einem 1700 keine Sendung der 2ten Zeile (Synchronzeile)

                    for (byte CS = 0; CS < 4; CS++)
                    {
                        // Each of the first four bytes of Senden is sent slowly, with every unit
                        // repeated four times: a start unit, eight data bits, a parity unit and
                        // then eight carrier copies.
                        byte TW = 0;
                        do
                        {
                            writter.Write(B_1700);
                            TW++;
                        }
                        while (TW < 4);
                        byte bitzahl = 1;
                        bool Ausgangslage = false;

                        // Bits are sent least significant first. bitzahl is reset to 1 after each
                        // bit, so the shift always gives 1 << i.
                        for (byte i = 0; i < 8; i++)
                        {
                            bitzahl = (byte)(bitzahl << i);
                            if ((Senden[CS] & (bitzahl)) > 0)
                            {
                                TW = 0;
                                do
                                {
                                    writter.Write(B_1300);
                                    TW++;
                                }
                                while (TW < 4);
                                // The flag flips once for every set bit, so after eight bits it is
                                // true exactly when an odd number of bits were set. Example: 0x05
                                // has two set bits, so the flag ends false.
                                Ausgangslage = !Ausgangslage;
                            }
                            else
                            {
                                TW = 0;
                                do
                                {
                                    writter.Write(B_1700);
                                    TW++;
                                }
                                while (TW < 4);
                            }
                            bitzahl = 1;
                        }
                        // The parity unit follows the flag: odd parity writes the B_1300 unit and
                        // even parity writes the B_1700 unit.
                        if (Ausgangslage == true)
                        {
                            TW = 0;
                            do
                            {
                                writter.Write(B_1300);
                                TW++;
                            }
                            while (TW < 4);
                        }
                        else
                        {
                            TW = 0;
                            do
                            {
                                writter.Write(B_1700);
                                TW++;
                            }
                            while (TW < 4);
                        }
                        // Eight carrier copies close each slow byte.
                        TW = 0;
                        do
                        {
                            writter.Write(B_1300);
                            TW++;
                        }
                        while (TW < 8);
                    }
                    // hier wird der Geheimtext an die Wave Datei geesendet
                    // Trägersignal

                    for (ushort c = 0; c < 590; c++)
                    {
                        // Second carrier run of 590 copies between the slow bytes and the fast
                        // bytes.
                        writter.Write(B_1300);     // Trägersignal vor der Sendung (Start) 
                    }

                   //Geheimtext

                    for (ushort TW = 4; TW < j; TW++)
                    {
                        // From index 4 on, the loop skips the four bytes already sent slowly and
                        // writes every unit once: start, eight bits LSB first, parity, then two
                        // B_1300 units.
                        writter.Write(B_1700); 
                        // Start 0x00+Start
                        byte bitzahl = 1;
                        bool Ausgangslage = false;      // Steht für die Anfangslage endsprechender Unterschied wenn falsch/richtig liegt bestimmt die Quersumme

                        for (byte ti = 0; ti < 8; ti++)
                        {
                            bitzahl = (byte)(bitzahl << ti);
                            if ((Senden[TW] & (bitzahl)) > 0)
                            {
                                writter.Write(B_1300);
                                Ausgangslage = !Ausgangslage;
                            }
                            else
                            {
                                writter.Write(B_1700); 
                            }
                            bitzahl = 1;
                        }
                        // Uses the same odd/even rule as the slow section, but with a single copy
                        // per unit.
                        if (Ausgangslage == true)                       // Quersummendecodierung
                        {
                            writter.Write(B_1300);
                        }
                        else
                        {
                            writter.Write(B_1700);
                        }
                        writter.Write(B_1300); 
                        writter.Write(B_1300); // durch zwei 1300 kann der PX-1000 eine Sendung GTX DES vom KSP Displayanzeige und an den PX unterscheiden           
                    }
                    for (ushort c = 0; c < 590; c++)                     // Trägersignal eine Sendung lang PX-1000 Startzeichen
                    {
                        // Trailing carrier of 590 copies, after which the writer is disposed and
                        // the file closes.
                        writter.Write(B_1300);          // Trägersignal nach der Sendung (Stop)
                    }
                }
                // The success message shows the chosen path. Cancelling the dialog writes nothing
                // and shows no message.
                MessageBox.Show(SFD_Speichern.FileName + " gespeichert", "PX-1000 DES WAV-GTX gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        #endregion
    }

}
