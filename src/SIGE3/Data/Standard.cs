/*
 * Stamps a record with the current application time, the workstation posto ID and the current
 * operator ID; a null record is ignored.
 */
using QuabeLor.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Data
{
    class Standard
    {
        static internal void FillUpd(IDataUpd rec)
        {
            if (rec == null)
                return;

            rec.UPD = Sige3AppBase.Now;
            rec.PC = MioApplication.PostoPC.PostoID;
            rec.USR = Sige3AppBase.Info.Operator.OperadorID;
        }
    }
}
