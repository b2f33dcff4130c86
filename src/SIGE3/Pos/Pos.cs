/*
 * Static helpers the POS uses to consume a Refeicao, to check whether it can be consumed, and to
 * list a user's documents that have not been reversed. Consumir, CanConsumir and CanConsumirOntem
 * apply the same guard order on canteens, user and period. They then delegate to the user's
 * Utilizador_Refeicoes, or to one built with nulls when only a meal is given. Access restrictions
 * by application and PC are resolved through ValidaEntradaUtilizador and passed on as a negated
 * flag. Consumir can also return ForaDeTurno after a schedule check before delegating.
 */
using QuabeLor.Business;
using QuabeLor.Business.Config.AcessosPosto;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.SIGE3.Refeitorio;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Sige3.Utilizadores;
using System;
namespace QuabeLor.Sige3.Pos {
    public static class Pos {
        /// <summary>
        /// Whether only this PC's documents are listed comes from the ExtornarSoDoPosto parameter.
        /// </summary>
        public static DocumentoList GetDocumentosParaAnular(Utilizador ut, UtilizadorConta conta) { return GetDocumentosParaAnular(ut, conta, MioApplication.SIGE.POS.Params.ExtornarSoDoPosto); }
        public static DocumentoList GetDocumentosParaAnular(Utilizador ut, UtilizadorConta conta, bool soposto) {
            // A null user yields an empty list bound to the application database rather than null.
            if (ut == null) return new DocumentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            DocumentoList dl;
            // Both queries look back ExtornarDias days for documents of this user and account that
            // are not reversed. The first query also filters by this PC.
            if (soposto) dl = DocumentoList.SelectByUtilizadorNaoExtornadosContaPosto(ut.Database, ut, conta, MioApplication.SIGE.POS.Params.ExtornarDias, MioApplication.PostoPC);
            else dl = DocumentoList.SelectByUtilizadorNaoExtornadosConta(ut.Database, ut, conta, MioApplication.SIGE.POS.Params.ExtornarDias);
            return dl;
        }
        public static RefeicaoConsumoResult Consumir(Utilizador ut, RefeitorioList refeitorios, Periodo periodo, QuabeLor.Business.ItblProduto produto, QuabeLor.Business.Produtos.Refeicoes.Refeicao rm) {
            return Consumir(ut, refeitorios, periodo, produto, rm, QuabeLor.Sige3.Business.Sige3AppBase.Now);
        }
        public static RefeicaoConsumoResult Consumir(Utilizador ut, RefeitorioList refeitorios, Periodo periodo, QuabeLor.Business.ItblProduto produto, QuabeLor.Business.Produtos.Refeicoes.Refeicao rm, DateTime data) {
            // The canteen list is checked first, so this result carries ID 0. Every later result
            // reports the first canteen's ID.
            if (refeitorios == null || refeitorios.Count == 0) return RefeicaoConsumoResult.RefeitorioNull(ut, 0);
            // A missing user is accepted as long as a meal is supplied.
            if (ut == null && rm == null) return RefeicaoConsumoResult.UtilizadorNull(refeitorios[0].ID);
            if (periodo == null) return RefeicaoConsumoResult.PeridoNull(ut, refeitorios[0].ID);
            ProdTurno oProdTurno = ProdTurno.GetByDate(data);
            // Runs only when there is a user and TempoMinimoAcessoTurno is on. If AgendaTurnoList
            // finds a shift for the user's TempoHoraAlmoco and IsInAlmocoToleranciaEspecifica
            // rejects the date using that shift's TempoDelay, ForaDeTurno is returned. If no shift
            // is found, the check passes.
            if (MioApplication.SIGE.Refeitorio.Params.TempoMinimoAcessoTurno &&
                ut != null) {
                Horario horario = new Horario(ut, data);
                AgendaTurno agendaTurno = AgendaTurnoList.GetByTempoAlmoco(horario.TempoHoraAlmoco, data, ut);
                if (agendaTurno != null && !horario.IsInAlmocoToleranciaEspecifica(data, agendaTurno.TempoDelay))
                    return RefeicaoConsumoResult.ForaDeTurno(ut, refeitorios[0].ID);
            }
            // The negated ValidaEntradaUtilizador is true when the user is null or belongs to a
            // restricted group.
            if (ut != null) return ut.GetRefeicoes().Consumir(refeitorios, periodo, data, 1, true, !ValidaEntradaUtilizador(ut), oProdTurno, true, true, null, produto, rm);
            else {
                // With no user, consumption runs against an instance built with nulls.
                Utilizador_Refeicoes u = new Utilizador_Refeicoes(null, null);
                return u.Consumir(refeitorios, periodo, data, 1, true, !ValidaEntradaUtilizador(ut), oProdTurno, true, true, null, produto, rm);
            }
        }
        /// <summary>
        /// Returns the product of the first meal found for the user at the current time in the
        /// first canteen and period. Returns null when any input is missing or nothing is found.
        /// </summary>
        public static QuabeLor.Business.ItblProduto GetProduto(Utilizador ut, RefeitorioList refeitorios, Periodo periodo) {
            if (refeitorios == null || refeitorios.Count == 0) return null;
            if (ut == null) return null;
            if (periodo == null) return null;
            RefeicaoList lr = QuabeLor.Business.Produtos.Refeicoes.RefeicaoList.GetForConsumo(ut.ID, QuabeLor.Sige3.Business.Sige3AppBase.Now, refeitorios[0].ID, periodo.ID, 0);
            if (lr.Count == 0) return null;
            return lr[0].Produto;
        }
        /// <summary>
        /// Works like GetProduto but queries through GetForConsumoTotal and takes no canteen list.
        /// </summary>
        public static QuabeLor.Business.ItblProduto GetProdutoTotal(Utilizador ut, Periodo periodo) {
            if (ut == null) return null;
            if (periodo == null) return null;
            QuabeLor.Business.Produtos.Refeicoes.RefeicaoList lr = QuabeLor.Business.Produtos.Refeicoes.RefeicaoList.GetForConsumoTotal(ut.ID, QuabeLor.Sige3.Business.Sige3AppBase.Now, 0, periodo.ID, 1);
            if (lr.Count == 0) return null;
            return lr[0].Produto;
        }
        public static RefeicaoConsumoResult CanConsumir(Utilizador ut, RefeitorioList refeitorios, Periodo periodo, ItblProduto produto, QuabeLor.Business.Produtos.Refeicoes.Refeicao rm) {
            return CanConsumir(ut, refeitorios, periodo, produto, rm, QuabeLor.Sige3.Business.Sige3AppBase.Now);
        }

        /// <summary>
        /// Returns false for a null user, and also when VerificaAcesso is enabled and the user is
        /// in a restricted group. Otherwise it returns true.
        /// </summary>
        private static bool ValidaEntradaUtilizador(Utilizador ut) {
            if (ut == null) return false;
            if (MioApplication.SIGE.POS.Params.VerificaAcesso) {
                if (VerificaAcesso(ut)) return false;
                else return true;
            } else return true;
        }
        /// <summary>
        /// Loads the restrictions for this application and PC, then returns true as soon as one
        /// restriction's group is among the user's groups. No restrictions, no groups or no user
        /// give false.
        /// </summary>
        private static bool VerificaAcesso(Utilizador ut) {
            RestricaoAcessoAplicacaoList rl = new RestricaoAcessoAplicacaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            rl.SelectByAplicacaoPosto(MioApplication.Aplicacao.AplicacaoID, MioApplication.PostoPC.PostoID);
            if (ut == null) return false;
            if (rl.Count == 0) return false;
            if (ut.Grupos == null) return false;
            for (int i = 0; i < rl.Count; i++) {
                if (ut.Grupos.IndexOfID(rl[i].refUtilizadorGrupo) != -1) return true;
            }
            return false;
        }
        /// <summary>
        /// Each access creates a new PosBus.
        /// </summary>
        public static PosBus Bus { get { return new PosBus(); } }

        /// <summary>
        /// Has the same guards as CanConsumir, but the access flag is always false, so group
        /// restrictions are not applied.
        /// </summary>
        public static RefeicaoConsumoResult CanConsumirOntem(Utilizador ut, RefeitorioList refeitorios, Periodo periodo, ItblProduto produto, QuabeLor.Business.Produtos.Refeicoes.Refeicao rm, DateTime data) {
            if (refeitorios == null || refeitorios.Count == 0) return RefeicaoConsumoResult.RefeitorioNull(ut, 0);
            if (ut == null && rm == null) return RefeicaoConsumoResult.UtilizadorNull(refeitorios[0].ID);
            if (periodo == null) return RefeicaoConsumoResult.PeridoNull(ut, refeitorios[0].ID);
            if (produto == null) return RefeicaoConsumoResult.NaoTemRefeicaoMarcada(ut, refeitorios[0].ID);
            if (ut != null) return ut.GetRefeicoes().GetCanConsumir(refeitorios, periodo, data, 1, false, null, false, true, produto, rm);
            else {
                Utilizador_Refeicoes u = new Utilizador_Refeicoes(null, null);
                return u.GetCanConsumir(refeitorios, periodo, data, 1, false, null, false, true, produto, rm);
            }
        }

        public static RefeicaoConsumoResult CanConsumir(Utilizador ut, RefeitorioList refeitorios, Periodo periodo, ItblProduto produto, IRefeicao rm, DateTime data) {
            if (refeitorios == null || refeitorios.Count == 0) return RefeicaoConsumoResult.RefeitorioNull(ut, 0);
            if (ut == null && rm == null) return RefeicaoConsumoResult.UtilizadorNull(refeitorios[0].ID);
            if (periodo == null) return RefeicaoConsumoResult.PeridoNull(ut, refeitorios[0].ID);
            // Unlike Consumir, a missing product is rejected here with NaoTemRefeicaoMarcada.
            if (produto == null) return RefeicaoConsumoResult.NaoTemRefeicaoMarcada(ut, refeitorios[0].ID);
            if (ut != null) return ut.GetRefeicoes().GetCanConsumir(refeitorios, periodo, data, 1, !ValidaEntradaUtilizador(ut), null, false, true, produto, rm);
            else {
                Utilizador_Refeicoes u = new Utilizador_Refeicoes(null, null);
                // Without a user the access flag is false here, whereas Consumir passes true in
                // that case.
                return u.GetCanConsumir(refeitorios, periodo, data, 1, false, null, false, true, produto, rm);
            }
        }
    }
}
