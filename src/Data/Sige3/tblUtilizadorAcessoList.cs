namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBEList gerada automaticamente para tblUtilizadorAcesso
    /// </summary>
    /// <typeparam name="T">Tipo de lista</typeparam>
    [Serializable()] 
    public abstract class tblUtilizadorAcessoList<T> : DBEntityListBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblUtilizadorAcesso
    {
        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que a lista pertence</param>
        public tblUtilizadorAcessoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_SelectByrefUtilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByrefUtilizador(Int64 refUtilizador)
        {
            // Unlike the other procedures in this class, this name has no _clist_ part.
            string sstrSelectByrefUtilizador = "tblUtilizadorAcesso_SelectByrefUtilizador";
            LoadFromSP(sstrSelectByrefUtilizador, refUtilizador);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectAcessoUtilizadoresIn com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectAcessoUtilizadoresIn()
        {
            // This takes no argument. SelectAcessoUtilizadorIn below is a separate procedure that
            // takes one person's ID.
            string sstrSelectAcessoUtilizadoresIn = "tblUtilizadorAcesso_clist_SelectAcessoUtilizadoresIn";
            LoadFromSP(sstrSelectAcessoUtilizadoresIn);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectAcessoUtilizadorIn com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectAcessoUtilizadorIn(Int64 UtilizadorID)
        {
            string sstrSelectAcessoUtilizadorIn = "tblUtilizadorAcesso_clist_SelectAcessoUtilizadorIn";
            LoadFromSP(sstrSelectAcessoUtilizadorIn, UtilizadorID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorAfterDate com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByRegistosUtilizadorAfterDate(Int64 UtilizadorID, DateTime Inicio)
        {
            // Only a start date is passed; there is no upper bound argument.
            string sstrSelectByRegistosUtilizadorAfterDate = "tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorAfterDate";
            LoadFromSP(sstrSelectByRegistosUtilizadorAfterDate, UtilizadorID, Inicio);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorPeriodo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectByRegistosUtilizadorPeriodo(Int64 UtilizadorID, DateTime Inicio, DateTime Fim)
        {
            // Inicio and Fim are passed as given, and nothing here checks their order.
            string sstrSelectByRegistosUtilizadorPeriodo = "tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorPeriodo";
            LoadFromSP(sstrSelectByRegistosUtilizadorPeriodo, UtilizadorID, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRegistoAcesso com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRegistoAcesso(Int64 userid, Int64 localid, DateTime data)
        {
            // userid and localid are both Int64. Swapping them at a call site still compiles and
            // sends the wrong IDs, because the procedure receives them strictly in this order.
            string sstrSelectRegistoAcesso = "tblUtilizadorAcesso_clist_SelectRegistoAcesso";
            LoadFromSP(sstrSelectRegistoAcesso, userid, localid, data);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowAll1 com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowAll1()
        {
            string sstrSelectRowAll1 = "tblUtilizadorAcesso_clist_SelectRowAll1";
            LoadFromSP(sstrSelectRowAll1);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByData com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByData(DateTime Inicio)
        {
            string sstrSelectRowByData = "tblUtilizadorAcesso_clist_SelectRowByData";
            LoadFromSP(sstrSelectRowByData, Inicio);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByID com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByID(Int64 MinID, Int64 NumberOfRows)
        {
            // MinID and NumberOfRows are both Int64 and passed positionally, so swapping them
            // still compiles. SelectRowsByID is a different procedure that takes a single ID.
            string sstrSelectRowByID = "tblUtilizadorAcesso_clist_SelectRowByID";
            LoadFromSP(sstrSelectRowByID, MinID, NumberOfRows);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByInValidLastNumber com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByInValidLastNumber(int numero, int posto)
        {
            // This has the same two int parameters as SelectRowByValidLastNumber but runs a
            // separate procedure. numero comes before posto.
            string sstrSelectRowByInValidLastNumber = "tblUtilizadorAcesso_clist_SelectRowByInValidLastNumber";
            LoadFromSP(sstrSelectRowByInValidLastNumber, numero, posto);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByLocalLast1000 com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByLocalLast1000(Int64 localID)
        {
            // The 1000 in the name is fixed inside the procedure; no argument here sets the count.
            string sstrSelectRowByLocalLast1000 = "tblUtilizadorAcesso_clist_SelectRowByLocalLast1000";
            LoadFromSP(sstrSelectRowByLocalLast1000, localID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByLocalPeriodo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByLocalPeriodo(Int64 localID, DateTime Inicio, DateTime Fim)
        {
            string sstrSelectRowByLocalPeriodo = "tblUtilizadorAcesso_clist_SelectRowByLocalPeriodo";
            LoadFromSP(sstrSelectRowByLocalPeriodo, localID, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoAoSegundo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByLocalPeriodoAoSegundo(Int64 localID, DateTime Inicio, DateTime Fim)
        {
            // This takes the same arguments as SelectRowByLocalPeriodo but runs a separate
            // procedure.
            string sstrSelectRowByLocalPeriodoAoSegundo = "tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoAoSegundo";
            LoadFromSP(sstrSelectRowByLocalPeriodoAoSegundo, localID, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByLocalPeriodoTipo(Int64 localID, DateTime Inicio, DateTime Fim, Int32 modo)
        {
            // modo is the fourth positional argument, after the local and the date range.
            string sstrSelectRowByLocalPeriodoTipo = "tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipo";
            LoadFromSP(sstrSelectRowByLocalPeriodoTipo, localID, Inicio, Fim, modo);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipoAoSegundo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByLocalPeriodoTipoAoSegundo(Int64 localID, DateTime Inicio, DateTime Fim, Int32 modo)
        {
            // This takes the same four arguments as SelectRowByLocalPeriodoTipo, in the same
            // order, but runs another procedure.
            string sstrSelectRowByLocalPeriodoTipoAoSegundo = "tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipoAoSegundo";
            LoadFromSP(sstrSelectRowByLocalPeriodoTipoAoSegundo, localID, Inicio, Fim, modo);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByPeriodo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByPeriodo(DateTime Inicio, DateTime Fim)
        {
            string sstrSelectRowByPeriodo = "tblUtilizadorAcesso_clist_SelectRowByPeriodo";
            LoadFromSP(sstrSelectRowByPeriodo, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByPeriodoAoSegundo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByPeriodoAoSegundo(DateTime Inicio, DateTime Fim)
        {
            string sstrSelectRowByPeriodoAoSegundo = "tblUtilizadorAcesso_clist_SelectRowByPeriodoAoSegundo";
            LoadFromSP(sstrSelectRowByPeriodoAoSegundo, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUPD com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUPD(DateTime UPD)
        {
            // UPD is not among the values the entity sends on insert or update; it only comes back
            // through the reader.
            string sstrSelectRowByUPD = "tblUtilizadorAcesso_clist_SelectRowByUPD";
            LoadFromSP(sstrSelectRowByUPD, UPD);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizador(Int64 UtilizadorID)
        {
            string sstrSelectRowByUtilizador = "tblUtilizadorAcesso_clist_SelectRowByUtilizador";
            LoadFromSP(sstrSelectRowByUtilizador, UtilizadorID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorData com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorData(Int64 UtilizadorID, DateTime Data)
        {
            string sstrSelectRowByUtilizadorData = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorData";
            LoadFromSP(sstrSelectRowByUtilizadorData, UtilizadorID, Data);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast10 com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorLast10(Int64 UtilizadorID)
        {
            // The 10 in the name is set by the procedure; only the person's ID is passed.
            string sstrSelectRowByUtilizadorLast10 = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast10";
            LoadFromSP(sstrSelectRowByUtilizadorLast10, UtilizadorID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast500 com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorLast500(Int64 UtilizadorID)
        {
            // The 500 in the name is set by the procedure; only the person's ID is passed.
            string sstrSelectRowByUtilizadorLast500 = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast500";
            LoadFromSP(sstrSelectRowByUtilizadorLast500, UtilizadorID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorNaoExportado com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorNaoExportado(Int64 UtilizadorID, Int64 ID)
        {
            // UtilizadorID and ID are both Int64 and passed in this order, so swapping them still
            // compiles.
            string sstrSelectRowByUtilizadorNaoExportado = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorNaoExportado";
            LoadFromSP(sstrSelectRowByUtilizadorNaoExportado, UtilizadorID, ID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodo com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorPeriodo(Int64 UtilizadorID, DateTime Inicio, DateTime Fim)
        {
            string sstrSelectRowByUtilizadorPeriodo = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodo";
            LoadFromSP(sstrSelectRowByUtilizadorPeriodo, UtilizadorID, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodoOFF com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByUtilizadorPeriodoOFF(Int64 UtilizadorID, DateTime Inicio, DateTime Fim)
        {
            // This takes the same arguments as SelectRowByUtilizadorPeriodo but runs a separate
            // procedure.
            string sstrSelectRowByUtilizadorPeriodoOFF = "tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodoOFF";
            LoadFromSP(sstrSelectRowByUtilizadorPeriodoOFF, UtilizadorID, Inicio, Fim);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowByValidLastNumber com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowByValidLastNumber(int numero, int posto)
        {
            string sstrSelectRowByValidLastNumber = "tblUtilizadorAcesso_clist_SelectRowByValidLastNumber";
            LoadFromSP(sstrSelectRowByValidLastNumber, numero, posto);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowLastByUtlilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowLastByUtlilizador(Int64 ID)
        {
            // This string must match the procedure's name in the database exactly; renaming it
            // here alone breaks the call.
            string sstrSelectRowLastByUtlilizador = "tblUtilizadorAcesso_clist_SelectRowLastByUtlilizador";
            LoadFromSP(sstrSelectRowLastByUtlilizador, ID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowLastValidByUtlilizador com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowLastValidByUtlilizador(Int64 ID)
        {
            // This takes the same single ID argument as SelectRowLastByUtlilizador but runs a
            // separate procedure.
            string sstrSelectRowLastValidByUtlilizador = "tblUtilizadorAcesso_clist_SelectRowLastValidByUtlilizador";
            LoadFromSP(sstrSelectRowLastValidByUtlilizador, ID);
        }

        /// <summary>
        /// Função que cria executa a SP tblUtilizadorAcesso_clist_SelectRowsByID com os parametros
        /// fornecidos e preenche a propria lista com o resultado obtido
        /// </summary>
        public void SelectRowsByID(Int64 ID)
        {
            // This passes one ID only. SelectRowByID takes a start ID and a row count and calls a
            // different procedure.
            string sstrSelectRowsByID = "tblUtilizadorAcesso_clist_SelectRowsByID";
            LoadFromSP(sstrSelectRowsByID, ID);
        }
    }
}
