/*
 * Builds, once at construction, the number format of the fixed en-US culture, the number format of
 * the current culture, and the local UTC offset in hours as text, then exposes each through a
 * read-only property.
 */
namespace CommonCode
{
    using System;
    using System.Globalization;
    using Microsoft.Win32;
    using System.Windows.Forms;

    public class CommonResources
    {
        /// <summary>
        /// en-US format, for text that must use a period as the decimal separator whatever the
        /// user's regional settings are.
        /// </summary>
        private NumberFormatInfo privateUSNFI;
        /// <summary>
        /// Current-culture format, for parsing numbers as the user types them, e.g. "1,5" in a
        /// comma-decimal culture.
        /// </summary>
        private NumberFormatInfo privateCurrentNFI;
        /// <summary>
        /// Offset is taken from DateTime.Now at construction and never refreshed; TotalHours is
        /// formatted in the current culture, so +5:30 gives "5.5" or "5,5".
        /// </summary>
        private String privateTimeZone;

        public CommonResources()
        {
            privateUSNFI = (new CultureInfo("en-US")).NumberFormat;

            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                //CurrentCultureInfo with comma floats
                privateCurrentNFI = (new CultureInfo(CultureInfo.CurrentCulture.Name)).NumberFormat;
            }
            else //on PC and others (linux) use the standard float
            {
                privateCurrentNFI = (new CultureInfo(CultureInfo.CurrentCulture.Name)).NumberFormat;
            }

            //for timezone
            privateTimeZone = TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).TotalHours.ToString();

        }
        public NumberFormatInfo defaultNFI
        {
            get
            {
                return privateUSNFI;
            }
        }
        public NumberFormatInfo userNFI
        {
            get
            {
                return privateCurrentNFI;
            }
        }
        public String systemTimeZoneUTC
        {
            get
            {
                return privateTimeZone;
            }
        }
    }
}
