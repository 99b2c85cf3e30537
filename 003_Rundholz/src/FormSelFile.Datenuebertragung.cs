/*
 * Sends, receives and marks lists for transfer on the list-selection form. Due walks the header
 * dataset and handles each record whose DU_MARK is set. For each one it builds a single XML
 * document from the header and its dependent tables. It then copies that file to export folders or
 * SMB targets, uploads it by FTP, or sends it to the Netlogistik service, and afterwards updates
 * the header's transfer counters. btDueMark_Click sets or clears the mark that Due later reads,
 * btEmpfangen_Click imports XML files from the import folder, and the paging buttons move the grid
 * selection one visible page at a time. All these methods share the cursor and filter state of the
 * datasets in Globals.theApp, so Due must restore the row index after each filtered export.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.ServiceModel;
using System.Collections.Generic;
using System.Text;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using Sense;

namespace Rundholz
{
	public partial class FormSelFile : FormKeyb
	{

		/// <summary>
		/// Walks every header record and exports each marked one. When bEmail is true, only the XML
		/// file in temppath is written and the counters are updated; copying, uploading and the
		/// final message are skipped. Any error shows a message, reinitialises the dialog and
		/// abandons the remaining lists, while lists already handled keep their updated counters.
		/// </summary>
		private void Due(bool bEmail, bool zip)
		{

			Globals.theApp.ShowWaitCursor(true);

			// Counts marked lists, so the automatic backup runs only once before the first export
			// and the final message can tell "nothing marked" from success.
			int count_mark = 0;

			Globals.theApp.dsKopfdaten.MoveFirst();

			while (!Globals.theApp.dsKopfdaten.Eof)
			{

				// A non-empty DU_MARK ("A" or "N", as set by btDueMark_Click) marks the list for
				// transfer.
				if (Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue() != "")
				{

					if ((count_mark == 0) && (Globals.theApp.bAutoBackup))
					{
						Globals.theApp.Sichern(true, "_Auto_Send");
					}

					count_mark++;

					// Reset with a filter changes the dataset's rows, so the index is saved here
					// and restored after Reset(null); otherwise MoveNext would continue from the
					// wrong record.
					int iRowIndex = Globals.theApp.dsKopfdaten.Index;

					// Filters the header dataset down to this one record, so WriteXml writes only
					// the list being transferred.
					Globals.theApp.dsKopfdaten.Reset("identity_id = " + Globals.theApp.dsKopfdaten.Identity);

					// Datenexport...
					try
					{
						Globals.theApp.dsKopfdaten.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
					}
					catch (Exception ex)
					{
						// Clears the filter before returning so the dialog is rebuilt from the
						// full header dataset.
						Globals.theApp.ShowWaitCursor(false);
						Globals.theApp.ShowMessageOk(ex.Message);
						Globals.theApp.dsKopfdaten.Reset(null);
						InitDialog();
						return;
					}

					Globals.theApp.dsKopfdaten.Reset(null);
					Globals.theApp.dsKopfdaten.Index = iRowIndex;

					StreamReader fileInput = new StreamReader(System.IO.Path.Combine(Globals.temppath, "temp.xml"), System.Text.Encoding.UTF8);
					XmlDocument xmlDocNew = new XmlDocument();

					xmlDocNew.Load(fileInput);
					fileInput.Close();


					// Replacing "Dataset>" renames both the opening and the closing root tag, for
					// example <Dataset> becomes <Liste> and </Dataset> becomes </Liste>. The later
					// lookups of "Liste" depend on this.
					Globals.theApp.RemoveXmlTags(ref xmlDocNew);
					xmlDocNew.InnerXml = xmlDocNew.InnerXml.Replace("Dataset>", "Liste>");

					// Each call passes the header's mark ("A" or "N") and an extra filter clause.
					// The price table adds " AND Preis IS NOT NULL" to leave out rows without a
					// price.
					ExportTable(Globals.theApp.dsLosdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsPolterdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsWaldortdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsNFdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsHolzdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsManteldaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");

					// The height table is exported only when it exists in the database.
					if (Globals.theApp.dsHoehedaten.TableExists())
					{
						ExportTable(Globals.theApp.dsHoehedaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					}

					ExportTable(Globals.theApp.dsSektionsdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsVorbeldaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
					ExportTable(Globals.theApp.dsPreisdaten, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), " AND Preis IS NOT NULL");
					ExportTable(Globals.theApp.dsGeoobjekte, ref xmlDocNew, Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");


					// The temp file is no longer needed because its content now lives in
					// xmlDocNew.
					System.IO.File.Delete(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

					XmlNode newAttr = xmlDocNew.CreateNode(XmlNodeType.Element, "DU_Struktur", "");
					newAttr.InnerText = Globals.due_struktur;
					xmlDocNew.DocumentElement.InsertBefore(newAttr, xmlDocNew.DocumentElement.FirstChild);

					// Both nodes are inserted before the first child, so the final order is
					// Version, then DU_Struktur, then the exported data.
					newAttr = xmlDocNew.CreateNode(XmlNodeType.Element, "Version", "");
					newAttr.InnerText = Globals.theApp.GetAssemblyVersion();
					xmlDocNew.DocumentElement.InsertBefore(newAttr, xmlDocNew.DocumentElement.FirstChild);

					string exportPath;
					// The file name is the LISTE value plus a 14-digit local timestamp, such as
					// "<LISTE>_yyyyMMddHHmmss.xml". Two exports of the same list in the same
					// second would share a name.
					exportPath = System.IO.Path.Combine(Globals.temppath, Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml");
					exportPath = System.IO.Path.GetFullPath(exportPath);
					xmlDocNew.Save(exportPath);


					// File zu Zielpfad kopieren...
					if (!bEmail)
					{
						try
						{
							if ((Globals.exportpath != null) && (!Globals.exportpath.ToLower().Contains("smb://")))
							{
								Directory.CreateDirectory(Globals.exportpath);
							}
							 
							// When the export folder is the temp folder, the file is already in
							// place and nothing is copied.
							if (Globals.exportpath != Globals.temppath)
							{	
								if(Globals.exportpath.ToLower().Contains("smb://"))
								{
									Globals.theApp.CopyFileToSmb(exportPath, Globals.exportpath);
								}
								else
								{
									ClassApp.FileCopy(exportPath, System.IO.Path.Combine(Globals.exportpath, System.IO.Path.GetFileName(exportPath)), true);
									ClearExport();
								}
							}
						}
						catch
						{
							// Every failure in this block is reported as a directory-creation
							// error, with "xxx" replaced by the export path.
							Globals.theApp.ShowWaitCursor(false);
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.exportpath));
							Globals.theApp.dsKopfdaten.Reset(null);
							InitDialog();
							return;
						}

						// Fotos kopieren...
						if ((!Globals.bNetlogistikDue) && (!Globals.bFtpDue) && (Globals.fotoexportpath != null))
						{

							// Photos are copied only for plain folder transfer (neither
							// Netlogistik nor FTP) and only when a photo export path is set. They
							// are read from a subfolder of fotopath named after the list.
							DirectoryInfo fotodir = new DirectoryInfo(System.IO.Path.Combine(Globals.fotopath, Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));

							// Photos are tied to piles, so without a Polterdaten section in the
							// export there is nothing to match.
							if ((fotodir.Exists) && (xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten") != null))
							{

								for (int i = 0; i < xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter").Count; i++)
								{

									XmlNode polterNode = xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter")[i];

									// A photo belongs to a pile when the pile's UUID appears
									// between two '#' characters. For a UUID "abc", "P1#abc#2.jpg"
									// matches but "P1abc2.jpg" does not.
									FileInfo[] fiJpgs = fotodir.GetFiles("*#" + polterNode.SelectSingleNode("UUID").InnerText + "#*.jpg");

									if (fiJpgs.Length > 0)
									{

										foreach (FileInfo fiJpg in fotodir.GetFiles("*#" + polterNode.SelectSingleNode("UUID").InnerText + "#*.jpg"))
										{

											try
											{												
												if ((Globals.fotoexportpath != null) && (!Globals.fotoexportpath.ToLower().Contains("smb://")))
												{
													Directory.CreateDirectory(Globals.fotoexportpath);
												}

											}
											catch
											{
												Globals.theApp.ShowWaitCursor(false);
												Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotoexportpath));
												Globals.theApp.dsKopfdaten.Reset(null);
												InitDialog();
												return;
											}

											try
											{
												if (Globals.fotoexportpath.ToLower().Contains("smb://"))
												{
													Globals.theApp.CopyFileToSmb(fiJpg.FullName, Globals.fotoexportpath);
												}
												else
												{
													// Overwrites a photo of the same name that already
													// exists in the target folder.
													fiJpg.CopyTo(System.IO.Path.Combine(Globals.fotoexportpath, fiJpg.Name), true);
												}
											}
											catch (Exception ex)
											{
												Globals.theApp.ShowWaitCursor(false);
												Globals.theApp.ShowMessageOk(ex.Message);
												Globals.theApp.dsKopfdaten.Reset(null);
												InitDialog();
												return;
											}
										}
									}
								}
							}
						}

						// DÜ-Kopie...
						try
						{

							// The second export copy is optional (exportpath2 null means none).
							// Directory creation has its own error message, and any later failure
							// is reported as missing access to the Export2 folder.
							if (Globals.exportpath2 != null)
							{
								try
								{

								    if(!Globals.exportpath2.ToLower().Contains("smb://"))
									{
										Directory.CreateDirectory(Globals.exportpath2);
									}

								}
								catch (Exception)
								{
									Globals.theApp.ShowWaitCursor(false);
									Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.exportpath2));
									Globals.theApp.dsKopfdaten.Reset(null);
									InitDialog();
									return;
								}

								// As with the first target, no copy is made when exportpath2
								// equals temppath.
								if (Globals.exportpath2 != Globals.temppath)
								{
									if(Globals.exportpath2.ToLower().Contains("smb://"))
									{		
										Globals.theApp.CopyFileToSmb(exportPath, Globals.exportpath2);	
									}
									else
									{
										ClassApp.FileCopy(exportPath, System.IO.Path.Combine(Globals.exportpath2, System.IO.Path.GetFileName(exportPath)), true);
										ClearExport2();
									}								
								}
							}
						}
						catch (Exception)
						{
							Globals.theApp.ShowWaitCursor(false);
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "DÜ-Kopie nicht möglich, da kein Zugriff auf Export2-Verzeichnis!"));
							Globals.theApp.dsKopfdaten.Reset(null);
							InitDialog();
							return;
						}


						// The FTP upload sends the export file, then matching printouts and
						// photos, and finally deletes the local export. An empty target directory
						// string means the FTP root, and a null print or photo directory skips
						// that kind of file.
						if (Globals.bFtpDue)
						{
							// FTP-Sync...
							try
							{

								if (Globals.ftpFilesDir == "")
								{
									FtpUpload(System.IO.Path.GetFileName(exportPath), exportPath);
								}
								else
								{
									FtpUpload(Globals.ftpFilesDir + "/" + System.IO.Path.GetFileName(exportPath), exportPath);
								}


								if (Globals.ftpPrintDir != null)
								{
									// Printouts are matched by three patterns built from the list
									// name. For a list "A7", "A7.pdf", "A7_1.pdf" and "A7-x.pdf"
									// all match.
									DirectoryInfo aDir = new DirectoryInfo(Globals.ausdruckpath);
									if (aDir.Exists)
									{
										foreach (FileInfo fi in aDir.GetFiles(Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ".*"))
										{
											if (Globals.ftpPrintDir == "")
											{
												FtpUpload(fi.Name, fi.FullName);
											}
											else
											{
												FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
											}
										}
										foreach (FileInfo fi in aDir.GetFiles(Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "_*.*"))
										{
											if (Globals.ftpPrintDir == "")
											{
												FtpUpload(fi.Name, fi.FullName);
											}
											else
											{
												FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
											}
										}
										foreach (FileInfo fi in aDir.GetFiles(Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "-*.*"))
										{
											if (Globals.ftpPrintDir == "")
											{
												FtpUpload(fi.Name, fi.FullName);
											}
											else
											{
												FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
											}
										}

									}
								}

								if (Globals.ftpFotoDir != null)
								{

									// Photos are matched by pile UUID in the same way as the
									// folder copy above.
									DirectoryInfo fotodir = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
									if ((fotodir.Exists) && (xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten") != null))
									{

										for (int i = 0; i < xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter").Count; i++)
										{
											XmlNode polterNode = xmlDocNew.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter")[i];
											FileInfo[] fiJpgs = fotodir.GetFiles("*#" + polterNode.SelectSingleNode("UUID").InnerText + "#*.jpg");
											if (fiJpgs.Length > 0)
											{
												foreach (FileInfo fiJpg in fotodir.GetFiles("*#" + polterNode.SelectSingleNode("UUID").InnerText + "#*.jpg"))
												{
													if (Globals.ftpFotoDir == "")
													{
														FtpUpload(fiJpg.Name, fiJpg.FullName);
													}
													else
													{
														FtpUpload(Globals.ftpFotoDir + "/" + fiJpg.Name, fiJpg.FullName);
													}
												}
											}
										}
									}
								}

								System.IO.File.Delete(exportPath);


							}
							catch (Exception ex)
							{
								// The local export is deleted on failure as well, so a retry
								// writes a fresh file with a new timestamp.
								System.IO.File.Delete(exportPath);
								Globals.theApp.ShowWaitCursor(false);
								Globals.theApp.ShowMessageOk(ex.Message);
								Globals.theApp.dsKopfdaten.Reset(null);
								InitDialog();
								return;
							}
						}

						// Netlogistik...
						if (Globals.bNetlogistikDue)
						{
							// Upload...
							try
							{
								// Transport security is used only for an https address; any other
								// scheme runs without security.
								EndpointAddress endpointAddress = new EndpointAddress(Globals.netlogistikServer);
								BasicHttpBinding binding = new BasicHttpBinding(endpointAddress.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
								ServiceClient serviceClient = new ServiceClient(binding, endpointAddress);

								string strReturn = "";

								// Sends the whole export document as a string. strReturn receives
								// the service's message, which is shown when the upload fails.
								bool uploadSuccess = serviceClient.UploadPolter(Globals.netlogistikUsername, Globals.netlogistikPassword, null, xmlDocNew.InnerXml, ref strReturn);

								serviceClient.Close();

								// Returning here skips the counter update below, so the list stays
								// marked and can be sent again.
								if (!uploadSuccess)
								{
									Globals.theApp.ShowWaitCursor(false);

									if (strReturn == "")
									{
										strReturn = Globals.theApp.GetKonfigString("Listenauswahl", "Upload fehlgeschlagen (keine Fehlerbeschreibung von Netlogistik erhalten)");

									}

									Globals.theApp.ShowMessageOk("Netlogistik: " + strReturn);
									InitDialog();
									return;
								}
							}
							catch (Exception ex)
							{
								Globals.theApp.ShowWaitCursor(false);
								Globals.theApp.ShowMessageOk(ex.Message);
								InitDialog();
								return;
							}
						}
						// Removes the local export unless it lives in the export folder itself.
						// After an FTP upload the file is already gone; File.Delete does not throw
						// for a missing file.
						if (Globals.exportpath != Globals.temppath)
						{
							System.IO.File.Delete(exportPath);
						}
					}

					// Runs only after the transfer succeeded: it clears the mark and increments
					// DU_ANZAHL. DU_STAT moves from 0 to 1 and from 2 to 3, and any other value
					// stays unchanged.
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "";
					Globals.theApp.dsKopfdaten.Field("DU_ANZAHL").lVal = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Field("DU_ANZAHL").lVal) + 1;
					if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Field("DU_STAT").lVal) == 0)
					{
						Globals.theApp.dsKopfdaten.Field("DU_STAT").lVal = 1;
					}
					else if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Field("DU_STAT").lVal) == 2)
					{
						Globals.theApp.dsKopfdaten.Field("DU_STAT").lVal = 3;
					}

					Globals.theApp.dsKopfdaten.SaveDs();
				}

				Globals.theApp.dsKopfdaten.MoveNext();
			}

			// Reached only when no error returned early. The success message prefers Netlogistik
			// over FTP over plain transfer, matching which flags are set.
			Globals.theApp.ShowWaitCursor(false);
			if (!bEmail)
			{

				if (count_mark == 0)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Bitte zuerst Liste zur DÜ markieren!"));
				}
				else
				{

					if (Globals.bNetlogistikDue)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Netlogistik-Upload erfolgreich abgeschlossen!"));
					}
					else if (Globals.bFtpDue)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "FTP-Upload erfolgreich abgeschlossen!"));
					}
					else
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "DÜ erfolgreich abgeschlossen!"));
					}

				}

			}

			InitDialog();

		}


		/// <summary>
		/// Starts a normal transfer rather than the email variant.
		/// </summary>
		public void btSenden_Click(object sender, EventArgs e)
		{
			Due(false, false);
		}

		private void btEmpfangen_Click(object sender, EventArgs e)
		{

			// In Netlogistik mode the button opens the settings form with argument 17 instead of
			// importing files. In FTP mode nothing is imported either.
			if (Globals.bNetlogistikDue)
			{
				Globals.theApp.SwitchToForm("FormEinstellungen", 17);
			}

			if ((!Globals.bNetlogistikDue) && (!Globals.bFtpDue))
			{

				if (Directory.Exists(Globals.importpath))
				{

					try
					{

						bool importsuccess = false;

						DirectoryInfo dir = new DirectoryInfo(Globals.importpath);

						// Each file is deleted only when ImportFile reports success, so failed
						// files stay for another attempt. An exception ends the loop, while files
						// already imported stay deleted.
						foreach (FileInfo fi in dir.GetFiles("*.xml"))
						{
							XmlDocument xmlIn = new XmlDocument();
							xmlIn.Load(fi.FullName);

							if (ImportFile(xmlIn.InnerXml))
							{
								System.IO.File.Delete(fi.FullName);
								importsuccess = true;
							}

						}

						if (importsuccess)
						{
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Import abgeschlossen!"));
						}

					}
					catch (Exception ex)
					{
						Globals.theApp.ShowMessageOk(ex.Message);
					}
				}
				else
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.importpath));
				}

				InitDialog();
			}
		}

		/// <summary>
		/// Toggles the current list's transfer mark. An unmarked list is marked "A" (all data) or
		/// "N" (new data only), and a marked list is unmarked.
		/// </summary>
		private void btDueMark_Click(object sender, EventArgs e)
		{

			if (SetFile())
			{

				//Check ob aktuelle Liste eine der zu markierenden Losdaten separat zur DÜ markiert wurden...
				Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

				// The whole list cannot be marked if any of its lots is marked on its own or has
				// already been sent on its own (DU_ANZAHL > 0).
				while (!Globals.theApp.dsLosdaten.Eof)
				{

					if (Globals.theApp.dsLosdaten.Load("DU_MARK").GetNoSpacesValue() != "")
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Mindestens ein Los ist zur DÜ markiert! Das Markieren der Liste ist nicht möglich!"));
						gridFiles.Focus();
						return;
					}


					if (Globals.theApp.ConvertToInt(Globals.theApp.dsLosdaten.Load("DU_ANZAHL").lVal) > 0)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "DÜ nicht möglich da bereits ein Los einzeln übertragen wurde!"));
						gridFiles.Focus();
						return;
					}


					Globals.theApp.dsLosdaten.MoveNext();
				}


				// due_mark_select holds the user's choice: 0 = unmark, 1 = all, 2 = new, 3 =
				// cancel. due_mark_option holds the resulting mark: 2 = "A", 1 = "N", 0 = none.
				int due_mark_option = 0;
				int due_mark_select = 0;

				//DÜ-Art auswählen...
				if (Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue() == "")
				{


					// iDueMark 3 means the user is asked each time; any other value is used
					// directly as the choice.
					if (Globals.theApp.iDueMark == 3)
					{


						DialogResult dresult = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Listenauswahl", "Bitte wählen Sie die Art der DÜ: ALLE Eingaben oder nur NEUE Eingaben übertragen?"), Globals.theApp.GetKonfigString("Listenauswahl", "Alle"), Globals.theApp.GetKonfigString("Listenauswahl", "Neue"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"), 0);
						if (dresult == DialogResult.Yes) due_mark_select = 1;
						if (dresult == DialogResult.No) due_mark_select = 2;
						if (dresult == DialogResult.Cancel) due_mark_select = 3;
					}
					else
					{
						due_mark_select = Globals.theApp.iDueMark;
					}

					// keine Holzdaten vorhanden: Hinweis anzeigen (aber Übertragung erlauben)...
					if ((due_mark_select == 1) || (due_mark_select == 2))
					{

						string exportDueMark;

						if (due_mark_select == 1)
							exportDueMark = "A";
						else
							exportDueMark = "N";

						// Asks for confirmation only when the wood, coat and section tables all
						// have nothing to export for the chosen mark; answering No aborts.
						if ((!ExportDataExists(Globals.theApp.dsHolzdaten, exportDueMark, "")) && (!ExportDataExists(Globals.theApp.dsManteldaten, exportDueMark, "")) && (!ExportDataExists(Globals.theApp.dsSektionsdaten, exportDueMark, "")) && (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Holzdaten vorhanden. Trotzdem zur DÜ markieren?")) == DialogResult.No))
						{
							gridFiles.Focus();
							return;
						}
					}
				}
				else
				{
					// A list that is already marked is simply unmarked.
					due_mark_select = 0;
				}


				if (due_mark_select == 3)
				{
					gridFiles.Focus();
					return;
				}

				//Listen-DÜ markieren...
				string smark = "";

				// Finds the grid column configured as DU_MARK and updates its cell for the active
				// row, so the grid matches the saved mark without a reload.
				for (int c = 0; c < node_auswahl_liste_felder.Count; c++)
				{
					if (node_auswahl_liste_felder[c].SelectSingleNode("Name").InnerText == "DU_MARK")
					{

						switch (due_mark_select)
						{

							case 0:
								due_mark_option = 0;
								smark = "";
								break;
							case 1:
								due_mark_option = 2;
								smark = "✓";
								break;
							case 2:
								due_mark_option = 1;
								smark = "✓";
								break;

						}

						// When unmarking, the cell shows the number of earlier transfers instead
						// of being left empty, if that number is above zero.
						if (due_mark_option == 0) // Anzahl DÜ anzeigen, wenn Datens vorhanden sind
						{
							if ((Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").lVal > 0) && (Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").lVal != null))
							{
								smark = Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").GetNoSpacesValue();
							}
						}

						gridFiles.Cells[gridFiles.ActiveRowIndex, c].Data = smark;

					}

				}

				// Only the mark is saved here; Due clears it again after a successful transfer.
				if (due_mark_option == 2)
				{
					Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "A";
				}
				else if (due_mark_option == 1)
				{
					Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "N";
				}
				else
				{
					Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "";
				}

				Globals.theApp.dsKopfdaten.SaveDs();
				gridFiles.Focus();

			}
		}

		public void btListendaten_Click(object sender, EventArgs e)
		{
			btEnter_Click(sender, e);
		}


		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			// A page is the number of fully visible rows. With a height of 200 and a row height of
			// 20, the selection moves back 10 rows, or stops at row 0.
			int iCount = gridFiles.Height / gridFiles.RowHeight;
			if ((gridFiles.ActiveRowIndex - iCount) >= 0)
			{
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - iCount;
			}
			else
			{
				gridFiles.ActiveRowIndex = 0;
			}
		}

		private void btEnde_Click(object sender, System.EventArgs e)
		{
			// Moves forward one page, but never past the last row.
			int iCount = gridFiles.Height / gridFiles.RowHeight;
			if ((gridFiles.ActiveRowIndex + iCount) < gridFiles.Rows.Count)
			{
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + iCount;
			}
			else
			{
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
			}
		}


	}
}
