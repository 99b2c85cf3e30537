/*
 * Handles the Enter and Close buttons of a settings dialog whose current job is chosen by the
 * integer Hilf. Each job validates its input, writes the result to the shared datasets on
 * Globals.theApp or to the XML configuration (Globals.doc, saved through Globals.SaveXml), and
 * then moves on with SwitchToForm. Lookups scan dsLosdaten or dsPolterdaten linearly and leave the
 * cursor on the matching record, and later steps read from that record. The rebooking job relies
 * on NewPolter to create a missing target polter. btClose_Click maps the same Hilf values back to
 * the form the dialog was opened from.
 */
using System;
using System.Xml;
using System.Data;
using Sense;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb
    {
        /// <summary>
        /// Dispatches on Hilf. Every branch that fails validation shows a message, focuses the
        /// offending box and returns, so no data is saved and the form does not change.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Moves focus off the box being edited before any DbField value is read, the same
            // jump-out-of-field step FormHolz uses to save the typed value.
            base.Focus();

            switch (Hilf)
            {
                // File, loose-timber and shell selection jobs share one check: the LOS typed in
                // dsHolzdaten must exist in dsLosdaten before the evaluation display opens.
                case 1://auswählen Datei
                case 2://sel losholz
                case 3://sel mantel
                case 14://sel mantel
                    // An empty LOS skips the existence check entirely. Otherwise the scan stops on
                    // the matching Los row, and only reaching Eof means the Los is unknown.
                    if (Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty == false)
                    {
                        Globals.theApp.dsLosdaten.MoveFirst();
                        while (!Globals.theApp.dsLosdaten.Eof)
                        {
                            if (Globals.theApp.dsHolzdaten.Field("LOS").lVal == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                                break;
                            Globals.theApp.dsLosdaten.MoveNext();
                        }
                        if (Globals.theApp.dsLosdaten.Eof == true)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Los existiert nicht!"));
                            tbLOS.Focus();
                            return;
                        }
                    }

                    // When CheckDatum(2, 0) returns true, no target form is opened
                    // (SwitchToForm(null)) and FormEvalDisp is skipped.
                    if (Globals.theApp.CheckDatum(2, 0))
                    {
                        Globals.theApp.SwitchToForm(null);
                        return;
                    }

                    Globals.theApp.SwitchToForm("FormEvalDisp");


                    break;
                // Preview job. It runs the same Los existence check, then copies every filter box
                // into the form's filter fields before FormUebersicht is opened.
                case 19: //vorschau
                    if (Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty == false)
                    {
                        Globals.theApp.dsLosdaten.MoveFirst();
                        while (!Globals.theApp.dsLosdaten.Eof)
                        {
                            if (Globals.theApp.dsHolzdaten.Field("LOS").lVal == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                                break;
                            Globals.theApp.dsLosdaten.MoveNext();
                        }
                        if (Globals.theApp.dsLosdaten.Eof == true)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Los existiert nicht!"));
                            tbLOS.Focus();
                            return;
                        }
                    }

                    int iType;

                    // The overview type depends on the calling form. FormHolz passes its own
                    // idType (1 or 2), FormMantel passes 3, and any other caller reuses
                    // formUebersicht.Hilf. btClose_Click case 19 relies on this split, where
                    // values below 3 lead back to FormHolz.
                    if (Globals.theApp.oldForm == Globals.theApp.formHolz)
                        iType = Globals.theApp.formHolz.idType;
                    else if (Globals.theApp.oldForm == Globals.theApp.formMantel)
                        iType = 3;
                    else//fuer letzte polter im Mantel
                        iType = Globals.theApp.formUebersicht.Hilf;

                    // Range filters are stored as numbers through lVal. Text filters are stored as
                    // strings: Waldort with all spaces removed, the others as formatted values.
                    filterLos = tbLOS.DbField.lVal;
                    filterPolterVon = tbPOLTER_VON.DbField.lVal;
                    filterPolterBis = tbPOLTER_BIS.DbField.lVal;
                    filterHnrVon = tbHNR_VON.DbField.lVal;
                    filterHnrBis = tbHNR_BIS.DbField.lVal;
                    filterLaeVon = tbLAENGE_VON.DbField.lVal;
                    filterLaeBis = tbLAENGE_BIS.DbField.lVal;
                    filterWoId = fieldWoId.lVal;
                    filterWo = tbWaldort.DbField.GetNoSpacesValue();
                    filterHa = tbHA.DbField.GetFormatedValue();
                    filterHs = tbHS.DbField.GetFormatedValue();
                    filterGu = tbGKL.DbField.GetFormatedValue();
                    filterStkl = tbSTKL.DbField.GetFormatedValue();

                    Globals.theApp.SwitchToForm("FormUebersicht", iType);
                    break;

                // Rebooking for round wood (4) and stacked wood (6), both opened from
                // FormHolz.btUmbuchung_Click.
                case 4: //Schnelle Umbuchung/Suchen braucht
                case 6: //Umbuchung Polter  braucht
                    // Without a polter list, a source polter needs its source Los, and a target
                    // Los and target polter must be given together. For example, target Los 12
                    // with an empty target polter is rejected.
                    if (Globals.bPolterListe == false)
                        if ((tbUmbuchLosVon.DbField.IsEmpty && !tbUmbuchPolterVon.DbField.IsEmpty) || (!tbUmbuchLosBis.DbField.IsEmpty && tbUmbuchPolterBis.DbField.IsEmpty) || (tbUmbuchLosBis.DbField.IsEmpty && !tbUmbuchPolterBis.DbField.IsEmpty))
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Angaben zu ungenau, Umbuchung nicht möglich!"));
                            // Focus returns to the source Los box only when its Page differs from
                            // 32768.
                            if (tbUmbuchLosVon.Page != 32768)
                                tbUmbuchLosVon.Focus();
                            return;
                        }

                    //pruefen, ob Los vorhanden ist
                    if (tbUmbuchLosBis.DbField.IsEmpty == false)
                    {
                        // A non-empty target Los must exist in dsLosdaten. An empty one skips this
                        // check.
                        Globals.theApp.dsLosdaten.MoveFirst();
                        while (!Globals.theApp.dsLosdaten.Eof)
                        {
                            if (tbUmbuchLosBis.DbField.lVal == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                                break;
                            Globals.theApp.dsLosdaten.MoveNext();
                        }
                        if (Globals.theApp.dsLosdaten.Eof == true)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Los nicht vorhanden, Umbuchung nicht möglich!"));
                            tbUmbuchLosBis.Focus();
                            return;
                        }
                    }

                    //pruefen, ob bis-Polter vorhanden ist
                    if (tbUmbuchPolterBis.DbField.IsEmpty == false)
                    {
                        // Without a polter list, dsPolterdaten is first narrowed to the current
                        // file and the target Los, so the scan only finds polters of that Los.
                        // With a polter list, the scan uses whatever dsPolterdaten already holds.
                        if (Globals.bPolterListe == false)
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + tbUmbuchLosBis.DbField.lVal);
                        Globals.theApp.dsPolterdaten.MoveFirst();
                        while (!Globals.theApp.dsPolterdaten.Eof)
                        {
                            if (tbUmbuchPolterBis.DbField.lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                                break;
                            Globals.theApp.dsPolterdaten.MoveNext();
                        }
                        // Reaching Eof means the target polter is new. Declining creation returns
                        // to the box. NewPolter returns false when it has opened FormPolter for
                        // editing, and then the rebooking stops here.
                        if (Globals.theApp.dsPolterdaten.Eof == true)//neuer polter
                        {
                            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Umbuchung", "Polter unter 'Ändern auf' existiert nicht! Polter nun neu anlegen?")) == DialogResult.No)
                            {
                                tbUmbuchPolterBis.Focus();
                                return;
                            }
                            else//neu_anlegen
                            {
                                // After NewPolter succeeds, dsPolterdaten stands on the new record
                                // (MoveLast), so the group check below reads that record. That
                                // record's GRUPPE was just set to tcGRUPPE[0].
                                if (NewPolter() == false)
                                    return;
                            }
                        }
                        //pruefen, ob Polter zum Holzplatz oder Mantel gehoert
                        if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty == false)
                            if (Globals.theApp.dsPolterdaten.Load("GRUPPE").strVal != Globals.tcGRUPPE[0])
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Polter wird in anderer Erfassungsart verwendet, Umbuchung nicht möglich!"));
                                tbUmbuchPolterBis.Focus();
                                return;
                            }
                    }

                    // Reached only after all checks passed, with the target polter's record
                    // current in dsPolterdaten.
                    Umbuchung();
                    break;

                // Licence settings (5) and the second settings variant (13). Only job 5 checks the
                // main product key. Both jobs check tbPRODUCTKEYGEO.
                case 5: //aendern Einstellungen
                case 13: //aendern pdf-Einstellungen
                    if (Hilf == 5)
                    {
                        string tcHeader = "";
                        // With bGeoViewerOrig set, every licence message gets the configured
                        // program name plus ": " in front.
                        if (Globals.theApp.bGeoViewerOrig)
                        {
                            tcHeader = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": ";
                        }
                        if (tbPRODUCTKEY.Enabled && tbPRODUCTKEY.DbField.IsEmpty == false)
                        {
                            // Keys are compared with all spaces removed and in upper case, so
                            // lower-case entries with spaces still match either key from
                            // ClassDbAppBase. A match is stored under LIC3 and also passed to
                            // WriteRegistryLicense.
                            if (tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper() == ClassDbAppBase.GetLicenseKey())
                            {
                                Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper());
                                Globals.theApp.ShowMessageOk(tcHeader + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                                Globals.theApp.WriteRegistryLicense();
                            }
                            else if (tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper() == ClassDbAppBase.GetLicenseKeyJalrofen())
                            {
                                Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper());
                                Globals.theApp.ShowMessageOk(tcHeader + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                                Globals.theApp.WriteRegistryLicense();
                            }
                            else if (tbPRODUCTKEY.DbField.GetNoSpacesValue() == "473830" || tbPRODUCTKEY.DbField.GetNoSpacesValue() == "47380")
                            {
                                Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue());
                                string tcTmp;
                                // The value in tbPRODUCTKEYGEO is captured before InitDialog and
                                // written back afterwards, so a second key entered in the same
                                // pass is still in the box for the check below.
                                tcTmp = tbPRODUCTKEYGEO.DbField.GetNoSpacesValue();
                                InitDialog();
                                tbPRODUCTKEYGEO.SetValue(tcTmp);

                                Globals.theApp.ShowMessageOk(tcHeader + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Hinweis wird bis Ablauf nicht angezeigt."));
                                Globals.theApp.WriteRegistryLicense();
                            }
                            else
                            {
                                // An invalid main key returns before the second key is looked at,
                                // so nothing from this pass is stored.
                                Globals.theApp.ShowMessageOk(tcHeader + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ungültig!"));
                                tbPRODUCTKEY.Focus();
                                return;
                            }
                        }
                    }
                    // The second key is checked only when it is filled in and its box is enabled.
                    // If not, the dialog just returns to oldForm.
                    if (tbPRODUCTKEYGEO.DbField.IsEmpty == false && tbPRODUCTKEYGEO.Enabled)
                    {
                        // Four values from Globals are accepted for this key, again compared
                        // without spaces and in upper case. An accepted key or code clears
                        // Globals.geoviewererror.
                        if (tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicense
                            || tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseplus
                            || tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseJalrofen
                            || tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseplusJalrofen)
                        {
                            Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                            Globals.geoviewererror = null;
                        }
                        else if (tbPRODUCTKEYGEO.DbField.GetNoSpacesValue() == "473830" || tbPRODUCTKEYGEO.DbField.GetNoSpacesValue() == "47380")
                        {
                            Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Hinweis wird bis Ablauf nicht angezeigt."));
                            Globals.geoviewererror = null;
                        }
                        else
                        {
                            Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ungültig!"));
                            tbPRODUCTKEYGEO.Focus();
                            return;
                        }
                        // The stored value is the raw box text trimmed only at both ends, not the
                        // space-stripped upper-case form used for the comparison.
                        Globals.theApp.WriteKonfig("LIC_GV", tbPRODUCTKEYGEO.Text.Trim());
                        Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));
                        // After a valid second key the program ends instead of returning to a
                        // form, so the new setting takes effect on the next start.
                        Globals.theApp.ProgrammBeenden();
                    }
                    else
                        Globals.theApp.SwitchToForm(Globals.theApp.oldForm);
                    break;

                // Header jobs 7 to 9 keep their values in dsKopfdaten, so saving that dataset is
                // all that is needed before returning to the print menu.
                case 7://firmenkopf
                case 8:
                case 9:
                    base.Focus();
                    Globals.theApp.dsKopfdaten.SaveDs();
                    Globals.theApp.SwitchToForm("FormAusdrMenu");
                    break;
                case 10://abschlusstext
                case 11://firmenkopf
                    base.Focus();

                    // Job 10 writes three closing-text lines and job 11 writes five header lines
                    // into their XML nodes. The nodes are then persisted by SaveXml.
                    if (Hilf == 10)//abschlusstext
                    {
                        node_ausdruck_abschlusstext_text1.InnerText = tbZeile1.DbField.GetNoSpacesValue();
                        node_ausdruck_abschlusstext_text2.InnerText = tbZeile2.DbField.GetNoSpacesValue();
                        node_ausdruck_abschlusstext_text3.InnerText = tbZeile3.DbField.GetNoSpacesValue();
                    }
                    if (Hilf == 11)//firmenkopf
                    {
                        node_ausdruck_firmenkopf_text1.InnerText = tbZeile1.DbField.GetNoSpacesValue();
                        node_ausdruck_firmenkopf_text2.InnerText = tbZeile2.DbField.GetNoSpacesValue();
                        node_ausdruck_firmenkopf_text3.InnerText = tbZeile3.DbField.GetNoSpacesValue();
                        node_ausdruck_firmenkopf_text4.InnerText = tbZeile4.DbField.GetNoSpacesValue();
                        node_ausdruck_firmenkopf_text5.InnerText = tbZeile5.DbField.GetNoSpacesValue();
                    }
                    Globals.SaveXml();
                    Globals.theApp.SwitchToForm("FormAusdrMenu");
                    break;
                // Writes the surcharge or discount entry at index iZuAbschlag. Aktiv is stored as
                // the string "True" or "False". The form does not switch here; MoveNext is called
                // instead.
                case 12: //zuabschlaege
                    base.Focus();

                    node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Aktiv").InnerText = chbZuAbAktiv.Checked ? "True" : "False";
                    node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Name").InnerText = tbZuAbName.DbField.GetNoSpacesValue();
                    node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Wert").InnerText = tbZuAbWert.DbField.GetNoSpacesValue();


                    Globals.SaveXml();
                    MoveNext();
                    break;

                case 15: //ausdruckeinstellungen
                case 16: //ausdruckeinstellungen
                    // Each print setting is written only when its box is filled. A missing element
                    // is created under node_einstellungen first, and an empty box leaves the
                    // stored value unchanged.
                    if (tbAusdruckDrucker.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck-Drucker");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText = tbAusdruckDrucker.DbField.GetNoSpacesValue();
                    }
                    if (tbAusdruckPort.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Port") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck-Port");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText = tbAusdruckPort.DbField.GetNoSpacesValue();
                    }

                    if (tbAusdruckBaud.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Baud") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck-Baud");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText = tbAusdruckBaud.DbField.GetNoSpacesValue();
                    }
                    if (tbAusdruckAnzeige.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck_anzeigen") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck_anzeigen");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck_anzeigen").InnerText = tbAusdruckAnzeige.DbField.GetNoSpacesValue();
                        // The in-memory flag becomes true only for the exact text "Ja". Any other
                        // non-empty value turns it off.
                        Globals.theApp.bAusdruckAnzeigen = node_einstellungen.SelectSingleNode("Ausdruck_anzeigen").InnerText == "Ja";
                    }
                    if (tbAusdruckVariante.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Variante") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck-Variante");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck-Variante").InnerText = tbAusdruckVariante.DbField.GetNoSpacesValue();
                    }
                    if (tbAusdruckPolterdaten.DbField.IsEmpty == false)
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten") == null)
                        {
                            XmlElement emailnewkonf = Globals.doc.CreateElement("Ausdruck-Polterdaten");
                            node_einstellungen.AppendChild(emailnewkonf);
                        }
                        node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten").InnerText = tbAusdruckPolterdaten.DbField.GetNoSpacesValue();
                    }

                    Globals.SaveXml();
                    // Job 15 returns to FormFmenu and job 16 to FormAusdrMenu.
                    if (Hilf == 15)
                        Globals.theApp.SwitchToForm("FormFmenu");
                    if (Hilf == 16)
                        Globals.theApp.SwitchToForm("FormAusdrMenu");
                    break;
                // Fetches a polter list from the remote service configured in Globals, filtered by
                // polter number and date range. An empty box sends null for that filter.
                case 17: //Liste der Holzpolter
                    //netlogistik-polterliste
                    string tcPolterNr;

                    tcPolterNr = null;
                    if (tbLISTE2.DbField.IsEmpty == false)
                    {
                        tcPolterNr = tbLISTE2.DbField.GetNoSpacesValue();
                    }
                    DateTime? date_von;
                    date_von = null;
                    DateTime? date_bis;
                    date_bis = null;
                    string tcDatum;

                    tcDatum = tbDATUM_VON.DbField.GetNoSpacesValue();
                    if (tcDatum != "")
                    {
                        // CheckDatum may rewrite the date string. The normalised text is written
                        // back to the box and then parsed with the de-DE culture, so it is read as
                        // day.month.year.
                        if (Globals.theApp.CheckDatum(ref tcDatum) == false)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                            tbDATUM_VON.Focus();
                            return;
                        }
                        tbDATUM_VON.SetValue(tcDatum);
                        date_von = DateTime.Parse(tbDATUM_VON.DbField.GetNoSpacesValue(), new System.Globalization.CultureInfo("de-DE", false));
                    }
                    tcDatum = tbDATUM_BIS.DbField.GetNoSpacesValue();
                    if (tcDatum != "")
                    {
                        if (Globals.theApp.CheckDatum(ref tcDatum) == false)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                            tbDATUM_BIS.Focus();
                            return;
                        }
                        tbDATUM_BIS.SetValue(tcDatum);
                        date_bis = DateTime.Parse(tbDATUM_BIS.DbField.GetNoSpacesValue(), new System.Globalization.CultureInfo("de-DE", false));
                    }


                    try
                    {
                        Globals.theApp.ShowWaitCursor(true);
                        // The binding uses transport security only when the configured server
                        // address is https. Plain http gets no security mode.
                        EndpointAddress ea = new EndpointAddress(Globals.netlogistikServer);
                        BasicHttpBinding customBinding = new BasicHttpBinding(ea.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                        // Raises the received message limit to 10,000,000 bytes so a large polter
                        // list fits into one reply.
                        customBinding.MaxReceivedMessageSize = 10000000;
                        ServiceClient client = new ServiceClient(customBinding, ea);
                        string strErr = "";
                        string tcData = "";
                        DataSet dataSet = null;
                        // The reply is returned through the ref parameters. Only tcData is passed
                        // on, as XML text for FormSelPolter.
                        client.GetPolterList(Globals.netlogistikUsername, Globals.netlogistikPassword, tcPolterNr, date_von, date_bis, ref dataSet, ref tcData, ref strErr);
                        client.Close();
                        Globals.theApp.ShowWaitCursor(false);
                        // FormSelPolter is created on first use. Hilf 99 and xmlPolter are set
                        // before the switch so the form shows the downloaded list.
                        if (Globals.theApp.formSelPolter == null)
                            Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                        Globals.theApp.formSelPolter.Hilf = 99;
                        Globals.theApp.formSelPolter.xmlPolter = tcData;
                        Globals.theApp.SwitchToForm("FormSelPolter");
                    }
                    catch (Exception ex)
                    {
                        // Any failure, from the address to the call itself, turns off the wait
                        // cursor and shows the exception text. The dialog stays open.
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk("Netlogistik-Fehler:\n" + ex.Message);
                    }
                    break;
                // Camera settings. tbAusdruckPath holds the camera path, and tbAusdruckPort is
                // reused for the photo resolution.
                case 18: //kamera
                    Globals.theApp.WriteKonfig("KAMERA", tbAusdruckPfad.DbField.GetNoSpacesValue());
                    string strFotoOld;
                    strFotoOld = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;
                    // The resolution is written to the XML and parsed only when it differs from
                    // the stored Foto-Aufloesung text.
                    if (tbAusdruckPort.DbField.GetNoSpacesValue() != strFotoOld)
                    {
                        Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText = tbAusdruckPort.DbField.GetNoSpacesValue();
                        Globals.SaveXml();
                        Globals.theApp.strFotoAufloesung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;

                        // Any value other than "maximal" is split at the first 'x', matched
                        // case-insensitively. For example, "1280x960" gives width 1280 and height
                        // 960.
                        if (Globals.theApp.strFotoAufloesung != "maximal")
                        {
                            int iPos;
                            iPos = Globals.theApp.strFotoAufloesung.ToLower().IndexOf('x');
                            if (iPos > -1)
                            {
                                Globals.theApp.iFotoWidth = Globals.theApp.ConvertToInt(Globals.theApp.strFotoAufloesung.Substring(0, iPos));
                                Globals.theApp.iFotoHeight = Globals.theApp.ConvertToInt(Globals.theApp.strFotoAufloesung.Substring(iPos + 1, Globals.theApp.strFotoAufloesung.Length - iPos - 1));
                            }
                            else
                                Globals.theApp.strFotoAufloesung = "maximal";
                        }
                    }
                    // KAMERA-AUFLÖSUNG is written on every Enter, even when the resolution did not
                    // change.
                    Globals.theApp.WriteKonfig("KAMERA-AUFLÖSUNG", tbAusdruckPort.DbField.GetNoSpacesValue());
                    Globals.theApp.SwitchToForm("FormFmenu");
                    break;

            }
        }
        /// <summary>
        /// Leaves the dialog without saving, going to the form that belongs to the current Hilf.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {

            switch (Hilf)
            {

                case 1://auswählen Datei
                    // Setting id_Waldort to -2 before the file or shell selection opens is the
                    // same step FormHolz takes before opening its selection forms.
                    Globals.theApp.id_Waldort = -2;
                    Globals.theApp.SwitchToForm("FormSelFile");
                    break;
                case 14://auswählen mantel Datei
                    Globals.theApp.id_Waldort = -2;
                    Globals.theApp.SwitchToForm("FormSelMantel");
                    break;
                case 2://sel losholz

                    Globals.theApp.SwitchToForm("FormHolz");
                    break;
                case 3://sel mantel

                    Globals.theApp.SwitchToForm("FormMantel");
                    break;
                case 4: //Schnelle Umbuchung/Suchen
                    Globals.theApp.SwitchToForm("FormHolz");
                    break;
                case 5: //aendern Einstellungen
                case 13: //Einstellungen abgeschlossen
                    Globals.theApp.SwitchToForm(Globals.theApp.oldForm);
                    break;
                case 6: //Umbuchung Polter
                    Globals.theApp.SwitchToForm("FormHolz");
                    break;
                case 7://firmenkopf
                case 8://datum/zeit
                case 9:
                case 10://abschlusstext
                case 11://firmenkopf
                case 12://zuabschlaege
                    Globals.theApp.SwitchToForm("FormAusdrMenu");
                    break;
                case 15: //ausdruckeinstellungen
                    Globals.theApp.SwitchToForm("FormFmenu");
                    break;
                case 16: //ausdruckeinstellungen
                    Globals.theApp.SwitchToForm("FormAusdrMenu");
                    break;
                case 17: //netlogistik-Bestellung
                    Globals.theApp.SwitchToForm("FormSelFile");
                    break;
                case 18: //kamera
                    Globals.theApp.SwitchToForm("FormFmenu");
                    break;
                // Closing the preview returns to the form that opened it. When that was the
                // overview itself, its Hilf decides the target: values below 3 go to FormHolz,
                // others to FormMantel. The target's Hilf is reset to 0 in each case.
                case 19: //vorschau
                    if (Globals.theApp.oldForm == Globals.theApp.formUebersicht)
                        if (Globals.theApp.formUebersicht.Hilf < 3)
                        {
                            Globals.theApp.formHolz.Hilf = 0;
                            Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
                        }
                        else
                        {
                            Globals.theApp.formMantel.Hilf = 0;
                            Globals.theApp.SwitchToForm(Globals.theApp.formMantel);
                        }

                    else
                    {
                        Globals.theApp.oldForm.Hilf = 0;
                        Globals.theApp.SwitchToForm((FormBase)Globals.theApp.oldForm);
                    }


                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates the target polter typed in tbUmbuchPolterBis. It returns false only when it has
        /// switched to FormPolter so the user can edit the new polter. A number of 0 or null, or a
        /// polter that already exists, returns true without changes.
        /// </summary>
        private bool NewPolter()
        {
            long? tnPolterNo;
            DateTime ldDatum;

            tnPolterNo = (long?)tbUmbuchPolterBis.DbField.lVal;

            if (tnPolterNo != 0 && tnPolterNo != null)
            {
                // Without a polter list, the dataset is narrowed to the current file and target
                // Los, and that Los text becomes Globals.strPolterListe.
                if (Globals.bPolterListe == false)
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + tbUmbuchLosBis.DbField.lVal);
                    Globals.strPolterListe = tbUmbuchLosBis.DbField.GetNoSpacesValue();
                }
                Globals.theApp.dsPolterdaten.MoveFirst();
                long? id;

                id = 0;
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    id = Globals.theApp.dsPolterdaten.Identity;
                    if (tnPolterNo == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                        break;
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                // Only when no record has this number: LAST is cleared on every existing polter
                // first, so the new one becomes the only record with LAST = 1.
                if (Globals.theApp.dsPolterdaten.Eof == true)
                {
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                    // The fields are filled while the cursor stands past the last record after the
                    // clearing loop. The new polter belongs to tcGRUPPE[0], so the group check in
                    // btEnter_Click accepts it. LOS is set only when no polter list is in use.
                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    if (Globals.bPolterListe == false)
                        Globals.theApp.dsPolterdaten.Field("LOS").lVal = tbUmbuchLosBis.DbField.lVal;
                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = tnPolterNo;

                    Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1;
                    ldDatum = DateTime.Now;
                    // DATUM is stored as text, with day and month padded to two digits and the
                    // year to four, joined by dots.
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", ldDatum.Day, ldDatum.Month, ldDatum.Year);
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;

                    // Konfig and PresetPolter are called before SaveDs, so any values they place
                    // in the current record are stored with it.
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();
                    Globals.theApp.dsPolterdaten.SaveDs();

                    Globals.theApp.FillPolter();

                    // MoveLast puts the cursor on the new record, whose Identity is used below.
                    Globals.theApp.dsPolterdaten.MoveLast();

                    // iFragePolter 1 always opens the new polter for editing, 0 asks first, and
                    // any other value never opens it. When it opens, the new id is stored as
                    // SEL_POL in dsKopfdaten and FormPolter is shown in mode 4.
                    if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                        Globals.theApp.dsKopfdaten.SaveDs();
                        Globals.theApp.SwitchToForm("FormPolter", 4);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
