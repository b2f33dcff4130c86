/*
 * Stores the link between a posto and an aplicacao as a database row, and checks that link before
 * it is saved. PostoAplicacao holds the two foreign keys and loads the Posto and Aplicacao objects
 * on first read; setting either key clears that cache. Saving goes through Update, which records
 * whether the row is an insert or an update and then runs CanUpdate, and the licence check in
 * CanUpdate uses that recorded type. PostoAplicacaoList loads rows by posto, by application type
 * or by both, and finds rows by ConfigAplicacaoID.
 */
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Config.Aplicacoes;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoAplicacao : corPostoAplicacao
    {
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        public enum Errors { none, AplicacaoNull, PostoNull, AplicacaoExists, LicencaFail }
        /// <summary>
        /// Stays None until InsertTemp or Update first runs; once InsertTemp has set Insert, a
        /// later Update keeps it.
        /// </summary>
        public enum UpdateTypes { Insert, Update, None }

        // Propriedades Internas
        private UpdateTypes _updateType;
        /// <summary>
        /// Cached Aplicacao. Null means it has not been loaded yet or the key matched no row.
        /// </summary>
        private Aplicacao _aplicacao;

        /// <summary>
        /// Set by CanUpdate and CanDelete, each of which resets it to none before checking.
        /// </summary>
        public Errors Error;

        /// <summary>
        /// A new row starts not deleted with both keys at 0, so CanUpdate reports AplicacaoNull
        /// until an application is set.
        /// </summary>
        public PostoAplicacao(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refPosto = 0;
            refAplicacao = 0;
            _updateType = UpdateTypes.None;
        }

        public string AplicacaoNome
        {
            get
            {
                return Aplicacao != null ? Aplicacao.Nome : "";
            }
        }
        public Aplicacao Aplicacao
        {
            get { return GetAplicacao(); }
            set { SetAplicacao(value); }
        }
        private Aplicacao GetAplicacao()
        {
            if (_aplicacao != null) return _aplicacao;

            _aplicacao = new Aplicacao(Database);
            // A failed Select leaves the cache null, so the next read queries again rather than
            // returning an object for a missing row.
            if (!_aplicacao.Select(refAplicacao)) _aplicacao = null;

            return _aplicacao;
        }
        private void SetAplicacao(Aplicacao value)
        {
            // A null value stores key 0, which CanUpdate rejects.
            if (value == null) refAplicacao = 0;
            else refAplicacao = value.AplicacaoID;
        }

        public override long refAplicacao
        {
            get
            {
                return base.refAplicacao;
            }
            set
            {
                base.refAplicacao = value;
                // Clearing the cache makes the next Aplicacao read load the row for the new key.
                _aplicacao = null;
            }
        }

        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        private Posto GetPosto()
        {
            if (_posto != null) return _posto;

            _posto = new Posto(Database);
            if (!_posto.Select(refPosto)) _posto = null;

            return _posto;
        }
        private void SetPosto(Posto value)
        {
            if (value == null) refPosto = 0;
            else refPosto = value.PostoID;
        }

        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        public PostoAplicacao Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the cached Posto and Aplicacao
            // objects with the original.
            return (PostoAplicacao)MemberwiseClone();
        }
        public bool Equals(PostoAplicacao lanc)
        {
            if (lanc == null) return false;
            // Identity goes by ConfigAplicacaoID, so two instances loaded separately for the same
            // row compare equal.
            return lanc.ConfigAplicacaoID == this.ConfigAplicacaoID;
        }
        public override long InsertTemp()
        {
            // Recording Insert here makes a later Update run the licence check as an insert. The
            // temporary row is written with deleted set to Deleted.
            _updateType = UpdateTypes.Insert;
            this.deleted = QuabeLor.Data.Deleteds.Deleted;
            return base.InsertTemp();
        }
        public override bool Update()
        {
            // Update is filled in only when nothing was recorded, so a row started through
            // InsertTemp is still checked as an insert.
            if (_updateType == UpdateTypes.None) _updateType = UpdateTypes.Update;
            if (!CanUpdate()) return false;
            return base.UpdateRow();
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.AplicacaoNull: return MioResources.Tem_de_indicar_uma_aplicaçao;
                case Errors.PostoNull: return MioResources.Tem_de_indicar_um_posto;
                case Errors.AplicacaoExists: return MioResources.Aplicaçao_já_atribuída_a_este_Posto;
                case Errors.LicencaFail: return MioResources.A_licença_nao_permite_instalar_mais_aplicaçoes;
                default: return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Each check runs only while no earlier one has failed. Error therefore names the
            // first failing rule, in this order: missing application, missing posto, duplicate on
            // this posto, licence.
            if (NoError && refAplicacao == 0) Error = Errors.AplicacaoNull;
            if (NoError && refPosto == 0) Error = Errors.PostoNull;
            if (NoError && postoAppExists(refAplicacao)) Error = Errors.AplicacaoExists;
            // The licence is skipped for the first gestao_comercial application. Otherwise the
            // application's type and the recorded update type are passed to
            // Licenca.CheckAplicacao.
            if (NoError && !FirstGestor() && !Licenca.CheckAplicacao(Aplicacao.Tipo, _updateType)) Error = Errors.LicencaFail;

            return NoError;
        }

        /// <summary>
        /// Returns true only when this row's application is gestao_comercial and no row with a
        /// different ID has a gestao_comercial application. For example, with one existing such row
        /// of ID 5, checking row 5 gives true and checking a new row gives false.
        /// </summary>
        private bool FirstGestor()
        {
            if (Aplicacao == null) return false;
            if (Aplicacao.Tipo != AplicacaoTipos.gestao_comercial) return false;
            PostoAplicacaoList list = new PostoAplicacaoList(Database);
            list.SelectByTipo(AplicacaoTipos.gestao_comercial);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Aplicacao != null && list[i].ID != ID && list[i].Aplicacao.Tipo == AplicacaoTipos.gestao_comercial)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Compares against every application on this row's posto. It skips this row by
        /// ConfigAplicacaoID, so saving an existing link again is not reported as a duplicate.
        /// </summary>
        private bool postoAppExists(long aplicacaoID)
        {
            PostoAplicacaoList list = new PostoAplicacaoList(Database);
            list.SelectByPosto(Posto);
            foreach (PostoAplicacao app in list)
            {
                if (app.Aplicacao.AplicacaoID == aplicacaoID && app.ConfigAplicacaoID != ConfigAplicacaoID)
                    return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        /// <summary>
        /// Returns the first matching row, or null when nothing matches. When either argument is
        /// null the list is cleared and not queried, so the result is also null.
        /// </summary>
        public static PostoAplicacao GetByPostoTipoAplicacao(Sige3Database db, Posto posto, Aplicacao tipoApp)
        {
            PostoAplicacaoList list = new PostoAplicacaoList(db);
            list.SelectByPostoTipoApp(posto, tipoApp);
            if (list.Count == 0) return null;
            return list[0];
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoAplicacaoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Row collection with loading helpers. Membership and indexes go by ConfigAplicacaoID, not by
    /// reference.
    /// </summary>
    public class PostoAplicacaoList : corPostoAplicacaoList<PostoAplicacao>
    {
        public PostoAplicacaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override PostoAplicacao CreateItem(Sige3Database database)
        {
            return new PostoAplicacao(database);
        }

        public PostoAplicacaoList Clone()
        {
            return (PostoAplicacaoList)MemberwiseClone();
        }
        public bool Contains(PostoAplicacao item)
        {
            return IndexOf(item) != -1;
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        /// <summary>
        /// Builds a new untyped copy on every read, so adding to or removing from it does not
        /// change this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();

            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }

        public void SelectByPosto(Posto posto)
        {
            Clear();
            // A null posto leaves the list empty instead of querying.
            if (posto == null) return;
            SelectRowByPosto(posto.PostoID);
        }
        public void SelectByTipo(AplicacaoTipos tipo)
        {
            SelectRowByTipo((int) tipo);
        }
        public void SelectByPostoTipoApp(Posto posto, Aplicacao app)
        {
            Clear();
            if (posto == null || app == null) return;
            SelectRowByPostoAplicacao(posto.PostoID, app.AplicacaoID);
        }

        public int IndexOfID(long ID)
        {
            // Linear search that stops at the first matching ConfigAplicacaoID. It returns -1 when
            // there is none, including on an empty list.
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ConfigAplicacaoID == ID)
                    index = i;
            return index;
        }
        public int IndexOf(PostoAplicacao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ConfigAplicacaoID);
        }

        public static PostoAplicacaoList SelectAll(Sige3Database db)
        {
            PostoAplicacaoList list = new PostoAplicacaoList(db);
            list.SelectAll();
            return list;
        }

        public static PostoAplicacaoList GetByPosto(Posto posto)
        {
            // Uses the application's shared database rather than a handle from the caller.
            PostoAplicacaoList list = new PostoAplicacaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByPosto(posto);
            return list;
        }

        /// <summary>
        /// Runs the queries for pos, then terminal_auto_atendimento, then reservas_biblioteca into
        /// this list itself. It returns true as soon as a query leaves the list non-empty.
        /// </summary>
        public bool TemVendas()
        {
            SelectByTipo(AplicacaoTipos.pos);
            if (Count > 0)
                return true;

            SelectByTipo(AplicacaoTipos.terminal_auto_atendimento);
            if (Count > 0)
                return true;

            SelectByTipo(AplicacaoTipos.reservas_biblioteca);
            if (Count > 0)
                return true;
            else
                return false;

        }
    }
}
