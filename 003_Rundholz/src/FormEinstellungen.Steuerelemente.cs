/*
 * Declares the container and control fields of the partial form FormEinstellungen, which derives
 * from Sense.FormDb, and releases that container when the form is disposed. The fields are only
 * declared here and none is created or placed in this file. Labels (lb...) and text boxes (tb...)
 * mostly come in pairs that share a stem. Dispose frees the container first and then hands on to
 * the base form, so both sets of resources are released.
 */
namespace Rundholz
{
    public partial class FormEinstellungen : Sense.FormDb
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
            // components stays null unless something assigns it, so this check keeps Dispose from
            // throwing, and the container is only touched when disposing is true, the path where
            // managed objects may still be used.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base form always gets the chance to
            // release its own resources.
            base.Dispose(disposing);
        }

        #region

        /// <summary>
        /// Public controls can be read and changed from other classes, while the private ones here
        /// (both product key boxes, hardware, serial, the checkbox and the buttons) are reachable
        /// only from code of this class.
        /// </summary>
        public Sense.MyLabel lbPRODUCTKEY;
        private Sense.TextBoxDb tbPRODUCTKEY;
        public Sense.MyLabel lbPRODUCTKEYGEO;
        private Sense.TextBoxDb tbPRODUCTKEYGEO;
        public Sense.MyLabel lbHardware;
        public Sense.MyLabel lbSerial;
        public Sense.MyLabel lbStatus;
        public Sense.MyLabel lbSTKL;
        public Sense.MyLabel lbGKL;
        public Sense.MyLabel lbHS;
        public Sense.MyLabel lbHA;
        public Sense.MyLabel lbLOS;
        /// <summary>
        /// Fields ending in _VON and _BIS come in pairs per stem, each with its own label and text
        /// box.
        /// </summary>
        public Sense.MyLabel lbPOLTER_VON;
        public Sense.MyLabel lbPOLTER_BIS;
        public Sense.TextBoxDb tbSTKL;
        public Sense.TextBoxDb tbGKL;
        public Sense.TextBoxDb tbHS;
        public Sense.TextBoxDb tbHA;
        public Sense.TextBoxDb tbLOS;
        public Sense.TextBoxDb tbPOLTER_VON;
        public Sense.TextBoxDb tbPOLTER_BIS;
        public Sense.MyLabel lbHNR_BIS;
        public Sense.TextBoxDb tbHNR_BIS;
        public Sense.MyLabel lbHNR_VON;
        public Sense.TextBoxDb tbHNR_VON;
        public Sense.MyLabel lbLAENGE_BIS;
        public Sense.TextBoxDb tbLAENGE_BIS;
        public Sense.MyLabel lbLAENGE_VON;
        public Sense.TextBoxDb tbLAENGE_VON;
        public Sense.MyLabel lbLISTE2;
        public Sense.TextBoxDb tbLISTE2;
        public Sense.MyLabel lbDATUM_BIS;
        public Sense.TextBoxDb tbDATUM_BIS;
        public Sense.MyLabel lbDATUM_VON;
        public Sense.TextBoxDb tbDATUM_VON;
        /// <summary>
        /// lbUmbuchBereich and lbAendernAuf are the only Umbuch labels without a matching text box,
        /// and the remaining Umbuch fields pair a Von box with a Bis box per stem.
        /// </summary>
        public Sense.MyLabel lbUmbuchBereich;
        public Sense.MyLabel lbAendernAuf;
        public Sense.MyLabel lbUmbuchHnrBis;
        public Sense.TextBoxDb tbUmbuchHnrBis;
        public Sense.MyLabel lbUmbuchHnrVon;
        public Sense.TextBoxDb tbUmbuchHnrVon;
        public Sense.MyLabel lbUmbuchLosVon;
        public Sense.TextBoxDb tbUmbuchLosVon;
        public Sense.MyLabel lbUmbuchPolterVon;
        public Sense.TextBoxDb tbUmbuchPolterVon;
        public Sense.MyLabel lbUmbuchLosBis;
        public Sense.TextBoxDb tbUmbuchLosBis;
        public Sense.MyLabel lbUmbuchPolterBis;
        public Sense.TextBoxDb tbUmbuchPolterBis;
        public Sense.MyLabel lbWaldort;
        public Sense.TextBoxDb tbWaldort;
        private Sense.TextBoxDb tbHardware;
        private Sense.TextBoxDb tbSerial;
        /// <summary>
        /// The five Zeile boxes are the only text boxes in this group with no label field.
        /// </summary>
        public Sense.TextBoxDb tbZeile1;
        public Sense.TextBoxDb tbZeile2;
        public Sense.TextBoxDb tbZeile3;
        public Sense.TextBoxDb tbZeile4;
        public Sense.TextBoxDb tbZeile5;
        public Sense.MyLabel lbZuAbNummer;
        public Sense.TextBoxDb tbZuAbNummer;
        public Sense.MyLabel lbZuAbName;
        public Sense.TextBoxDb tbZuAbName;
        public Sense.MyLabel lbZuAbWert;
        /// <summary>
        /// tbZuAbVorzeichen and tbZuAbWert share the single label lbZuAbWert.
        /// </summary>
        public Sense.TextBoxDb tbZuAbVorzeichen;
        public Sense.TextBoxDb tbZuAbWert;
        public Sense.MyLabel lbZuAbAktiv;
        /// <summary>
        /// Unlike the other inputs, this checkbox is a Resco touch control rather than a Sense
        /// type.
        /// </summary>
        private Resco.Controls.CommonControls.TouchCheckBox chbZuAbAktiv;
        public Sense.TextBoxDb tbZuAbBerechnung;
        /// <summary>
        /// Three of the buttons are Sense.ButtonKeyb, while btDeaktivieren is a Sense.MyButton.
        /// </summary>
        private Sense.ButtonKeyb btLosPlus;
        private Sense.ButtonKeyb btPolterPlus;
        private Sense.ButtonKeyb btPolterMinus;
        /// <summary>
        /// In the Ausdruck group, each text box is declared before its label.
        /// </summary>
        public Sense.TextBoxDb tbAusdruckDrucker;
        public Sense.MyLabel lbAusdruckDrucker;
        public Sense.TextBoxDb tbAusdruckPfad;
        public Sense.MyLabel lbAusdruckPfad;
        public Sense.TextBoxDb tbAusdruckPort;
        public Sense.MyLabel lbAusdruckPort;
        public Sense.TextBoxDb tbAusdruckBaud;
        public Sense.MyLabel lbAusdruckBaud;
        public Sense.TextBoxDb tbAusdruckAnzeige;
        public Sense.MyLabel lbAusdruckAnzeige;
        public Sense.TextBoxDb tbAusdruckVariante;
        public Sense.MyLabel lbAusdruckVariante;
        public Sense.TextBoxDb tbAusdruckPolterdaten;
        public Sense.MyLabel lbAusdruckPolterdaten;
        private Sense.MyButton btDeaktivieren;
        /// <summary>
        /// The Kal, Nutz and Frei1 stems repeat the Von/Bis pairing used by the other Umbuch
        /// fields.
        /// </summary>
        public Sense.MyLabel lbUmbuchKalVon;
        public Sense.TextBoxDb tbUmbuchKalVon;
        public Sense.MyLabel lbUmbuchKalBis;
        public Sense.TextBoxDb tbUmbuchKalBis;
        public Sense.MyLabel lbUmbuchNutzVon;
        public Sense.TextBoxDb tbUmbuchNutzVon;
        public Sense.MyLabel lbUmbuchNutzBis;
        public Sense.TextBoxDb tbUmbuchNutzBis;
        public Sense.MyLabel lbUmbuchFrei1Von;
        public Sense.TextBoxDb tbUmbuchFrei1Von;
        public Sense.MyLabel lbUmbuchFrei1Bis;
        public Sense.TextBoxDb tbUmbuchFrei1Bis;
        #endregion

    }
}
