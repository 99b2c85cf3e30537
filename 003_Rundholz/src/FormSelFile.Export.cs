/*
 * Exports one table of the current file into a shared XML export document and prunes old XML files
 * from the import and export folders. ExportTable filters the dataset by the current Kopfdaten
 * identity, the los suffix and the DU_STAT mode. It writes the rows to temp.xml and renames each
 * row element to a fixed export name. It then copies each row into xmldoc, nesting per-Polter
 * child records and, when enabled, Base64 photos. Finally it advances DU_STAT on the exported
 * rows. The three Clear methods each delete at most one file per call, and only once their folder
 * holds more than 100 XML files.
 */
using System;
using OpenNETCF.Windows.Forms;
using Sense;
using Rundholz.Properties;

namespace Rundholz
{
    public partial class FormSelFile : FormKeyb
    {

        /// <summary>
        /// Appends a wrapper element named after ds.TableName to xmldoc's document element, so
        /// xmldoc must already have a root. duemark "A" exports every row of the file; any other
        /// value exports only rows with DU_STAT 0 or 2. los is appended verbatim right after the
        /// identity value, so it must be empty or continue the filter expression.
        /// </summary>
        public void ExportTable(ClassDbDataset ds, ref System.Xml.XmlDocument xmldoc, string duemark, string los)
        {
            
            // Height and section datasets export only their ID_TYPE = 2 rows as top-level records;
            // their ID_TYPE 1 and 3 rows are nested below each record later on.
            if (ds == Globals.theApp.dsHoehedaten || ds == Globals.theApp.dsSektionsdaten)
            {
                if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 2");
                else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2)"); 
            }
            else if (ds == Globals.theApp.dsManteldaten)
            {
                // Mantel data exports ID_TYPE = 3 rows at top level; ID_TYPE 1 and 2 rows become
                // its Probestaemme and Summensaetze children further down.
                if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 3");
                else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 3 AND DU_STAT IN (0, 2)");
            }
            else
            {
                if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los);
                else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND DU_STAT IN (0, 2)");
            }

            // With no matching rows nothing is added to xmldoc and DU_STAT is left as it is.
            if (ds.RecordCount == 0) { return; }

            // temp.xml is a single scratch file that the child queries below overwrite, so it has
            // to be loaded into tempdoc before the loop starts.
            ds.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

            System.Xml.XmlDocument tempdoc = new System.Xml.XmlDocument();
            tempdoc.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

            // The wrapper keeps the dataset's own table name, while the row elements inside it get
            // the export names chosen below.
            System.Xml.XmlNode xmlnode = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, ds.TableName, "");

            if (ds == Globals.theApp.dsGeoobjekte)
            {
                xmldoc.DocumentElement.AppendChild(xmlnode);
            }
            else
            {
                xmldoc.DocumentElement.AppendChild(xmlnode);
            }
            
            // Maps each known dataset instance, compared by reference, to the element name its
            // rows carry in the export.
            string exporttablename = "";

            if (ds == Globals.theApp.dsLosdaten) { exporttablename = "Los"; }
            if (ds == Globals.theApp.dsPolterdaten) { exporttablename = "Polter"; }
            if (ds == Globals.theApp.dsWaldortdaten) { exporttablename = "Waldort"; }
            if (ds == Globals.theApp.dsNFdaten) { exporttablename = "Nummernfolge"; }
            if (ds == Globals.theApp.dsHolzdaten) { exporttablename = "Holz"; }
            if (ds == Globals.theApp.dsManteldaten) { exporttablename = "Mantelvermessung"; }
            if (ds == Globals.theApp.dsHoehedaten) { exporttablename = "Hoehenvermessung"; }
            if (ds == Globals.theApp.dsSektionsdaten) { exporttablename = "Sektionsvermessung"; }
            if (ds == Globals.theApp.dsVorbeldaten) { exporttablename = "Vorbelegung"; }
            if (ds == Globals.theApp.dsPreisdaten) { exporttablename = "Preise"; }
            if (ds == Globals.theApp.dsGeoobjekte) { exporttablename = "GEO_INFO"; }

            // Renames every element whose local name equals ds.TableName through LINQ to XML, then
            // reloads the result into tempdoc so the XPath selections below find the new names.
            System.Xml.Linq.XDocument XTempDoc = System.Xml.Linq.XDocument.Load(new System.Xml.XmlNodeReader(tempdoc));
            foreach (System.Xml.Linq.XElement el in XTempDoc.Descendants())
            {
                if (el.Name.LocalName == ds.TableName)
                    el.Name = exporttablename;
            }
            tempdoc.Load(XTempDoc.CreateReader());
            XTempDoc = null;

            // The rows are expected as direct children of a root element named "Dataset". The node
            // list is selected again on each pass, and i indexes the same list as before because
            // row elements are never removed.
            for (int i = 0; i < tempdoc.SelectSingleNode("Dataset").SelectNodes(exporttablename).Count; i++)
            {
                // ImportNode makes a deep copy owned by xmldoc, so child elements can be appended
                // to importnode without touching tempdoc.
                System.Xml.XmlNode importnode = xmldoc.ImportNode(tempdoc.SelectSingleNode("Dataset").SelectNodes(exporttablename)[i], true);
                
                // Only for Polter rows while the Belvarex flag is set: looks for photos in
                // fotopath plus the LISTE value of Kopfdaten with its spaces removed.
                if (ds == Globals.theApp.dsPolterdaten && Globals.bBelvarexDue == true)
                {
                    System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                    if (info.Exists == true)
                    {
                        // Photos belong to a Polter when their file name holds its UUID between
                        // two '#' characters, e.g. "a#<UUID>#1.jpg". The Polter-Fotos element is
                        // created only if at least one file matches.
                        System.IO.FileInfo[] files = info.GetFiles("*#" + importnode.SelectSingleNode("UUID").InnerText + "#*.jpg");
                        if (files.Length > 0)
                        {
                            System.Xml.XmlNode nodePhotos = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Polter-Fotos", "");
                            importnode.AppendChild(nodePhotos);


                            foreach (System.IO.FileInfo fi in info.GetFiles("*#" + importnode.SelectSingleNode("UUID").InnerText + "#*.jpg"))
                            {
                                System.Xml.XmlNode nodePhotoNameValue = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Foto", "");
                                System.Xml.XmlNode nodePhotoName = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Dateiname", "");
                                nodePhotoName.InnerText = fi.Name;
                                System.Xml.XmlNode nodePhotoValue = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "FotoString", "");
                                byte[] arrImage;
                                // Each file is decoded into a Bitmap and saved again as JPEG, so
                                // the Base64 text comes from the re-encoded bytes rather than from
                                // the bytes on disk.
                                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fi.FullName))
                                using (System.IO.MemoryStream strBits = new System.IO.MemoryStream())
                                {
                                    bitmap.Save(strBits, System.Drawing.Imaging.ImageFormat.Jpeg);      
                                    arrImage = strBits.ToArray();
                                }
                                string photo = System.Convert.ToBase64String(arrImage);
                                nodePhotoValue.InnerText = photo;
                                
                                // Resulting shape: Polter-Fotos contains one Foto per file, each
                                // holding Dateiname and FotoString.
                                nodePhotoNameValue.AppendChild(nodePhotoName);
                                nodePhotoNameValue.AppendChild(nodePhotoValue);

                                nodePhotos.AppendChild(nodePhotoNameValue);
                            }
                        }
                    }

                }

                // For each Mantel record, queries its ID_TYPE 1 and ID_TYPE 2 rows of the same
                // POLTER, with the same DU_STAT mode, through a fresh ManteldatenDataset. The
                // POLTER text is inserted into the filter unquoted.
                if (ds == Globals.theApp.dsManteldaten)
                {
                    ManteldatenDataset ManteldatenDs = new ManteldatenDataset();
                    if (duemark == "A")
                        ManteldatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    else
                        ManteldatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    
                    ManteldatenDs.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
                    System.Xml.XmlDocument child_tempdoc = new System.Xml.XmlDocument();
                    child_tempdoc.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

                    // Text replacement of TableName + ">" changes both the opening and the closing
                    // tag, e.g. "<T>" and "</T>" become "<Probe>" and "</Probe>" for a table name
                    // "T".
                    child_tempdoc.InnerXml = child_tempdoc.InnerXml.Replace(ManteldatenDs.TableName + ">", "Probe>");

  
                    // Probestaemme is appended even when the query returns no rows, leaving it
                    // empty.
                    System.Xml.XmlNode xmlnodeprobestaEmme = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Probestaemme", "");
                    importnode.AppendChild(xmlnodeprobestaEmme);
                    for (int j = 0; j < child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Probe").Count; j++)
                    {
                        System.Xml.XmlNode child_ynode    = xmldoc.ImportNode(child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Probe")[j], true);

                        // Each nested row gets the same two post-processing calls as the parent
                        // record, using its own dataset.
                        ConvertXmlFields(ref child_ynode, ManteldatenDs);
                        Globals.theApp.RemoveXmlTags(ref child_ynode);                        
                        xmlnodeprobestaEmme.AppendChild(child_ynode);
                    }

                    if (duemark == "A")
                        ManteldatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 2 AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    else
                        ManteldatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2) AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);

                    ManteldatenDs.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
                    child_tempdoc = new System.Xml.XmlDocument();
                    child_tempdoc.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

                    // The ID_TYPE 2 rows for the same Polter are renamed to Summe and nested under
                    // Summensaetze.
                    child_tempdoc.InnerXml = child_tempdoc.InnerXml.Replace(ManteldatenDs.TableName + ">", "Summe>");


                    System.Xml.XmlNode xmlnodesummensaetze = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Summensaetze", "");
                    importnode.AppendChild(xmlnodesummensaetze);
                    for (int j = 0; j < child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Summe").Count; j++)
                    {
                        System.Xml.XmlNode child_ynode = xmldoc.ImportNode(child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Summe")[j], true);
  
                        ConvertXmlFields(ref child_ynode, ManteldatenDs);
                        Globals.theApp.RemoveXmlTags(ref child_ynode);                        
                        xmlnodesummensaetze.AppendChild(child_ynode);
                    }

                }

                // Height records nest their ID_TYPE 1 rows of the same POLTER as Hoehe elements
                // inside a Sektionen element.
                if (ds == Globals.theApp.dsHoehedaten)
                {
                    HoehedatenDataset HoehedatenDs = new HoehedatenDataset();
                    if (duemark == "A")
                        HoehedatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    else
                        HoehedatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);

                    HoehedatenDs.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
                    System.Xml.XmlDocument child_tempdoc = new System.Xml.XmlDocument();
                    child_tempdoc.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

                    child_tempdoc.InnerXml = child_tempdoc.InnerXml.Replace(HoehedatenDs.TableName + ">", "Hoehe>");
        
                    System.Xml.XmlNode xmlnodesektionen = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Sektionen", "");
                    importnode.AppendChild(xmlnodesektionen);
                    for (int j = 0; j < child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Hoehe").Count; j++)
                    {
                        System.Xml.XmlNode child_ynode = xmldoc.ImportNode(child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Hoehe")[j], true);

                        ConvertXmlFields(ref child_ynode, HoehedatenDs);
                        Globals.theApp.RemoveXmlTags(ref child_ynode);
                        xmlnodesektionen.AppendChild(child_ynode);
                    }

                }

                // Section records nest their ID_TYPE 1 rows as Hoehe elements under Sektionen, the
                // same element names the height export uses.
                if (ds == Globals.theApp.dsSektionsdaten)
                {
                    SektionsdatenDataset SektionsdatenDs = new SektionsdatenDataset();
                    if (duemark == "A")
                        SektionsdatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    else
                        SektionsdatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);

                    SektionsdatenDs.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
                    System.Xml.XmlDocument child_tempdoc = new System.Xml.XmlDocument();
                    child_tempdoc.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

                    child_tempdoc.InnerXml = child_tempdoc.InnerXml.Replace(SektionsdatenDs.TableName + ">", "Hoehe>");

                    System.Xml.XmlNode xmlnodesektionen = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Sektionen", "");
                    importnode.AppendChild(xmlnodesektionen);
                    for (int j = 0; j < child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Hoehe").Count; j++)
                    {
                        System.Xml.XmlNode child_ynode = xmldoc.ImportNode(child_tempdoc.SelectSingleNode("Dataset").SelectNodes("Hoehe")[j], true);

                        ConvertXmlFields(ref child_ynode, SektionsdatenDs);
                        Globals.theApp.RemoveXmlTags(ref child_ynode);
                        xmlnodesektionen.AppendChild(child_ynode);
                    }

                    if (duemark == "A")
                        SektionsdatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 3 AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);
                    else
                        SektionsdatenDs.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND ID_TYPE = 3 AND DU_STAT IN (0, 2) AND POLTER = " + importnode.SelectSingleNode("POLTER").InnerText);

                    // Unlike Sektionen, Stkl_Verteilung is added only when ID_TYPE 3 rows exist
                    // for this Polter.
                    if (!SektionsdatenDs.Eof)
                    {
                        SektionsdatenDs.WriteXml(System.IO.Path.Combine(Globals.temppath, "temp.xml"));
                        System.Xml.XmlDocument child_tempdoc2 = new System.Xml.XmlDocument();
                        child_tempdoc2.Load(System.IO.Path.Combine(Globals.temppath, "temp.xml"));

                        child_tempdoc2.InnerXml = child_tempdoc2.InnerXml.Replace(SektionsdatenDs.TableName + ">", "Stkl>");

                        System.Xml.XmlNode xmlnodestklverteilung = xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "Stkl_Verteilung", ""); 
                        importnode.AppendChild(xmlnodestklverteilung);
                        for (int j = 0; j < child_tempdoc2.SelectSingleNode("Dataset").SelectNodes("Stkl").Count; j++)
                        {
                            System.Xml.XmlNode child_ynode = xmldoc.ImportNode(child_tempdoc2.SelectSingleNode("Dataset").SelectNodes("Stkl")[j], true);

                            ConvertXmlFields(ref child_ynode, SektionsdatenDs);
                            Globals.theApp.RemoveXmlTags(ref child_ynode);
                            xmlnodestklverteilung.AppendChild(child_ynode);
                        }
                    }

                }

                // The parent record is processed last, after its Polter-Fotos, Probestaemme,
                // Summensaetze, Sektionen or Stkl_Verteilung children have been appended.
                ConvertXmlFields(ref importnode, ds);
                Globals.theApp.RemoveXmlTags(ref importnode);
                
                xmlnode.AppendChild(importnode);

                // Empties the source row in tempdoc once it has been copied; xmldoc keeps its own
                // deep copy.
                tempdoc.SelectSingleNode("Dataset").SelectNodes(exporttablename)[i].InnerText = "";
            }

            // This filter has no ID_TYPE condition, so the status update also covers the nested
            // ID_TYPE 1 and 3 rows. With duemark "A", rows of every status are visited.
            if (duemark == "A") 
                ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los);
            else
                ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + los + " AND DU_STAT IN (0, 2)");

            // Changes are staged per row with SaveDsNoUpdate and written once by the Update after
            // the loop.
            while (!ds.Eof)
            {
                ds.Read();                

                // Moves status 0 to 1 and 2 to 3; rows already at 1 or 3 keep their value. A later
                // call without "A" therefore no longer selects them, since it filters on DU_STAT 0
                // or 2.
                if (Globals.theApp.ConvertToInt(ds.Field("DU_STAT").lVal) == 0)
                    ds.Field("DU_STAT").lVal = 1;
                else if (Globals.theApp.ConvertToInt(ds.Field("DU_STAT").lVal) == 2)
                    ds.Field("DU_STAT").lVal = 3;

                ds.SaveDsNoUpdate();

                ds.MoveNext();
            }
            ds.Update();

        }

        #region File

        /// <summary>
        /// When the import folder holds more than 100 XML files, deletes the one with the earliest
        /// creation time. Only one file goes per call, so 105 files leave 104. A file whose
        /// creation time is not before the current time is never chosen.
        /// </summary>
        public void ClearImport()
        {
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(Globals.importpath);
            if (info.GetFiles("*.xml").Length > 100)
            {
                System.DateTime creationDate = System.DateTime.Now;
                string oldestFullName = "";
                foreach (System.IO.FileInfo fi in info.GetFiles("*.xml"))
                    if (fi.CreationTime < creationDate)
                    {
                        creationDate = fi.CreationTime;
                        oldestFullName = fi.FullName;
                    }

                // oldestFullName stays empty when no file's creation time is earlier than the
                // current time, and then nothing is deleted.
                if (oldestFullName != "")
                    System.IO.File.Delete(@oldestFullName);

            }
        }

        /// <summary>
        /// Same pruning rule as ClearImport, applied to the folder in Globals.exportpath.
        /// </summary>
        public void ClearExport()
        {
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(Globals.exportpath);
            if (info.GetFiles("*.xml").Length > 100)
            {
                System.DateTime creationDate = System.DateTime.Now;
                string oldestFullName = "";
                foreach (System.IO.FileInfo fi in info.GetFiles("*.xml"))
                    if (fi.CreationTime < creationDate)
                    {
                        creationDate = fi.CreationTime;
                        oldestFullName = fi.FullName;
                    }

                if (oldestFullName != "")
                    System.IO.File.Delete(@oldestFullName);

            }
        }

        /// <summary>
        /// Same pruning rule again, for the second export folder in Globals.exportpath2.
        /// </summary>
        public void ClearExport2()
        {
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(Globals.exportpath2);
            if (info.GetFiles("*.xml").Length > 100)
            {
                System.DateTime creationDate = System.DateTime.Now;
                string oldestFullName = "";
                foreach (System.IO.FileInfo fi in info.GetFiles("*.xml"))
                    if (fi.CreationTime < creationDate)
                    {
                        creationDate = fi.CreationTime;
                        oldestFullName = fi.FullName;
                    }

                if (oldestFullName != "")
                    System.IO.File.Delete(@oldestFullName);

            }
        }

        #endregion
        
    }
}
