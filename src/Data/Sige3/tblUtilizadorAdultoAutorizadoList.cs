namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBEList gerada automaticamente para tblUtilizadorAdultoAutorizado
    /// </summary>
    /// <typeparam name="T">Tipo de lista</typeparam>
    [Serializable()] 
    public abstract class tblUtilizadorAdultoAutorizadoList<T> : DBEntityListBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblUtilizadorAdultoAutorizado
    {
        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que a lista pertence</param>
        public tblUtilizadorAdultoAutorizadoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAdultoAutorizado_SelectByrefUtilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByrefUtilizador(Int64 refUtilizador)
        {
            // This procedure name has no _clist_ part. SelectRowByUtilizador below also takes a
            // person ID but calls a different procedure.
            string sstrSelectByrefUtilizador = "tblUtilizadorAdultoAutorizado_SelectByrefUtilizador";
            LoadFromSP(sstrSelectByrefUtilizador, refUtilizador);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAdultoAutorizado_clist_SelectRowAll1 com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowAll1()
        {
            string sstrSelectRowAll1 = "tblUtilizadorAdultoAutorizado_clist_SelectRowAll1";
            LoadFromSP(sstrSelectRowAll1);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAdultoAutorizado_clist_SelectRowByDoc com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByDoc(String Doc)
        {
            string sstrSelectRowByDoc = "tblUtilizadorAdultoAutorizado_clist_SelectRowByDoc";
            // Doc is passed to the procedure unchanged.
            LoadFromSP(sstrSelectRowByDoc, Doc);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAdultoAutorizado_clist_SelectRowByUtilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizador(Int64 ID)
        {
            string sstrSelectRowByUtilizador = "tblUtilizadorAdultoAutorizado_clist_SelectRowByUtilizador";
            // The argument named ID is the person's ID, as in SelectByrefUtilizador, but it goes
            // to a separate procedure.
            LoadFromSP(sstrSelectRowByUtilizador, ID);
        }
    }
}
