// Stand-in for the Office core types (office.dll) that the add-in names; Office cannot be had here.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Language IDs are LCIDs, as in Office.
    /// </summary>
    public enum MsoLanguageID
    {
        msoLanguageIDEnglishUS = 1033
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }
}
