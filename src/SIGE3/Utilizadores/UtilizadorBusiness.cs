/*
 * Two classes bind a Utilizador record to shared business-layer base types. UtilizadorBusiness
 * answers the base class's requests by reading fields of its parent Utilizador and then either
 * building new objects on the parent's Database or loading related records, caching some of them
 * on first use. Utilizador_Escalao2 works out which escalão applies to the user: a primary one, an
 * alternative one with weekday flags, and a penalty escalão that overrides both on dates with a
 * recorded penalty. Its constructor can prefill the caches from an already loaded EscalaoList, and
 * ClearPointers empties every cache so the getters reload by ID.
 */
using System;
using QuabeLor.Business;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Turmas.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Escaloes;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Linhas;
using QuabeLor.Business.RefeicaoPenalizacaos;
using QuabeLor.Business.Utilizadores.ProdutosPreco;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Sige3.Utilizadores.Produtos;
using QuabeLor.Data;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Sige3.Utilizadores
{
public class UtilizadorBusiness : UtilizadorBusinessBase
{
   public UtilizadorBusiness(Utilizador parent) : base(parent) { }
   /// <summary>
   /// Hides the base _parent with the concrete Utilizador type, so members can read refEscalao,
   /// refTurno, Ferias and similar fields without casting each time.
   /// </summary>
   new protected Utilizador _parent { get { return (Utilizador)base._parent; } }

   public override QuabeLor.Business.ItblUtilizadorContaList GetContas()
   {
      // The list is loaded on the first call and kept, so later changes to the user's accounts in
      // the database are not seen by this instance.
      if (_contaList == null) _contaList = UtilizadorContaList.SelectByUtilizador(_parent.Database, _parent);
      return _contaList;
   }
   UtilizadorContaList _contaList;


   /// <summary>
   /// The cache does not depend on refEscalao, so if that ID changes after the first call, the
   /// earlier EscalaoProduto is still returned.
   /// </summary>
   public override ItblEscalaoProduto GetEscalaoProduto()  { if (_escalaoProduto == null) _escalaoProduto = EscalaoProduto.GetByID(_parent.Database, _parent.refEscalao); return _escalaoProduto; }
   EscalaoProduto _escalaoProduto;

   public override ItblDocumento NewDocumento() { return new QuabeLor.Business.Documentos.Documento(_parent.Database); }

   public override QuabeLor.Business.Utilizadores.ProdutosPreco.UtilizadorProdutoPrecoBusinessBase GetUtilizadorProdutoPrecoBusiness()
   {
      return new Produtos.UtilizadorProdutoPrecoBusiness(_parent);
   }

   public override QuabeLor.Business.Refeicoes.ItblRefeicaoTurno GetTurno()
   {
      // Unlike the other lookups here, no Database is passed and the result is not cached, so
      // every call goes to ProdTurno.GetByID.
      return QuabeLor.Business.Produtos.Refeicoes.ProdTurno.GetByID(_parent.refTurno);
   }

   public override QuabeLor.Business.Utilizadores.Grupos.ItblUtilizadorGrupoList NewUtilizadorGrupoList()
   {
      return new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupoList(_parent.Database);
   }
   public override ItblTurmaList NewTurmaList() { return new TurmaList(_parent.Database); }
   public override ItblBusZonaGrupoList NewZonaList() { return new BusZonaGrupoList(_parent.Database); }
   public override ItblBusZona NewZona() { return new BusZona(_parent.Database); }

   public override bool CheckPerfilFerias(DateTime data)
   {
      // A user with no holiday profile gets true for every date; otherwise the result is true only
      // when the date is not a holiday in that profile.
      if (_parent.Ferias == null) return true;
      return !_parent.Ferias.IsFerias(data);
   }

   public override long GetClasseID => _parent.refUtilizadorClasse;
}

public class Utilizador_Escalao2 : QuabeLor.Business.Escaloes.IUtilizador_Escacaloes2Base
{
   internal Utilizador_Escalao2(Utilizador parent) : base(parent) { }

   /// <summary>
   /// For refEscalao found at index idx, that element fills _escalao1, and also the meal and
   /// product caches when it is of those types. The as-casts leave those caches null otherwise, so
   /// their getters fetch by ID later. For refEscalao2, only the general and meal caches are
   /// filled.
   /// </summary>
   public Utilizador_Escalao2(Utilizador parent, EscalaoList el) : base(parent)
   {
      // Without a parent there are no IDs to look up, so all caches stay null.
      if (_parent == null) return;

      int idx = -1;

      idx = el.IndexOfID(_parent.refEscalao);

      if (idx != -1)
      {
         _escalao1 = el[idx];
         _escalaoRefeicao1 = el[idx] as EscalaoRefeicao;
         _escalaoProduto = el[idx] as EscalaoProduto;
      }

      idx = el.IndexOfID(_parent.refEscalao2);

      if (idx != -1)
      {
         _escalao2 = el[idx];
         _escalaoRefeicao2 = el[idx] as EscalaoRefeicao;
      }
   }

   Utilizador _parent { get { return (Utilizador)base._parent; } }

   public override long refEscalao { get { return _parent.refEscalao; } set { _parent.refEscalao = value; } }
   public override long refEscalao2 { get { return _parent.refEscalao2; } set { _parent.refEscalao2 = value; } }

   /// <summary>
   /// The weekday flags are read from and written to the parent's UtilizadorAnoLectivo, not to the
   /// Utilizador itself.
   /// </summary>
   public override bool Escalao2Seg { get { return _parent.UtilizadorAnoLectivo.Escalao2Seg; } set { _parent.UtilizadorAnoLectivo.Escalao2Seg = value; } }
   public override bool Escalao2Ter { get { return _parent.UtilizadorAnoLectivo.Escalao2Ter; } set { _parent.UtilizadorAnoLectivo.Escalao2Ter = value; } }
   public override bool Escalao2Qua { get { return _parent.UtilizadorAnoLectivo.Escalao2Qua; } set { _parent.UtilizadorAnoLectivo.Escalao2Qua = value; } }
   public override bool Escalao2Qui { get { return _parent.UtilizadorAnoLectivo.Escalao2Qui; } set { _parent.UtilizadorAnoLectivo.Escalao2Qui = value; } }
   public override bool Escalao2Sex { get { return _parent.UtilizadorAnoLectivo.Escalao2Sex; } set { _parent.UtilizadorAnoLectivo.Escalao2Sex = value; } }
   public override bool Escalao2Sab { get { return _parent.UtilizadorAnoLectivo.Escalao2Sab; } set { _parent.UtilizadorAnoLectivo.Escalao2Sab = value; } }
   public override bool Escalao2Dom { get { return _parent.UtilizadorAnoLectivo.Escalao2Dom; } set { _parent.UtilizadorAnoLectivo.Escalao2Dom = value; } }

   public override ItblEscalaoProduto GetEscalaoProduto()
   {
      if (_escalaoProduto == null) _escalaoProduto = EscalaoProduto.GetByID(_parent.Database, refEscalao);
      return _escalaoProduto;
   }
   EscalaoProduto _escalaoProduto;

   /// <summary>
   /// Order of precedence: the penalty escalão comes first, when one is configured and a penalty
   /// exists for the user on dt. Next is the alternative escalão, when Week2.IsOn(dt) and
   /// refEscalao2 is above 0. Otherwise the primary is used. Example: with refEscalao2 = 0 the
   /// primary is returned even on a date where Week2.IsOn is true.
   /// </summary>
   public override QuabeLor.Business.Escaloes.ItblEscalaoRefeicao GetEscalaoRefeicao(DateTime dt)
   {
      if (MioApplication.SIGE.Refeitorio.Params.EscalaoPenalizacao != null && RefeicaoPenalizacaoList.ExistsByUtilizadorData(_parent, dt) )
      {
         // The penalty escalão is read from Sige3AppBase.Database, not the parent's database. It
         // is not cached, so each penalized date triggers a new lookup.
         return EscalaoRefeicao.GetByID(Sige3AppBase.Database, MioApplication.SIGE.Refeitorio.Params.EscalaoPenalizacao.ID);
      }
      else if (Week2.IsOn(dt) && refEscalao2 > 0)
      {
         return GetEscalaoRefeicao2();
      }
      else
      {
         return GetEscalaoRefeicao1();
      }
   }

   private QuabeLor.Business.Escaloes.ItblEscalaoRefeicao GetEscalaoRefeicao1()
   {
      if (_escalaoRefeicao1 == null) _escalaoRefeicao1 = EscalaoRefeicao.GetByID(_parent.Database, refEscalao);
      return _escalaoRefeicao1;
   }

   private QuabeLor.Business.Escaloes.ItblEscalaoRefeicao GetEscalaoRefeicao2()
   {
      if (_escalaoRefeicao2 == null) _escalaoRefeicao2 = EscalaoRefeicao.GetByID(_parent.Database, refEscalao2);
      return _escalaoRefeicao2;
   }

   #region internal


   /// <summary>
   /// Returns the cached primary escalão, which the list-based constructor may already have set;
   /// otherwise it is loaded through dbEscalao.GetByID on the first call.
   /// </summary>
   public QuabeLor.Business.Escaloes.dbEscalao GetEscalaoPrincipal()
   {
      if (_escalao1 == null) _escalao1 =  QuabeLor.Business.Escaloes.dbEscalao.GetByID(_parent.Database, refEscalao);
      return _escalao1;
   }

   public QuabeLor.Business.Escaloes.dbEscalao GetEscalaoAlternativo()
   {
      if (_escalao2 == null) _escalao2 =  QuabeLor.Business.Escaloes.dbEscalao.GetByID(_parent.Database, refEscalao2);
      return _escalao2;
   }

   /// <summary>
   /// Call this after changing refEscalao or refEscalao2, so the lazy getters reload by the new IDs
   /// instead of returning the old cached objects.
   /// </summary>
   internal void ClearPointers()
   {
      _escalaoProduto = null;
      _escalaoRefeicao1 = null;
      _escalaoRefeicao2 = null;
      _escalao1 = null;
      _escalao2 = null;
   }

   #endregion

   QuabeLor.Business.Escaloes.dbEscalao _escalao1;
   QuabeLor.Business.Escaloes.dbEscalao _escalao2;

   EscalaoRefeicao _escalaoRefeicao1;
   EscalaoRefeicao _escalaoRefeicao2;
}

}
