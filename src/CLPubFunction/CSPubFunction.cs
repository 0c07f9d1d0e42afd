/*
 * Writes amounts the way users see them. NumToChar spells a decimal amount in Chinese capital
 * numerals for yuan, jiao and fen. FormatCurrencyToStrNum removes the thousands separators from a
 * displayed amount.
 */
using System;
using System.Text;

namespace CLPubFunction
{
    public class CSPubFunction
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] PlaceUnits = { "", "拾", "佰", "仟" };
        private static readonly string[] GroupUnits = { "", "万", "亿", "万" };

        /// <summary>
        /// The amount in Chinese capitals, rounded to fen: 1005.30 is 壹仟零伍元叁角整, 0.05 is
        /// 伍分. A run of zeros inside the yuan is one 零; 整 ends an amount without fen.
        /// </summary>
        public string NumToChar(decimal amount)
        {
            amount = Math.Round(amount, 2);
            StringBuilder text = new StringBuilder(amount < 0 ? "负" : "");
            amount = Math.Abs(amount);
            string yuan = decimal.Truncate(amount).ToString();
            // After rounding to two places, the fraction times 100 is a whole number from 0 to 99,
            // so the cast loses nothing.
            int cents = (int)((amount - decimal.Truncate(amount)) * 100);

            // A zero is only remembered here. It is written as a single 零 when a nonzero digit
            // follows, so zeros at the end of the yuan write nothing.
            bool zeroPending = false;
            bool groupHasDigit = false;
            for (int i = 0; i < yuan.Length && yuan != "0"; i++)
            {
                int digit = yuan[i] - '0';
                int place = yuan.Length - 1 - i;
                if (digit == 0)
                {
                    zeroPending = true;
                }
                else
                {
                    if (zeroPending && text.Length > 0)
                    {
                        text.Append('零');
                    }
                    text.Append(Digits[digit]).Append(PlaceUnits[place % 4]);
                    zeroPending = false;
                    groupHasDigit = true;
                }
                // place / 4 picks the group unit, which covers places 0 to 15. A group unit is
                // written only when its group had a nonzero digit, so 100000000 gives 壹亿, not 壹亿万.
                if (place % 4 == 0)
                {
                    if (groupHasDigit)
                    {
                        text.Append(GroupUnits[place / 4]);
                        zeroPending = false;
                    }
                    groupHasDigit = false;
                }
            }

            if (yuan != "0")
            {
                text.Append('元');
            }
            else if (cents == 0)
            {
                text.Append("零元");
            }

            int jiao = cents / 10;
            int fen = cents % 10;
            if (jiao > 0)
            {
                text.Append(Digits[jiao]).Append('角');
            }
            else if (fen > 0 && yuan != "0")
            {
                // A missing jiao is read as 零 only after yuan: 1.05 gives 壹元零伍分, but 0.05 gives
                // 伍分.
                text.Append('零');
            }
            text.Append(fen > 0 ? Digits[fen] + "分" : "整");
            return text.ToString();
        }

        /// <summary>An amount as shown, such as "1,234.50", as a plain number: "1234.50".</summary>
        public string FormatCurrencyToStrNum(string value)
        {
            return value.Replace(",", "").Trim();
        }
    }
}
