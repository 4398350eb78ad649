/*
 * Gathers static helpers and shared state for the forms: currency words, references to the main
 * and cheque forms, the login flag, and unit conversions. GetAmountInWords spells a decimal amount
 * in three steps. It splits the whole part into millions, thousands and a last group of up to
 * three digits, spells each group with GetThreeDigitNumberInWord, then spells the two-digit cents.
 * Other members read and write per-user values in the application registry key, query the network
 * or machine name, format dates, and convert pixels with the same factor as PrintObject.
 */
using System;
using System.Text;
using System.Drawing.Design;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace ChequebookManager
{
    public static class UILib
    {
        public static string CurrencyString = "Dollar";
        public static string CurrencyChangeString = "Cent";

        public static CheckDetailsForm ChequeForm = null;
        public static formMain MainForm = null;

        public static string GetAmountInWords(decimal amount)
        {
            int intAmount = 0;
            int decimalAmount = 0;
            // Cents are two digits, as printed, also for a money value that carries four decimals.
            amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);

            // The cents are the digits after '.' in the decimal's text. After rounding, 12.5 keeps
            // one digit and is padded to 50, while 12 or 12.00 gives 0.
            int indexOfDot = amount.ToString().IndexOf('.');

            if (indexOfDot > 0)
            {
                string decimalStr = amount.ToString().Substring(indexOfDot + 1, amount.ToString().Length - indexOfDot - 1);
                if (decimalStr.Length < 2)
                    decimalStr = decimalStr + "0";
                decimalAmount = int.Parse(decimalStr);
            }
            // int.Parse of the floor limits the whole part to the int range, and a larger amount
            // throws OverflowException here.
            intAmount = int.Parse(Decimal.Floor(amount).ToString());

            System.Text.StringBuilder strAmount = new System.Text.StringBuilder();
            string str = "";

            // Three digit logic
            int leadingGroup = 0;
            // "***" is three characters. A length above 4 later means a word group has already
            // been written, so the next group needs " And " before it.
            strAmount.Append("***");

            // With the default words, zero gives "***Zero Dollar And Zero Cent Only***".
            if (intAmount == 0)
            {
                strAmount.Append("Zero " + CurrencyString + " And ");
            }
            else
            {
                if (intAmount >= 1000000)
                {
                    // DivRem returns the quotient and puts the remainder in the out argument. For
                    // 1234567 the leading group is 1, leaving 234567.
                    leadingGroup = Math.DivRem(intAmount, 1000000, out intAmount);
                    str = GetThreeDigitNumberInWord(leadingGroup);

                    if (str != "")
                    {
                        strAmount.Append(str + " Million");
                    }
                }

                if (intAmount >= 1000)
                {
                    leadingGroup = Math.DivRem(intAmount, 1000, out intAmount);
                    str = GetThreeDigitNumberInWord(leadingGroup);

                    if (str != "")
                    {
                        if (strAmount.Length > 4)
                        {
                            strAmount.Append(" And ");
                        }
                        strAmount.Append(str + " Thousand");
                    }
                }

                // For exactly 1000000 nothing remains after the million group. No " And " is added
                // and GetThreeDigitNumberInWord(0) returns an empty string, giving "*** One
                // Million Dollar And Zero Cent Only***".
                if (strAmount.Length > 4 && intAmount > 0)
                {
                    strAmount.Append(" And ");
                }

                str = GetThreeDigitNumberInWord(intAmount);
                strAmount.Append(str + " " + CurrencyString + " And ");
            }

            // if currency change stays blank then 
            if (decimalAmount == 0)
            {
                str = "Zero";
            }
            else
            {
                str = GetThreeDigitNumberInWord(decimalAmount);
            }
            strAmount.Append(str + " " + CurrencyChangeString + " Only***");
            return strAmount.ToString();
        }

        /// <summary>
        /// Spells 0 to 999 in order: hundreds, then a tens word for 20 and above, then the
        /// remaining units or teens. 315 gives "Three Hundred" followed by " Fifteen", and 0 gives
        /// an empty string.
        /// </summary>
        private static string GetThreeDigitNumberInWord(int number)
        {
            System.Text.StringBuilder strAmount = new System.Text.StringBuilder();
            int leadingDigit = number;

            if (number >= 100)
            {
                leadingDigit = Math.DivRem(number, 100, out number);
                strAmount.Append(GetDigitInWord(leadingDigit) + " Hundred");
            }

            if (number >= 20)
            {
                leadingDigit = Math.DivRem(number, 10, out number);
                strAmount.Append(" " + GetTensDigitInWord(leadingDigit) + " ");
            }

            // if a units digit is left
            if (number > 0)
            {
                strAmount.Append(" " + GetDigitInWord(number));
            }

            return strAmount.ToString();
        }
        /// <summary>
        /// Covers 0 to 19 so that teens left after the tens step come out as one word; any other
        /// value gives an empty string.
        /// </summary>
        private static string GetDigitInWord(int digit)
        {
            switch (digit)
            {
                case 0: return "Zero";
                case 1: return "One";
                case 2: return "Two";
                case 3: return "Three";
                case 4: return "Four";
                case 5: return "Five";
                case 6: return "Six";
                case 7: return "Seven";
                case 8: return "Eight";
                case 9: return "Nine";
                case 10: return "Ten";
                case 11: return "Eleven";
                case 12: return "Twelve";
                case 13: return "Thirteen";
                case 14: return "Fourteen";
                case 15: return "Fifteen";
                case 16: return "Sixteen";
                case 17: return "Seventeen";
                case 18: return "Eighteen";
                case 19: return "Nineteen";
                default: return "";
            }
        }

        /// <summary>
        /// Maps a tens digit from 2 to 9 to its word; any other digit gives an empty string, since
        /// 10 to 19 are spelled as teens.
        /// </summary>
        private static string GetTensDigitInWord(int digit)
        {
            switch (digit)
            {

                case 2: return "Twenty";
                case 3: return "Thirty";
                case 4: return "Forty";
                case 5: return "Fifty";
                case 6: return "Sixty";
                case 7: return "Seventy";
                case 8: return "Eighty";
                case 9: return "Ninety";
                default: return "";
            }
        }

        public static string ToSqlDateTimeString(DateTime date)
        {
            // Writes day, month and year without leading zeros and the hour on a 24-hour clock.
            // The ':' separator comes from the current culture, as in any custom format.
            return date.ToString("d-M-yyyy H:m:s");
        }

        #region Licensing System

        public static bool IsTrialRegistered()
        {
            try
            {
                // GetValue returns null when the value is missing, so ToString throws and the
                // catch returns false. Text that does not parse as a bool also gives false.
                object obj = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("IsTrialRegistered");
                return bool.Parse(obj.ToString());
            }
            catch
            {
                return false;
            }
        }

        public static int NumberOfUse
        {
            get
            {


                try
                {
                    // A missing or non-numeric value reads as 0, and the setter stores the number
                    // under the same name.
                    object obj = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("NumberOfUse");
                    return int.Parse(obj.ToString());
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("NumberOfUse", value);
            }
        }

        public static bool IsConnectedToInternet()
        {
            try
            {
                // The whole test is a DNS lookup of a fixed host name. Any exception during the
                // lookup returns false, and the call blocks while it waits.
                System.Net.Dns.GetHostEntry("www.microsoft.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GetComputerName()
        {
            try
            {
                return System.Environment.MachineName;
            }
            catch
            {
                return "";
            }
        }
        public static string GetIP()  
        {
            string strHostName = "";
            
                strHostName = System.Net.Dns.GetHostName();
            

            // Resolves the local host name and returns the last entry of its address list as text;
            // an empty list would make the index throw.
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

            System.Net.IPAddress[] addr = ipEntry.AddressList;

            return addr[addr.Length-1].ToString();
        }


        /// <summary>
        /// LoginForm sets this to true after DatabaseHelper.Login succeeds.
        /// </summary>
        public static bool loginSuccess = false;

        public static double GetCurrentProductVersion()
        {
            return 2.6;
        }

            #endregion

        /// <summary>
        /// Uses the same rounding as PrintObject: 100 pixels gives 26, and ToPixel(26) gives 98.
        /// </summary>
        public static int ToMillimeter(int pixel)
        {
            return Convert.ToInt32(Math.Round(((double)pixel / 3.779527559)));

        }

        public static int ToPixel(int millimeter)
        {
            return Convert.ToInt32(millimeter * 3.779527559);
        }
    }
}
