/*
 * Holds one database field's definition (name, validation type, width, digit split and flag bits)
 * with its current and previous value, and turns that value into fixed-width text. Each typed
 * setter saves the prior value first. It stores the new value only when the field's type matches;
 * otherwise it shows an error box and clears the value. The numeric and text setters then call
 * GetNoSpacesValue, which runs GetFormatedValue, so a value that formats to blank is stored as
 * null (or as 0 through lValEx). GetNoSpacesValueCulture reuses the same formatting to give the
 * number with the current culture's decimal separator.
 */
using System;
using System.Data.SqlServerCe;
using System.Xml.Serialization;
using System.Threading;

namespace Sense
{
	/// <summary>
	/// Summary for ClassDbField.
	/// </summary>
	public class ClassDbField
	{
		public ClassDbField(string fieldname, ValidationType fieldtype, int fieldlength, int fieldflags)
		{
			name   = fieldname;
			type   = fieldtype;
			length = fieldlength;
			flags  = fieldflags;
		}

		/// <summary>
		/// Length counts one character for the decimal point when there are decimals, e.g. before 5
		/// and after 2 give 8, while before 5 and after 0 give 5.
		/// </summary>
		public ClassDbField(string fieldname, ValidationType fieldtype, int before_comma, int after_comma, int fieldflags)
		{
			name   = fieldname;
			type   = fieldtype;
			before = before_comma;
			after  = after_comma;
			if (after_comma > 0)
			{
				// before + dot_char + after
				length = before_comma + 1 + after_comma;
			}
			else
			{
				length = before_comma;
			}
			flags  = fieldflags;
		}

		/// <summary>
		/// Before and After stay 0 here, and the width is fixed at 50.
		/// </summary>
		public ClassDbField(string fieldname, ValidationType fieldtype, int fieldflags)
		{
			name   = fieldname;
			type   = fieldtype;
			length = 50; // DateTime
			flags  = fieldflags;
		}

		private string name;
		public string Name
		{
			get {return name;}
			set {name = value;}
		}

		private ValidationType type;
		public  ValidationType Type
		{
			get {return type;}
			set {type = value;}
		}

		private int length;
		public int Length
		{
			get {return length;}
			set {length = value;}
		}

		private int before;
		public int Before
		{
			get {return before;}
			set {before = value;}
		}

		private int after;
		public int After
		{
			get {return after;}
			set {after = value;}
		}

		private int flags; // 1 = IsKey, 2 = LeadZero, 4 = NullIfZero, 8 = Trim
		public int Flags
		{
			get {return flags;}
			set {flags = value;}
		}

		private Nullable<long> longvalueold = null;
		public Nullable<long> lValOld
		{
			get {return longvalueold;}
		}

		private string strvalueold;
		public string strValOld
		{
			get {return strvalueold;}
		}

		private Nullable<DateTime> dtvalueold = null;
		public Nullable<DateTime> dtValOld
		{
			get {return dtvalueold;}
		}

		private Nullable<long> longvalue = null;
		public Nullable<long> lVal
		{
			get
			{
				if (type == ValidationType.Numeric)
				{
					return longvalue;
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (get long)!", "Error");
					return null;
				}
			}
			// A zero without flag 4 formats to blanks, so it is stored as null here, and null
			// stays null. The old value is saved even when the type check fails.
			set
			{
				longvalueold = longvalue;
				if (type == ValidationType.Numeric)
				{
					longvalue = value;
					if (GetNoSpacesValue() == "")
					{
						longvalue = null;
					}
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (set long)!", "Error");
					longvalue = null;
				}
			}
		}
		// Nullable LVal, wenn Feld null sein kann
		public Nullable<long> lValEx
		{
			// Unlike lVal, a value that formats to blank becomes 0, so null is stored as 0 and
			// zero stays 0.
			set
			{
				longvalueold = longvalue;
				if (type == ValidationType.Numeric)
				{
					longvalue = value;
					if (GetNoSpacesValue() == "")
					{
						longvalue = 0;
					}
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (set long)!", "Error");
					longvalue = null;
				}
			}
		}

		private string strvalue;
		public string strVal
		{
			get
			{
				if (type == ValidationType.Text)
				{
					return strvalue;
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (get string)!", "Error");
					return null;
				}
			}
			// Null, or a string of only spaces, formats to blank after TrimEnd and is stored as
			// null.
			set
			{
				strvalueold = strvalue;
				if (type == ValidationType.Text)
				{
					strvalue = value;
					if (GetNoSpacesValue() == "")
					{
						strvalue = null;
					}
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (set string)!", "Error");
					strvalue = null;
				}
			}
		}

		private Nullable<DateTime> dtvalue = null;
		public Nullable<DateTime> dtVal
		{
			get 
			{
				if (type == ValidationType.DateTime)
				{
					return dtvalue;
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (get datetime)!", "Error");
					return null;
				}
			}
			set 
			{
				dtvalueold = dtvalue;
				if (type == ValidationType.DateTime)
				{
					dtvalue = value;
				}
				else
				{
					MessageBoxAttention.Show("Invalid type (set datetime)!", "Error");
					dtvalue = null;
				}
			}
		}

		// IsEmpty
		public bool IsEmpty
		{
			// A numeric zero counts as empty unless flag 4 is set, because it formats to blanks.
			// Dates are empty only when null, and any other type is always empty.
			get
			{
				switch (type)
				{
					case ValidationType.Numeric:
						if (longvalue == null || GetNoSpacesValue() == "")
						{
							return true;
						}
						else
						{
							return false;
						}
					case ValidationType.Text:
						if (strvalue == null || GetNoSpacesValue() == "")
						{
							return true;
						}
						else
						{
							return false;
						}
					case ValidationType.DateTime:
						if (dtvalue == null)
						{
							return true;
						}
						else
						{
							return false;
						}
					default:
						return true;
				}
			}
		}

		// OK
		public string GetFormatedValue()
		{
			string result = null;
			string format = null;
			if (type == ValidationType.Numeric)
			{
				if (lVal == null)
				{
					// A missing number gives either nothing (flag 8) or Length spaces, so a
					// fixed-width column keeps its width.
					if ((Flags & 8) > 0)            // trim
					{
						return "";
					}
					else
					{
			 			return String.Format("{0," + Length + "}", " ");
					}
				}
				else if ((Flags & 4) > 0 ||        // null if 0 bzw. Vergleiche ob lVal auch != 0
						 lVal != 0)
				{
 					// The stored integer holds the decimals scaled in, and dividing by 10 After
 					// times restores them. Before adds one mandatory digit, plus a 0 for every
 					// other position when flag 2 is set. Example: 12345 with before 5 and after 2
 					// gives format {0,8:0.00} and "  123.45", or {0,8:00000.00} and "00123.45"
 					// with flag 2.
 					format  = "{0,";
					format += Length;
					format += ":";
					double value = (double) lVal;
					if (lVal == null) value = 0;
					for (int i = 1; i <= After; i++)
					{
						value /= 10;
					}
					for (int i = 1; i <= Before; i++)
					{
						if (i == Before)
						{
							format += "0";
						}
						else if ((Flags & 2) > 0)       // leading zero
						{
							format += "0";
						}
					}
					if (After > 0)
					{
						format += ".";
						for (int i = 1; i <= After; i++)
						{
							format += "0";
						}
					}
					format += "}";
					result  = String.Format(format, value);
					// The current culture may write a comma as decimal separator, so this forces a
					// dot, which GetNoSpacesValueCulture turns back.
					result  = result.Replace(',', '.');
					// trim
					if ((Flags & 8) > 0)	// trim
					{
						result = result.Trim();
					}
				}
				else
				{
					// Reached only for a zero value when flag 4 is clear.
					string empty = "";
					format  = "{0,-";
					format += Length;
					format += "}";
					result  = String.Format(format, empty);        // nicht als zahl behandeln, da nicht auslesbar mit spaces
					// trim
					if ((Flags & 8) > 0)	// trim
					{
						result = result.Trim();
					}
				}
			}
			// kein else wg. Eof, sonst wird Result mit vorgabe überschrieben
			if (type == ValidationType.Text)
			{
				// Left-aligned and padded to Length. Longer text is not cut, and null text gives
				// only the padding.
				format  = "{0,-";
				format += Length;
				format += "}";
				result  = String.Format(format, strVal);
				// trim
				if ((Flags & 8) > 0)	// trim
				{
					result = result.Trim();
				}
			}
			// kein else wg. Eof, sonst wird Result mit vorgabe überschrieben
			if (type == ValidationType.DateTime)
			{
				// A null date gives an empty string, since Nullable's ToString returns "" when
				// there is no value.
				result = dtVal.ToString();
			}
			return result;
		}

		// OK
		public string GetNoSpacesValue()
		{
			// Numbers are right-aligned, so only leading spaces are removed, while text is
			// left-aligned, so only trailing ones go.
			string result = GetFormatedValue();

			if (type == ValidationType.Numeric)
			{
				result = result.TrimStart(' ');         // Kompatibilität als lVal verwenden
			}
			else
			{
				result = result.TrimEnd(' ');		    // Kompatibilität als strVal verwenden
			}
			return result;
		}

		// OK
		public string GetNoSpacesValueCulture()
		{
			// Example: in a culture with a comma separator, 123.45 becomes 123,45. Non-numeric
			// values pass through unchanged.
			string result = GetNoSpacesValue();

			if (type == ValidationType.Numeric)
			{
				result = result.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			}
			return result;
		}
	}
}
