/*
 * Exposes account balance reads and writes as a remotable object over the shared application
 * database. SetSaldo writes inside a transaction and only begins, commits or rolls it back when no
 * outer transaction is already open.
 */
using System;
using QuabeLor.Business.Remoting.Saldos;

namespace QuabeLor.Business.Remoting
{
    public class Sige3Remoting : MarshalByRefObject, ISige3Remoting
    {
        public Sige3Remoting() : base() { }

        public bool CheckConnection()
        {
            return true;
        }

        public decimal GetSaldo(long contaid)
        {
            SaldoplanoList list = new SaldoplanoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByConta(contaid);
            // Both zero matching rows and several matching rows give 0.
            if (list.Count != 1) return 0;
            return list[0].saldo;
        }

        public bool SetSaldo(long contaid, decimal valor)
        {
            Saldoplano saldo = new Saldoplano(Sige3.Business.Sige3AppBase.Database);
            // Auto is true only when no transaction is open, so the calls below act only on a
            // transaction this call began.
            bool Auto = !Sige3.Business.Sige3AppBase.Database.IsInTransaction;

            Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(Auto);

            try
            {
                // An insert is tried only when the distributed update reports false, and a failure
                // of both rolls back.
                if(!saldo.SetSaldoDestribuido(contaid,valor))
                    if (!saldo.InsertIfNotExists(contaid, valor))
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(Auto);
                        return false;
                    }
                Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(Auto);
                return true;
            }
            catch
            {
                Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(Auto);
                return false;
            }
        }
    }
}
