/*
 * Turns entries of text data files into typed values for the form: colors, font styles and font
 * sizes from '|'-separated fields of an already-read line, and text, integers, characters, doubles
 * and scaled times from a given line of a file. The _Nested helpers take a line and a zero-based
 * field position; a blank field gives a default, and an unreadable one shows an error through
 * ErrMessageBox and returns a fallback instead of exiting. Get1D, Get1DInt, Get1DChar, Get1DDbl
 * and Get1DInt32 fetch the entry with ReadFileAllLines and GetArryEntry on every call, and on
 * failure show an error and end the process with Environment.Exit. Number text goes through
 * GetDbl, which parses with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads field number position of a '|'-separated line as red~green~blue and builds the
        /// color with GetColorFromArgb; for example the field 128~0~55 splits on '~' into 128, 0
        /// and 55.
        /// </summary>
        private Color GetColor_Nested(string line, int position, int lineNumber)
        {
            // A line of four or fewer characters is treated as five empty fields, so Split('|')
            // yields indices 0 to 4 and any of those positions falls into the blank-field defaults
            // below.
            if (line.Length <= 4)
                line = "||||";

            // A blank field gets a default that depends on what is colored: gray for the
            // font-color position, a dark shade (24,24,24) for the idlBox and idlBtn lines, and
            // the form's own BackColor otherwise. The else binds to the nearest if, so the
            // lineNumber test runs only for positions other than nestedFontColorPos.
            if(line.Split('|')[position] == "")
                if (position == nestedFontColorPos)
                    return Color.Gray;
                else
                    if (lineNumber == idlBox || lineNumber == idlBtn)
                        return GetColorFromArgb(24,24,24);
                    else
                        return this.BackColor;

            try
            {
                // Each part goes through Convert.ToInt16, so fewer than three '~'-separated parts,
                // non-digit text or a number outside the Int16 range throws and lands in the
                // catch; parts after the third are ignored, so 1~2~3~4 reads as 1, 2, 3.
                int[] rgb = new int[] {
                    Convert.ToInt16(line.Split('|')[position].Split('~')[0]),
                    Convert.ToInt16(line.Split('|')[position].Split('~')[1]),
                    Convert.ToInt16(line.Split('|')[position].Split('~')[2]) };

                return GetColorFromArgb(rgb[0], rgb[1], rgb[2]);
            }
            catch (Exception)
            {
                // The message and the fallback tell which kind of field failed: Blue marks an
                // unreadable font color, Red below an unreadable background color; the position is
                // shown counted from 1.
                if (position == nestedFontColorPos)
                {
                    // Each entry pairs a piece of message text with a flag; in every list of this
                    // file the last entry carries false and all earlier ones true.
                    List<object[]> listErr3 = new List<object[]>();
                    listErr3.Add(new object[]{errContactWebsite, true});
                    listErr3.Add(new object[] { errFontColorName, true });
                    listErr3.Add(new object[] { errFontColor + line.Split('|')[position] + "]\n\nIt does not seem to be in the correct format (for example: 128~0~55).", true });
                    listErr3.Add(new object[] { "The full text of the line is...", true });
                    listErr3.Add(new object[] { line, true });
                    listErr3.Add(new object[] { "The game has found these characters in that line at position number ...", true });
                    listErr3.Add(new object[] { (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr3.Add(new object[] { "Positions are counted starting on the left side of the line and\n are separated by '|'.", true });
                    listErr3.Add(new object[] { errFontColorFinal, false });
                    ErrMessageBox(listErr3, true);
                    return Color.Blue;
                }
                // Reached for every position other than the font-color one, so any such field is
                // reported as a background color.
                List<object[]> listErr4 = new List<object[]>();
                listErr4.Add(new object[] { errContactWebsite, true });
                listErr4.Add(new object[] { errBgColorName, true });
                listErr4.Add(new object[] { errBgColor + line.Split('|')[position] + "]\n\nIt does not seem to be in the correct format (for example: 128~0~55).", true });
                listErr4.Add(new object[] { "The full text of the line is...", true });
                listErr4.Add(new object[] { line, true });
                listErr4.Add(new object[] { "The game has found these characters in that line at position number ...", true });
                listErr4.Add(new object[] { (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                listErr4.Add(new object[] { "Positions are counted starting on the left side of the line and\n are separated by '|'.", true });
                listErr4.Add(new object[] { errBgColorFinal, false });
                ErrMessageBox(listErr4, true);
                return Color.Red;
            }
        }

        /// <summary>
        /// Matches the field against Bold, Italic, Strikeout, Underline or Regular, ignoring case
        /// by comparing upper-cased text; a blank field also means Regular. Only one style per
        /// field is recognized, so text such as Bold Italic is reported as an error, after which
        /// Italic is returned as the fallback.
        /// </summary>
        private FontStyle GetFontStyle_Nested(string line, int position, int lineNumber, string ptt)
        {
            // Same short-line rule as GetColor_Nested: four characters or fewer become five blank
            // fields, which read as Regular.
            if (line.Length <= 4)
                line = "||||";


            if (line.Split('|')[position].ToUpper() == "Bold".ToUpper())
                return FontStyle.Bold;
            if (line.Split('|')[position].ToUpper() == "Italic".ToUpper())
                return FontStyle.Italic;
            if (line.Split('|')[position].ToUpper() == "Strikeout".ToUpper())
                return FontStyle.Strikeout;
            if (line.Split('|')[position].ToUpper() == "Underline".ToUpper())
                return FontStyle.Underline;
            if (line.Split('|')[position] == "" || line.Split('|')[position].ToUpper() == "Regular".ToUpper())
                return FontStyle.Regular;

            // Reached only when the field matched none of the names above; unlike the color
            // errors, this message names the file, trimmed by PathTrim at Data, and the line
            // number, so ptt serves only the message.
            List<object[]> listErr2 = new List<object[]>();
            listErr2.Add(new object[] { errContactWebsite, true });
            listErr2.Add(new object[] { errFontStyleName, true });
            listErr2.Add(new object[] { "An entry in the file...", true });
            listErr2.Add(new object[] { PathTrim(ptt, "Data"), true });
            listErr2.Add(new object[] { "... on line number...", true });
            listErr2.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });

            listErr2.Add(new object[] { "... at position number (positions are separated by '|' )...", true });
            listErr2.Add(new object[] { (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), true });

            listErr2.Add(new object[] { errFontStyleMiddle3 + line.Split('|')[position] + "]\n\nThe full text of the line is...", true });
            listErr2.Add(new object[] { line, true });
            listErr2.Add(new object[] { errFontStyleFinal, false });
            ErrMessageBox(listErr2, true);
            return FontStyle.Italic;
        }

        /// <summary>
        /// Reads the field as a font size; a blank field gives 17 with no message, and unreadable
        /// text gives 17 after an error message. Parsing goes through GetDbl, so 12.5 gives 12.5f
        /// whatever the machine's regional settings.
        /// </summary>
        private float GetFontSize_Nested(string line, int position, int lineNumber, string ptt)
        {
            if (line.Length <= 4)
                line = "||||";

            if (line.Split('|')[position] == "")
                return 17;
            try
            {
                // GetDbl returns a double that Convert.ToSingle narrows to float; a parse failure
                // inside GetDbl is what brings control to the catch.
                return System.Convert.ToSingle(GetDbl(line.Split('|')[position]));
            }
            catch (Exception)
            {
                List<object[]> listErr1 = new List<object[]>();
                listErr1.Add(new object[] { errContactWebsite, true });
                listErr1.Add(new object[] { errFontSizeName, true });
                listErr1.Add(new object[] { "An entry in the file...", true });
                listErr1.Add(new object[] { PathTrim(ptt, "Data"), true });
                listErr1.Add(new object[] { "... on line number...", true });
                listErr1.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });

                listErr1.Add(new object[] { "... at position number (positions are separated by '|' )...", true });
                listErr1.Add(new object[] { (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), true });


                listErr1.Add(new object[] { errFontSizeMiddle3 + line.Split('|')[position] + "]\n\nThe full text of the line is...", true });
                listErr1.Add(new object[] { line, true });
                listErr1.Add(new object[] { errFontSizeFinal, false });
                ErrMessageBox(listErr1, true);
                return 17;
            }
        }
            
        #region ...Structure Text File Entries...
        /// <summary>
        /// Returns entry idx of the file at pttI as text. Any exception from reading the file or
        /// from GetArryEntry is reported as a missing file or entry, with the trimmed path and idx,
        /// and the process then ends with exit code 0.
        /// </summary>
        private static string Get1D(string pttI, int idx)
        {
            try
            {
                return GetArryEntry(ReadFileAllLines(pttI), idx, pttI);            
            }
            catch (Exception)
            {
                List<object[]> listErr = new List<object[]>();
                listErr.Add(new object[] { errContactWebsite, true });
                listErr.Add(new object[] { errTxtFileMissingName, true });
                listErr.Add(new object[] { errTxtFileMissing, true });
                listErr.Add(new object[] { PathTrim(pttI, "Data"), true });
                listErr.Add(new object[] { errTxtFileMissingMiddle, true });
                listErr.Add(new object[] { idx.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                listErr.Add(new object[] { errTxtFileMissingEnd, false });
                ErrMessageBox(listErr, true);
                Environment.Exit(0);
                return ""; //if the exit commad doesn't do it it'll do it now.
            }
        }

        /// <summary>
        /// Like Get1D but converts the entry with GetInt. The nested try tells two failures apart:
        /// if reading the entry again succeeds, its text is quoted as a bad integer; if that read
        /// throws as well, the file or line is reported as missing. Both paths end the process.
        /// </summary>
        private static int Get1DInt(string pttI, int idx)
        {
            try
            {
                return GetInt(GetArryEntry(ReadFileAllLines(pttI), idx, pttI));
            }
            catch (Exception)
            {
                try
                {
                    // The file is read a second time here only to quote the bad entry in the
                    // message.
                    List<object[]> listErr2 = new List<object[]>();
                    listErr2.Add(new object[] { errContactWebsite, true });
                    listErr2.Add(new object[] { errIntEntryName, true });
                    listErr2.Add(new object[] { "An entry in the file...", true });
                    listErr2.Add(new object[] { PathTrim(pttI, "Data"), true });
                    listErr2.Add(new object[] { "... on line number...", true });
                    listErr2.Add(new object[] { idx.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr2.Add(new object[] { errIntEntryEnd + GetArryEntry(ReadFileAllLines(pttI), idx, pttI) + "]\n\nTo avoid corrupted game behaviors the program will now exit.", false });
                    ErrMessageBox(listErr2, true);
                    Environment.Exit(0);
                    // Environment.Exit ends the process, so this value is not expected to reach
                    // the caller; the return exists because every path of a non-void method must
                    // return a value.
                    return 0;
                }
                catch
                {
                    List<object[]> listErr = new List<object[]>();
                    listErr.Add(new object[] { errContactWebsite, true });
                    listErr.Add(new object[] { errTxtFileMissingName, true });
                    listErr.Add(new object[] { errTxtFileMissing, true });
                    listErr.Add(new object[] { PathTrim(pttI, "Data"), true });
                    listErr.Add(new object[] { errTxtFileMissingMiddle, true });
                    listErr.Add(new object[] { idx.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr.Add(new object[] { errTxtFileMissingEnd, false });
                    ErrMessageBox(listErr, true);
                    Environment.Exit(0);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Converts the entry on lineNumber to one char. Convert.ToChar(string) accepts exactly one
        /// character, so ab or an empty entry throws and is reported with the entry text. A failure
        /// to read the entry is handled inside Get1D, which shows its own message and exits before
        /// this catch runs.
        /// </summary>
        private static char Get1DChar(string ptt, int lineNumber)
        {
            try
            {
                return System.Convert.ToChar(Get1D(ptt, lineNumber));
            }
            catch (Exception)
            {
                try
                {
                    List<object[]> listErr2 = new List<object[]>();
                    listErr2.Add(new object[] { errContactWebsite, true });
                    listErr2.Add(new object[] { errCharEntryName, true });
                    listErr2.Add(new object[] { "An entry in the file...", true });
                    listErr2.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr2.Add(new object[] { "... on line number...", true });
                    listErr2.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr2.Add(new object[] { errCharEntryEnd + GetArryEntry(ReadFileAllLines(ptt), lineNumber, ptt) + "]\n\nTo avoid corrupted game behaviors the program will now exit.", false });
                    ErrMessageBox(listErr2, true);
                    Environment.Exit(0);
                    return 'a';
                }
                catch
                {
                    List<object[]> listErr = new List<object[]>();
                    listErr.Add(new object[] { errContactWebsite, true });
                    listErr.Add(new object[] { errTxtFileMissingName, true });
                    listErr.Add(new object[] { errTxtFileMissing, true });
                    listErr.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr.Add(new object[] { errTxtFileMissingMiddle, true });
                    listErr.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr.Add(new object[] { errTxtFileMissingEnd, false });
                    ErrMessageBox(listErr, true);
                    Environment.Exit(0);
                    return 'a';
                }
            }
        }

        /// <summary>
        /// Reads the entry as a double through GetDbl, so an empty entry gives 0 and the decimal
        /// separator is always '.'. Errors follow the same two-step report as Get1DInt, quoting a
        /// bad entry or else naming a missing file or line, then exit.
        /// </summary>
        private static double Get1DDbl(string ptt, int lineNumber)
        {
            try
            {
                return GetDbl(GetArryEntry(ReadFileAllLines(ptt), lineNumber, ptt));
            }
            catch (Exception)
            {
                try
                {
                    List<object[]> listErr2 = new List<object[]>();
                    listErr2.Add(new object[] { errContactWebsite, true });
                    listErr2.Add(new object[] { errDblEntryName, true });
                    listErr2.Add(new object[] { "An entry in the file...", true });
                    listErr2.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr2.Add(new object[] { "... on line number...", true });
                    listErr2.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr2.Add(new object[] { errDblEntryEnd + GetArryEntry(ReadFileAllLines(ptt), lineNumber, ptt) + "]\n\nTo avoid corrupted game behaviors the program will now exit.", false });
                    ErrMessageBox(listErr2, true);
                    Environment.Exit(0);
                    return 10;
                }
                catch
                {
                    List<object[]> listErr = new List<object[]>();
                    listErr.Add(new object[] { errContactWebsite, true });
                    listErr.Add(new object[] { errTxtFileMissingName, true });
                    listErr.Add(new object[] { errTxtFileMissing, true });
                    listErr.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr.Add(new object[] { errTxtFileMissingMiddle, true });
                    listErr.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr.Add(new object[] { errTxtFileMissingEnd, false });
                    ErrMessageBox(listErr, true);
                    Environment.Exit(0);
                    return 10;
                }
            }
        }

        /// <summary>
        /// Same scheme as Get1DInt, but converts with GetInt32; it reuses the integer messages of
        /// Get1DInt.
        /// </summary>
        private static int Get1DInt32(string ptt, int lineNumber)
        {
            try
            {
                return GetInt32(GetArryEntry(ReadFileAllLines(ptt), lineNumber, ptt));
            }
            catch (Exception)
            {
                try
                {
                    List<object[]> listErr1 = new List<object[]>();
                    listErr1.Add(new object[] { errContactWebsite, true });
                    listErr1.Add(new object[] { errIntEntryName, true });
                    listErr1.Add(new object[] { "An entry in the file...", true });
                    listErr1.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr1.Add(new object[] { "... on line number...", true });
                    listErr1.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr1.Add(new object[] { errIntEntryEnd + GetArryEntry(ReadFileAllLines(ptt), lineNumber, ptt) + "]\n\nTo avoid corrupted game behaviors the program will now exit.", false });
                    ErrMessageBox(listErr1, true);
                    Environment.Exit(0);
                    return 0;
                }
                catch
                {
                    List<object[]> listErr = new List<object[]>();
                    listErr.Add(new object[] { errContactWebsite, true });
                    listErr.Add(new object[] { errTxtFileMissingName, true });
                    listErr.Add(new object[] { errTxtFileMissing, true });
                    listErr.Add(new object[] { PathTrim(ptt, "Data"), true });
                    listErr.Add(new object[] { errTxtFileMissingMiddle, true });
                    listErr.Add(new object[] { lineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true });
                    listErr.Add(new object[] { errTxtFileMissingEnd, false });
                    ErrMessageBox(listErr, true);
                    Environment.Exit(0);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Scales the double entry by 1000 and converts through Convert.ToInt16, which rounds to
        /// the nearest whole number (halves to even) and throws OverflowException above 32767. For
        /// example 0.2504 gives 250, while 33 gives 33000 and throws; that overflow is not caught
        /// here, since Get1DDbl only covers reading and parsing.
        /// </summary>
        private static int GetInt_TimeFactor(string ptt, int idx)
        {
            return System.Convert.ToInt16(Get1DDbl(ptt, idx)*1000);
        }

        /// <summary>
        /// Multiplies the general time factor, entry idgTmeGeneral of pttGeneral already scaled by
        /// 1000, by the double entry idx of pttI, then converts the product through
        /// Convert.ToInt16. For example a general entry of 0.05 gives 50, and an entry of 3 then
        /// gives 150. The same rounding and 32767 limit apply to the product, and both files are
        /// read again on each call.
        /// </summary>
        private static int Get1DTimeFactored(string pttI, int idx)
        {
            return System.Convert.ToInt16(GetInt_TimeFactor(pttGeneral, idgTmeGeneral) * Get1DDbl(pttI, idx));
        }

        private static double GetDbl(string lineEntry)
        {
            if (lineEntry == "")
                return 0;
            else
                return System.Convert.ToDouble(lineEntry, System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
