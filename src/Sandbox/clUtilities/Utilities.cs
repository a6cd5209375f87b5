/*
 * Helpers for DataTable filtering and separator-tolerant float parsing. SplitString cuts a
 * semicolon list and parses each item through PassStringToFloat, and FilterTable swaps the
 * caller's table for a copy holding only matching rows.
 */
using System;
using System.Data;
using System.Globalization;

namespace clUtilities
{
    public class Utilities
    {
        #region Public methods

        public static void FilterTable(ref DataTable DT, String sValue, String sHeader, Int32 iCompare)
        {
            DataTable DTFiltered = DT.Clone();
            // Rows match on the exact, case-sensitive text of the column.
            foreach (DataRow DR in DT.Rows) { if (Convert.ToString(DR[sHeader]) == sValue) { DTFiltered.ImportRow(DR); } }
            // The ref swap replaces the caller's reference, and the original table object keeps
            // all its rows.
            DT = DTFiltered;
        }//FilterTable

        public static void PassStringToFloat(String sValue, String sDecSep, String sDecSepForbid, ref Single flValue)
        {
            NumberFormatInfo NFInfo = new NumberFormatInfo { NumberDecimalSeparator = sDecSep };
            // The forbidden separator is rewritten first, so with "," allowed and "." forbidden,
            // "2.5" becomes "2,5" and parses as 2.5. Text that still fails leaves flValue at 0.
            Single.TryParse(sValue.Replace(sDecSepForbid, sDecSep), NumberStyles.Float, NFInfo, out flValue);
        }//PassStringToFloat

        public static void SplitString(ref Single[] flArr, String sValues, String sDecSep, String sDecSepForbid)
        {
            String[] sArr = sValues.Split(';');
            flArr = new Single[sArr.Length];
            for (Int32 i = 0; i < sArr.Length; i++) { PassStringToFloat(sArr[i], sDecSep, sDecSepForbid, ref flArr[i]); }
        }//SplitString

        #endregion

    }//Utilities
}//clUtilities
