/*
 * Defines the column layouts of eight tables as ClassDbDataset subclasses. Each class holds an
 * array of ClassDbField entries built from a column name, a ValidationType and numeric arguments,
 * and its constructor assigns the table name and that array to the inherited TableName and Fields.
 * Instance field initializers run before the base constructor and the constructor body runs after
 * it, so every instance gets a freshly built array, and the base constructor runs before TableName
 * and Fields are set. Six tables end with the same DU_STAT and UUID columns, and five begin with
 * ID_FILE.
 */
using System;
using Sense;

namespace Rundholz
{
    #region Klasse KonfigAllgemein
    /// <summary>
    /// Int entries carry a fifth argument that String entries omit: SEL_FILE and HNR_LAST pass 0,
    /// and every other Int column here passes 4.
    /// </summary>
    public class KonfigAllgemeinDataset : ClassDbDataset
    {
        /// <summary>
        /// HNR_LAST appears with the same arguments (Int, 7, 0, 0) in Kopfdaten and Losdaten.
        /// </summary>
        ClassDbField[] konfigallgemein_fields = new ClassDbField[] {
            new ClassDbField("LIC0",	ValidationType.Int,	10, 0, 4),
	        new ClassDbField("LIC1",	ValidationType.Int,	3, 0, 4),
	        new ClassDbField("LIC2",	ValidationType.String,	36, 0),
	        new ClassDbField("LIC3",	ValidationType.String,	19, 0),
	        new ClassDbField("LIC4",	ValidationType.String,	19, 0),
	        new ClassDbField("VERSION",	ValidationType.String,	20, 0),
	        new ClassDbField("WALDORT_ANSICHT",	ValidationType.Int,	1, 0, 4),
	        new ClassDbField("SEL_FILE",	ValidationType.Int,	8, 0, 0),
	        new ClassDbField("HNR_LAST",	ValidationType.Int,	7, 0, 0),
	        new ClassDbField("ACTIVE_FORM",	ValidationType.String,	20, 0),
	        new ClassDbField("ACTIVE_FORM_INFO1",	ValidationType.Int,	1, 0, 4),
	        new ClassDbField("ACTIVE_FORM_INFO2",	ValidationType.Int,	1, 0, 4),
	        new ClassDbField("ACTIVE_FORM_INFO3",	ValidationType.Int,	1, 0, 4),
	        new ClassDbField("ANSICHT_VORSCHAU",	ValidationType.Int,	1, 0, 4),
	        new ClassDbField("KLUPPE",	ValidationType.Int,	1, 0, 4)
	    };

        /// <summary>
        /// The array assigned here belongs to this instance alone, so changing an entry at run time
        /// affects no other dataset object.
        /// </summary>
        public KonfigAllgemeinDataset()
        {
            TableName = "KonfigAllgemein";
            Fields = konfigallgemein_fields;
        }
	}
    #endregion

    #region Klasse Einstellungen
    /// <summary>
    /// Holds only two columns, NAME and WERT, both declared String, so every stored value is
    /// validated as text whatever it represents.
    /// </summary>
    public class EinstellungenDataset : ClassDbDataset
    {
        ClassDbField[] einstellungen_fields = new ClassDbField[]
        {
            new ClassDbField("NAME", ValidationType.String, 20, 0),
            new ClassDbField("WERT", ValidationType.String, 40, 0)
        };

        public EinstellungenDataset()
        {
            TableName = "Einstellungen";
            Fields = einstellungen_fields;
        }
    }
    #endregion

    #region Klasse Kopfdaten
    /// <summary>
    /// Has the most columns in this file, 64 in all. Beyond the selection and counter columns, it
    /// holds forty numbered String columns LISTE1 to LISTE40 with identical arguments, coordinates
    /// declared as String, and three further String columns whose third argument is 15.
    /// </summary>
    public class KopfdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// SEL_LOS through SEL_HV are seven Int columns with the arguments 8, 0, 0, the same as
        /// ID_FILE and LAST_WO. DU_ANZAHL, HNR_ON and AUTO_VB are the Int columns here with fifth
        /// argument 4.
        /// </summary>
        ClassDbField[] kopfdaten_fields = new ClassDbField[]
        {
            new ClassDbField("LISTE",		ValidationType.String,	15, 0),
            new ClassDbField("DATUM",		ValidationType.String,	10, 0),
	        new ClassDbField("DU_MARK",		ValidationType.String,	1, 0),
	        new ClassDbField("DU_ANZAHL",	ValidationType.Int,		2, 0, 4),
	        new ClassDbField("HNRSET",		ValidationType.String,	5, 0),
	        new ClassDbField("HNR_LAST",	ValidationType.Int,		7, 0, 0),
	        new ClassDbField("HNR_ON",		ValidationType.Int,		1, 0, 4),
	        new ClassDbField("AUTO_VB",		ValidationType.Int,		1, 0, 4),
	        new ClassDbField("MODELL_VB",	ValidationType.Int,		1, 0, 0),
	        new ClassDbField("LAST_WO",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_LOS",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_POL",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_NF",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_WO",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_VB",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_MV",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("SEL_HV",		ValidationType.Int,		8, 0, 0),
            new ClassDbField("LISTE1",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE2",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE3",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE4",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE5",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE6",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE7",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE8",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE9",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE10",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE11",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE12",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE13",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE14",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE15",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE16",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE17",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE18",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE19",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE20",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE21",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE22",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE23",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE24",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE25",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE26",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE27",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE28",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE29",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE30",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE31",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE32",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE33",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE34",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE35",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE36",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE37",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE38",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE39",		ValidationType.String,	40, 0),
	        new ClassDbField("LISTE40",		ValidationType.String,	40, 0),
	        new ClassDbField("LONGITUDE",	ValidationType.String,	11, 0),
	        new ClassDbField("LATITUDE",	ValidationType.String,	11, 0),
	        new ClassDbField("RECHNUNG",	ValidationType.String,	15, 0),
	        new ClassDbField("LIEFERSCHEIN",ValidationType.String,	15, 0),
	        new ClassDbField("GUTSCHRIFT",	ValidationType.String,	15, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 )
        };

        public KopfdatenDataset()
        {
            TableName = "Kopfdaten";
            Fields = kopfdaten_fields;
        }
   }
   #endregion

   #region Klasse Losdaten
    /// <summary>
    /// Repeats part of Kopfdaten: DATUM, DU_MARK, DU_ANZAHL, HNR_LAST and SEL_POL have the same
    /// arguments there. LOS1 to LOS40 follow the LISTE1 to LISTE40 pattern.
    /// </summary>
    public class LosdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// LOS uses the arguments Int, 7, 0, 0, the same as LOS and POLTER in Polterdaten and
        /// Vorbeldaten.
        /// </summary>
        ClassDbField[] losdaten_fields = new ClassDbField[] {
            new ClassDbField("ID_FILE",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("LOS",			ValidationType.Int,		7, 0, 0),
	        new ClassDbField("DATUM",		ValidationType.String,		10, 0),
	        new ClassDbField("DU_MARK",		ValidationType.String,		1, 0),
	        new ClassDbField("DU_ANZAHL",	ValidationType.Int,		2, 0, 4),
	        new ClassDbField("HNR_LAST",	ValidationType.Int,		7, 0, 0),
	        new ClassDbField("SEL_POL",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("LOS1",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS2",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS3",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS4",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS5",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS6",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS7",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS8",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS9",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS10",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS11",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS12",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS13",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS14",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS15",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS16",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS17",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS18",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS19",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS20",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS21",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS22",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS23",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS24",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS25",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS26",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS27",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS28",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS29",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS30",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS31",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS32",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS33",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS34",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS35",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS36",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS37",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS38",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS39",		ValidationType.String,		40, 0),
	        new ClassDbField("LOS40",		ValidationType.String,		40, 0),
	        new ClassDbField("LONGITUDE",	ValidationType.String,		11, 0),
	        new ClassDbField("LATITUDE",	ValidationType.String,		11, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 )
        };

        public LosdatenDataset()
        {
            TableName = "Losdaten";
            Fields = losdaten_fields;
        }
    }
    #endregion

    #region Klasse Waldortdaten
    /// <summary>
    /// The numbered columns are not uniform: WO1 to WO6 pass 10 as their third argument, while WO7
    /// to WO10 pass 40, the same as WO_NAME.
    /// </summary>
    public class WaldortdatenDataset : ClassDbDataset
    {
        ClassDbField[] waldortdaten_fields = new ClassDbField[] {
            new ClassDbField("ID_FILE",	ValidationType.Int,	8, 0, 0),
	        new ClassDbField("WO_NAME",	ValidationType.String,	40, 0),
	        new ClassDbField("WO1",	ValidationType.String,	10, 0),
	        new ClassDbField("WO2",	ValidationType.String,	10, 0),
	        new ClassDbField("WO3",	ValidationType.String,	10, 0),
	        new ClassDbField("WO4",	ValidationType.String,	10, 0),
	        new ClassDbField("WO5",	ValidationType.String,	10, 0),
	        new ClassDbField("WO6",	ValidationType.String,	10, 0),
	        new ClassDbField("WO7",	ValidationType.String,	40, 0),
	        new ClassDbField("WO8",	ValidationType.String,	40, 0),
	        new ClassDbField("WO9",	ValidationType.String,	40, 0),
	        new ClassDbField("WO10",	ValidationType.String,	40, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 )
        };

        public WaldortdatenDataset()
        {
            TableName = "Waldortdaten";
            Fields = waldortdaten_fields;
        }
    }
    #endregion

    #region Klasse Polterdaten
    /// <summary>
    /// Between the POLTER1 to POLTER8 text columns and DU_STAT sit LONGITUDE and LATITUDE, declared
    /// as String with the same arguments as in Kopfdaten and Losdaten, followed by LAST, an Int
    /// with third argument 1.
    /// </summary>
    public class PolterdatenDataset : ClassDbDataset
    {
        ClassDbField[] polterdaten_fields = new ClassDbField[] {
            new ClassDbField("ID_FILE",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("LOS",			ValidationType.Int,		7, 0, 0),
	        new ClassDbField("POLTER",		ValidationType.Int,		7, 0, 0),
	        new ClassDbField("DATUM",		ValidationType.String,		10, 0),
	        new ClassDbField("GRUPPE",		ValidationType.String,		10, 0),
	        new ClassDbField("POLTER1",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER2",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER3",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER4",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER5",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER6",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER7",		ValidationType.String,	40, 0),
	        new ClassDbField("POLTER8",		ValidationType.String,	40, 0),
	        new ClassDbField("LONGITUDE",	ValidationType.String,		11, 0),
	        new ClassDbField("LATITUDE",	ValidationType.String,		11, 0),
	        new ClassDbField("LAST",		ValidationType.Int,		1, 0, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 )
        };

        public PolterdatenDataset()
        {
            TableName = "Polterdaten";
            Fields = polterdaten_fields;
        }
    }
    #endregion

    #region Klasse Nf_Daten
    /// <summary>
    /// The stored table name NF_Daten differs from the class name; only the TableName string is
    /// given to the base, so renaming the class leaves the table name unchanged.
    /// </summary>
    public class NummernfolgenDataset : ClassDbDataset
    {
        /// <summary>
        /// The trailing comma after UUID is accepted by C# array initializers and adds no entry.
        /// </summary>
        ClassDbField[] nfdaten_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE",	ValidationType.Int,	8, 0, 0),
	        new ClassDbField("NF",	ValidationType.Int,	1, 0, 0),
	        new ClassDbField("NF1",	ValidationType.String,	40, 0),
	        new ClassDbField("NF2",	ValidationType.String,	40, 0),
	        new ClassDbField("NF3",	ValidationType.String,	40, 0),
	        new ClassDbField("NF4",	ValidationType.String,	40, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 ),
        };

        public NummernfolgenDataset()
        {
            TableName = "NF_Daten";
            Fields = nfdaten_fields;
        }
    }
    #endregion

    #region Klasse Vorbeldaten
    /// <summary>
    /// Holds the only entries in this file with a nonzero fourth argument: LANG passes 1, and AHL,
    /// UFakt, RFakt and Preis pass 2, all declared Int.
    /// </summary>
    public class VorbeldatenDataset : ClassDbDataset
    {
        /// <summary>
        /// Several names are in mixed case (UFakt, RFakt, Kal, Nutz, Bemerk, Preis), unlike the
        /// upper-case names elsewhere, and are passed exactly as written. STKL_VON and STKL_BIS are
        /// separate String columns rather than one combined value.
        /// </summary>
        ClassDbField[] vorbeldaten_fields = new ClassDbField[] {
            new ClassDbField("ID_FILE",		ValidationType.Int,		8, 0, 0),
	        new ClassDbField("ID_TYPE",		ValidationType.Int,		1, 0, 0),
	        new ClassDbField("LOS",			ValidationType.Int,		7, 0, 0),
	        new ClassDbField("POLTER",		ValidationType.Int,		7, 0, 0),
	        new ClassDbField("HA",			ValidationType.String,		3, 0),
	        new ClassDbField("HS",			ValidationType.String,		3, 0),
	        new ClassDbField("GKL",			ValidationType.String,		3, 0),
	        new ClassDbField("STKL_VON",	ValidationType.String,		3, 0),
	        new ClassDbField("STKL_BIS",	ValidationType.String,		3, 0),
	        new ClassDbField("LANG",		ValidationType.Int,	2, 1, 0 ),
	        new ClassDbField("AHL",			ValidationType.Int,	2, 2, 0 ),
	        new ClassDbField("UFakt",		ValidationType.Int,	1, 2, 0 ),
	        new ClassDbField("RFakt",		ValidationType.Int,	1, 2, 0 ),
	        new ClassDbField("ENTR",		ValidationType.String,		3, 0),
	        new ClassDbField("Kal",  		ValidationType.String,		2, 0),
	        new ClassDbField("Nutz",  		ValidationType.String,		2, 0),
	        new ClassDbField("Bemerk",  	ValidationType.String,		40, 0),
	        new ClassDbField("Preis",  		ValidationType.Int,	10, 2, 0),
	        new ClassDbField("WO_ID",  		ValidationType.Int,	3, 0, 0),
	        new ClassDbField("MODELL",  	ValidationType.Int,	1, 0, 0),
	        new ClassDbField("DU_STAT", 	ValidationType.Int,	1, 0, 4 ),
	        new ClassDbField("UUID", 	ValidationType.String, 38, 0 )
        };

        /// <summary>
        /// As in the other datasets, the base constructor has already run when TableName and Fields
        /// are assigned here.
        /// </summary>
        public VorbeldatenDataset()
        {
            TableName = "Vorbeldaten";
            Fields = vorbeldaten_fields;
        }
    }
    #endregion

}
