/*
 * Builds a two-row lookup table and a DT_DISTR table, then runs the three CDeliveryTime flag
 * checks for two cases and prints each flag.
 */
#:project ../src/Sandbox
using System.Data;
using CLDeliveryTime;

DataTable DTDeliveryT = new DataTable(), DTDistr = new DataTable();
foreach (String sCol in "NC_REF ID_SHELL TUBELENGTHS NROWS".Split(' ')) { DTDeliveryT.Columns.Add(sCol); }
// List cells are semicolon-separated with comma decimals, matching the "," separator later passed
// to FlagDeliveryTime.
DTDeliveryT.Rows.Add("STD", "1250", "1,5;2;2,5", "1;2");
DTDeliveryT.Rows.Add("SPECIAL", "1300", "3", "4");
DTDistr.Columns.Add("DT_DISTR");
foreach (var (sNC, flNBaf, iDistr) in new[] { ("STD", 4f, 1), ("SPECIAL", 5f, 0) })
{
    Boolean boBaf = false, boDistr = false, boDelivT = false;
    Int64 lngError = 0;
    String sError = "";
    CDeliveryTime.FlagDelTimeBaf(flNBaf, new Single[] { 2, 4, 6 }, ref boBaf);
    // Rows.Add returns the row it appends, so DTDistr gains one row per case.
    CDeliveryTime.FlagDelTimeDistr(DTDistr.Rows.Add(iDistr), ref boDistr);
    CDeliveryTime.FlagDeliveryTime(DTDeliveryT, "2,5", sNC, "2", "2", ref boDelivT, ",", ".", ref lngError, ref sError);
    Console.WriteLine($"{sNC}: {flNBaf} baffles long={boBaf}, DT_DISTR {iDistr} long={boDistr}, table long={boDelivT}");
}
