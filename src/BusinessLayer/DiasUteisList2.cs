/*
 * Builds date lists over a range from every day FeriadoList does not flag as a holiday, then
 * narrows them by a WeekBool mask and, depending on a system parameter, by a user's vacation days.
 * Each GetList overload calls the next simpler one, so the filters stack in that order. The
 * instance methods then prune an existing list against meal records.
 */
using System;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Feriados;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Ferias;

namespace QuabeLor.BusinessLayer
{
    public class DiasUteisList2 : QuabeLor.Business.DiasUteisList2Base
    {
        #region Static

        public static DiasUteisList2 GetList(DateTime inicio, DateTime fim)
        {
            DiasUteisList2 retorno = new DiasUteisList2();

            // The date is stepped one day at a time while MioCompare.Dates stays non-negative;
            // inicio is a DateTime passed by value, so reassigning it leaves the caller's value
            // untouched.
            while (MioCompare.Dates(inicio, fim) >= 0)
            {
                if (!FeriadoList.IsFeriado(inicio))
                    retorno.Add(inicio);
                inicio = inicio.AddDays(1);
            }
            return retorno;
        }

        public static DiasUteisList2 GetList(DateTime inicio, DateTime fim, WeekBool week)
        {
            DiasUteisList2 retorno = GetList(inicio, fim);
            // Walks backwards so that RemoveAt does not shift the indexes still to be visited.
            for (int i = retorno.Count - 1; i >= 0; i--)
                if(!week.IsOn(retorno[i]))
                    retorno.RemoveAt(i);

            return retorno;
        }

        public static DiasUteisList2 GetList(DateTime inicio, DateTime fim, WeekBool week, FeriasPerfil ferias)
        {
            DiasUteisList2 utList = GetList(inicio, fim, week);
            if (ferias == null)
                return utList;

            // Vacation days are kept when the parameter allows booking meals during vacations;
            // otherwise each day the profile reports as vacation is dropped.
            if(!Business.MioApplication.SIGE.Params.RefeicaoMarcarEmFerias)
            {
                for (int i = utList.Count - 1; i >= 0; i--)
                    if (ferias.IsFerias(utList[i]))
                        utList.RemoveAt(i);
            }
            return utList;
        }


        public static DiasUteisList2 GetList(DateTime inicio, DateTime fim, WeekBool week, Utilizador ut)
        {
            if (ut == null)
                return GetList(inicio, fim, week);

            return GetList(inicio, fim, week, ut.Ferias);
        }
        #endregion Static

        #region Metodos

        /// <summary>
        /// Remove os dias da lista em que o utilizador tenha refeição do produto e do período enviado
        /// as duas podem ser nulas
        /// </summary>
        /// <param name="periodo">pode ser nulo</param>
        /// <param name="produto">pode ser nulo</param>
        public void RemoveDiasComMarcacao(Business.Utilizadores.Utilizador utilizador, Periodo periodo, Business.Produtos.Produto produto)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                // With no periodo, the first entry of ProdPeriodoList.GetAll() is used, so that
                // list must not be empty.
                RefeicaoList refeicoes = RefeicaoList.GetForMarcarAnular(utilizador.UtilizadorID, periodo == null ? ProdPeriodoList.GetAll()[0].ProdPeriodoID : periodo.ProdPeriodoID, this[i]);
                refeicoes.RemoveAll(p => p.RefeicoesMarcadas <= 0 || (produto != null && p.Produto.Tipo != produto.Tipo));

                if (refeicoes.Count > 0)
                    RemoveAt(i);
            }
        }

        /// <summary>
        /// Remove os dias sem marcação porque não tem anulaçãoes
        /// </summary>
        public void RemoveAnulacoes(RefeicaoList refeicoes)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                // Matching is by exact DateTime equality and takes the first record found; days
                // with no record stay in the list.
                Refeicao refBD = refeicoes.Find(p => p.DataRefeicao == this[i]);
                if (refBD != null && refBD.RefeicoesMarcadas == 0)
                    RemoveAt(i);
            }
        }
        #endregion
    }
}
