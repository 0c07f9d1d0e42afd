/*
 * Plain holder for one side of a transfer; CreateReport fills its number, name, bank name and
 * province number for both the payer and the payee and leaves the other properties unset.
 */
namespace DetailQuery.Models
{
    class AccountInfo
    {
        private string accountNo;

        public string AccountNo
        {
            get { return accountNo; }
            set { accountNo = value; }
        }

        private string accountName;

        public string AccountName
        {
            get { return accountName; }
            set { accountName = value; }
        }

        private string bankNo;

        public string BankNo
        {
            get { return bankNo; }
            set { bankNo = value; }
        }

        private string bankName;

        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        private string currency;

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }
        /// <summary>
        /// CreateReport puts ProvinceNo in front of AccountNo when printing account numbers, so the
        /// two are kept as separate strings here.
        /// </summary>
        private string provinceNo;

        public string ProvinceNo
        {
            get { return provinceNo; }
            set { provinceNo = value; }
        }

        private string province;

        public string Province
        {
            get { return province; }
            set { province = value; }
        }
    }
}
