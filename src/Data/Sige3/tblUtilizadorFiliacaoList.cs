using System;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorFiliacaoList<T> : DBEntityListBase<T, Sige3Database>
		where T: tblUtilizadorFiliacao
	{
        public tblUtilizadorFiliacaoList(Sige3Database Database)
            :
            base(Database)
        {
        }

        /// <summary>
        /// Loads by the user reference, sending the raw number without SetReference.
        /// </summary>
        public void SelectByrefUtilizador(long refUtilizador)
        {
            this.LoadFromSP("tblUtilizadorFiliacao_SelectByrefUtilizador", new object[] {refUtilizador});
        }
	}
}
