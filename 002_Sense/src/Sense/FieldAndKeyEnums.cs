/*
 * Declares the flag and option enums for the Sense namespace: field options, key layout bits on
 * the console, a 32-bit plane mask, serial-number lengths, validation types and field test kinds.
 * FieldsFlags, KeyFlags and Plane give each member its own bit, so their members can be combined.
 * ValidationType and TestFlags are plain numbered choices whose many extra names are aliases of
 * existing values, so ToString or Enum.GetName on such a value may return any alias that shares
 * it.
 */
#region Namespaces.

using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;


#endregion 
#region ENumerator

namespace Sense
{
	#region Enumerates all of the bit wise integer values of each field option possible for fields in interfaces, and interface layout sources
	/// <summary>
	/// f_none is 0, so test it with ==, since HasFlag(f_none) is true for any value; f_index |
	/// f_nospaces is 9.
	/// </summary>
	public enum FieldsFlags : int
	{
		f_none = 0,
		f_index = 1,
		f_prefnull = 2,
		f_shownull = 4,
		f_nospaces = 8,
	}
	#endregion

	#region Enumerates all bit wise layout options for keys on the console
	/// <summary>
	/// Each member is one bit, with a gap: 1024 through 4096 are unused, and FontLarge1 is 1
	/// &lt;&lt; 18 (262144), above Frame.
	/// </summary>
	public enum KeyFlags : int
	{
		FontSmall = 1,
		FontMedium = 2,
		FontNormal = 4,
		FontLarge = 8,
		FontWidthRegular = 16,
		AlignLeft = 32,
		AlignRight = 64,
		AlignTop = 128,
		AlignBottom = 256,
		NoFrame = 512,
		CenterImage = 8192,
		StretchImage = 16384,
		NoWrap = 32768,
		CenterImage2 = 65536,
		Frame = 131072,
		FontLarge1 = 262144,
	}
	#endregion

	#region Thirty-two ulong bit wise values to aid in locating controls in each plane not any specific plane.
    /// <summary>
    /// Plane_n is 1u &lt;&lt; (n - 1) and AltPlane_n is 1u &lt;&lt; (n + 15), so the low 16 bits
    /// mark planes and the high 16 mark alternate ones; Plane_3 | AltPlane_3 is 4 | 262144 =
    /// 262148. The uint base keeps AltPlane_16 (2147483648) positive.
    /// </summary>
    public enum Plane : uint
    {
        #region Planes.
        Plane_1 = 1u,
        Plane_2 = 1u << 1,
        Plane_3 = 1u << 2,
        Plane_4 = 1u << 3,
        Plane_5 = 1u << 4,
        Plane_6 = 1u << 5,
        Plane_7 = 1u << 6,
        Plane_8 = 1u << 7,
        Plane_9 = 1u << 8,
        Plane_10 = 1u << 9,
        Plane_11 = 1u << 10,
        Plane_12 = 1u << 11,
        Plane_13 = 1u << 12,
        Plane_14 = 1u << 13,
        Plane_15 = 1u << 14,
        Plane_16 = 1u << 15,



        AltPlane_1 = 1u << 16,
        AltPlane_2 = 1u << 17,
        AltPlane_3 = 1u << 18,
        AltPlane_4 = 1u << 19,
        AltPlane_5 = 1u << 20,
        AltPlane_6 = 1u << 21,
        AltPlane_7 = 1u << 22,
        AltPlane_8 = 1u << 23,
        AltPlane_9 = 1u << 24,
        AltPlane_10 = 1u << 25,
        AltPlane_11 = 1u << 26,
        AltPlane_12 = 1u << 27,
        AltPlane_13 = 1u << 28,
        AltPlane_14 = 1u << 29,
        AltPlane_15 = 1u << 30,
        AltPlane_16 = 1u << 31,
        #endregion
    }
	#endregion

	#region Set the number of Hexadecimal characters in a given serial number.
	/// <summary>
	/// Each value is the character count itself, so (int)SNKeyLength.SN24 yields 24.
	/// </summary>
	public enum SNKeyLength : int
	{
		SN16 = 16,
		SN20 = 20,
		SN24 = 24,
		SN28 = 28,
		SN32 = 32,
	}
	#endregion

	#region Set the number of Hexadecimal characters in the numeric portion of a serial number.
	public enum SNKeyNumLength : int
	{
		SN4 = 4,
		SN8 = 8,
		SN12 = 12,
	}
	#endregion

	#region Set the validation type of the command.
	/// <summary>
	/// Every alias maps to Text (0) or Numeric (1) and none to DateTime, so parsing "Zahl" gives
	/// Numeric, and None equals Text, the default value.
	/// </summary>
	public enum ValidationType : int
	{
		Text = 0,
		Numeric = 1,
		DateTime = 2,
		// Namen späterer Generationen: Zahlenfelder wie Numeric, Textfelder wie Text
		Int = Numeric, Integer = Numeric, IntegerPositive = Numeric, Long = Numeric, LONG = Numeric,
		Number = Numeric, Zahl = Numeric, TYPE_INTEGER = Numeric, FLOAT = Numeric, Required = Numeric, Calculation = Numeric, AlphaNum = Numeric,
		String = Text, STRING = Text, Texteingabe = Text, TYPE_CHAR = Text, Character = Text, Alphabetic = Text,
		Optional = Text, Any = Text, None = Text, Nothing = Text, Default = Text,
	}
	#endregion

	#region Enumerates the test options of a field value.
	/// <summary>
	/// Values 0 to 8 are sequential, not bits, so compare them with ==: f_fix | f_free is 3, the
	/// same as f_once. The later names reuse none of 1 to 8; Fix is 12 where f_fix is 1.
	/// </summary>
	public enum TestFlags : int
	{
		f_none = 0,
		f_fix = 1,
		f_free = 2,
		f_once = 3,
		f_length = 4,
		f_123 = 5,
		f_abc = 6,
		f_abc0 = 7,
		f_frage = 8,
		// Prüfarten der Masken späterer Generationen (Auswertung in Test() der jeweiligen Maske)
		None = 0,
		NONE = 0,
		not = 10, Nein = 11, Fix = 12, Frei = 13, NotEmpty = 14, Free = 15, FREE = 16, FIXED = 17,
		RequiredNoBox = 18, Required = 19, REQ_TEST = 20, MustFill = 21, num_chars0 = 22, num_chars = 23, num = 24, different = 25,
		USER_TEST = 26, RequiredBox = 27, Overmark = 28, Offset = 29, ONCE = 30, NurMalLeer = 31, Necessary = 32, Ja_Nein = 33,
		InfoUser = 34, FillTest = 35, FREE_CHANGEABLE = RequiredNoBox, Empty = 37, CorrectFill = 38, COND_TEST = Required, Auswahl = 40, WithoutCheck = 41,
		WithDef = 42, Sum = USER_TEST, Optional = REQ_TEST, OnNextLeave = FillTest, OnLeave = CorrectFill, No = 47, Needed = Free, Mandatory = 49,
		/// <summary>
		/// Length = Count refers to a member declared later on this line, which C# allows because
		/// there is no cycle, so Length is 55.
		/// </summary>
		Length = Count, InList = Fix, Enabled = MustFill, Disabled = 53, Definitiv = 54, Count = 55, CHANGE_ONCE = RequiredBox, CHANGE_MUST = Required,
		AutoAssigned = 58,
		// Konfig setzt "fix"/"frei"/"einmal" (FormKopf auch "Stellen"), Test() prüft Liste/nicht leer/einmal gefragt (Stellen):
		// FormHolz CHANGE_MUST/FREE_CHANGEABLE/CHANGE_ONCE = Required/RequiredNoBox/RequiredBox, FormMantel OnLeave/Enabled/OnNextLeave = CorrectFill/MustFill/FillTest,
		// FormHoeheBer Required/Optional/Sum = COND_TEST/REQ_TEST/USER_TEST, FormKopf Fix/Free/Count = InList/Needed/Length
	}
	#endregion
}
#endregion
