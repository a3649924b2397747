/*
 * Provides the app's named colour palette as static read-only properties, each parsing a six-digit
 * hex RGB string through Xamarin.Forms Color.FromHex. Because every property is expression-bodied,
 * each read parses its string again and returns a new Color value, so the class keeps no state of
 * its own.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Style
{
    /// <summary>
    /// Static and without fields, so no caller can change the palette at run time; a new colour
    /// means a new property here.
    /// </summary>
    public static class Colors
    {
        // Blue 
        public static Color BritetecBlueLight => Color.FromHex("4DBCE9");
        /// <summary>
        /// The base blue sits between its Light and Dark variants, and Medium lies between this
        /// base and Light.
        /// </summary>
        public static Color BritetecBlue => Color.FromHex("37A0E0");
        public static Color BritetecBlueDark => Color.FromHex("2B81B3");
        public static Color BritetecBlueMedium => Color.FromHex("42B0E6");

        // Green
        public static Color BritetecGreenDark => Color.FromHex("009A6F");

        // Gray
        public static Color BritetecWhite => Color.FromHex("FFFFFF");
        /// <summary>
        /// White and black are filed under the Gray heading and are written as hex strings rather
        /// than taken from the library's named colours.
        /// </summary>
        public static Color BritetecBlack => Color.FromHex("000000");
        public static Color BritetecGrayLight => Color.FromHex("676767");
        public static Color BritetecGray => Color.FromHex("414141");
        public static Color BritetecSecondaryGray => Color.FromHex("4A4A4A");
        public static Color BritetecGrayDark => Color.FromHex("343434");
        /// <summary>
        /// Gray100 (333333) is darker than Gray300 (D8D8D8), so in this grey scale the number does
        /// not run from light to dark as it does in the Red to Purple scales below.
        /// </summary>
        public static Color BritetecGray100 => Color.FromHex("333333");
        public static Color BritetecGray300 => Color.FromHex("D8D8D8");
        public static Color BritetecGrayMedium => Color.FromHex("DEE2E4");

        // Asphalt
        public static Color BritetecAsphaltLight => Color.FromHex("424647");
        public static Color BritetecAsphalt => Color.FromHex("2E3133");
        public static Color BritetecAsphaltDark => Color.FromHex("292C2F");

        // Gravel
        public static Color BritetecGravelLight => Color.FromHex("969D9F");
        public static Color BritetecGravel => Color.FromHex("71787A");
        public static Color BritetecGravelMedium => Color.FromHex("6D7278");
        public static Color BritetecGravelDark => Color.FromHex("686C6F");

        // Steel
        public static Color BritetecSteelLight => Color.FromHex("E0E4E7");
        public static Color BritetecSteel => Color.FromHex("D2D9DB");
        public static Color BritetecSteelDark => Color.FromHex("C7CED0");

        // Aluminum
        public static Color BritetecAluminumLight => Color.FromHex("F1F5F8");
        public static Color BritetecAluminum => Color.FromHex("E8EEF1");
        public static Color BritetecAluminumDark => Color.FromHex("E4E7E8");

        /// <summary>
        /// The only entry not built from a hex string; it returns the library's fully transparent
        /// colour.
        /// </summary>
        public static Color BritetecTransparent => Color.Transparent;

        // Red
        public static Color BritetecRed100 => Color.FromHex("FDD3D6");
        /// <summary>
        /// In each numbered scale from Red to Purple, 100 is the lightest tint and 900 the darkest
        /// shade, with 500 as the saturated middle step.
        /// </summary>
        public static Color BritetecRed300 => Color.FromHex("FA929A");
        public static Color BritetecRed500 => Color.FromHex("F42534");
        public static Color BritetecRed700 => Color.FromHex("C31E2A");
        public static Color BritetecRed900 => Color.FromHex("92161F");

        // Orange
        public static Color BritetecOrange100 => Color.FromHex("FFEDCC");
        public static Color BritetecOrange300 => Color.FromHex("FFD280");
        public static Color BritetecOrange500 => Color.FromHex("FFA400");
        public static Color BritetecOrange700 => Color.FromHex("CC8300");
        public static Color BritetecOrange900 => Color.FromHex("996200");

        // Yellow
        public static Color BritetecYellow100 => Color.FromHex("FBFACF");
        public static Color BritetecYellow300 => Color.FromHex("F5F387");
        public static Color BritetecYellow500 => Color.FromHex("EBE70E");
        public static Color BritetecYellow700 => Color.FromHex("E0C717");
        public static Color BritetecYellow900 => Color.FromHex("D3B711");

        // Green
        public static Color BritetecGreen100 => Color.FromHex("CCF3E8");
        public static Color BritetecGreen300 => Color.FromHex("80E0C5");
        public static Color BritetecGreen500 => Color.FromHex("00C18B");
        /// <summary>
        /// Holds the same hex value as BritetecGreenDark above, but the two are separate
        /// properties, so editing one leaves the other unchanged.
        /// </summary>
        public static Color BritetecGreen700 => Color.FromHex("009A6F");
        public static Color BritetecGreen900 => Color.FromHex("007453");

        // Teal
        public static Color BritetecTeal100 => Color.FromHex("D3F7FA");
        public static Color BritetecTeal300 => Color.FromHex("92EBF4");
        public static Color BritetecTeal500 => Color.FromHex("25D6E8");
        public static Color BritetecTeal700 => Color.FromHex("1EABBA");
        public static Color BritetecTeal900 => Color.FromHex("16808B");

        // Navy
        public static Color BritetecNavy100 => Color.FromHex("CCD4DD");
        public static Color BritetecNavy300 => Color.FromHex("8094AB");
        public static Color BritetecNavy500 => Color.FromHex("002856");
        public static Color BritetecNavy700 => Color.FromHex("002045");
        /// <summary>
        /// Listed between Navy700 and Navy900, yet its value is lighter than both, so it does not
        /// form a step in the scale.
        /// </summary>
        public static Color BritetecNavy700T80 => Color.FromHex("344D6E");
        public static Color BritetecNavy900 => Color.FromHex("001834");

        // Purple
        public static Color BritetecPurple100 => Color.FromHex("E4DEF1");
        public static Color BritetecPurple300 => Color.FromHex("BBAEDB");
        public static Color BritetecPurple500 => Color.FromHex("765CB7");
        public static Color BritetecPurple700 => Color.FromHex("5E4A92");
        public static Color BritetecPurple900 => Color.FromHex("47376E");

        // Misc Colors
        public static Color BritetecBackgroundGrey => Color.FromHex("F2F2F2");
        public static Color BritetecBreadcrumbGray => Color.FromHex("EDF1F4");

        /// <summary>
        /// These single colours stand outside the scales: BritetecGreen and BritetecOrange hold
        /// different values from Green500 and Orange500, so the names cannot stand in for each
        /// other.
        /// </summary>
        public static Color BritetecGreen => Color.FromHex("00C900");
        public static Color BritetecBlue900 => Color.FromHex("023656");
        public static Color BritetecOrange => Color.FromHex("FFA500");
        public static Color BritetecOverdueRed => Color.FromHex("FE223B");
    }
}
