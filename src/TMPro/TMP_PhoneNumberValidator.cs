/*
 * Builds the (XXX) XXX-XXXX pattern one typed digit at a time, adding the parentheses, space and
 * dash itself and rejecting non-digits.
 */
using UnityEngine;

namespace TMPro
{
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            if (ch < '0' || ch > '9')
                return '\0';

            int length = text.Length;
            // Every case from 0 up to the current length runs, but only the one equal to the
            // length appends, so pos ends at that case's value; e.g. "(55" (length 3) gets ch + ")
            // ", giving "(555) " and pos 6.
            for (int i = 0; i <= length; i++)
            {
                switch (i)
                {
                    case 0: // 1st digit
                        // Empty text gets the opening parenthesis first, so the first digit sits
                        // at index 1.
                        if (i == length) text = "(" + ch;
                        pos = 2;
                        break;
                    case 1: // 2nd digit
                        if (i == length) text += ch;
                        pos = 2;
                        break;
                    case 2: // 3rd digit
                        if (i == length) text += ch;
                        pos = 3;
                        break;
                    case 3: // 4th digit
                        if (i == length) text += ch + ") ";
                        pos = 6;
                        break;
                    case 4: // 5th digit
                        // Cases 1, 4, 5 and 9 run only when the text stops at those lengths, and
                        // they add the separator expected there.
                        if (i == length) text += ") " + ch;
                        pos = 7;
                        break;
                    case 5: // 6th digit
                        if (i == length) text += " " + ch;
                        pos = 7;
                        break;
                    case 6: // 7th digit
                        if (i == length) text += ch;
                        pos = 7;
                        break;
                    case 7: // Space
                        if (i == length) text += ch;
                        pos = 8;
                        break;
                    case 8: // Dash
                        // The sixth digit closes the middle group: "(555) 55" becomes "(555) 555-"
                        // with pos 10.
                        if (i == length) text += ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length) text += "-" + ch;
                        pos = 11;
                        break;
                    case 10: // 4th character
                        if (i == length) text += ch;
                        pos = 11;
                        break;
                    case 11: // 5th character
                        if (i == length) text += ch;
                        pos = 12;
                        break;
                    case 12: // 6th character
                        if (i == length) text += ch;
                        pos = 13;
                        break;
                    // The tenth digit brings the text to 14 characters; at 14 or more no case
                    // appends and pos ends at 14.
                    case 13: // 7th character
                        if (i == length) text += ch;
                        pos = 14;
                        break;
                }
            }
            return ch;
        }
    }
}
