/*
 * Sets a shared ref flag to true when a configuration option is not among the standard ones,
 * marking it as a long delivery. Each public check returns at once if the flag is already set, so
 * callers can chain them and the flag only moves from false to true. FlagDeliveryTime narrows a
 * copy of the delivery table by reference and shell tag, then checks tube length and row count
 * against the first matching row.
 */
using System;
using System.Data;
using clUtilities;

namespace CLDeliveryTime
{
    public class CDeliveryTime
    {
        #region Public methods

        public static void FlagDelTimeBaf(Single flNBafModel, Single[] flNBafStd, ref Boolean boLongDelivT)
        {
            if (boLongDelivT) { return; }
            // An exact match in the standard array leaves the flag unchanged; any miss, including
            // an empty array, sets it.
            if (Array.IndexOf(flNBafStd, flNBafModel) < 0) { boLongDelivT = true; }
        }//FlagDelTimeBaf

        public static void FlagDelTimeDistr(DataRow DRDistr, ref Boolean boLongDelivT)
        {
            if (boLongDelivT) { return; }
            // A distribution time of zero or below counts as a long delivery.
            if (Convert.ToInt16(DRDistr["DT_DISTR"]) < 1) { boLongDelivT = true; }
        }//FlagDelTimeDistr

        public static void FlagDeliveryTime(DataTable DTDeliveryT, String sShDim, String sNC,
            String sTubeLC, String sNRowsC, ref Boolean boLongDelivT, String sDecSep,
            String sDecSepForbid, ref Int64 lngError, ref String sError)
        {
            DataTable DTLocal;
            Single flShellNTemp = new Single();
            String sShellNormTag = "";

            if (boLongDelivT) { return; }

            // Filtering runs on a copy so the caller's table keeps all its rows.
            DTLocal = DTDeliveryT.Copy();
            if (DTLocal.Rows.Count > 0)
            {
                Utilities.FilterTable(ref DTLocal, sNC, "NC_REF", 0);
                if (DTLocal.Rows.Count > 0)
                {
                    Utilities.PassStringToFloat(sShDim, sDecSep, sDecSepForbid, ref flShellNTemp);
                    // The shell dimension is turned into the stored tag, e.g. 12.5 gives
                    // 12.5*100+1000 = 2250, text "2250".
                    sShellNormTag = Convert.ToString((flShellNTemp * 100) + 1000);
                    Utilities.FilterTable(ref DTLocal, sShellNormTag, "ID_SHELL", 0);
                    if (DTLocal.Rows.Count > 0)
                    {
                        DataRow DRLocal;
                        DRLocal = DTLocal.Rows[0];
                        GetDelTimeFromDR(DRLocal, sTubeLC, "TUBELENGTHS", ref boLongDelivT, sDecSep, sDecSepForbid);
                        // Row count is checked only if tube length passed, because the helper does
                        // not skip when the flag is already set.
                        if (!boLongDelivT) { GetDelTimeFromDR(DRLocal, sNRowsC, "NROWS", ref boLongDelivT, sDecSep, sDecSepForbid); }
                    }
                    else { boLongDelivT = true; }
                }
                else { boLongDelivT = true; }
            }
            else { boLongDelivT = true; }
        }//FlagDeliveryTime

        #endregion

        #region Local methods

        private static void GetDelTimeFromDR(DataRow DR, String sParam, String sHeader,
            ref Boolean boLongDT, String sDecSep, String sDecSepForbid)
        {
            Single[] flArr = new Single[0];
            Single flParam = new Single();
            // The column holds a list of allowed values that SplitString turns into floats, and
            // the parameter must equal one of them exactly.
            String sValues = Convert.ToString(DR[sHeader]);

            Utilities.SplitString(ref flArr, sValues, sDecSep, sDecSepForbid);
            Utilities.PassStringToFloat(sParam, sDecSep, sDecSepForbid, ref flParam);
            if (Array.IndexOf(flArr, flParam) < 0) { boLongDT = true; }
        }//GetDelTimeFromDR

        #endregion

    }//CDeliveryTime
}//CLDeliveryTime
