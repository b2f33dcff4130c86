/*
 * Dashboard row over tblchuveiros with no validation or audit defaults. StatusAsBool maps satus to
 * a flag: zero is false, and any other value, negatives included, is true.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Chuveiros
{
    public class ChuveirosDashboard : QuabeLor.Data.Sige3.tblchuveiros
    {

        //construtor
        public ChuveirosDashboard(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public bool StatusAsBool
        {
            get
            {
                if (this.satus == 0)
                    return false;
                else
                    return true;
            }
        }
    }
}
