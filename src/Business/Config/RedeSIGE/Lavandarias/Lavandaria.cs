/*
 * Represents a laundry record with a name, IP, port and document series, and validates it before
 * update. The series, machines and cost centres are loaded from the database on demand. Buy and
 * CanBuy both switch to the default entity, price the chosen program's product for the user and
 * build a one-line document on this laundry's series. CanBuy checks balance, series type, document
 * validity and integrability without saving anything, while Buy inserts and integrates the
 * document inside a transaction. Both return an empty string on success and a message otherwise.
 * LavandariaList adds ID-based lookup and an object-typed copy of its items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System.Linq;
using QuabeLor.Strings;
using QuabeLor.Copyright;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Documentos;

using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias
{
    /// <summary>
    /// Classe genérica.
    /// Covering:      tblLavandaria
    /// Used in table: tblLavandaria
    /// </summary>
    [Serializable]
    public class Lavandaria : tblLavandaria
    {

        #region fields

        /// <summary>
        /// Cached series for refTipoDocumentoSerie; filled on the first read of Serie and cleared
        /// whenever refTipoDocumentoSerie is set.
        /// </summary>
        private TipoDocumentoSerie _serie;
        /// <summary>
        /// Holds the list built by the last read of Maquinas; every read replaces it, so it never
        /// serves as a cache.
        /// </summary>
        private LavandariaMaquinaList _Maquinas;
        /// <summary>
        /// Cost-centre links for this laundry, loaded on the first read of CentroCustos and kept
        /// afterwards; no member of this class resets it.
        /// </summary>
        private CentroCustoPorLavandariaList _CentroCustos;
        /// <summary>
        /// Result of the last CanUpdate or CanDelete; ErrorMsg turns it into text and NoError
        /// compares it with none.
        /// </summary>
        public Errors Error;
        #endregion fields

        #region constructors

// ReSharper disable InconsistentNaming
        public Lavandaria(QuabeLor.Data.Sige3.Sige3Database db)
// ReSharper restore InconsistentNaming
            : base(db)
        {
            // New records start not deleted, with empty name and IP, port 1500 and series 0; with
            // these defaults CanUpdate fails on the name first, and a series must be chosen before
            // it can pass.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            IP = "";
            Porto = 1500;
            refTipoDocumentoSerie = 0;
        }

        #endregion constructors

        #region properties
        /// <summary>
        /// Series as an object, backed by refTipoDocumentoSerie; reading may query the database,
        /// while writing only changes the stored ID.
        /// </summary>
        public TipoDocumentoSerie Serie
        {
            get
            {
                return GetSerie();
            }
            set
            {
                SetSerie(value);
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .Serie.
        /// </summary>
        private TipoDocumentoSerie GetSerie()
        {
            // A null result from GetByID2 is not remembered, so a missing series is looked up
            // again on every read.
            if (_serie != null)
                return _serie;

            _serie = TipoDocumentoSerie.GetByID2(refTipoDocumentoSerie);
            return _serie;
        }
        /// <summary>
        /// Método auxiliar da propriedade .Serie.
        /// </summary>
        private void SetSerie(TipoDocumentoSerie value)
        {
            // Null clears the link to 0; the passed object itself is not cached, because the
            // refTipoDocumentoSerie setter drops _serie and the next read reloads it.
            if (value == null)
                refTipoDocumentoSerie = 0;
            else
                refTipoDocumentoSerie = value.TipoDocumentoSerieID;
        }
        public override long refTipoDocumentoSerie
        {
            get
            {
                return base.refTipoDocumentoSerie;
            }
            set
            {
                base.refTipoDocumentoSerie = value;
                // Dropping the cache keeps Serie in step with the ID: after changing the ID from 4
                // to 9, the next Serie read loads series 9 instead of returning the cached series
                // 4.
                _serie = null;
            }
        }
        /// <summary>
        /// Máquinas
        /// </summary>
        public LavandariaMaquinaList Maquinas
        {
            get
            {
                // Each read creates a new list and queries it by this ID, so two reads of Maquinas
                // give two separate lists and run two queries.
                _Maquinas = new LavandariaMaquinaList(Database);
                _Maquinas.SelectByrefLavandaria(this.ID);
                return _Maquinas;
            }
        }

        public CentroCustoPorLavandariaList CentroCustos
        {
            get
            {
                if (_CentroCustos != null)
                    return _CentroCustos;
                // Loads every link row through the application database and then keeps only those
                // whose refLavandaria equals this ID; the filter runs in memory.
                _CentroCustos = new CentroCustoPorLavandariaList(Sige3AppBase.Database);
                _CentroCustos.SelectAll();
                _CentroCustos.Filter(p => p.refLavandaria == this.ID);
                return _CentroCustos;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public Lavandaria Clone()
        {
            // Shallow copy: the clone shares the cached series and cost-centre list with the
            // original.
            return (Lavandaria)MemberwiseClone();
        }

        /// <summary>
        /// Compara com outra instância pelo ID.
        /// </summary>
        public bool Equals(Lavandaria Lavandaria)
        {
            // Equality is by ID only, so two instances loaded separately for the same row compare
            // equal.
            if (ReferenceEquals(Lavandaria, null)) return false;
            return (Lavandaria.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            // Maps each validation error to its resource text; none and any unlisted value give an
            // empty string.
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.IPNull:
                    return MioResources.Tem_de_introduzir_um_IP_válido;
                case Errors.SerieNull:
                    return MioResources.Tem_de_escolher_a_série_de_documento;
                default:
                    return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            // Each check runs only while no error is set, so only the first failure is kept: an
            // empty name together with an empty IP gives NomeNull.
            Error = Errors.none;

            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && IP.Length == 0)
                Error = Errors.IPNull;
            if (NoError && refTipoDocumentoSerie == 0)
                Error = Errors.SerieNull;

            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion has no rules here; Error is reset and true is returned.
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Faz o select na base de dados.
        /// </summary>
        public static Lavandaria GetByID(Sige3Database db, long ID)
        {
            // Returns null when Select finds no row for the ID.
            var item = new Lavandaria(db);
            if (!item.Select(ID))
                return null;

            return item;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new LavandariaList(this.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Switches to the default entity, prices the program's product for the user and their
        /// class, and saves a one-line document on this laundry's series, using the first cost
        /// centre when one exists. The balance and series-type checks are not done here; they are
        /// in CanBuy.
        /// </summary>
        public string Buy(Utilizador currentUser, LavandariaMaquina lavandariaMaquina, bool isoperador, LavandariaPrograma programa)
        {

            // Any null among user, machine or program returns the message Sem programa at once,
            // before the entity switch or any transaction.
            if (currentUser == null || lavandariaMaquina == null || programa == null)
                return "Sem programa";

            Sige3.Business.Sige3AppBase.MudarEntidade(MioApplication.SIGE.Sistema.Params.EntidadePorDefeito);
            // The account is reset after the entity switch and before FillUtilizador reads it
            // below.
            currentUser.Conta = null;
            var db = Sige3.Business.Sige3AppBase.Database;
            // True only when no transaction is open yet; the same flag is passed to the start,
            // commit and rollback calls, so all three act on one decision.
            var inTransaction = !db.IsInTransaction;
            db.StartTransactionIfStartedByMe(inTransaction);

            try
            {
                var doc = new Documento(Sige3.Business.Sige3AppBase.Database);
                doc.FillUtilizador(Serie, Sige3.Business.Sige3AppBase.Now, currentUser.Conta);
                // Adiciona o artigo:
                doc.Linhas.AddNormal(programa.Produto, 1, programa.Produto.GetPrecoProduto(null, currentUser, currentUser != null ? currentUser.refUtilizadorClasse : 0));

                if (currentUser != null && currentUser.refUtilizadorClasse > 0)
                    doc.refUtilizadorClasse = currentUser.refUtilizadorClasse;

                // With several cost centres only the first in list order is used; with none,
                // refCentroCusto is left untouched.
                if (CentroCustos.Count > 0)
                    doc.refCentroCusto = this.CentroCustos.FirstOrDefault().refCentroCusto;


                // Insert and integration are one step: an ok result commits, and any other result
                // rolls back and returns its error message.
                var result = doc.InsertAndIntegrate(false);
                if (result.IsOk())
                {
                    db.CommitIfStartedByMe(inTransaction);
                }
                else
                {
                    db.RollbackIfStartedByMe(inTransaction);

                    return result.GetErrorMessage();
                }


            }
            catch (Exception ex)
            {
                // An exception also rolls back, and its message becomes the return value, so Buy
                // reports failures through its string instead of throwing.
                db.RollbackIfStartedByMe(inTransaction);
                return ex.Message;
            }


            // An empty string means the purchase was saved.
            return "";
        }

        /// <summary>
        /// Dry run of Buy that builds the same document but never inserts it. It checks, in order,
        /// the account balance against the price including VAT, that Serie exists and is a
        /// debit-note type, the document's own validation, and whether integration would succeed;
        /// the first failing check returns its message.
        /// </summary>
        public string CanBuy(Utilizador currentUser, LavandariaMaquina lavandariaMaquina, bool isoperador, LavandariaPrograma programa)
        {

            if (currentUser == null || lavandariaMaquina == null || programa == null)
                return "Sem programa";

            Sige3.Business.Sige3AppBase.MudarEntidade(MioApplication.SIGE.Sistema.Params.EntidadePorDefeito);
            currentUser.Conta = null;
            // The price is computed once and reused for both the balance check and the document
            // line. Example: a balance of 2.00 against a price total of 2.50 returns SemSaldo.
            var preco = programa.Produto.GetPrecoProduto(null, currentUser, currentUser != null ? currentUser.refUtilizadorClasse : 0);
            // Verifica saldo
            if (currentUser.Conta.SaldoInv < preco.TotalComIVa)
                return "SemSaldo";

            // Verifica o tipo de documento:
            if (Serie == null || Serie.TipoDocumento.Tipo != QuabeLor.Types.Enums2.TiposDocumento.NotaDebito)
                return "Série errada";

            var doc = new Documento(Sige3.Business.Sige3AppBase.Database);
            doc.FillUtilizador(Serie, Sige3.Business.Sige3AppBase.Now, currentUser.Conta);
            // Adiciona o artigo:
            doc.Linhas.AddNormal(programa.Produto, 1, preco);

            //Valida o documento
            if (!doc.CanUpdate())
                return doc.ErrorMsg();

            //verifica se o documento temporário pode ser integrado
            var doci = new Integracao(doc);
            // Checks integration of the unsaved document; an ok result returns an empty string,
            // and any other result returns its ErrorMsg.
            var rint = doci.CanIntegrar(true);

            if (rint.IsOk())
                return "";

            return rint.ErrorMsg;
        }

        #endregion

        /// <summary>
        /// Validation outcomes set by CanUpdate; none means valid.
        /// </summary>
        public enum Errors
        {
            none,
            NomeNull,
            IPNull,
            SerieNull,
        }
    }

    /// <summary>
    /// Classe genérica.
    /// Covering:      tblLavandaria
    /// Used in table: tblLavandaria
    /// </summary>
    [Serializable]
    public class LavandariaList : tblLavandariaList<Lavandaria>
    {
        #region constructors

        public LavandariaList(Sige3Database db)
            : base(db)
        {
        }
        #endregion constructors

        #region properties

        /// <summary>
        /// Cria um novo item da lista.
        /// </summary>
        protected override Lavandaria CreateItem(Sige3Database database)
        {
            return new Lavandaria(database);
        }

        /// <summary>
        /// Propriedade pública e auxiliar do 'this'.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .AsGeneric.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            // Copies the current items into a new List<object> on every read, so later changes to
            // this list do not reach the copy.
            var list = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                list.Add(this[i]);
            }
            return list;
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public LavandariaList Clone()
        {
            // Shallow copy; reference-typed fields are shared with the original.
            return (LavandariaList)MemberwiseClone();
        }

        /// <summary>
        /// Verifica se contém.
        /// </summary>
        public bool Contains(Lavandaria item)
        {
            // Membership is decided by ID, not by reference.
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Faz o select na base de dados.
        /// </summary>
        public static LavandariaList SelectAll(Sige3Database db)
        {
            var list = new LavandariaList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Linear scan that stops at the first item with that ID; returns -1 when none matches,
            // including on an empty list.
            int foundIndex = -1;
            for (int i = 0; i < this.Count && foundIndex == -1; i++)
                if (this[i].ID == ID)
                    foundIndex = i;

            return foundIndex;
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOf(Lavandaria item)
        {
            // A null item is reported as not found instead of throwing.
            if (item == null) return -1;

            return IndexOfID(item.ID);
        }
        #endregion
    }
}
