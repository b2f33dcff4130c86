/*
 * Abstract typed list of tblTakeawayAcompanhamento rows over Sige3Database; SelectByrefproduto
 * fills it by passing one refproduto value to a stored procedure through LoadFromSP.
 */
using System;
using QuabeLor;
using Sige = QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblTakeawayAcompanhamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblTakeawayAcompanhamento
    {
        public tblTakeawayAcompanhamentoList(Sige3Database Database) : base(Database) { }
        public void SelectByrefproduto(long refproduto)
        {
            LoadFromSP("tblTakeawayAcompanhamento_SelectByrefproduto", new object[] { refproduto });
        }

        

    }
}
