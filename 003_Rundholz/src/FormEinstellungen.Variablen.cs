/*
 * Declares the state that FormEinstellungen shares across its methods: a database field reference,
 * public filter values, cached XML nodes, a counter and a focused text box. The public fields can
 * be set or read from outside the form. Every field starts at its default, which is null for the
 * references and nullables and 0 for the int.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Sense;

namespace Rundholz
{
    public partial class FormEinstellungen : Sense.FormDb
    {
        public ClassDbField fieldWoId;

        // für Zugriff aus anderem Formular aus...
        public Int64? filterLos;
        /// <summary>
        /// The Int64? type lets null mean that no value is set, which keeps it apart from 0.
        /// </summary>
        public Int64? filterPolterVon;
        public Int64? filterPolterBis;
        public Int64? filterHnrVon;
        public Int64? filterHnrBis;
        public Int64? filterLaeVon;
        public Int64? filterLaeBis;
        public Int64? filterWoId;

        /// <summary>
        /// The string filters have no separate unset flag, so null is the only marker for a missing
        /// value.
        /// </summary>
        public string filterWo;
        public string filterHa;
        public string filterHs;
        public string filterGu;
        public string filterStkl;

        /// <summary>
        /// These nodes are kept in fields so that several methods can reach the same XML nodes
        /// without looking them up again.
        /// </summary>
        private XmlNode node_ausdruck;
        private XmlNode node_ausdruck_firmenkopf;
        private XmlNode node_ausdruck_firmenkopf_text1;
        private XmlNode node_ausdruck_firmenkopf_text2;
        private XmlNode node_ausdruck_firmenkopf_text3;
        private XmlNode node_ausdruck_firmenkopf_text4;
        private XmlNode node_ausdruck_firmenkopf_text5;
        private XmlNode node_ausdruck_abschlusstext;
        private XmlNode node_ausdruck_abschlusstext_text1;
        private XmlNode node_ausdruck_abschlusstext_text2;
        private XmlNode node_ausdruck_abschlusstext_text3;
        private XmlNode node_zuabschlaege;
        private XmlNodeList node_zuabschlaege_list;
        private int iZuAbschlag;

        private XmlNode node_einstellungen;


        /// <summary>
        /// Holds a single TextBoxDb reference and stays null until it is assigned.
        /// </summary>
        private TextBoxDb dfFocus;

    }
}
