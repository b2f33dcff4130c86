using System;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Turmas.Data;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.ProdutosPreco;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// A user's business logic that depends on the application: its subclass
    /// (QuabeLor.Sige3.Utilizadores.UtilizadorBusiness) gives the user's accounts, escalão,
    /// turn and the lists and documents the application works with.
    /// </summary>
    public abstract class UtilizadorBusinessBase
    {
        protected ItblUtilizador _parent;

        protected UtilizadorBusinessBase(ItblUtilizador parent)
        {
            _parent = parent;
        }

        public abstract ItblUtilizadorContaList GetContas();
        public abstract ItblEscalaoProduto GetEscalaoProduto();
        public abstract ItblDocumento NewDocumento();
        public abstract UtilizadorProdutoPrecoBusinessBase GetUtilizadorProdutoPrecoBusiness();
        public abstract ItblRefeicaoTurno GetTurno();
        public abstract ItblUtilizadorGrupoList NewUtilizadorGrupoList();
        public abstract ItblTurmaList NewTurmaList();
        public abstract ItblBusZonaGrupoList NewZonaList();
        public abstract ItblBusZona NewZona();

        /// <summary>
        /// False when the user is on holiday on that date.
        /// </summary>
        public abstract bool CheckPerfilFerias(DateTime data);

        public abstract long GetClasseID { get; }

        /// <summary>
        /// The user's normal account, or null.
        /// </summary>
        public virtual ItblUtilizadorConta GetContaNormal()
        {
            foreach (ItblUtilizadorConta c in GetContas())
                if (c.Tipo == ContaTipos.Normal) return c;
            return null;
        }

        /// <summary>
        /// The user's address on two lines: street, then postal code and place.
        /// </summary>
        public virtual string GetMoradaCompleta()
        {
            var ut = (Utilizador)_parent;
            string cp = ut.CodigoPostal;
            if (!string.IsNullOrEmpty(ut.CodigoPostalExtencao)) cp += "-" + ut.CodigoPostalExtencao;
            return ut.Morada + Environment.NewLine + cp + " " + ut.Localidade;
        }

        /// <summary>
        /// The escalão that prices the user's meals on that date (null when the user has none).
        /// </summary>
        public virtual ItblEscalaoRefeicao GetEscalaoRefeicao(DateTime dt)
        {
            var u = _parent as IUtilizador_WithEscalao2;
            if (u == null) return null;
            return u.GetEscaloes().GetEscalaoRefeicao(dt);
        }
    }
}
