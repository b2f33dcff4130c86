namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBEList gerada automaticamente para tblUtilizadorAcessoBus
    /// </summary>
    /// <typeparam name="T">Tipo de lista</typeparam>
    [Serializable()] 
    public abstract class tblUtilizadorAcessoBusList<T> : DBViewBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblUtilizadorAcessoBus
    {
        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que a lista pertence</param>
        public tblUtilizadorAcessoBusList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcessoBus_clist_SelectByPontoAcesso com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByPontoAcesso(Int64 PontoID, Int32 ntop)
        {
            // The procedure receives PontoID and then ntop, in that order. Changing the order here
            // or in the procedure breaks the call.
            string sstrSelectByPontoAcesso = "tblUtilizadorAcessoBus_clist_SelectByPontoAcesso";
            LoadFromSP(sstrSelectByPontoAcesso, PontoID, ntop);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatas com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByUtilizadorDatas(Int64 UtilizadorID, DateTime inicio, DateTime fim)
        {
            // inicio and fim are passed exactly as given, and nothing here checks that inicio
            // comes before fim.
            string sstrSelectByUtilizadorDatas = "tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatas";
            LoadFromSP(sstrSelectByUtilizadorDatas, UtilizadorID, inicio, fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatasBus com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByUtilizadorDatasBus(Int64 UtilizadorID, DateTime inicio, DateTime fim)
        {
            // This takes the same arguments as SelectByUtilizadorDatas but runs a different
            // procedure. Whatever sets the two results apart lies in the procedures.
            string sstrSelectByUtilizadorDatasBus = "tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatasBus";
            LoadFromSP(sstrSelectByUtilizadorDatasBus, UtilizadorID, inicio, fim);
        }
    }
}
