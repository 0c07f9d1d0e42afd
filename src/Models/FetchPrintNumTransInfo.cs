/*
 * Describes the C408 transaction, which carries a start timestamp and a print number.
 */
using SyvaLia.Transactions.Core;

namespace DetailQuery.Models
{
    public class FetchPrintNumTransInfo : AccountTransInfo
    {
        private string startTimeStamp;
        private string printNum;


        public FetchPrintNumTransInfo()
        {
            // Only the TransCode value differs from a plain AccountTransInfo. StartTimeStamp is
            // bound to /ap/Cmp/StartTime with SendTransNode, and PrintNum is bound to
            // /ap/Cme/PrNum with TransNode.
            this.TransCode = "C408";
        }

        [SendTransNode("/ap/Cmp/StartTime")]
        public string StartTimeStamp
        {
            get { return startTimeStamp; }
            set { startTimeStamp = value; }
        }

        [TransNode("/ap/Cme/PrNum")]
        public string PrintNum
        {
            get { return printNum; }
            set { printNum = value; }
        }
    }
}
