/*
 * Exposes a fixed brand palette as static read-only properties, each of which parses its own hex
 * string with Color.FromArgb when it is read. No state is stored and nothing has to be set up
 * first, so the properties can be read from anywhere, in any order. Six-digit strings give opaque
 * colours, and eight-digit strings carry alpha first. Families are named either by descriptive
 * words such as Light, Medium and Dark or by a numbered 100 to 900 scale, and several names
 * resolve to the same hex text.
 */
namespace IxroTra.Helpers
{
    /// <summary>
    /// Brand palette; every property builds a new Color on each read, so callers never share an
    /// instance.
    /// </summary>
    public class ColorsHelper
    {
        /// <summary>
        /// The hex text is parsed only when the property is read, so a mistyped string is not
        /// caught at compile time. For "#217CBB", FromArgb reads the pairs 21, 7C and BB as red,
        /// green and blue and sets alpha to full, which gives an opaque colour.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecBlueLight => Microsoft.Maui.Graphics.Color.FromArgb("#217CBB");

        /// <summary>
        /// Declaration order is Light, Blue, Dark, Medium, but by value Medium (#005F9E) falls
        /// between Blue (#0063A3) and Dark (#004F83), so the order of declaration is not the order
        /// of brightness.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecBlue => Microsoft.Maui.Graphics.Color.FromArgb("#0063A3");

        public static Microsoft.Maui.Graphics.Color BritetecBlueDark => Microsoft.Maui.Graphics.Color.FromArgb("#004F83");

        public static Microsoft.Maui.Graphics.Color BritetecBlueMedium => Microsoft.Maui.Graphics.Color.FromArgb("#005F9E");

        /// <summary>
        /// Same value as BritetecGreen700; changing one does not change the other.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecGreenDark => Microsoft.Maui.Graphics.Color.FromArgb("#009A6F");

        /// <summary>
        /// White and black use six digits, so both are opaque; only the eight-digit strings further
        /// down carry transparency.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecWhite => Microsoft.Maui.Graphics.Color.FromArgb("#FFFFFF");

        public static Microsoft.Maui.Graphics.Color BritetecBlack => Microsoft.Maui.Graphics.Color.FromArgb("#000000");

        /// <summary>
        /// PrimaryGray and SecondaryGray are separate literals, not derived from the Gray family,
        /// so editing BritetecGray leaves them as they are.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecPrimaryGray => Microsoft.Maui.Graphics.Color.FromArgb("#676767");
        /// <summary>
        /// Numbered shades below run light at 100 to dark at 900.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecGrayLight => Microsoft.Maui.Graphics.Color.FromArgb("#6A6E79");

        public static Microsoft.Maui.Graphics.Color BritetecGray => Microsoft.Maui.Graphics.Color.FromArgb("#353A40");

        public static Microsoft.Maui.Graphics.Color BritetecSecondaryGray => Microsoft.Maui.Graphics.Color.FromArgb("#4A4A4A");

        public static Microsoft.Maui.Graphics.Color BritetecGrayDark => Microsoft.Maui.Graphics.Color.FromArgb("#343434");

        public static Microsoft.Maui.Graphics.Color BritetecGray100 => Microsoft.Maui.Graphics.Color.FromArgb("#333333");

        public static Microsoft.Maui.Graphics.Color BritetecGray300 => Microsoft.Maui.Graphics.Color.FromArgb("#D8D8D8");

        public static Microsoft.Maui.Graphics.Color BritetecGrayMedium => Microsoft.Maui.Graphics.Color.FromArgb("#B7B9C3");

        /// <summary>
        /// Each Asphalt name holds its own literal and none is computed from another, so a shade
        /// can be adjusted without touching the rest of the family.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecAsphaltLight => Microsoft.Maui.Graphics.Color.FromArgb("#171C1E");

        public static Microsoft.Maui.Graphics.Color BritetecAsphalt => Microsoft.Maui.Graphics.Color.FromArgb("#2E3133");

        public static Microsoft.Maui.Graphics.Color BritetecAsphaltMedium => Microsoft.Maui.Graphics.Color.FromArgb("#292C2F");

        public static Microsoft.Maui.Graphics.Color BritetecAsphaltDark => Microsoft.Maui.Graphics.Color.FromArgb("#252A2E");

        /// <summary>
        /// The Gravel shades are mid greys between the dark Asphalt family above and the pale Steel
        /// family below, and each one is set independently.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecGravelLight => Microsoft.Maui.Graphics.Color.FromArgb("#969D9F");

        public static Microsoft.Maui.Graphics.Color BritetecGravel => Microsoft.Maui.Graphics.Color.FromArgb("#71787A");

        public static Microsoft.Maui.Graphics.Color BritetecGravelMedium => Microsoft.Maui.Graphics.Color.FromArgb("#7D808D");

        public static Microsoft.Maui.Graphics.Color BritetecGravelDark => Microsoft.Maui.Graphics.Color.FromArgb("#686C6F");

        /// <summary>
        /// SteelLight (#E0E4E7) and Steel (#E0E1E9) differ only in their green and blue pairs, so
        /// the two are easy to confuse when picking by value.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecSteelLight => Microsoft.Maui.Graphics.Color.FromArgb("#E0E4E7");

        public static Microsoft.Maui.Graphics.Color BritetecSteel => Microsoft.Maui.Graphics.Color.FromArgb("#E0E1E9");

        public static Microsoft.Maui.Graphics.Color BritetecSteelDark => Microsoft.Maui.Graphics.Color.FromArgb("#C7CED0");

        public static Microsoft.Maui.Graphics.Color BritetecAluminumLight => Microsoft.Maui.Graphics.Color.FromArgb("#D0D0D7");

        /// <summary>
        /// Same value as BritetecBreadcrumbGray; the two are kept separately.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecAluminum => Microsoft.Maui.Graphics.Color.FromArgb("#F1F1F6");

        public static Microsoft.Maui.Graphics.Color BritetecAluminumDark => Microsoft.Maui.Graphics.Color.FromArgb("#E4E7E8");

        /// <summary>
        /// Eight-digit form puts alpha first, so the leading 00 makes this fully transparent.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecTransparent => Microsoft.Maui.Graphics.Color.FromArgb("#00000000");

        /// <summary>
        /// Repeats the hex of BritetecAsphaltDark as its own literal, so if the two are meant to
        /// stay equal, a change to one has to be copied to the other by hand.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color VcsAsphaltDark => Microsoft.Maui.Graphics.Color.FromArgb("#252A2E");

        /// <summary>
        /// Matches BritetecTransparent in the same way: eight digits with a 00 alpha pair, kept as
        /// a separate string.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color VcsTransparent => Microsoft.Maui.Graphics.Color.FromArgb("#00000000");

        /// <summary>
        /// The number in a scaled name is part of the name only; nothing computes a shade from it,
        /// so a new step such as Red600 needs its own hex string.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecRed100 => Microsoft.Maui.Graphics.Color.FromArgb("#FDD3D6");

        public static Microsoft.Maui.Graphics.Color BritetecRed300 => Microsoft.Maui.Graphics.Color.FromArgb("#FA929A");

        public static Microsoft.Maui.Graphics.Color BritetecRed500 => Microsoft.Maui.Graphics.Color.FromArgb("#F42534");

        public static Microsoft.Maui.Graphics.Color BritetecRed700 => Microsoft.Maui.Graphics.Color.FromArgb("#C31E2A");

        public static Microsoft.Maui.Graphics.Color BritetecRed900 => Microsoft.Maui.Graphics.Color.FromArgb("#C81922");

        /// <summary>
        /// The Orange scale goes from a pale #FFEDCC at 100 to a deep #996200 at 900, with
        /// BritetecOrange500 as the middle step.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecOrange100 => Microsoft.Maui.Graphics.Color.FromArgb("#FFEDCC");

        public static Microsoft.Maui.Graphics.Color BritetecOrange300 => Microsoft.Maui.Graphics.Color.FromArgb("#FFD280");

        public static Microsoft.Maui.Graphics.Color BritetecOrange500 => Microsoft.Maui.Graphics.Color.FromArgb("#FFA400");

        public static Microsoft.Maui.Graphics.Color BritetecOrange700 => Microsoft.Maui.Graphics.Color.FromArgb("#CC8300");

        public static Microsoft.Maui.Graphics.Color BritetecOrange900 => Microsoft.Maui.Graphics.Color.FromArgb("#996200");

        /// <summary>
        /// The Yellow steps follow the same naming, and each is a fixed literal with no blending
        /// between neighbours.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecYellow100 => Microsoft.Maui.Graphics.Color.FromArgb("#FBFACF");

        public static Microsoft.Maui.Graphics.Color BritetecYellow300 => Microsoft.Maui.Graphics.Color.FromArgb("#F5F387");

        public static Microsoft.Maui.Graphics.Color BritetecYellow500 => Microsoft.Maui.Graphics.Color.FromArgb("#EBE70E");

        public static Microsoft.Maui.Graphics.Color BritetecYellow700 => Microsoft.Maui.Graphics.Color.FromArgb("#E0C717");

        public static Microsoft.Maui.Graphics.Color BritetecYellow900 => Microsoft.Maui.Graphics.Color.FromArgb("#D3B711");

        /// <summary>
        /// Green100 to Green900 form one scale, while BritetecGreen further down is a separate
        /// value outside this scale.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecGreen100 => Microsoft.Maui.Graphics.Color.FromArgb("#CCF3E8");

        public static Microsoft.Maui.Graphics.Color BritetecGreen300 => Microsoft.Maui.Graphics.Color.FromArgb("#80E0C5");

        public static Microsoft.Maui.Graphics.Color BritetecGreen500 => Microsoft.Maui.Graphics.Color.FromArgb("#00C18B");

        public static Microsoft.Maui.Graphics.Color BritetecGreen700 => Microsoft.Maui.Graphics.Color.FromArgb("#009A6F");

        public static Microsoft.Maui.Graphics.Color BritetecGreen900 => Microsoft.Maui.Graphics.Color.FromArgb("#007453");

        /// <summary>
        /// The Teal scale keeps the same five steps as the other numbered families: 100, 300, 500,
        /// 700 and 900.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecTeal100 => Microsoft.Maui.Graphics.Color.FromArgb("#D3F7FA");

        public static Microsoft.Maui.Graphics.Color BritetecTeal300 => Microsoft.Maui.Graphics.Color.FromArgb("#92EBF4");

        public static Microsoft.Maui.Graphics.Color BritetecTeal500 => Microsoft.Maui.Graphics.Color.FromArgb("#25D6E8");

        public static Microsoft.Maui.Graphics.Color BritetecTeal700 => Microsoft.Maui.Graphics.Color.FromArgb("#1EABBA");

        public static Microsoft.Maui.Graphics.Color BritetecTeal900 => Microsoft.Maui.Graphics.Color.FromArgb("#16808B");

        /// <summary>
        /// Navy100 and Navy300 are pale, and the scale jumps to the near-black #002856 at 500, so
        /// neighbouring steps are not evenly spaced.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecNavy100 => Microsoft.Maui.Graphics.Color.FromArgb("#CCD4DD");

        public static Microsoft.Maui.Graphics.Color BritetecNavy300 => Microsoft.Maui.Graphics.Color.FromArgb("#8094AB");

        public static Microsoft.Maui.Graphics.Color BritetecNavy500 => Microsoft.Maui.Graphics.Color.FromArgb("#002856");

        public static Microsoft.Maui.Graphics.Color BritetecNavy700 => Microsoft.Maui.Graphics.Color.FromArgb("#002045");

        /// <summary>
        /// Shown as an opaque six-digit colour, so it carries no alpha of its own.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecNavy700T80 => Microsoft.Maui.Graphics.Color.FromArgb("#344D6E");

        /// <summary>
        /// Navy900 is the darkest Navy entry; the T80 entry listed just above it is lighter than
        /// both Navy700 and Navy900.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecNavy900 => Microsoft.Maui.Graphics.Color.FromArgb("#001834");

        /// <summary>
        /// The Purple scale steps from the pale #E4DEF1 down to #47376E, again as five independent
        /// literals.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecPurple100 => Microsoft.Maui.Graphics.Color.FromArgb("#E4DEF1");

        public static Microsoft.Maui.Graphics.Color BritetecPurple300 => Microsoft.Maui.Graphics.Color.FromArgb("#BBAEDB");

        public static Microsoft.Maui.Graphics.Color BritetecPurple500 => Microsoft.Maui.Graphics.Color.FromArgb("#765CB7");

        public static Microsoft.Maui.Graphics.Color BritetecPurple700 => Microsoft.Maui.Graphics.Color.FromArgb("#5E4A92");

        public static Microsoft.Maui.Graphics.Color BritetecPurple900 => Microsoft.Maui.Graphics.Color.FromArgb("#47376E");

        /// <summary>
        /// This name is spelled "Grey" while the other names use "Gray", so a search for one
        /// spelling will not find the other.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecBackgroundGrey => Microsoft.Maui.Graphics.Color.FromArgb("#F2F2F2");

        public static Microsoft.Maui.Graphics.Color BritetecBreadcrumbGray => Microsoft.Maui.Graphics.Color.FromArgb("#F1F1F6");

        /// <summary>
        /// BritetecGreen (#00C900) is not BritetecGreenDark or any numbered green; it has no red or
        /// blue pair and a strong green one.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecGreen => Microsoft.Maui.Graphics.Color.FromArgb("#00C900");

        /// <summary>
        /// Blue900 is the only numbered blue and is darker than BritetecBlueDark, though it sits
        /// apart from the Light, Medium and Dark blue names.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecBlue900 => Microsoft.Maui.Graphics.Color.FromArgb("#023656");

        /// <summary>
        /// Separate from BritetecOrange500; the two differ only slightly in green.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecOrange => Microsoft.Maui.Graphics.Color.FromArgb("#FFA500");
        /// <summary>
        /// Distinct from the numbered red shades; used by name rather than by scale.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecOverdueRed => Microsoft.Maui.Graphics.Color.FromArgb("#FE223B");

        /// <summary>
        /// PastelBlue (#DCEDF9) is far lighter than BritetecBlueLight and is the palest blue value
        /// here.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color BritetecPastelBlue => Microsoft.Maui.Graphics.Color.FromArgb("#DCEDF9");
    }
}
