/*
 * xUnit tests pinning the CDeliveryTime flag rules: each check sets its ref flag for inputs the
 * cases mark as not allowed, and a flag that is already true must stay true even with null inputs.
 */
using System;
using System.Data;
using CLDeliveryTime;
using Xunit;

public class CDeliveryTimeTests
{
    /// <summary>
    /// 4 is in the list {2, 4, 6} and must leave the flag clear, while 5 is absent and must set it.
    /// </summary>
    [Theory]
    [InlineData(4, false)]
    [InlineData(5, true)]
    public void FlagDelTimeBafFlagsNonStandard(Single flNBaf, Boolean boExpected)
    {
        Boolean boLong = false;
        CDeliveryTime.FlagDelTimeBaf(flNBaf, new Single[] { 2, 4, 6 }, ref boLong);
        Assert.Equal(boExpected, boLong);
    }//FlagDelTimeBafFlagsNonStandard

    /// <summary>
    /// A DT_DISTR value of 1 leaves the flag clear, and 0 sets it.
    /// </summary>
    [Theory]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void FlagDelTimeDistrFlagsBelowOne(Int32 iDistr, Boolean boExpected)
    {
        DataTable DT = new DataTable();
        DT.Columns.Add("DT_DISTR");
        Boolean boLong = false;
        CDeliveryTime.FlagDelTimeDistr(DT.Rows.Add(iDistr), ref boLong);
        Assert.Equal(boExpected, boLong);
    }//FlagDelTimeDistrFlagsBelowOne

    /// <summary>
    /// Only the first case stays clear, and it shows "." in the shell value being accepted with ","
    /// as separator. The others use an unknown reference, a length or row count absent from NC1's
    /// lists, NC2's own values, or an empty table.
    /// </summary>
    [Theory]
    [InlineData("NC1", "2.5", "1.5", "1", false)] // '.' for ','
    [InlineData("NC9", "2,5", "2", "2", true)]
    [InlineData("NC2", "2,5", "3", "4", true)]
    [InlineData("NC1", "2,5", "3", "2", true)]
    [InlineData("NC1", "2,5", "2", "3", true)]
    [InlineData(null, "2,5", "2", "2", true)] // empty table
    public void FlagDeliveryTimeFlagsWhatIsNotListed(String sNC, String sShDim, String sTubeL, String sNRows, Boolean boExpected)
    {
        DataTable DT = new DataTable();
        DT.Columns.Add("NC_REF");
        DT.Columns.Add("ID_SHELL", typeof(Int32));
        DT.Columns.Add("TUBELENGTHS");
        DT.Columns.Add("NROWS");
        // A null reference marks the case that runs against a table with columns but no rows.
        if (sNC != null)
        {
            DT.Rows.Add("NC1", 1250, "1,5;2;2,5", "1;2");
            DT.Rows.Add("NC2", 1300, "3", "4");
        }
        Boolean boLong = false;
        Int64 lngError = 0;
        String sError = "";
        CDeliveryTime.FlagDeliveryTime(DT, sShDim, sNC, sTubeL, sNRows, ref boLong, ",", ".", ref lngError, ref sError);
        Assert.Equal(boExpected, boLong);
    }//FlagDeliveryTimeFlagsWhatIsNotListed

    [Fact]
    public void FlagAlreadySetStaysSet()
    {
        Boolean boLong = true;
        Int64 lngError = 0;
        String sError = "";
        CDeliveryTime.FlagDelTimeBaf(4, null, ref boLong);
        CDeliveryTime.FlagDelTimeDistr(null, ref boLong);
        CDeliveryTime.FlagDeliveryTime(null, "2,5", "NC1", "2", "2", ref boLong, ",", ".", ref lngError, ref sError);
        Assert.True(boLong);
    }//FlagAlreadySetStaysSet
}//CDeliveryTimeTests
