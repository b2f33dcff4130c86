/*
 * Builds a sales listing for one PlanoProfile over a date range by running the inherited
 * selectbyTipoPlanoProfileDatas once per document type code. The rows are merged into four lists:
 * billing documents, returns, receipts and receipt returns. NovaListagem checks its inputs, fills
 * the lists through GerarLista, stamps each list with the plan name and dates, and wraps them in a
 * ListagemVendasResult. On failure the result carries only a Results code, and its ToString gives
 * the message to show.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Business.POS
{
    /// <summary>
    /// Lista de Listagemvendas
    /// </summary>
    public class ListagemVendasList : PosMapaVendasList<QuabeLor.Business.POS.ListagemVendas>
    {
        #region Campos

        /// <summary>
        /// Header values for the listing. The constructor sets an empty name and both dates to now,
        /// and NovaListagem overwrites them on the lists it returns.
        /// </summary>
        private string planoNome;
        private DateTime datainicio;
        private DateTime datafinal;

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa a instância de Listagemvendas
        /// </summary>
        /// <param name="db"></param>
        public ListagemVendasList(Sige3Database db)
            : base(db)
        {
            PlanoNome = "";
            DataInicio = Sige3AppBase.Now;
            DataFinal = Sige3AppBase.Now;
        }

        #endregion

        #region Instanciar
        protected override QuabeLor.Business.POS.ListagemVendas CreateItem(Sige3Database database)
        {
            // The database argument is not used. Every item is created on Sige3AppBase.Database.
            return new ListagemVendas(Sige3AppBase.Database);
        }



        public List<Object> AsGeneric
        {
            get
            {
                return GetGenericList();
            }
        }

        /// <summary>
        /// Builds a new list on each read, holding the same item references as this list.
        /// </summary>
        private List<object> GetGenericList()
        {
            List<Object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);
            return l;
        }

        #endregion

        #region Propriedades

        public string PlanoNome
        {
            get
            {
                return planoNome;
            }
            set
            {
                planoNome = value;
            }
        }

        public DateTime DataInicio
        {
            get
            {
                return datainicio;
            }
            set
            {
                datainicio = value;
            }
        }

        public DateTime DataFinal
        {
            get
            {
                return datafinal;
            }
            set
            {
                datafinal = value;
            }
        }

        #endregion



        void selectByPlanoTipoDatas(int PlanoID, int tipo, DateTime dataFim, DateTime dataInicio, bool isfacturarecibo, long refPosto)
        {
            // Arguments are passed through in the same order, with the end date before the start
            // date.
            selectbyTipoPlanoProfileDatas(PlanoID, tipo, dataFim, dataInicio, isfacturarecibo, refPosto);
        }

        /// <summary>
        /// Each call queries into a fresh list on Sige3AppBase.Database. When the caller omits
        /// them, isfacturarecibo is false and refPosto is 0.
        /// </summary>
        static ListagemVendasList GerarLista(int tipo, PlanoProfile planoprofile, DateTime datafim, DateTime dataInicio, bool isfacturarecibo = false, long refPosto = 0)
        {
            ListagemVendasList l = new ListagemVendasList(Sige3AppBase.Database);
            l.selectByPlanoTipoDatas((int)planoprofile.ProdutoPlanoProfileID, tipo, datafim, dataInicio, isfacturarecibo, refPosto);
            return l;
        }

        public static ListagemVendasResult NovaListagem(PlanoProfile planoprofile, DateTime datafim, DateTime dataInicio)
        {
            long pc = 0;
            // When the LsitagemVendasApenasPosto parameter is set, this computer's ID goes to
            // every query as refPosto. Otherwise 0 is passed.
            if (MioApplication.SIGE.POS.Params.LsitagemVendasApenasPosto) pc = Sige3AppBase.Info.Computer.ID;

            // A null plan is rejected before the dates are checked. Equal start and end dates pass
            // the check.
            if (planoprofile == null) return new ListagemVendasResult(ListagemVendasResult.Results.PlanosNull);


            ListagemVendasList lv, lvdev, lv1, lv1dev;

            if (dataInicio > datafim) return new ListagemVendasResult(ListagemVendasResult.Results.DatasInvalidas);

            // The four lists collect, in order, billing documents, returns, receipts and receipt
            // returns, and ListagemVendasResult keeps that order.
            lv = new ListagemVendasList(Sige3AppBase.Database);
            lvdev = new ListagemVendasList(Sige3AppBase.Database);
            lv1 = new ListagemVendasList(Sige3AppBase.Database);
            lv1dev = new ListagemVendasList(Sige3AppBase.Database);

            // DOCUMENTOS DE FATURAÇÃO
            ListagemVendasList tempLV = GerarLista(5, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lv.AddRange(tempLV);
            tempLV = GerarLista(2, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lv.AddRange(tempLV);
            tempLV = GerarLista(3, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lv.AddRange(tempLV);

            // DOCUMENTOS DE DEVOLUÇÃO
            tempLV = GerarLista(-5, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lvdev.AddRange(tempLV);
            tempLV = GerarLista(7, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lvdev.AddRange(tempLV);

            // RECIBO
            tempLV = GerarLista(1, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lv1.AddRange(tempLV);
            // Codes 2 and 3 here, and 7 further down, repeat earlier queries with isfacturarecibo
            // set to true. The same type codes therefore also feed the receipt lists under that
            // flag.
            tempLV = GerarLista(2, planoprofile, datafim, dataInicio, true, pc);
            if (tempLV != null) lv1.AddRange(tempLV);
            tempLV = GerarLista(3, planoprofile, datafim, dataInicio, true, pc);
            if (tempLV != null) lv1.AddRange(tempLV);

            // RECIBO DEVOLUÇÃO
            tempLV = GerarLista(-1, planoprofile, datafim, dataInicio, refPosto: pc);
            if (tempLV != null) lv1dev.AddRange(tempLV);
            tempLV = GerarLista(7, planoprofile, datafim, dataInicio, true, pc);
            if (tempLV != null) lv1dev.AddRange(tempLV);



            if (lv == null || lvdev == null || lv1 == null || lv1dev == null)
                return new ListagemVendasResult(ListagemVendasResult.Results.ListaNull);
            // ListaNull is returned only when all four lists are empty. A single non-empty list is
            // enough for an Ok result, and the others may then be empty.
            if (lv.Count == 0 && lvdev.Count == 0 && lv1.Count == 0 && lv1dev.Count == 0)
                return new ListagemVendasResult(ListagemVendasResult.Results.ListaNull);
            else
            {
                // The chained assignments give all four lists the same plan name and the same
                // dates.
                lv.PlanoNome = lvdev.PlanoNome = lv1.PlanoNome = lv1dev.PlanoNome = planoprofile.Nome;

                lv.DataInicio = lvdev.DataInicio = lv1.DataInicio = lv1dev.DataInicio = dataInicio;
                lv.DataFinal = lvdev.DataFinal = lv1.DataFinal = lv1dev.DataFinal = datafim;
                
                return new ListagemVendasResult(lv, lvdev, lv1, lv1dev);
            }                     
        }
    }

    /// <summary>
    /// Carries either a failure code alone or an Ok code with the four listings built by
    /// NovaListagem.
    /// </summary>
    public class ListagemVendasResult
    {
        public enum Results
        {
            Ok,
            TipoDocumentoNull,
            PlanosNull,
            DataInitNull,
            DataFimNull,
            ListaNull,
            DatasInvalidas,
            Erro
        }

        #region Campos

        ListagemVendasList _listagem;
        ListagemVendasList _listagem_dev;

        ListagemVendasList _listagem1;
        ListagemVendasList _listagem1_dev;

        Results _result;
        #endregion

        #region Construtores

        public ListagemVendasResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// Chains to the code constructor so that every result built from lists reports Ok.
        /// </summary>
        public ListagemVendasResult(ListagemVendasList lv, ListagemVendasList lv_dev, ListagemVendasList lv1, ListagemVendasList lv1_dev)
            : this(Results.Ok)
        {
            _listagem = lv;
            _listagem_dev = lv_dev;
            _listagem1 = lv1;
            _listagem1_dev = lv1_dev;
        }

        #endregion

        #region Propriedades

        public Results Result
        {
            get { return _result; }
        }

        public bool Ok
        {
            get { return _result == Results.Ok; }
        }

        /// <summary>
        /// Builds a new list on each read in a fixed order: billing, returns, receipts, receipt
        /// returns. For a result made from a code alone, all four entries are null.
        /// </summary>
        public List<ListagemVendasList> ListagemVendas
        {
            get
            {
                List<ListagemVendasList> l = new List<ListagemVendasList>();
                l.Add(_listagem);
                l.Add(_listagem_dev);
                l.Add(_listagem1);
                l.Add(_listagem1_dev);
                return l;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Ok maps to an empty string, and DataInitNull and DataFimNull share one message. A value
        /// outside the enum falls back to object's ToString, which gives the type name.
        /// </summary>
        public override string ToString()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.TipoDocumentoNull:
                    return QuabeLor.Strings.MioResources.TipoDocumentoInvalido;
                case Results.PlanosNull:
                    return QuabeLor.Strings.MioResources.Nao_foi_escolhido_nenhum_perfil_financeiro;
                case Results.DatasInvalidas:
                    return QuabeLor.Strings.MioResources.DataInicialNaoPodeSerSuperiorDataFinal_;
                case Results.DataInitNull:
                case Results.DataFimNull:
                    return QuabeLor.Strings.MioResources.Data_inválida;
                case Results.ListaNull:
                    return QuabeLor.Strings.MioResources.Listagem_sem_dados_a_apresentar;
                case Results.Erro:
                    return QuabeLor.Strings.MioResources.ErroInterno;
                default:
                    return base.ToString();
            }
        }

        #endregion
    }
}
