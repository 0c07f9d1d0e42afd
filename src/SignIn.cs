// Stand-in for the bank's sign-in service, which is not part of this program: it signs in no one
// and fills the data pool as a sign-in would, from the settings (OpNo, IsCme) and the account
// list shipped in Data/Accounts.txt.
using System.Configuration;
using CLNewStrQuery;
using DataPool;
using ICCPubForm;
using pubField;

namespace DetailQuery
{
    public static class SignIn
    {
        public static void Run()
        {
            csDataPool pool = new csDataPool();
            csDataImport clientInfo = new csDataImport();
            clientInfo.loadHeadByInterFace("ClientInfo");
            clientInfo.dtIccData.Rows.Add(ConfigurationManager.AppSettings["OpNo"] ?? "");
            pool.SetData("ClientInfo", clientInfo);

            csAccountQuery accounts = new csAccountQuery();
            accounts.loadHeadByInterFace("AccountList");
            accounts.LoadFile(pubDataPath.DataFile("Accounts.txt"), int.MaxValue);
            pool.SetData("AccountList", accounts);

            bool.TryParse(ConfigurationManager.AppSettings["IsCme"], out FrmBaseInherit.IsCme);
        }
    }
}
