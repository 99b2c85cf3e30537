/*
 * Defines six database tables as ClassDbDataset subclasses, one per table. Each lists its columns
 * as ClassDbField entries built from a column name, a ValidationType and numeric arguments. Every
 * subclass follows one pattern: a private instance array is filled by its field initializer, then
 * the constructor sets TableName and hands that array to Fields. The classes share no state, and
 * every instance builds its own array. Every table starts with a Required ID_FILE column and ends
 * with DU_STAT and UUID, and all but Preisdaten also carry LONGITUDE and LATITUDE.
 */
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Column layout for the Holzdaten table, with 41 columns. It is the only table here with NF,
	/// HNr, KLST_A, KLST_N, Bem_Flag and Schaetz, and it shares the Preis column, declared as (10,
	/// 2, 0), with Preisdaten.
	/// </summary>
	public class HolzdatenDataset : ClassDbDataset
	{
		/// <summary>
		/// Required entries pass one more numeric argument than Optional ones. That trailing value
		/// is 0 for most columns and 4 only for Schaetz and DU_STAT in this array. Column specs are
		/// written out per table rather than shared, so changing a common column such as UUID,
		/// WO_ID or ID_FILE means editing every array that lists it.
		/// </summary>
		private ClassDbField[] holzdaten_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("ID_TYPE", ValidationType.Required, 1, 0, 0), 
			new ClassDbField("NF", ValidationType.Required, 1, 0, 0),	
			new ClassDbField("LOS", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("POLTER", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("HNr", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("KLST_A", ValidationType.Optional, 1, 0),	
			new ClassDbField("KLST_N", ValidationType.Required, 1, 0, 0),	
			new ClassDbField("HA", ValidationType.Optional , 3, 0),	
			new ClassDbField("HS", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("STKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("LANG", ValidationType.Required, 2, 1, 0),	
			new ClassDbField("DM", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("AHL", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("RM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("UFakt", ValidationType.Required, 1, 2, 0),	
			new ClassDbField("FM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("STUECK", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("ENTR", ValidationType.Optional, 3, 0),	
			new ClassDbField("RiAb", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("RiAbArt", ValidationType.Optional, 1, 0),	
			new ClassDbField("Kal", ValidationType.Optional, 2, 0),	
			new ClassDbField("Nutz", ValidationType.Optional, 2, 0),	
			new ClassDbField("Bemerk", ValidationType.Optional, 40, 0),	
			new ClassDbField("Preis", ValidationType.Required, 10, 2, 0),	
			new ClassDbField("Frei1", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei2", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei3", ValidationType.Optional, 10, 0),	
			new ClassDbField("Bem_Flag", ValidationType.Optional, 1, 0),	
			new ClassDbField("Einht_RM", ValidationType.Optional, 3, 0),	
			new ClassDbField("WO_ID", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("ABZUG_CM", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("ABZUG_PER", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("ABZUG_TYPE", ValidationType.Optional, 1, 0),	
			new ClassDbField("HS_HAUPT", ValidationType.Optional, 3, 0),	
			new ClassDbField("Schaetz", ValidationType.Required, 1, 0, 4),	
			new ClassDbField("LONGITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("LATITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)
		};

		/// <summary>
		/// Field initializers run before this constructor body, so holzdaten_fields is already
		/// built when it is assigned below.
		/// </summary>
		public HolzdatenDataset()
		{
			this.TableName = "Holzdaten";
			// Passes the array created for this instance, so two HolzdatenDataset objects never
			// start out holding the same array.
			this.Fields = holzdaten_fields;
		}
	}

	/// <summary>
	/// Column layout for Manteldaten. Compared with Holzdaten it has no NF, HNr, KLST columns, AHL,
	/// RM, UFakt, Preis or Schaetz. It adds FM_GES, STUECK_GES and KORR_STUECK, which appear in no
	/// other table here.
	/// </summary>
	public class ManteldatenDataset : ClassDbDataset
	{
		/// <summary>
		/// FM and FM_GES are separate entries with the same arguments (4, 2, 0), as are STUECK and
		/// STUECK_GES with (4, 0, 0). Editing one entry of such a pair does not change the other.
		/// WO_ID comes before STUECK here, the reverse of the Holzdaten order.
		/// </summary>
		private ClassDbField[] manteldaten_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("ID_TYPE", ValidationType.Required, 1, 0, 0),	
			new ClassDbField("LOS", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("POLTER", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("HA", ValidationType.Optional, 3, 0),	
			new ClassDbField("HS", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("STKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("LANG", ValidationType.Required, 2, 1, 0),	
			new ClassDbField("DM", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("FM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("FM_GES", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("ENTR", ValidationType.Optional, 3, 0),	
			new ClassDbField("RiAb", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("RiAbArt", ValidationType.Optional, 1, 0),	
			new ClassDbField("Kal", ValidationType.Optional, 2, 0),	
			new ClassDbField("Nutz", ValidationType.Optional, 2, 0),	
			new ClassDbField("Bemerk", ValidationType.Optional, 40, 0),	
			new ClassDbField("Frei1", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei2", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei3", ValidationType.Optional, 10, 0),	
			new ClassDbField("WO_ID", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("STUECK", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("STUECK_GES", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("ABZUG_CM", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("ABZUG_PER", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("ABZUG_TYPE", ValidationType.Optional, 1, 0),	
			new ClassDbField("HS_HAUPT", ValidationType.Optional, 3, 0),	
			new ClassDbField("LONGITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("LATITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("KORR_STUECK", ValidationType.Required , 1, 0, 0),	
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)
		};

		/// <summary>
		/// Same construction order as the other datasets: the initializer fills manteldaten_fields
		/// first, then this body assigns it.
		/// </summary>
		public ManteldatenDataset()
		{
			this.TableName = "Manteldaten";
			this.Fields = manteldaten_fields;
		}
	}

	/// <summary>
	/// Column layout for Hoehedaten. It shares LOS, POLTER, SEKTION and SEKT_LANG with
	/// Sektionsdaten, and it is the only table with POL_LANG and KORREKTUR.
	/// </summary>
	public class HoehedatenDataset : ClassDbDataset
	{
		/// <summary>
		/// HOEHE is declared as (1, 2, 0) here but as (1, 2, 4) in Sektionsdaten. So columns with
		/// the same name can differ between tables, and each array has to be checked on its own.
		/// Besides DU_STAT, KORREKTUR is the only Required entry here whose trailing argument is 4.
		/// </summary>
		private ClassDbField[] hoehedaten_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("ID_TYPE", ValidationType.Required, 1, 0, 0),	
			new ClassDbField("LOS", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("POLTER", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("SEKTION", ValidationType.Required, 6, 0, 0),	
			new ClassDbField("HOEHE", ValidationType.Required, 1, 2, 0),	
			new ClassDbField("POL_LANG", ValidationType.Required, 3, 2, 0),	
			new ClassDbField("SEKT_LANG", ValidationType.Required, 2, 1, 0),	
			new ClassDbField("HA", ValidationType.Optional, 3, 0),	
			new ClassDbField("HS", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("STKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("ENTR", ValidationType.Optional, 3, 0),	
			new ClassDbField("STUECK", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("AHL", ValidationType.Required, 2, 2, 0),	
			new ClassDbField("KORREKTUR", ValidationType.Required, 1, 2, 4),	
			new ClassDbField("RM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("UFakt", ValidationType.Required, 1, 2, 0),	
			new ClassDbField("FM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("Kal", ValidationType.Optional, 2, 0),	
			new ClassDbField("Nutz", ValidationType.Optional, 2, 0),	
			new ClassDbField("Bemerk", ValidationType.Optional, 40, 0),	
			new ClassDbField("WO_ID", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("HS_HAUPT", ValidationType.Optional, 3, 0),	
			new ClassDbField("Einht_RM", ValidationType.Optional, 3, 0),	
			new ClassDbField("LONGITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("LATITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)
		};

		/// <summary>
		/// Assigns this instance's own hoehedaten_fields array, which the field initializer has
		/// already filled.
		/// </summary>
		public HoehedatenDataset()
		{
			this.TableName = "Hoehedaten";
			this.Fields = hoehedaten_fields;
		}
	}

	/// <summary>
	/// Column layout for Sektionsdaten, the widest table here with 57 columns. It holds the LANG_,
	/// HOHE_ and VOL_ groups next to VOL, RM, UFakt and FM, and it is the only table with TEIL,
	/// RFakt and PROZENT.
	/// </summary>
	public class SektionsdatenDataset : ClassDbDataset
	{
		/// <summary>
		/// Each Optional code column HA, HA2, HA3, GKL, GKL2 and GKL3 is directly followed by a
		/// companion ending in _Proz. The companion is marked Required with (3, 0, 0) even though
		/// the code before it is Optional. HOEHE and RFakt are the Required entries here, besides
		/// DU_STAT, that take a trailing 4.
		/// </summary>
		private ClassDbField[] sektionsdaten_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("ID_TYPE", ValidationType.Required, 1, 0, 0),	
			new ClassDbField("LOS", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("POLTER", ValidationType.Required, 7, 0, 0),	
			new ClassDbField("SEKTION", ValidationType.Required, 6, 0, 0),	
			new ClassDbField("TEIL", ValidationType.Optional , 8, 0),	
			new ClassDbField("HOEHE", ValidationType.Required, 1, 2, 4),
			new ClassDbField("AHL", ValidationType.Required, 2, 2, 0),
			new ClassDbField("LANG_v", ValidationType.Required, 3, 2, 0),		
			new ClassDbField("LANG_h", ValidationType.Required, 3, 2, 0),		
			new ClassDbField("SEKT_LANG", ValidationType.Required, 2, 1, 0),	
			new ClassDbField("LANG_Av", ValidationType.Required, 3, 2, 0),		
			new ClassDbField("LANG_Ah", ValidationType.Required, 3, 2, 0),		
			new ClassDbField("LANG_A", ValidationType.Required, 3, 2, 0),		
			new ClassDbField("LANG_Bv", ValidationType.Required, 1, 2, 0),		
			new ClassDbField("LANG_Bh", ValidationType.Required, 1, 2, 0),		
			new ClassDbField("LANG_B", ValidationType.Required, 1, 2, 0),		
			new ClassDbField("HOHE_A", ValidationType.Required, 1, 2, 0),		
			new ClassDbField("HOHE_B", ValidationType.Required, 1, 2, 0),		
			new ClassDbField("VOL_A", ValidationType.Required, 4, 2, 0),		
			new ClassDbField("VOL_B", ValidationType.Required, 2, 2, 0),		
			new ClassDbField("VOL_C", ValidationType.Required, 2, 2, 0),		
			new ClassDbField("VOL", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("RFakt", ValidationType.Required, 1, 2, 4),	
			new ClassDbField("RM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("UFakt", ValidationType.Required, 1, 2, 0),	
			new ClassDbField("FM", ValidationType.Required, 4, 2, 0),	
			new ClassDbField("HA", ValidationType.Optional, 3, 0),	
			new ClassDbField("HA_Proz", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("HA2", ValidationType.Optional, 3, 0),	
			new ClassDbField("HA2_Proz", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("HA3", ValidationType.Optional , 3, 0),	
			new ClassDbField("HA3_Proz", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("HS", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL_Proz", ValidationType.Required , 3, 0, 0),	
			new ClassDbField("GKL2", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL2_Proz", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("GKL3", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL3_Proz", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("STKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("ENTR", ValidationType.Optional, 3, 0),	
			new ClassDbField("STUECK", ValidationType.Required, 4, 0, 0),	
			new ClassDbField("PROZENT", ValidationType.Required, 3, 2, 0),	
			new ClassDbField("Kal", ValidationType.Optional, 2, 0),	
			new ClassDbField("Nutz", ValidationType.Optional, 2, 0),	
			new ClassDbField("Bemerk", ValidationType.Optional, 40, 0),	
			new ClassDbField("Frei1", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei2", ValidationType.Optional, 10, 0),	
			new ClassDbField("Frei3", ValidationType.Optional, 10, 0),	
			new ClassDbField("WO_ID", ValidationType.Required, 3, 0, 0),	
			new ClassDbField("HS_HAUPT", ValidationType.Optional, 3, 0),	
			new ClassDbField("Einht_RM", ValidationType.Optional, 3, 0),	
			new ClassDbField("LONGITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("LATITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)
		};

		/// <summary>
		/// Follows the shared pattern: the initializer builds sektionsdaten_fields before this body
		/// runs.
		/// </summary>
		public SektionsdatenDataset()
		{
			this.TableName = "Sektionsdaten";
			this.Fields = sektionsdaten_fields;
		}
	}

	/// <summary>
	/// Column layout for Preisdaten. Unlike the other tables it has no LOS, POLTER, WO_ID,
	/// LONGITUDE or LATITUDE. Instead it pairs the code columns HA, HS, GKL and STKL with price and
	/// quantity columns. SORT_STAT appears only here.
	/// </summary>
	public class PreisdatenDataset : ClassDbDataset
	{
		/// <summary>
		/// Quantity columns here use wider arguments than their namesakes elsewhere. For example,
		/// STUECK is (5, 0, 0) here instead of (4, 0, 0), and FM and RM are (5, 2, 0) instead of
		/// (4, 2, 0). SORT_STAT takes the trailing 4, like DU_STAT.
		/// </summary>
		private ClassDbField[] preisdaten_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("HA", ValidationType.Optional, 3, 0),	
			new ClassDbField("HS", ValidationType.Optional, 3, 0),	
			new ClassDbField("GKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("STKL", ValidationType.Optional, 3, 0),	
			new ClassDbField("Preis", ValidationType.Required, 10, 2, 0),	
			new ClassDbField("Einheit", ValidationType.Optional, 5, 0),	
			new ClassDbField("STUECK", ValidationType.Required, 5, 0, 0),	
			new ClassDbField("VOL", ValidationType.Required, 5, 2, 0),	
			new ClassDbField("FM", ValidationType.Required, 5, 2, 0),	
			new ClassDbField("RM", ValidationType.Required, 5, 2, 0),	
			new ClassDbField("Preis_GES", ValidationType.Required, 10, 2, 0),	
			new ClassDbField("SORT_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)		
		};

		/// <summary>
		/// Assigns the preisdaten_fields array built for this instance by its field initializer.
		/// </summary>
		public PreisdatenDataset()
		{
			this.TableName = "Preisdaten";
			this.Fields = preisdaten_fields;
		}
	}

	/// <summary>
	/// Column layout for Geoobjekte, the smallest table with six columns: ID_FILE, TEXT, the
	/// LONGITUDE and LATITUDE pair, and the common DU_STAT and UUID columns.
	/// </summary>
	public class GeoobjekteDataset : ClassDbDataset
	{
		/// <summary>
		/// LONGITUDE and LATITUDE are Optional with (11, 0) here, as in every other table that
		/// lists them. TEXT uses the same arguments (40, 0) as the Bemerk columns elsewhere.
		/// </summary>
		private ClassDbField[] geoobjekte_fields = new ClassDbField[] { 
			new ClassDbField("ID_FILE", ValidationType.Required, 8, 0, 0), 
			new ClassDbField("TEXT", ValidationType.Optional, 40, 0),
			new ClassDbField("LONGITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("LATITUDE", ValidationType.Optional, 11, 0),
			new ClassDbField("DU_STAT", ValidationType.Required, 1, 0, 4),
			new ClassDbField("UUID", ValidationType.Optional, 38, 0)
		};

		/// <summary>
		/// Same pattern as the other constructors: geoobjekte_fields is built by its initializer
		/// before TableName and Fields are set.
		/// </summary>
		public GeoobjekteDataset()
		{
			this.TableName = "Geoobjekte";
			this.Fields = geoobjekte_fields;
		}
	}
}
