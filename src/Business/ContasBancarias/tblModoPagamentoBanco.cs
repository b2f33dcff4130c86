/*
 * Adds rules and lookups to the generated tblModoPagamentoBanco row: new objects start marked as
 * not deleted, updates need a plan reference and a name, and the plan name is read through Plano.
 * ContaBancariaList builds its items through CreateItem and returns all rows ordered by name.
 */
using QuabeLor.Business.Planos;
using System;

namespace QuabeLor.Business.ContasBancarias
{
    public class ContaBancaria : QuabeLor.Data.Sige3.tblModoPagamentoBanco
    {
        public ContaBancaria(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
        }

        public override string DisplayName
        {
            get { return (!String.IsNullOrEmpty(this.Nome) ? this.Nome : ""); }
        }

        public string NomePlano
        {
            get
            {
                return Plano.GetByID(this.Database, this.refPlano).Nome;
            }
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ContaBancariaList(this.Database);
        }

        public override bool CanDelete()
        {
            return true;
        }

        /// <summary>
        /// Both checks must pass: refPlano 0 or an empty Nome gives false. ErrorMsg stays empty and
        /// NoError stays true either way, so the false result is the only signal of a rejected
        /// update.
        /// </summary>
        public override bool CanUpdate()
        {
            if (refPlano == 0)
                return false;
            if (String.IsNullOrEmpty(Nome))
                return false;

            return true;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the first row found for the plan, or null when none exists.
        /// </summary>
        public static ContaBancaria GetByrefPlano(long planoID)
        {
            ContaBancariaList list = new ContaBancariaList(Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByrefPlano(planoID);
            if (list.Count > 0)
                return list[0];
            return null;
        }
    }
    public class ContaBancariaList : QuabeLor.Data.Sige3.tblModoPagamentoBancoList<ContaBancaria>
    {
        public ContaBancariaList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        protected override ContaBancaria CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ContaBancaria(database);
        }

        public static ContaBancariaList GetAll()
        {
            ContaBancariaList res = new ContaBancariaList(Sige3.Business.Sige3AppBase.Database);
            res.SelectAll();
            // Sorts the loaded rows in place by Nome using string.CompareTo, which compares with
            // the current culture.
            res.Sort(delegate(ContaBancaria a, ContaBancaria b){
                return a.Nome.CompareTo(b.Nome);
            });
            return (res);
        }
    }
}
