/*
 * Exposes account statement lines (PlanoCC) to the web service as read-only values. GetMovimentos
 * finds a user, picks that user's account of the requested type and returns the statement lines
 * dated within a range. Valor, Descricao and Saldo only read the wrapped entry.
 */
using System;
using System.Collections.Generic;

namespace SIGEWebService.DataClasses
{
    public class WSMovimento : EntityWrapper<QuabeLor.Business.Planos.PlanoCC>
    {
        public WSMovimento() : base() { }

        public WSMovimento(QuabeLor.Business.Planos.PlanoCC planoCC): base(planoCC) { }

        public static List<WSMovimento> Convert(List<QuabeLor.Business.Planos.PlanoCC> lista)
        {

            return Convert<WSMovimento>(lista);
        }
        public static implicit operator WSMovimento(QuabeLor.Business.Planos.PlanoCC item) { if (item == null) return null; else return new WSMovimento(item); } 
        public static implicit operator QuabeLor.Business.Planos.PlanoCC(WSMovimento item) { if (item == null) return null; else return item.Entity; }

        public static List<WSMovimento> GetMovimentos(long UtilizadorID, QuabeLor.Business.Utilizadores.Contas.ContaTipos tipoConta, DateTime DataInicio, DateTime DataFim)
        {
            //vai buscar o uzilizador
            QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByID(UtilizadorID);
            QuabeLor.Exceptions.LogicalException.CheckNull(utilizador, QuabeLor.Strings.MioResources.Utilizador);

            //busca a conta
            QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta = utilizador.ContaList.Find(delegate(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta plano) { return plano.Tipo == tipoConta; });
            // Find returns the first account of the requested type, and a user without one gets an
            // empty list instead of an error.
            if (conta == null) return new List<WSMovimento>();

            //obtem os movimentos
            List<QuabeLor.Business.Planos.PlanoCC> movimentos = conta.Plano.Extrato.FindAll(delegate(QuabeLor.Business.Planos.PlanoCC plano) { return plano.Data >= DataInicio && plano.Data <= DataFim; });

            // The range filter keeps both bounds inclusive on full DateTime values. With DataFim
            // at midnight on the 31st, an entry at 10:00 that day is left out.
            return Convert(movimentos);


        }
        /// <summary>
        /// Returns the entity value with its sign flipped, so an entity Valor of 10.50 reads as
        /// -10.50. This setter, like those of Descricao and Saldo, discards whatever is assigned.
        /// </summary>
        public decimal Valor
        {
            get { return -Entity.Valor; }
            set { }
        }
        public string Descricao
        {
            get { return Entity.Descricao; }
            set { }
        }
        public decimal Saldo
        {
            get { return Entity.Saldo; }
            set { }
        }


    }
}
