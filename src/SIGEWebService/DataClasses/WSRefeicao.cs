/*
 * Exposes daily meal records (Refeicao) to the web service as read-only values: counts of
 * consumed, booked and cancelled meals, the balance, and the canteen, period, product, Escalao and
 * Ciclo. Static queries return one user's meals between two dates, all meals on one date, or that
 * date's meals filtered by escalão and ciclo. Names and related objects are looked up again on
 * each read. The user behind ExternalID and TipoDeUtilizador is loaded once and kept in _ut. Every
 * setter discards its value.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums2;

namespace SIGEWebService.DataClasses
{
    public class WSRefeicao : EntityWrapper<QuabeLor.Business.Produtos.Refeicoes.Refeicao>
    {
        /// <summary>
        /// Holds the record's user, filled on the first GetUt call.
        /// </summary>
        private Utilizador _ut;

        public WSRefeicao() : base() { }

        public WSRefeicao(Refeicao refeicao): base(refeicao) { }

        public static implicit operator WSRefeicao(Refeicao item) { if (item == null) return null; else return new WSRefeicao(item); } 
        public static implicit operator Refeicao(WSRefeicao item) { if (item == null) return null; else return item.Entity; }

        public static List<WSRefeicao> GetByDates(long UtilizadorID, DateTime DataInicio, DateTime DataFim)
        {
            //vai buscar o uzilizador
            Utilizador utilizador = Utilizador.GetByID(UtilizadorID);
            // The user is fetched only to pass it to LogicalException.CheckNull before the meal
            // query, and the query itself uses the ID directly.
            QuabeLor.Exceptions.LogicalException.CheckNull(utilizador, QuabeLor.Strings.MioResources.Utilizador);

            List<Refeicao> refeicoes = RefeicaoList.GetByUtilizadorDatas(UtilizadorID, DataInicio, DataFim);
            return Convert(refeicoes);
        }
        public static List<WSRefeicao> GetByDates(DateTime Data)
        {
            RefeicaoList refeicoes = new RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            refeicoes.SelectByData(Data);

            return Convert(refeicoes);
        }
        public static List<WSRefeicao> GetByDatesEscalaoCiclo(DateTime Data,long idEscalao,long idCiclo)
        {
            RefeicaoList refeicoes = new RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            refeicoes.SelectByData(Data);
            // Zero works as a wildcard for either ID. With idEscalao 0 and idCiclo 3, every meal
            // of that date with refCiclo 3 is kept, whatever its escalão.
            refeicoes.RemoveAll(delegate(Refeicao p) { return !((p.refEscalao == idEscalao || idEscalao == 0) && (p.refCiclo == idCiclo || idCiclo == 0)); });
            return Convert(refeicoes);
        }

        public static List<WSRefeicao> Convert(List<Refeicao> lista)
        {

            return Convert<WSRefeicao>(lista);
        }

        public DateTime Data
        {
            get { return Entity.Data; }
            set { }
        }

        public int Consumidas
        {
            get { return Entity.RefeicoesConsumidas; }
            set { }
        }

        public int Marcadas
        {
            get { return Entity.RefeicoesMarcadas; }
            set { }
        }
        public int MarcadasComMulta
        {
            // Booked meals count here only when the record is flagged as a fine. IsMulta true with
            // 4 booked meals gives 4; otherwise the result is 0.
            get { return Entity.IsMulta ? Entity.RefeicoesMarcadas : 0; }
            set { }
        }

        public int Anuladas
        {
            get { return Entity.RefeicoesAnuladas; }
            set { }
        }
        public int Saldo
        {
            get { return Entity.Saldo; }
            set { }
        }

        public string NomeRefeitorio
        {
            // Queries the canteen by ID on every read and returns an empty string when none is
            // found. NomePeriodo does the same for the period.
            get { var refeitorio = QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(Entity.refRefeitorio); if (refeitorio == null) return ""; else return refeitorio.Nome; }
            set { }
        }

        public string NomePeriodo
        {
            get { Periodo periodo = Periodo.GetByID(Entity.refPeriodo); if (periodo == null) return ""; else return periodo.Nome; }
            set { }
        }


        public WSEscalao Escalao
        {
            // Loads the escalão on every read and converts it with WSEscalao's implicit operator,
            // which turns a missing row into null.
            get { return (WSEscalao)QuabeLor.Business.Escaloes.dbEscalao.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, Entity.refEscalao); }
            set { }
        }

        public WSCiclo Ciclo
        {
            get { return (WSCiclo)QuabeLor.Business.Turmas.Ciclos.TurmaCiclo.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, Entity.refCiclo); }
            set { }
        }

        public long refUtilizador
        {
            get { return Entity.refUtilizador; }
            set { }
        }

        public long refRefeitorio
        {
            get { return Entity.refRefeitorio; }
            set { }
        }

        public Utilizador GetUt()
        {
            // Loads the user once per wrapper with Select on refUtilizador, and ExternalID and
            // TipoDeUtilizador then share that instance.
            if (_ut == null)
            {
                _ut = new Utilizador(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                _ut.Select(refUtilizador);
            }
            return _ut;
        }

        public string ExternalID
        {
            get { return GetUt().ExternalID; }
            set { }
        }

        public UtilizadorTipos TipoDeUtilizador
        {
            get { return GetUt().Tipo; }
            set { }
        }

        public string Nome
        {
            // Returns the product's description, or an empty string if the record has no product.
            get { if (Entity.Produto == null) return "";else return Entity.Produto.Descricao; }
            set { }
        }
    }
}
