/*
 * Shows collection contents for debugging, one blocking MessageBox per element. The 2D version
 * labels items by zero-based row and column. The array versions number items from 1 when
 * includeIncrement is true, and otherwise show only the prefix.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

public class Debug
{
    private int s1;
    private int s2;
    public Debug()
    {
    }
    public int GetS1()
    {
        return s1;
    }
    public void SetS1(int score_1)
    {
        s1 = score_1;
    }
    public static void ShowMsgBx_2DArray(List<List<string>> lst2D)
    {
        int l = 0;
        foreach (List<string> colrow in lst2D)
        {
            int m = 0;
            foreach (string strItem in colrow)
            {
                // l and m advance with the loops, so lst2D[l][m] is the same value as strItem; for
                // example, the second item of the first row shows as "0,1 - value".
                MessageBox.Show(l + "," + m + " - " + lst2D[l][m]);
                m = m + 1;
            }
            l = l + 1;
        }
    }
    public static void ShowMsgBox_Array(string prefix, IEnumerable strArry, bool includeIncrement)
    {
        int l = 1;
        // Each element of the non-generic sequence is cast to string, so a non-string element
        // throws InvalidCastException.
        foreach (string strItem in strArry)
        {
            if (includeIncrement)
                MessageBox.Show(prefix + " " + l + ": " + strItem);
            else
                MessageBox.Show(prefix + ": " + strItem);
            l = l + 1;
        }
    }
    /// <summary>
    /// For int arrays, overload resolution picks this exact match instead of the IEnumerable
    /// version, which would fail casting ints to string.
    /// </summary>
    public static void ShowMsgBox_Array(string prefix, int[] intArry, bool includeIncrement)
    {
        int l = 1;
        foreach (int intItem in intArry)
        {
            if (includeIncrement)
                MessageBox.Show(prefix + " " + l + ": " + intItem);
            else
                MessageBox.Show(prefix + ": " + intItem);
            l = l + 1;
        }
    }
}
