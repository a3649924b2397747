namespace IxroTra.Helpers
{
    /// <summary>
    /// Natural order for codes like "2", "10a": leading numbers by value, then the rest of the
    /// text.
    /// </summary>
    public class StringsAsNumbersComparer: IComparer<string>
    {
        public int Compare(string x, string y)
        {

            // Check if a complete number only
            int numberX;
            bool xIsPureNumber = int.TryParse(x, out numberX);
            int numberY;
            bool yIsPureNumber = int.TryParse(y, out numberY);

            if (xIsPureNumber && yIsPureNumber)
            {
                if (numberX > numberY) return 1;
                if (numberX < numberY) return -1;
                // Two whole numbers compare by value, so "9" comes before "10".
                return 0; // x == y
            }


            // Check if we can cast start to number
            xIsPureNumber = xIsPureNumber || TryParseStartNumber(x, out numberX);
            // Takes leading digits, so "12b" gives 12; a null string is never numeric.
            yIsPureNumber = yIsPureNumber || TryParseStartNumber(y, out numberY);

            // compare usual if not number at start
            if (!xIsPureNumber && !yIsPureNumber) return String.Compare(x, y, true);

            // number is smaller if no number at start 
            if (xIsPureNumber && !yIsPureNumber) return -1;
            // Text starting with a number sorts before text that does not.
            if (!xIsPureNumber && yIsPureNumber) return 1;

            // Compare numbers if not similar
            if (numberX > numberY) return 1;
            if (numberX < numberY) return -1;

            // Length of the parsed number is used to cut off the prefix, so leading zeros like
            // "007a" cut off only one digit.
            int count = numberX.ToString().Length;
            string xRest = x.Substring(count, x.Length - count);

            count = numberY.ToString().Length;
            string yRest = y.Substring(count, y.Length - count);

            // extension is the same, compare simple case insensitive
            return string.Compare(xRest, yRest, true);
        }

        private bool TryParseStartNumber(string s, out int number)
        {
            number = 0;

            if (string.IsNullOrWhiteSpace(s)) { return false; }

            // Too many digits for int makes TryParse fail and the string is treated as text.
            string numString = new string(s.TakeWhile(char.IsDigit).ToArray());
            return int.TryParse(numString, out number);
        }
    }
}
