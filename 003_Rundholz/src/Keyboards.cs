/* 
 * Tastatur-Layouts
 */
using Sense;
using System.Drawing;
using Rundholz.Properties;

namespace Rundholz
{
    /// <summary>
    /// Holds the program's on-screen keyboard layouts as static data. The layouts are arrays of
    /// ClassKey entries, each given a pixel rectangle (x, y, width and height, since each key's x
    /// plus width lands exactly on its neighbour's x), texts, a font, colours and optional bitmaps.
    /// Static Bitmap fields loaded from Resources and a block of ClassKeyboard fields sit beside
    /// them. No method here does any work: everything is built once by static field initializers,
    /// which C# runs in the order they appear in the text, so the bitmap fields are filled before
    /// the key arrays that read them. Most arrays come in _quer and _hoch variants; the selection
    /// and hnrset _hoch layouts stop at 600 pixels across, while the widest _quer layouts reach
    /// 1024. Every member is public, static and writable, so all users share the same arrays and
    /// the same key objects.
    /// </summary>
    class Keyboards
    {
        /// <summary>
        /// These ClassKeyboard fields are declared without initializers, so each holds null until
        /// some code assigns it; nothing in this class links a field to one of the key arrays
        /// below. Their names follow the same groups as the arrays, for example keyb_alpha beside
        /// alpha_keys_quer and alpha_keys_hoch, or keyb_auswahl20 beside auswahl20_keys_quer and
        /// auswahl20_keys_hoch. They are not readonly, so a single assignment swaps the keyboard
        /// for every reader of that field.
        /// </summary>
        public static ClassKeyboard keyb_empty,
            keyb_empty_auswahl,
            keyb_empty_vorschau,
            keyb_empty_selektion,
            keyb_empty_foto,
            keyb_empty_fotoWM,
            keyb_empty_geoviewer,
            keyb_alpha,
            keyb_hnrset,
            keyb_auswahl,
            keyb_auswahl10,
            keyb_auswahl20,
            keyb_poltergruppe,
            keyb_ziffern,
            keyb_rundgem,
            keyb_rund,
            keyb_rundvorbel,
            keyb_rundentr,
            keyb_rundschaden,
            keyb_rundnutz,
            keyb_rundetc,
            keyb_rundha,
            keyb_rundhs,
            keyb_rundgkl,
            keyb_rundstkl,
            keyb_rundnf,
            keyb_rundlos,
            keyb_rundpolter,
            keyb_rundfrei1,
            keyb_rundfrei2,
            keyb_rundfrei3,
            keyb_rundfav,
            keyb_rundfavha,
            keyb_rundfavhs,
            keyb_rundfavgkl,
            keyb_schicht,
            keyb_schichtvorbel,
            keyb_schichtentr,
            keyb_schichtschaden,
            keyb_schichtnutz,
            keyb_schichtetc,
            keyb_schichtha,
            keyb_schichths,
            keyb_schichtgkl,
            keyb_schichtstkl,
            keyb_schichtlos,
            keyb_schichtpolter,
            keyb_schichtfav,
            keyb_schichtfavha,
            keyb_schichtfavhs,
            keyb_schichtfavgkl,
            keyb_mantel,
            keyb_mantelvorbel,
            keyb_mantelentr,
            keyb_mantelschaden,
            keyb_mantelnutz,
            keyb_manteletc,
            keyb_mantelha,
            keyb_mantelhs,
            keyb_mantelgkl,
            keyb_mantelstkl,
            keyb_mantellos,
            keyb_mantelpolter,
            keyb_mantelfav,
            keyb_mantelfavha,
            keyb_mantelfavhs,
            keyb_mantelfavgkl,
            keyb_mantelber,
            keyb_hoehe,
            keyb_preise,
            keyb_hoeheber,
            keyb_hoehebervorbel,
            keyb_hoeheberha,
            keyb_hoeheberha2,
            keyb_hoeheberha3,
            keyb_hoeheberhs,
            keyb_hoehebergkl,
            keyb_hoehebergkl2,
            keyb_hoehebergkl3,
            keyb_hoeheberstkl,
            keyb_hoeheberentr,
            keyb_hoeheberschaden,
            keyb_hoehebernutz,
            keyb_hoeheberetc,
            keyb_hoeheberlos,
            keyb_hoeheberfav,
            keyb_hoeheberfavha,
            keyb_hoeheberfavhs,
            keyb_hoeheberfavgkl,
            keyb_vorbel,
            keyb_vorbelentr,
            keyb_vorbelschaden,
            keyb_vorbelnutz,
            keyb_vorbeletc,
            keyb_vorbelha,
            keyb_vorbelhs,
            keyb_vorbelgkl,
            keyb_vorbelstkl1,
            keyb_vorbelstkl2,
            keyb_vorbellos,
            keyb_vorbelpolter,
            keyb_krit,
            keyb_kritha,
            keyb_kriths,
            keyb_kritgkl,
            keyb_kritstkl,
            keyb_kritlos,
            keyb_kritpoltervon,
            keyb_kritpolterbis,
            keyb_umbuchlosvon,
            keyb_umbuchlosbis,
            keyb_umbuchpoltervon,
            keyb_umbuchpolterbis,
            keyb_umbuchkalvon,
            keyb_umbuchkalbis,
            keyb_umbuchnutzvon,
            keyb_umbuchnutzbis,
            keyb_stklverteilung_stk,
            keyb_stklverteilung_proz1,
            keyb_stklverteilung_proz2
            ; 

        /// <summary>
        /// The constructor has no body because all members are static: an instance carries no state
        /// of its own, and the layouts are reached through the class name, as in
        /// Keyboards.alpha_keys_quer.
        /// </summary>
        public Keyboards()
        {
        }

        #region Bitmaps
        /// <summary>
        /// The initializers in this region run before those of the key arrays further down, because
        /// C# runs static field initializers in textual order. A key array moved above this region
        /// would read bmpUp, bmpDown or bmpReturn while they are still null. Each field keeps
        /// whatever object the Resources property returned when the class was first initialized.
        /// </summary>
        public static Bitmap bmpWood = Resources.Wood;
        public static Bitmap bmpInfo = Resources.Info;
        public static Bitmap bmpNew = Resources.New;
        public static Bitmap bmpOpen = Resources.Open;
        public static Bitmap bmpKey = Resources.Key;
        public static Bitmap bmpPrinter = Resources.Printer;
        public static Bitmap bmpDefault = Resources.Default;
        public static Bitmap bmpConfig = Resources.Config;
        public static Bitmap bmpLeft = Resources.arrow_left;
        public static Bitmap bmpRight = Resources.arrow_right;
        /// <summary>
        /// bmpUp and bmpDown are the only arrow fields the key arrays use: each goes twice into the
        /// bitmap array of the page_up or page_down key in all six auswahl layouts. All twelve of
        /// those keys therefore reference the same two Bitmap objects.
        /// </summary>
        public static Bitmap bmpUp = Resources.arrow_up;
        public static Bitmap bmpDown = Resources.arrow_down;
        public static Bitmap bmpFirst = Resources.First;
        public static Bitmap bmpLast = Resources.Last;
        public static Bitmap bmpBack = Resources.Back;
        public static Bitmap bmpDel = Resources.Del;
        public static Bitmap bmpDelete = Resources.Delete;
        /// <summary>
        /// bmpReturn is the only bitmap field the numeric pad uses: the Enter key of
        /// ziffern_keys_quer lists it twice in its bitmap array.
        /// </summary>
        public static Bitmap bmpReturn = Resources.Return;
        public static Bitmap bmpTab = Resources.tab;
        public static Bitmap bmpAuswahl = Resources.Auswahl;
        public static Bitmap bmpDelete_Satz = Resources.Delete_Satz;
        public static Bitmap bmpOk = Resources.Ok;
        public static Bitmap bmpOk_Black = Resources.Ok_Black;
        public static Bitmap bmpOk_White = Resources.Ok_White;
        public static Bitmap bmpPrint_preview = Resources.Print_preview;
        public static Bitmap bmpRechner = Resources.Rechner;
        public static Bitmap bmpKarte = Resources.Karte;
        public static Bitmap bmpInputField = Resources.InputField;
        public static Bitmap bmpDownload = Resources.Download;
        public static Bitmap bmpCamera = Resources.Camera;
        public static Bitmap bmpCamera2 = Resources.Camera2;
        public static Bitmap bmpPreiseingabe = Resources.Preiseingabe; // num. Eingabe auch für Hölzer
        public static Bitmap bmpBackup = Resources.Backup;
        public static Bitmap bmpRestore = Resources.Restore;
        /// <summary>
        /// This field takes bmpDownload's value at initialization, which works only because
        /// bmpDownload is declared further up. Both fields then refer to the very same Bitmap
        /// object as bmpDownload. Assigning a new bitmap to bmpDownload later would leave this
        /// field pointing at the old one.
        /// </summary>
        public static Bitmap bmpKonfigEmpfangen = bmpDownload;
        /// <summary>
        /// The same aliasing as bmpKonfigEmpfangen: one Bitmap instance now sits behind three field
        /// names, so disposing or drawing on it through any one name affects all three.
        /// </summary>
        public static Bitmap bmpKontakteEmpfangen = bmpDownload;
        public static Bitmap bmpAddress = Resources.Address;
        public static Bitmap bmpGps = Resources.Gps;
        public static Bitmap bmpMark_transfer = Resources.Mark_transfer;
        public static Bitmap bmpContract = Resources.Contract;
        public static Bitmap bmpSearch = Resources.Search;
        public static Bitmap bmpUpload = Resources.Upload;
        public static Bitmap bmpPlus = Resources.Plus;
        public static Bitmap bmpMinus = Resources.Minus;
        /// <summary>
        /// Last field of the region. Any bitmap field a key array needs must be declared here, or
        /// at least above that array, to be non-null when the array is built. The alpha layouts
        /// avoid this by reading Resources.Shift directly.
        /// </summary>
        public static Bitmap bmpKluppe = Resources.Kluppe;
        #endregion // Bitmaps

        /* Keyboard Schlüssel anlegen 
         * ClassKey( x-Position, y-Position, Breite, Höhe, auszugebender Text, Tastenfolge, 
         *           Name Desginername, Eigenschaften, Schrift, Textfarbe, Rahmenfarbe, Hintergrundfarbe, Bitmap )
         */

        #region key arrays
        public static ClassKey[] empty_keys_quer = new ClassKey[] { };
           
        /// <summary>
        /// A zero-length array rather than null: this layout has no keys, and code that walks it
        /// simply finds nothing. Each empty_keys_* field gets its own array instance, so giving one
        /// of them keys by reassigning its field leaves the others unchanged.
        /// </summary>
        public static ClassKey[] empty_keys_auswahl = new ClassKey[] { };

        /// <summary>
        /// Although all the empty layouts have length zero, they are distinct objects, so a
        /// reference comparison between two of them, say empty_keys_vorschau and empty_keys_foto,
        /// is false.
        /// </summary>
        public static ClassKey[] empty_keys_vorschau = new ClassKey[] {};

        /// <summary>
        /// foto and fotoWM get separate empty arrays, so either field can be replaced without
        /// affecting the other.
        /// </summary>
        public static ClassKey[] empty_keys_foto = new ClassKey[] { };
        public static ClassKey[] empty_keys_fotoWM = new ClassKey[] { };

        public static ClassKey[] empty_keys_selektion = new ClassKey[] { };

        /// <summary>
        /// The geoviewer layout also starts with no keys; like every array field here it is
        /// writable and can be replaced with a populated array.
        /// </summary>
        public static ClassKey[] empty_keys_geoviewer = new ClassKey[] { };

        /// <summary>
        /// Five rows of 56-pixel keys at y 0, 56, 112, 168 and 224 make this layout 280 tall, and
        /// every row adds up to exactly 1024 across. Trace row 3: "a" is 126 wide, nine 92-wide
        /// keys from "s" to "ö" end at 126+828=954, and "ä" at 70 ends at 1024. The odd end widths
        /// (104, 86, 70, 50) are what close each row, so widening a key means shifting its
        /// neighbours' x. Each character key passes two strings, a character and its shifted
        /// partner ("q"/"Q", "!"/"1", ";"/","), with integer 0 and its own new Font.
        /// </summary>
        public static ClassKey[] alpha_keys_quer = new ClassKey[] {
                new ClassKey(  0,  0, 92, 56, "!", "1", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey( 92,  0, 92, 56, @"""", "2", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(184,  0, 92, 56, "€", "3", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(276,  0, 92, 56, "$", "4", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(368,  0, 92, 56, "%", "5", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(460,  0, 92, 56, "&", "6", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(552,  0, 92, 56, @"/", "7", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(644,  0, 92, 56, "(", "8", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(736,  0, 92, 56, ")", "9", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(828,  0, 92, 56, "=", "0", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(920,  0, 104, 56, "?", "ß", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 56, 110, 56, "q", "Q", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(110, 56, 92, 56, "w", "W", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(202, 56, 92, 56, "e", "E", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(294, 56, 92, 56, "r", "R", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(386, 56, 92, 56, "t", "T", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(478, 56, 92, 56, "z", "Z", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(570, 56, 92, 56, "u", "U", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(662, 56, 92, 56, "i", "I", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(754, 56, 92, 56, "o", "O", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(846, 56, 92, 56, "p", "P", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(938, 56, 86, 56, "ü", "Ü", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 112, 126, 56, "a", "A", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(126, 112, 92, 56, "s", "S", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(218, 112, 92, 56, "d", "D", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(310, 112, 92, 56, "f", "F", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(402, 112, 92, 56, "g", "G", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(494, 112, 92, 56, "h", "H", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(586, 112, 92, 56, "j", "J", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(678, 112, 92, 56, "k", "K", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(770, 112, 92, 56, "l", "L", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(862, 112, 92, 56, "ö", "Ö", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(954, 112, 70, 56, "ä", "Ä", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 168, 54, 56, ">", "<", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey( 54, 168, 92, 56, "y", "Y", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(146, 168, 92, 56, "x", "X", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(238, 168, 92, 56, "c", "C", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(330, 168, 92, 56, "v", "V", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(422, 168, 92, 56, "b", "B", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(514, 168, 92, 56, "n", "N", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(606, 168, 92, 56, "m", "M", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(698, 168, 92, 56, ";", ",", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(790, 168, 92, 56, ":", ".", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(882, 168, 92, 56, "_", "-", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(974, 168, 50, 56, "@", "+", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 224, 130, 56, "","btShift", null, 16384, new Bitmap[] { Resources.Shift }),
                new ClassKey(130, 224, 564, 56, " ", " ", 0, null),
                new ClassKey(694, 224, 130, 56, "", "btShift", null, 16384, new Bitmap[] { Resources.Shift }),
                new ClassKey(824, 224, 100, 56,"Einfg","btInsert", null, 0, null),
                new ClassKey(924, 224, 100, 56,"Löschen","btDel", null, 0, null)};

        /// <summary>
        /// The same character keys in the same order, 90 tall instead of 56, so the rows sit at y
        /// 0, 90, 180, 270 and 360 and the layout is 450 tall. In the fourth row the "@" key is 58
        /// wide here against 50 in alpha_keys_quer. The bottom row uses shorter constructor forms
        /// without a font: two 130-wide btShift keys (Resources.Shift, integer 16384), a 634-wide
        /// space key and a 130-wide btInsert key give 130+634+130+130=1024. There is no btDel key
        /// here, so this array has 49 entries against 50.
        /// </summary>
        public static ClassKey[] alpha_keys_hoch = new ClassKey[] {
                new ClassKey(  0,  0, 92, 90, "!", "1", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey( 92,  0, 92, 90, @"""", "2", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(184,  0, 92, 90, "€", "3", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(276,  0, 92, 90, "$", "4", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(368,  0, 92, 90, "%", "5", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(460,  0, 92, 90, "&", "6", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(552,  0, 92, 90, @"/", "7", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(644,  0, 92, 90, "(", "8", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(736,  0, 92, 90, ")", "9", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(828,  0, 92, 90, "=", "0", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(920,  0, 104, 90, "?", "ß", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 90, 110, 90,"q", "Q", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(110, 90, 92, 90, "w", "W", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(202, 90, 92, 90, "e", "E", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(294, 90, 92, 90, "r", "R", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(386, 90, 92, 90, "t", "T", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(478, 90, 92, 90, "z", "Z", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(570, 90, 92, 90, "u", "U", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(662, 90, 92, 90, "i", "I", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(754, 90, 92, 90, "o", "O", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(846, 90, 92, 90, "p", "P", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(938, 90, 86, 90,"ü", "Ü", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 180, 126, 90, "a", "A", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(126, 180, 92, 90,"s", "S", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(218, 180, 92, 90,"d", "D", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(310, 180, 92, 90,"f", "F", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(402, 180, 92, 90,"g", "G", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(494, 180, 92, 90,"h", "H", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(586, 180, 92, 90,"j", "J", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(678, 180, 92, 90,"k", "K", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(770, 180, 92, 90,"l", "L", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(862, 180, 92, 90, "ö", "Ö", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(954, 180, 70, 90, "ä", "Ä", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 270, 54, 90, ">", "<", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey( 54, 270, 92, 90, "y", "Y", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(146, 270, 92, 90, "x", "X", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(238, 270, 92, 90, "c", "C", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(330, 270, 92, 90, "v", "V", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(422, 270, 92, 90, "b", "B", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(514, 270, 92, 90, "n", "N", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(606, 270, 92, 90, "m", "M", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(698, 270, 92, 90, ";", ",", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(790, 270, 92, 90, ":", ".", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(882, 270, 92, 90, "_", "-", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(974, 270, 58, 90, "@", "+", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
                new ClassKey(  0, 360, 130, 90,"","btShift", null, 16384, new Bitmap[] { Resources.Shift }),
                new ClassKey(130, 360, 634, 90, " ", " ", 0, null),
                new ClassKey(764, 360, 130, 90,"", "btShift", null, 16384, new Bitmap[] { Resources.Shift }),
                new ClassKey(894, 360, 130, 90, "Einfg", "btInsert", null, 0, null)};

        /// <summary>
        /// Three slots, each 600 wide, stacked under a band from y 0 to 112 that holds no key. The
        /// first integer numbers them 0, 1 and 2, and the second is 0 for all. Heights of 112, 113
        /// and 113 make the edges meet: 112+112=224, 224+113=337 and 337+113=450. This form of
        /// ClassKey takes two integers instead of texts, so no slot text is fixed here.
        /// </summary>
        public static ClassKey[] hnrset_keys_hoch = new ClassKey[] {
                new ClassKey(  0, 112, 600, 112, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0, 224, 600, 113, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0, 337, 600, 113, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray)};

        /// <summary>
        /// Five slots, numbered 0 to 4, each 944 wide from x 80 (80+944=1024) and 56 tall, stacked
        /// down to y 280. The 80-pixel left column holds page_up and page_down, each 140 tall, so
        /// together they cover the same height as the slots (2×140 = 5×56). These two keys use the
        /// long constructor form, with integer 8192, DodgerBlue as the last colour and an arrow
        /// bitmap listed twice.
        /// </summary>
        public static ClassKey[] auswahl_keys_quer = new ClassKey[] {
                new ClassKey( 80,  0, 944, 56, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 56, 944, 56, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 112, 944, 56, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 168, 944, 56, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 224, 944, 56, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0,  0, 80, 140, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(  0,140, 80, 140, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// The 944-pixel area is split into two 472-wide columns (80+472=552, 552+472=1024). Slots
        /// are numbered column by column: 0 to 4 run down the left column and 5 to 9 down the
        /// right, so slot 6, for example, sits at x 552, y 56. The page keys match those in
        /// auswahl_keys_quer.
        /// </summary>
        public static ClassKey[] auswahl10_keys_quer = new ClassKey[] {
                new ClassKey( 80,  0, 472, 56, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 56, 472, 56, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 112, 472, 56, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 168, 472, 56, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 224, 472, 56, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552,  0, 472, 56, 5, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 56, 472, 56, 6, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 112, 472, 56, 7, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 168, 472, 56, 8, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 224, 472, 56, 9, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0,  0, 80, 140, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(  0,140, 80, 140, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// Four 236-wide columns sit at x 80, 316, 552 and 788 (788+236=1024), again numbered down
        /// each column. Slot n therefore lands at x = 80 + 236×(n / 5) and y = 56×(n % 5), using
        /// integer division. Trace slot 13: 13/5 = 2 gives x 80+472 = 552, and 13%5 = 3 gives y
        /// 168, matching the entry. Inserting a slot anywhere breaks this pattern unless every
        /// later coordinate is moved.
        /// </summary>
        public static ClassKey[] auswahl20_keys_quer = new ClassKey[] {
                new ClassKey( 80, 0, 236, 56, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 56, 236, 56, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 112, 236, 56, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 168, 236, 56, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey( 80, 224, 236, 56, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(316, 0, 236, 56, 5, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(316, 56, 236, 56, 6, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(316, 112, 236, 56, 7, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(316, 168, 236, 56, 8, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(316, 224, 236, 56, 9, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 0, 236, 56, 10, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 56, 236, 56, 11, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 112, 236, 56, 12, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 168, 236, 56, 13, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(552, 224, 236, 56, 14, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(788, 0, 236, 56, 15, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(788, 56, 236, 56, 16, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(788, 112, 236, 56, 17, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(788, 168, 236, 56, 18, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(788, 224, 236, 56, 19, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(0,  0, 80, 140, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(0, 140, 80, 140, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// This is the 600-wide counterpart of auswahl_keys_quer. The page column is 100 wide, and
        /// the five slots are 500 wide (100+500=600) and 90 tall, reaching y 450. page_up and
        /// page_down are 225 tall each, so 2×225 matches 5×90.
        /// </summary>
        public static ClassKey[] auswahl_keys_hoch = new ClassKey[] {
                new ClassKey(100,  0, 500, 90, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 90, 500, 90, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 180, 500, 90, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 270, 500, 90, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 360, 500, 90, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0,  0, 100, 225, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(  0,225, 100, 225, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// Two 250-wide columns sit at x 100 and 350 (350+250=600), holding slots 0 to 4 in the
        /// first and 5 to 9 in the second, one row every 90 pixels. Slot 8, for instance, is at x
        /// 350, y 270.
        /// </summary>
        public static ClassKey[] auswahl10_keys_hoch = new ClassKey[] {
                new ClassKey(100,  0, 250, 90, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 90, 250, 90, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 180, 250, 90, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 270, 250, 90, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 360, 250, 90, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350,  0, 250, 90, 5, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 90, 250, 90, 6, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 180, 250, 90, 7, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 270, 250, 90, 8, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 360, 250, 90, 9, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0,  0, 100, 225, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(  0,225, 100, 225, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// Four 125-wide columns sit at x 100, 225, 350 and 475 (475+125=600), so slot n lands at x
        /// = 100 + 125×(n / 5) and y = 90×(n % 5). Slot 17 gives 17/5 = 3, so x 475, and 17%5 = 2,
        /// so y 180. In all six auswahl arrays the page keys come after the slots, so slot number n
        /// is also array element n.
        /// </summary>
        public static ClassKey[] auswahl20_keys_hoch = new ClassKey[] {
                new ClassKey(100,  0, 125, 90, 0, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 90, 125, 90, 1, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 180, 125, 90, 2, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 270, 125, 90, 3, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(100, 360, 125, 90, 4, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(225,  0, 125, 90, 5, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(225, 90, 125, 90, 6, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(225, 180, 125, 90, 7, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(225, 270, 125, 90, 8, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(225, 360, 125, 90, 9, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350,  0, 125, 90, 10, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 90, 125, 90, 11, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 180, 125, 90, 12, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 270, 125, 90, 13, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(350, 360, 125, 90, 14, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(475,  0, 125, 90, 15, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(475, 90, 125, 90, 16, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(475, 180, 125, 90, 17, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(475, 270, 125, 90, 18, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(475, 360, 125, 90, 19, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray),
                new ClassKey(  0,  0, 100, 225, "", "page_up", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpUp, bmpUp }),
                new ClassKey(  0,225, 100, 225, "", "page_down", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, new Bitmap[] { bmpDown, bmpDown })};
        /// <summary>
        /// A 3×4 number pad, 340 wide (114+114+112) and 330 tall (83+83+83+81), listed column by
        /// column: 7, 4, 1 and 0 first, then 8, 5, 2 and ".", then 9, 6, 3 and Enter. Each digit
        /// key passes the same string twice and null where the alpha keys pass an empty bitmap
        /// array. The bottom-right btEnter key uses the long constructor form, with integer 8192,
        /// dark-green and light-green colours and bmpReturn twice; it is the only entry here with a
        /// bitmap.
        /// </summary>
        public static ClassKey[] ziffern_keys_quer = new ClassKey[] {
                new ClassKey(  0,  0, 114, 83, "7", "7", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(  0, 83, 114, 83, "4", "4", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(  0, 166, 114, 83, "1", "1", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(  0, 249, 114, 81, "0", "0", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(114,  0, 114, 83, "8", "8", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(114, 83, 114, 83, "5", "5", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(114, 166, 114, 83, "2", "2", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(114, 249, 114, 81, ".", ".", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(228,  0, 112, 83, "9", "9", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(228, 83, 112, 83, "6", "6", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(228, 166, 112, 83, "3", "3", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, null),
                new ClassKey(228, 249, 112, 81, "", "btEnter", null, 8192, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.DarkGreen, Color.LightGreen, new Bitmap[] { bmpReturn, bmpReturn })};

        /// <summary>
        /// A single row of six keys, each 55 tall and 114 wide at x = 114×i for i from 0 to 5,
        /// spanning 684 pixels. The first four (HA, HS, Gkl, Stkl) pass null as the second string
        /// and a "tb" name as the third. The last two (Vorbel., Etc) pass a "bt" name second and
        /// null third. All six pass integer 8 and a null bitmap, and give their colours as white,
        /// gray, black, an order unlike the black, white, gray of the character keys elsewhere
        /// here.
        /// </summary>
        public static ClassKey[] rundgem_keys_quer = new ClassKey[] {
            new ClassKey(      0, 0, 114, 55, "HA", null, "tbHA", 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null),
            new ClassKey(  114*1, 0, 114, 55, "HS", null, "tbHS", 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null),
            new ClassKey(  114*2, 0, 114, 55, "Gkl", null, "tbGKL", 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null),
            new ClassKey(  114*3, 0, 114, 55, "Stkl", null, "tbSTKL", 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null),
            new ClassKey(  114*4, 0, 114, 55, "Vorbel.", "btVorbel", null, 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null),
            new ClassKey(  114*5, 0, 114, 55, "Etc", "btEtc", null, 8, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.White, Color.Gray, Color.Black, null)}; 

        /// <summary>
        /// Apart from rundgem_keys_quer, every rund array here holds no keys. Being zero-length
        /// rather than null, any of them can be walked or counted without a null check.
        /// </summary>
        public static ClassKey[] rund_keys_quer = new ClassKey[] {};
        public static ClassKey[] rundha_keys_quer = new ClassKey[] {};
        public static ClassKey[] rundvorbel_keys_quer = new ClassKey[] {};
        public static ClassKey[] rundschaden_keys_quer = new ClassKey[] {};
        public static ClassKey[] rundentr_keys_quer = new ClassKey[] {};
        /// <summary>
        /// The last of the empty rund arrays. Like the others it is a separate instance that can be
        /// replaced by reassigning the field.
        /// </summary>
        public static ClassKey[] rundetc_keys_quer = new ClassKey[] {};

        /// <summary>
        /// The hoehe group starts empty in the same way as the rund group.
        /// </summary>
        public static ClassKey[] hoehe_keys_quer = new ClassKey[] {};
        public static ClassKey[] hoeheber_keys_quer = new ClassKey[] {};
        /// <summary>
        /// Despite its name pairing with rundgem_keys_quer, this array holds no keys.
        /// </summary>
        public static ClassKey[] hoehebergem_keys_quer = new ClassKey[] {};

        /// <summary>
        /// Empty, unlike the two stklverteilung proz arrays below, which both hold the twelve-key
        /// grid.
        /// </summary>
        public static ClassKey[] stklverteilung_stk_keys_quer = new ClassKey[] { };

        /// <summary>
        /// Twelve keys, btStkl01 to btStkl12, fill a 4×3 grid of 160×150 cells, 640 wide and 450
        /// tall, numbered row by row. btStkl0n therefore sits at x = 160×((n−1) % 4) and y =
        /// 150×((n−1) / 4); for btStkl07, 6%4 = 2 gives x 320 and 6/4 = 1 gives y 150. Their text
        /// is empty. The background colour comes from ClassAppBase.GetColor("LightOrange"), called
        /// once per key while the class initializes, twelve calls for this array.
        /// </summary>
        public static ClassKey[] stklverteilung_proz1_keys_quer = new ClassKey[] {  
            new ClassKey(  0,   0, 160, 150, "", "btStkl01", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160,   0, 160, 150, "", "btStkl02", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320,   0, 160, 150, "", "btStkl03", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480,   0, 160, 150, "", "btStkl04", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(  0, 150, 160, 150, "", "btStkl05", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160, 150, 160, 150, "", "btStkl06", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320, 150, 160, 150, "", "btStkl07", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480, 150, 160, 150, "", "btStkl08", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(  0, 300, 160, 150, "", "btStkl09", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160, 300, 160, 150, "", "btStkl10", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320, 300, 160, 150, "", "btStkl11", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480, 300, 160, 150, "", "btStkl12", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0])};

        /// <summary>
        /// The same twelve btStkl keys are repeated here as new objects with their own fonts and
        /// colour lookups, followed by a number pad filling x 640 to 1024. The pad has three
        /// 128-wide columns at 640, 768 and 896 and rows 112 tall at y 0, 112 and 224; the last row
        /// is 114 tall at y 336, so it ends at 450 like the grid. Unlike ziffern_keys_quer, the pad
        /// is listed row by row, starting 7, 8, 9. Its "0" key is 256 wide, spanning 768 to 1024
        /// beside a 128-wide "." key, and the pad has no Enter key.
        /// </summary>
        public static ClassKey[] stklverteilung_proz2_keys_quer = new ClassKey[] {  
            new ClassKey(  0,   0, 160, 150, "", "btStkl01", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160,   0, 160, 150, "", "btStkl02", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320,   0, 160, 150, "", "btStkl03", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480,   0, 160, 150, "", "btStkl04", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(  0, 150, 160, 150, "", "btStkl05", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160, 150, 160, 150, "", "btStkl06", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320, 150, 160, 150, "", "btStkl07", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480, 150, 160, 150, "", "btStkl08", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(  0, 300, 160, 150, "", "btStkl09", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(160, 300, 160, 150, "", "btStkl10", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(320, 300, 160, 150, "", "btStkl11", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(480, 300, 160, 150, "", "btStkl12", null, 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, ClassAppBase.GetColor("LightOrange"), new Bitmap[0]),
            new ClassKey(  640, 0, 128, 112, "7", "7", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  768, 0, 128, 112, "8", "8", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  896, 0, 128, 112, "9", "9", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  640, 112, 128, 112, "4", "4", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  768, 112, 128, 112, "5", "5", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  896, 112, 128, 112, "6", "6", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  640, 224, 128, 112, "1", "1", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  768, 224, 128, 112, "2", "2", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  896, 224, 128, 112, "3", "3", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  640, 336, 128, 114, ".", ".", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0]),
            new ClassKey(  768, 336, 256, 114, "0", "0", 0, new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[0])};
        #endregion // key arrays
    }
}
