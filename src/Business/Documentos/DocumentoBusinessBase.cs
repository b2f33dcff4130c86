using System;
using QuabeLor.Business.Config.RedeSIGE.Vendings;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Document logic shared by the applications: filling a new document's header from its
    /// series, date and counterpart (a user and account, a client, or none). The application's
    /// subclass gives the lines and the posting, and may change how the user is set.
    /// </summary>
    public abstract class DocumentoBusinessBase
    {
        protected ItblDocumento _parent;

        protected DocumentoBusinessBase(ItblDocumento parent)
        {
            _parent = parent;
        }

        private Documento Doc
        {
            get { return (Documento)_parent; }
        }

        public abstract ItblDocumentoLinhaList GetLinhas();

        public abstract IntegracaoResult Integrar(bool TransStart);

        /// <summary>
        /// The document's user.
        /// </summary>
        public virtual void SetUtilizador(ItblUtilizador ut)
        {
            Doc.Utilizador = ut as Utilizador;
        }

        /// <summary>
        /// The user's class goes on the document (the prices may depend on it).
        /// </summary>
        public virtual void SetUtilizadorClasse(ItblUtilizador ut)
        {
            Doc.refUtilizadorClasse = ut.refUtilizadorClasse;
        }

        /// <summary>
        /// Series (which sets the document type) and date, with no counterpart.
        /// </summary>
        public virtual void FillOperacoesDiversas(ItblTipoDocumentoSerie serie, DateTime dt)
        {
            Doc.Serie = serie as TipoDocumentoSerie;
            Doc.Data = dt;
        }

        /// <summary>
        /// Series and date, and the user as counterpart: user, class, name and address, and the
        /// user's normal account as the account charged. A null user leaves the counterpart empty.
        /// </summary>
        public virtual void FillUtilizador(ItblTipoDocumentoSerie serie, DateTime dt, ItblUtilizador ut)
        {
            FillOperacoesDiversas(serie, dt);
            if (ut == null) return;
            Utilizador u = ut as Utilizador;
            if (u != null)
            {
                Doc.Nome = u.Nome;
                Doc.Morada = u.Morada;
                Doc.Conta = u.Conta;
            }
            SetUtilizador(ut);
            SetUtilizadorClasse(ut);
        }

        /// <summary>
        /// As FillUtilizador for the account's user, charging that account.
        /// </summary>
        public virtual void FillUtilizador(ItblTipoDocumentoSerie serie, DateTime dt, ItblUtilizadorConta conta)
        {
            UtilizadorConta c = conta as UtilizadorConta;
            FillUtilizador(serie, dt, c == null ? null : (ItblUtilizador)c.Utilizador);
            Doc.Conta = c;
        }

        /// <summary>
        /// As FillUtilizador with the account to charge and the vending machine that sold.
        /// </summary>
        public virtual void FillUtilizador(ItblTipoDocumentoSerie serie, DateTime dt, ItblUtilizador ut, ItblUtilizadorConta conta, Vending maq)
        {
            FillUtilizador(serie, dt, ut);
            Doc.Conta = conta as UtilizadorConta;
            Doc.Vending = maq;
        }

        /// <summary>
        /// Series and date, and the client as counterpart (its name, address and NIF, as the
        /// document's client setter does).
        /// </summary>
        public virtual void FillTerceiro(ItblTipoDocumentoSerie serie, DateTime dt, ItblTerceiro terceiro)
        {
            FillOperacoesDiversas(serie, dt);
            Doc.Terceiro = terceiro as Terceiro;
        }
    }
}
