using System;
using System.Globalization;
using System.Linq;

public class Calc
{
    private int s1;
    private int s2;
    public Calc()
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
    /// <summary>
    /// Starting at nth digit, round the decimal number up or down
    /// </summary>
    /// <returns>double</returns>
    public static double Round(double input, int numOfDigits)
    {
        string inputStr = input.ToString(CultureInfo.InvariantCulture);
        int num2left = 0;
        /// The number of charcters before the decimal should not count against rounding.
        if (inputStr.Contains("."))
            num2left = inputStr.Substring(0, inputStr.IndexOf(".")).Length;
        if ((inputStr.Contains(".")) && (num2left < inputStr.Length - 1 - numOfDigits))
        {
            string workingDigits = inputStr.Substring(inputStr.IndexOf(".") + 1 + numOfDigits, 1);
            inputStr = inputStr.Substring(0, inputStr.IndexOf(".") + 1 + numOfDigits);

            int workingDigitsInt = Convert.ToInt16(workingDigits);
            string workingDigitsTransformer = numOfDigits == 0 ? "" : @"0.";
            switch (workingDigitsInt)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    ////Don't add. Rounds down number to remove.
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    //// Do add. Rounds up number remove.
                    //// Start at 1 because we already added one value in workingDigitsTransformer
                    for (int i = 1; i < numOfDigits; i++)
                        workingDigitsTransformer = workingDigitsTransformer + "0";
                    workingDigitsTransformer = workingDigitsTransformer + "1";
                    double workingTransformerDou = double.Parse(workingDigitsTransformer, CultureInfo.InvariantCulture);
                    inputStr = (Addition(Convert.ToDouble(inputStr, CultureInfo.InvariantCulture), input < 0 ? -workingTransformerDou : workingTransformerDou)).ToString(CultureInfo.InvariantCulture);
                    break;
            }
        }
        return Convert.ToDouble(inputStr, CultureInfo.InvariantCulture);
    }
    public static double WholeNumber(double numberWithFractionalParts)
    {
        return Math.Truncate(numberWithFractionalParts);
    }
    public static double Addition(double mainVal, double factor)
    {
        return mainVal + factor;
    }
    public static double Subtraction(double minuend, double subtrahend)
    {
        return minuend - subtrahend;
    }
    public static double Multiplication(double factor1, double factor2)
    {
        return factor1 * factor2;
    }
    public static double Division(double dividend, double divisor)
    {
        return dividend / divisor;
    }
    public static double DivisionRemainder(double dividend, double divisor)
    {
        return dividend % divisor;
    }
    /// <summary>
    /// Gives you the top position, such that you could center an object of parent. Example: You want to place a message box in the center of the form, but you don't know where the center is based off your object's height.
    /// </summary>
    /// <returns>int</returns>
    public static int CenterY(int heightOfItem, int parentHeight)
    {
        return parentHeight / 2 - heightOfItem / 2;
    }
    public static int CenterX(int widthOfItem, int parentWidth)
    {
        return parentWidth / 2 - widthOfItem / 2;
    }
    /// <summary>
    /// Gives you the lower of 2 numbers
    /// </summary>
    /// <returns>int</returns>
    public static int LowerNumber(int num1, int num2)
    {
        int retInt = 0;
        if (num1 > num2)
        {
            retInt = num2;
        }
        else
        {
            retInt = num1;
        }
        return retInt;

    }
}
