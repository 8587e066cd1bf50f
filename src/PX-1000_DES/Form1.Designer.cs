namespace PX_1000_DES
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.TBox_Klartext = new System.Windows.Forms.TextBox();
            this.TBox_HexKlartext = new System.Windows.Forms.TextBox();
            this.L1_Klartext = new System.Windows.Forms.Label();
            this.L2_HexKlartext = new System.Windows.Forms.Label();
            this.TBox_Schluessel = new System.Windows.Forms.TextBox();
            this.L3_schluessel = new System.Windows.Forms.Label();
            this.L4_HexSchluessel = new System.Windows.Forms.Label();
            this.TBox_HexSchluessel = new System.Windows.Forms.TextBox();
            this.L5_HexGTX = new System.Windows.Forms.Label();
            this.TBox_HexGTX = new System.Windows.Forms.TextBox();
            this.Bt_Codieren = new System.Windows.Forms.Button();
            this.Bt_chiff = new System.Windows.Forms.Button();
            this.Bt_Dechiff = new System.Windows.Forms.Button();
            this.Bt_Decodieren = new System.Windows.Forms.Button();
            this.Ta_A = new System.Windows.Forms.Button();
            this.Ta_ak = new System.Windows.Forms.Button();
            this.Ta_O = new System.Windows.Forms.Button();
            this.Ta_L = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Ll_Ktxt = new System.Windows.Forms.Label();
            this.Bt_SpeichernGTX = new System.Windows.Forms.Button();
            this.Bt_GTX_Header = new System.Windows.Forms.Button();
            this.Bt_Wave = new System.Windows.Forms.Button();
            this.Bt_LadenHeader = new System.Windows.Forms.Button();
            this.Bt_GTXLaden = new System.Windows.Forms.Button();
            this.OFD_Oeffnen = new System.Windows.Forms.OpenFileDialog();
            this.SFD_Speichern = new System.Windows.Forms.SaveFileDialog();
            this.Bt_New = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TBox_Klartext
            // 
            this.TBox_Klartext.Location = new System.Drawing.Point(12, 24);
            this.TBox_Klartext.MaxLength = 3998;
            this.TBox_Klartext.Multiline = true;
            this.TBox_Klartext.Name = "TBox_Klartext";
            this.TBox_Klartext.Size = new System.Drawing.Size(258, 151);
            this.TBox_Klartext.TabIndex = 0;
            this.TBox_Klartext.TextChanged += new System.EventHandler(this.TBox_Klartext_TextChanged);
            // 
            // TBox_HexKlartext
            // 
            this.TBox_HexKlartext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TBox_HexKlartext.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBox_HexKlartext.Location = new System.Drawing.Point(378, 24);
            this.TBox_HexKlartext.Multiline = true;
            this.TBox_HexKlartext.Name = "TBox_HexKlartext";
            this.TBox_HexKlartext.ReadOnly = true;
            this.TBox_HexKlartext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBox_HexKlartext.Size = new System.Drawing.Size(240, 151);
            this.TBox_HexKlartext.TabIndex = 1;
            // 
            // L1_Klartext
            // 
            this.L1_Klartext.AutoSize = true;
            this.L1_Klartext.Location = new System.Drawing.Point(14, 8);
            this.L1_Klartext.Name = "L1_Klartext";
            this.L1_Klartext.Size = new System.Drawing.Size(72, 13);
            this.L1_Klartext.TabIndex = 2;
            this.L1_Klartext.Text = "Klartext ASCII";
            // 
            // L2_HexKlartext
            // 
            this.L2_HexKlartext.AutoSize = true;
            this.L2_HexKlartext.Location = new System.Drawing.Point(381, 8);
            this.L2_HexKlartext.Name = "L2_HexKlartext";
            this.L2_HexKlartext.Size = new System.Drawing.Size(111, 13);
            this.L2_HexKlartext.TabIndex = 3;
            this.L2_HexKlartext.Text = "codierter Klartext HEX";
            // 
            // TBox_Schluessel
            // 
            this.TBox_Schluessel.Location = new System.Drawing.Point(378, 194);
            this.TBox_Schluessel.MaxLength = 16;
            this.TBox_Schluessel.Name = "TBox_Schluessel";
            this.TBox_Schluessel.Size = new System.Drawing.Size(251, 20);
            this.TBox_Schluessel.TabIndex = 4;
            this.TBox_Schluessel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L3_schluessel
            // 
            this.L3_schluessel.AutoSize = true;
            this.L3_schluessel.Location = new System.Drawing.Point(375, 178);
            this.L3_schluessel.Name = "L3_schluessel";
            this.L3_schluessel.Size = new System.Drawing.Size(82, 13);
            this.L3_schluessel.TabIndex = 5;
            this.L3_schluessel.Text = "Schlüssel ASCII";
            // 
            // L4_HexSchluessel
            // 
            this.L4_HexSchluessel.AutoSize = true;
            this.L4_HexSchluessel.Location = new System.Drawing.Point(375, 217);
            this.L4_HexSchluessel.Name = "L4_HexSchluessel";
            this.L4_HexSchluessel.Size = new System.Drawing.Size(77, 13);
            this.L4_HexSchluessel.TabIndex = 7;
            this.L4_HexSchluessel.Text = "Schlüssel HEX";
            // 
            // TBox_HexSchluessel
            // 
            this.TBox_HexSchluessel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TBox_HexSchluessel.Location = new System.Drawing.Point(378, 233);
            this.TBox_HexSchluessel.MaxLength = 16;
            this.TBox_HexSchluessel.Name = "TBox_HexSchluessel";
            this.TBox_HexSchluessel.ReadOnly = true;
            this.TBox_HexSchluessel.Size = new System.Drawing.Size(251, 20);
            this.TBox_HexSchluessel.TabIndex = 6;
            this.TBox_HexSchluessel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L5_HexGTX
            // 
            this.L5_HexGTX.AutoSize = true;
            this.L5_HexGTX.Location = new System.Drawing.Point(744, 8);
            this.L5_HexGTX.Name = "L5_HexGTX";
            this.L5_HexGTX.Size = new System.Drawing.Size(85, 13);
            this.L5_HexGTX.TabIndex = 9;
            this.L5_HexGTX.Text = "Geheimtext HEX";
            // 
            // TBox_HexGTX
            // 
            this.TBox_HexGTX.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TBox_HexGTX.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBox_HexGTX.Location = new System.Drawing.Point(742, 24);
            this.TBox_HexGTX.Multiline = true;
            this.TBox_HexGTX.Name = "TBox_HexGTX";
            this.TBox_HexGTX.ReadOnly = true;
            this.TBox_HexGTX.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBox_HexGTX.Size = new System.Drawing.Size(244, 151);
            this.TBox_HexGTX.TabIndex = 8;
            // 
            // Bt_Codieren
            // 
            this.Bt_Codieren.Location = new System.Drawing.Point(276, 24);
            this.Bt_Codieren.Name = "Bt_Codieren";
            this.Bt_Codieren.Size = new System.Drawing.Size(96, 23);
            this.Bt_Codieren.TabIndex = 10;
            this.Bt_Codieren.Text = "Codieren >>>";
            this.Bt_Codieren.UseVisualStyleBackColor = true;
            this.Bt_Codieren.Click += new System.EventHandler(this.Bt_Codieren_Click);
            // 
            // Bt_chiff
            // 
            this.Bt_chiff.Enabled = false;
            this.Bt_chiff.Location = new System.Drawing.Point(624, 24);
            this.Bt_chiff.Name = "Bt_chiff";
            this.Bt_chiff.Size = new System.Drawing.Size(112, 23);
            this.Bt_chiff.TabIndex = 11;
            this.Bt_chiff.Text = "Chiffrieren >>>";
            this.Bt_chiff.UseVisualStyleBackColor = true;
            this.Bt_chiff.Click += new System.EventHandler(this.Bt_chiff_Click);
            // 
            // Bt_Dechiff
            // 
            this.Bt_Dechiff.Enabled = false;
            this.Bt_Dechiff.Location = new System.Drawing.Point(624, 152);
            this.Bt_Dechiff.Name = "Bt_Dechiff";
            this.Bt_Dechiff.Size = new System.Drawing.Size(112, 23);
            this.Bt_Dechiff.TabIndex = 12;
            this.Bt_Dechiff.Text = "<<< Dechiffrieren";
            this.Bt_Dechiff.UseVisualStyleBackColor = true;
            this.Bt_Dechiff.Click += new System.EventHandler(this.Bt_Dechiff_Click);
            // 
            // Bt_Decodieren
            // 
            this.Bt_Decodieren.Enabled = false;
            this.Bt_Decodieren.Location = new System.Drawing.Point(276, 152);
            this.Bt_Decodieren.Name = "Bt_Decodieren";
            this.Bt_Decodieren.Size = new System.Drawing.Size(96, 23);
            this.Bt_Decodieren.TabIndex = 13;
            this.Bt_Decodieren.Text = "<<< Decodieren";
            this.Bt_Decodieren.UseVisualStyleBackColor = true;
            this.Bt_Decodieren.Click += new System.EventHandler(this.Bt_Decodieren_Click);
            // 
            // Ta_A
            // 
            this.Ta_A.Location = new System.Drawing.Point(15, 194);
            this.Ta_A.Name = "Ta_A";
            this.Ta_A.Size = new System.Drawing.Size(34, 23);
            this.Ta_A.TabIndex = 14;
            this.Ta_A.Text = "Ā";
            this.Ta_A.UseVisualStyleBackColor = true;
            this.Ta_A.Click += new System.EventHandler(this.Ta_A_Click);
            // 
            // Ta_ak
            // 
            this.Ta_ak.Location = new System.Drawing.Point(55, 194);
            this.Ta_ak.Name = "Ta_ak";
            this.Ta_ak.Size = new System.Drawing.Size(34, 23);
            this.Ta_ak.TabIndex = 15;
            this.Ta_ak.Text = "ā";
            this.Ta_ak.UseVisualStyleBackColor = true;
            this.Ta_ak.Click += new System.EventHandler(this.Ta_ak_Click);
            // 
            // Ta_O
            // 
            this.Ta_O.Location = new System.Drawing.Point(95, 194);
            this.Ta_O.Name = "Ta_O";
            this.Ta_O.Size = new System.Drawing.Size(34, 23);
            this.Ta_O.TabIndex = 16;
            this.Ta_O.Text = "Ø";
            this.Ta_O.UseVisualStyleBackColor = true;
            this.Ta_O.Click += new System.EventHandler(this.Ta_O_Click);
            // 
            // Ta_L
            // 
            this.Ta_L.Location = new System.Drawing.Point(135, 194);
            this.Ta_L.Name = "Ta_L";
            this.Ta_L.Size = new System.Drawing.Size(34, 23);
            this.Ta_L.TabIndex = 17;
            this.Ta_L.Text = "£";
            this.Ta_L.UseVisualStyleBackColor = true;
            this.Ta_L.Click += new System.EventHandler(this.Ta_L_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Sonderzeichen:";
            // 
            // Ll_Ktxt
            // 
            this.Ll_Ktxt.AutoSize = true;
            this.Ll_Ktxt.Location = new System.Drawing.Point(236, 178);
            this.Ll_Ktxt.Name = "Ll_Ktxt";
            this.Ll_Ktxt.Size = new System.Drawing.Size(31, 13);
            this.Ll_Ktxt.TabIndex = 19;
            this.Ll_Ktxt.Text = "0000";
            // 
            // Bt_SpeichernGTX
            // 
            this.Bt_SpeichernGTX.Enabled = false;
            this.Bt_SpeichernGTX.Location = new System.Drawing.Point(992, 24);
            this.Bt_SpeichernGTX.Name = "Bt_SpeichernGTX";
            this.Bt_SpeichernGTX.Size = new System.Drawing.Size(149, 23);
            this.Bt_SpeichernGTX.TabIndex = 20;
            this.Bt_SpeichernGTX.Text = "Speichern GTX ohne Kopf";
            this.Bt_SpeichernGTX.UseVisualStyleBackColor = true;
            this.Bt_SpeichernGTX.Click += new System.EventHandler(this.Bt_SpeichernGTX_Click);
            // 
            // Bt_GTX_Header
            // 
            this.Bt_GTX_Header.Enabled = false;
            this.Bt_GTX_Header.Location = new System.Drawing.Point(992, 53);
            this.Bt_GTX_Header.Name = "Bt_GTX_Header";
            this.Bt_GTX_Header.Size = new System.Drawing.Size(149, 23);
            this.Bt_GTX_Header.TabIndex = 21;
            this.Bt_GTX_Header.Text = "Speichern GTX mit Kopf";
            this.Bt_GTX_Header.UseVisualStyleBackColor = true;
            this.Bt_GTX_Header.Click += new System.EventHandler(this.Bt_GTX_Header_Click);
            // 
            // Bt_Wave
            // 
            this.Bt_Wave.Enabled = false;
            this.Bt_Wave.Location = new System.Drawing.Point(992, 82);
            this.Bt_Wave.Name = "Bt_Wave";
            this.Bt_Wave.Size = new System.Drawing.Size(149, 23);
            this.Bt_Wave.TabIndex = 22;
            this.Bt_Wave.Text = "Speichern GTX als WAV";
            this.Bt_Wave.UseVisualStyleBackColor = true;
            this.Bt_Wave.Click += new System.EventHandler(this.Bt_Wave_Click);
            // 
            // Bt_LadenHeader
            // 
            this.Bt_LadenHeader.Location = new System.Drawing.Point(992, 152);
            this.Bt_LadenHeader.Name = "Bt_LadenHeader";
            this.Bt_LadenHeader.Size = new System.Drawing.Size(149, 23);
            this.Bt_LadenHeader.TabIndex = 23;
            this.Bt_LadenHeader.Text = "Laden GTX mit Kopf";
            this.Bt_LadenHeader.UseVisualStyleBackColor = true;
            this.Bt_LadenHeader.Click += new System.EventHandler(this.Bt_LadenHeader_Click);
            // 
            // Bt_GTXLaden
            // 
            this.Bt_GTXLaden.Location = new System.Drawing.Point(992, 123);
            this.Bt_GTXLaden.Name = "Bt_GTXLaden";
            this.Bt_GTXLaden.Size = new System.Drawing.Size(149, 23);
            this.Bt_GTXLaden.TabIndex = 24;
            this.Bt_GTXLaden.Text = "Laden GTX ohne Kopf";
            this.Bt_GTXLaden.UseVisualStyleBackColor = true;
            this.Bt_GTXLaden.Click += new System.EventHandler(this.Bt_GTXLaden_Click);
            // 
            // OFD_Oeffnen
            // 
            this.OFD_Oeffnen.FileName = "GTX";
            // 
            // SFD_Speichern
            // 
            this.SFD_Speichern.FileName = "GTX";
            // 
            // Bt_New
            // 
            this.Bt_New.Location = new System.Drawing.Point(837, 181);
            this.Bt_New.Name = "Bt_New";
            this.Bt_New.Size = new System.Drawing.Size(149, 23);
            this.Bt_New.TabIndex = 25;
            this.Bt_New.Text = "Neu Start";
            this.Bt_New.UseVisualStyleBackColor = true;
            this.Bt_New.Click += new System.EventHandler(this.Bt_New_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 270);
            this.Controls.Add(this.Bt_New);
            this.Controls.Add(this.Bt_GTXLaden);
            this.Controls.Add(this.Bt_LadenHeader);
            this.Controls.Add(this.Bt_Wave);
            this.Controls.Add(this.Bt_GTX_Header);
            this.Controls.Add(this.Bt_SpeichernGTX);
            this.Controls.Add(this.Ll_Ktxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Ta_L);
            this.Controls.Add(this.Ta_O);
            this.Controls.Add(this.Ta_ak);
            this.Controls.Add(this.Ta_A);
            this.Controls.Add(this.Bt_Decodieren);
            this.Controls.Add(this.Bt_Dechiff);
            this.Controls.Add(this.Bt_chiff);
            this.Controls.Add(this.Bt_Codieren);
            this.Controls.Add(this.L5_HexGTX);
            this.Controls.Add(this.TBox_HexGTX);
            this.Controls.Add(this.L4_HexSchluessel);
            this.Controls.Add(this.TBox_HexSchluessel);
            this.Controls.Add(this.L3_schluessel);
            this.Controls.Add(this.TBox_Schluessel);
            this.Controls.Add(this.L2_HexKlartext);
            this.Controls.Add(this.L1_Klartext);
            this.Controls.Add(this.TBox_HexKlartext);
            this.Controls.Add(this.TBox_Klartext);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "PX-1000 DES";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TBox_Klartext;
        private System.Windows.Forms.TextBox TBox_HexKlartext;
        private System.Windows.Forms.Label L1_Klartext;
        private System.Windows.Forms.Label L2_HexKlartext;
        private System.Windows.Forms.TextBox TBox_Schluessel;
        private System.Windows.Forms.Label L3_schluessel;
        private System.Windows.Forms.Label L4_HexSchluessel;
        private System.Windows.Forms.TextBox TBox_HexSchluessel;
        private System.Windows.Forms.Label L5_HexGTX;
        private System.Windows.Forms.TextBox TBox_HexGTX;
        private System.Windows.Forms.Button Bt_Codieren;
        private System.Windows.Forms.Button Bt_chiff;
        private System.Windows.Forms.Button Bt_Dechiff;
        private System.Windows.Forms.Button Bt_Decodieren;
        private System.Windows.Forms.Button Ta_A;
        private System.Windows.Forms.Button Ta_ak;
        private System.Windows.Forms.Button Ta_O;
        private System.Windows.Forms.Button Ta_L;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Ll_Ktxt;
        private System.Windows.Forms.Button Bt_SpeichernGTX;
        private System.Windows.Forms.Button Bt_GTX_Header;
        private System.Windows.Forms.Button Bt_Wave;
        private System.Windows.Forms.Button Bt_LadenHeader;
        private System.Windows.Forms.Button Bt_GTXLaden;
        private System.Windows.Forms.OpenFileDialog OFD_Oeffnen;
        private System.Windows.Forms.SaveFileDialog SFD_Speichern;
        private System.Windows.Forms.Button Bt_New;
    }
}
