namespace IxroTra.Commons.Helpers;

/// <summary>
/// Orders codes the way people read them: runs of digits compare by their number, the rest by
/// text, ignoring case ("WO-9" before "WO-10"). Null sorts first.
/// </summary>
public class StringsAsNumbersComparer : IComparer<string>
{
    public int Compare(string x, string y)
    {
        if (ReferenceEquals(x, y)) return 0;
        if (x == null) return -1;
        if (y == null) return 1;

        int i = 0, j = 0;
        while (i < x.Length && j < y.Length)
        {
            if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
            {
                int startX = i, startY = j;
                while (i < x.Length && char.IsDigit(x[i])) i++;
                while (j < y.Length && char.IsDigit(y[j])) j++;
                var numberX = x.Substring(startX, i - startX).TrimStart('0');
                var numberY = y.Substring(startY, j - startY).TrimStart('0');
                if (numberX.Length != numberY.Length) return numberX.Length.CompareTo(numberY.Length);
                int byDigits = string.CompareOrdinal(numberX, numberY);
                if (byDigits != 0) return byDigits;
            }
            else
            {
                int byChar = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                if (byChar != 0) return byChar;
                i++;
                j++;
            }
        }
        return (x.Length - i).CompareTo(y.Length - j);
    }
}
