/*
 * Static entry point for canteen operations. It checks the user and canteen arguments, applies any
 * configured shift-timing and access-group rules, and then hands the work to the user's Refeicoes
 * object or to a RefeicaoConsumoRequest. The settings under MioApplication.SIGE.Refeitorio.Params
 * decide whether those checks run and whether a consumption is recorded.
 */
using QuabeLor.Business;
using QuabeLor.Business.Config.AcessosPosto;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.SIGE3.Refeitorio;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Sige3.Business;
using System;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.BusinessLayer;


namespace QuabeLor.Sige3.Refeitorios {
  public static class RefeitorioApp {

    public static RefeicaoParaMarcacaoList GetDisponiveis(Utilizador ut, Periodo periodo, DateTime data) {
      return RefeicaoParaMarcacaoList.GetDisponiveis1(ut, periodo, data);
    }

    /// <summary>
    /// Reorders the arguments for the user's Oferta; the result comes from that call unchanged.
    /// </summary>
    public static RefeicaoVendaResult Oferta(bool TransStart, Utilizador ut, Produto produto, RefeitorioList refeitorios, Periodo periodo, DateTime data, EscalaoRefeicao escalao, double qtd) {
      return ut.Refeicoes.Oferta(TransStart, refeitorios, periodo, produto, data, escalao, qtd);
    }
    public static ProdPeriodoList GetPeriodos() {
      ProdPeriodoList pl = new ProdPeriodoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      pl.SelectAll();
      return pl;
    }
    /// <summary>
    /// A null user returns an UtilizadorNull result instead of failing on ut.Refeicoes.
    /// </summary>
    public static RefeicaoVendaResult Compra(bool TransStart, Utilizador ut, Produto produto, RefeitorioList refeitorios, Periodo periodo, DateTime data, double qtd) {
      if (ut == null)
        return RefeicaoVendaResult.UtilizadorNull();

      return ut.Refeicoes.Comprar(TransStart, refeitorios, periodo, produto, data, true, true, null, qtd, true);

    }
    public static RefeicaoConsumoResult ConsumirTeste(Utilizador ut, DateTime dateTime, RefeitorioList refeitorios, Periodo periodo) {

      // The canteen list is checked first because every later failure result needs
      // refeitorios[0].ID.
      if (refeitorios == null || refeitorios.Count == 0)
        return RefeicaoConsumoResult.RefeitorioNull(ut, 0);
      if (ut == null)
        return RefeicaoConsumoResult.UtilizadorNull(refeitorios[0].ID);
      
      if (periodo == null)
        return RefeicaoConsumoResult.PeridoNull(ut, refeitorios[0].ID);
      ProdTurno turno = ProdTurno.GetByDate(Sige3AppBase.Now);
      
      // Passes the application's current time, not the dateTime argument.
      return ut.GetRefeicoes(null).ConsumirTeste(refeitorios,  periodo, Sige3AppBase.Now);
    }

    public static RefeicaoConsumoResult Consumir(Utilizador ut, DateTime dateTime, RefeitorioList refeitorios, Periodo Periodo, int quant, ItblRefeicaoTurno turno, bool testaTurno,ItblProduto produto,ItblCartao cartao) {

      // When this setting is on and an AgendaTurno matches the user's lunch time, a consumption
      // outside its tolerance (TempoDelay) fails with ForaDeTurno before any request is built. If
      // no AgendaTurno is found, no timing check applies.
      if (MioApplication.SIGE.Refeitorio.Params.TempoMinimoAcessoTurno) {
        Horario horario = new Horario(ut, dateTime);
        AgendaTurno at = AgendaTurnoList.GetByTempoAlmoco(horario.TempoHoraAlmoco,dateTime,ut);
        if (at != null) {
          if (!horario.IsInAlmocoToleranciaEspecifica(dateTime, at.TempoDelay))
            return RefeicaoConsumoResult.ForaDeTurno(ut, refeitorios[0].ID);
        }
      }
         
      RefeicaoConsumoRequest crr = new RefeicaoConsumoRequest(ut, dateTime, refeitorios, Periodo);
      // The third argument is true when ValidaEntradaUtilizador rejects the user: for a null user,
      // or when access checking is on and the user belongs to a restricted group.
      return crr.Consumir(quant, GetResgistConsumo(), !ValidaEntradaUtilizador(ut),turno,testaTurno,null,produto,cartao);
    }

    /// <summary>
    /// Like Consumir but with no shift-timing check and no card. The access-group test runs only
    /// when Verificaacesso is true; otherwise false is passed.
    /// </summary>
    public static RefeicaoConsumoResult ConsumirManual(Utilizador ut, DateTime dateTime, RefeitorioList refeitorios, Periodo Periodo, int quant, ItblRefeicaoTurno turno, bool testaTurno, ItblProduto produto,bool Verificaacesso) {
      bool testaacesso = false;
      if (Verificaacesso)
        testaacesso= !ValidaEntradaUtilizador(ut);
      RefeicaoConsumoRequest crr = new RefeicaoConsumoRequest(ut, dateTime, refeitorios, Periodo);
      return crr.Consumir(quant, GetResgistConsumo(), testaacesso, turno, testaTurno, null, produto, null);
    }


    /// <summary>
    /// Returns false for a null user. With VerificaAcesso enabled it returns false when the user
    /// matches a restriction for this station; in all other cases it returns true.
    /// </summary>
    private static bool ValidaEntradaUtilizador(Utilizador ut) {
      if (ut == null)
        return false;

      if (MioApplication.SIGE.Refeitorio.Params.VerificaAcesso) {
        if (VerificaAcesso(ut))
          return false;
        return true;
      }
      return true;
    }

    /// <summary>
    /// Loads the restrictions for the current application and station. Returns true only when one
    /// of the user's groups matches a restriction's refUtilizadorGrupo. A null user, no
    /// restrictions, or null Grupos give false.
    /// </summary>
    private static bool VerificaAcesso(Utilizador ut) {
      RestricaoAcessoAplicacaoList raal = new RestricaoAcessoAplicacaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      raal.SelectByAplicacaoPosto(MioApplication.Aplicacao.AplicacaoID, MioApplication.PostoPC.PostoID);
      if (ut == null)
        return false;

      if (raal.Count==0)
        return false;

      if (ut.Grupos == null)
        return false;
      
      for (int i = 0; i < raal.Count; i++) {
        if (ut.Grupos.IndexOfID(raal[i].refUtilizadorGrupo) != -1)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Consumption is recorded only when the canteen runs in Refeitório mode.
    /// </summary>
    private static bool GetResgistConsumo() {
      return MioApplication.SIGE.Refeitorio.Params.Modo == RefeitorioModos.Refeitório;
    }
  }
}
