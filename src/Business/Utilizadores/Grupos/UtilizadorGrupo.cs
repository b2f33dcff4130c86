/*
 * Wraps one user-group row with typed enum access, related data that loads once and is then
 * cached, validation, and cleanup on delete. Escalao, Utilizadores, Regras and
 * HorarioUtilizadoresGrupo each load on first read and are then served from private fields. Insert
 * and Update write to the database and then refresh TableCache. Delete flags the row, and when the
 * delete succeeds it also removes membership rows and the linked UtilizadoresConjunto records.
 * CanUpdate and CanDelete record the first failing rule in Error, and ErrorMsg turns it into text
 * from MioResources. CarregarObjetoBD must run before RegistarBiometria, which logs the stored
 * copy it loads against this instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    [QuabeLor.Business.Biometria.ActivitySync.BioInfo(new string[] { "deleted" })]
    public partial class UtilizadorGrupo : QuabeLor.Data.Sige3.tblUtilizadorGrupo, QuabeLor.Business.Mensagens2.IMessageReceiver, QuabeLor.Business.Utilizadores.Data.ItblUtilizadorGrupo, QuabeLor.IExternalEntity
    {
        // A new group starts unnamed and with Tipo Seleccionar, which CanUpdate rejects until a real
        // name and type are set.
        public UtilizadorGrupo(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // Zero marks the row as live. Delete later sets it to Deleteds.Deleted.
            this.deleted = 0;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0L;
            this.PC = 0L;
            this.Nome = "";
            this.Tipo = QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Seleccionar;
            this.Icon = QuabeLor.Types.Enums2.UtilizadorGrupoIcons.Blue1;
        }

        // Reading resolves and caches the escalao. Writing stores only its ID in refEscalao and
        // drops the cache.
        public QuabeLor.Business.Escaloes.dbEscalao Escalao
        {
            get { return this.GetEscalao(); }
            set { this.SetEscalao(value); }
        }

        // The cached value wins. Otherwise the escalao is loaded by refEscalao, and if that select
        // fails Params.EscalaoDefault is used instead, which may itself be null. The fallback is
        // cached even though refEscalao is left unchanged.
        private QuabeLor.Business.Escaloes.dbEscalao GetEscalao()
        {
            if (this._escalao != null)
                return this._escalao;
            this._escalao = new QuabeLor.Business.Escaloes.dbEscalao(this.Database);
            // A failed select is turned into null so the default fallback below applies.
            if (!this._escalao.Select(this.refEscalao))
                this._escalao = null;
            if (this._escalao == null)
                this._escalao = QuabeLor.Business.MioApplication.SIGE.Gestor.Params.EscalaoDefault;
            return this._escalao;
        }

        private void SetEscalao(QuabeLor.Business.Escaloes.dbEscalao value)
        {
            // Clearing the cache makes the next read load the escalao again from the new
            // refEscalao. A null value stores 0, which CanUpdate treats as "no escalao".
            this._escalao = null;
            if (value == null)
                this.refEscalao = 0L;
            else
                this.refEscalao = value.EscalaoID;
        }

        // The column holds an int. Tipo and Icon view it as an enum, while TipoAsInt and IconAsInt
        // expose the raw value.
        public QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo
        {
            get { return (QuabeLor.Types.Enums2.UtilizadorGrupoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public QuabeLor.Types.Enums2.UtilizadorGrupoIcons Icon
        {
            get { return (QuabeLor.Types.Enums2.UtilizadorGrupoIcons)base.Icon; }
            set { base.Icon = (int)value; }
        }

        public int IconAsInt
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }

        public QuabeLor.Business.Utilizadores.UtilizadorList Utilizadores
        {
            get { return this.GetUtilizadores(); }
        }

        // The list is loaded once with SelectByGrupo, and every later read returns that same
        // instance. CanDelete counts users through this cache.
        private QuabeLor.Business.Utilizadores.UtilizadorList GetUtilizadores()
        {
            if (this._utilizadores != null)
                return this._utilizadores;
            this._utilizadores = new QuabeLor.Business.Utilizadores.UtilizadorList(this.Database);
            this._utilizadores.SelectByGrupo(this);
            return this._utilizadores;
        }

        // This loads a separate year-filtered list on each call and leaves the _utilizadores
        // cache used by Utilizadores untouched.
        public QuabeLor.Business.Utilizadores.UtilizadorList GetUtilizadoresAnoLectivo(QuabeLor.Business.NotasFaltas.AnoLectivo anoLectivo)
        {
            QuabeLor.Business.Utilizadores.UtilizadorList list = new QuabeLor.Business.Utilizadores.UtilizadorList(this.Database);
            list.SelectByGrupoAnoLectivo(this, anoLectivo);
            return list;
        }

        public QuabeLor.Business.ControloAcessos.AcessoRegraList Regras
        {
            get { return this.GetAcessoRegras(); }
        }

        // The rule list is created on first use with this group as its owner, then reused.
        public QuabeLor.Business.ControloAcessos.AcessoRegraList GetAcessoRegras()
        {
            if (this._Regras == null)
                this._Regras = new QuabeLor.Business.ControloAcessos.AcessoRegraList(this);
            return this._Regras;
        }

        // The copy is shallow, so the clone shares the cached Escalao, Utilizadores, Regras and
        // schedule objects with the original.
        public UtilizadorGrupo Clone()
        {
            return (UtilizadorGrupo)base.MemberwiseClone();
        }

        // Only UtilizadorGrupoID is compared, so a clone or a separately loaded copy of the same
        // row counts as equal.
        public bool Equals(UtilizadorGrupo grupo)
        {
            if (grupo == null)
                return false;
            return grupo.UtilizadorGrupoID == this.UtilizadorGrupoID;
        }

        public System.Drawing.Icon GetIcon()
        {
            System.Drawing.Icon icon = QuabeLor.Resources.UserGroupIconList.GetIcon(this.IconAsInt);
            return icon;
        }

        // TableCache is refreshed after the database insert, so cached lookups see the new row.
        public override long Insert()
        {
            long id = base.Insert();
            QuabeLor.Data.TableCache.Insert(this);
            return id;
        }

        public override bool Update()
        {
            // TableCache.Insert runs whatever base.Update returns.
            bool res = base.Update();
            QuabeLor.Data.TableCache.Insert(this);
            return res;
        }

        public override bool Delete()
        {
            // The deleted flag is set before base.Delete runs. The cleanup below happens only if
            // base.Delete reports success.
            this.deleted = QuabeLor.Data.Deleteds.Deleted;
            bool res = base.Delete();
            if (res)
            {
                // Membership rows that point at this group are deleted first, then each
                // UtilizadoresConjunto tied to the group is deleted one by one.
                QuabeLor.Business.Utilizadores.Grupos.UtilizadorGruposList ugl = new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGruposList(this.Database);
                ugl.SelectByrefUtilizadorGrupo(this.ID);
                ugl.DeleteAll();
                QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList conjList = new QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                conjList.SelectByrefUtilizadorGrupo(this.ID);
                foreach (QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjunto conj in conjList)
                    conj.Delete();
            }
            return res;
        }

        public override string ErrorMsg()
        {
            return this.ErrorMsg(this.Error);
        }

        // Errors.none and any value not listed map to an empty string.
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.Falta_introduzir_o_nome_do_Grupo;
                case Errors.TipoSeleccionar:
                    return QuabeLor.Strings.MioResources.Falta_seleccionar_o_tipo_do_Grupo;
                case Errors.UtilizadoresNotNull:
                    return QuabeLor.Strings.MioResources.Grupo_com_utilizadores_em_aberto;
                case Errors.SubsidioNull:
                    return QuabeLor.Strings.MioResources.EscolhaSubsidioDefeito;
                case Errors.PerfilEscalaoNull:
                    return QuabeLor.Strings.MioResources.ENecessarioEscolherUmEscalao;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        // This method first fills in the default escalao when refEscalao is 0 and a default
        // exists, so validation changes the entity. Rules are then checked in order, and only the
        // first failure is kept. For example, with refEscalao 0 and no default, the result is
        // PerfilEscalaoNull even if Nome is also empty.
        public override bool CanUpdate()
        {
            if (this.refEscalao == 0L && QuabeLor.Business.MioApplication.SIGE.Gestor.Params.EscalaoDefault != null)
                this.Escalao = QuabeLor.Business.MioApplication.SIGE.Gestor.Params.EscalaoDefault;
            // Any error left from an earlier call is cleared here, after the default escalao has
            // been assigned.
            this.Error = Errors.none;
            if (this.NoError && this.refEscalao == 0L && QuabeLor.Business.MioApplication.SIGE.Gestor.Params.EscalaoDefault == null)
                this.Error = Errors.PerfilEscalaoNull;
            if (this.NoError && this.Nome == "")
                this.Error = Errors.NomeNull;
            // Seleccionar is the unselected type set by the constructor.
            if (this.NoError && (int)this.Tipo == (int)QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Seleccionar)
                this.Error = Errors.TipoSeleccionar;
            // Any escalao problem that slips past the first check ends up here, for example a
            // default whose EscalaoID is 0 or a negative refEscalao.
            if (this.NoError && !(this.refEscalao > 0L))
                this.Error = Errors.SubsidioNull;
            return this.NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            // This uses the cached Utilizadores list. A group with any users cannot be deleted.
            if (this.NoError && this.Utilizadores.Count > 0)
                this.Error = Errors.UtilizadoresNotNull;
            return this.NoError;
        }

        // Returns null when the row is not found. GetByID below returns the instance even when its
        // select fails.
        public static UtilizadorGrupo Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            UtilizadorGrupo grupo = new UtilizadorGrupo(db);
            if (!grupo.Select(ID))
                return null;
            return grupo;
        }

        // Returns the first existing group of the requested type. If none exists, it inserts one
        // with the requested type.
        public static UtilizadorGrupo AddDefaultUserGroup(QuabeLor.Types.Enums2.UtilizadorGrupoTipos tipo, string Nome)
        {
            // Works against the application-wide database rather than a database passed in.
            UtilizadorGrupoList list = new UtilizadorGrupoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByTipo(tipo);
            UtilizadorGrupo grupo;
            if (list.Count == 0)
            {
                grupo = new UtilizadorGrupo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                grupo.Nome = Nome;
                grupo.Tipo = tipo;
                // The new group is inserted directly, without going through CanUpdate.
                grupo.Insert();
            }
            else
                grupo = list[0];
            return grupo;
        }

        // Returns the first group in SelectAll order.
        public static UtilizadorGrupo GetDefault(QuabeLor.Data.Sige3.Sige3Database db)
        {
            UtilizadorGrupoList list = UtilizadorGrupoList.SelectAll(db);
            return list[0];
        }

        public static UtilizadorGrupo GetGrupoByTipo(QuabeLor.Data.Sige3.Sige3Database db, QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo)
        {
            UtilizadorGrupoList list = UtilizadorGrupoList.SelectAll(db);
            // SelectByTipo clears the list before selecting, so only groups of the requested type
            // remain.
            list.SelectByTipo(Tipo);
            if (list.Count > 0)
                return list[0];
            return null;
        }

        public bool Enviar(QuabeLor.Business.Mensagens2.MensagemOrigem msg)
        {
            // The message object does the sending, with this group passed as the receiver.
            return msg.Enviar(this);
        }

        // Hides the base ID and maps it onto UtilizadorGrupoID. Delete and the schedule lookup use
        // it.
        public new long ID
        {
            get { return this.UtilizadorGrupoID; }
            set { this.UtilizadorGrupoID = value; }
        }

        public static UtilizadorGrupo GetByID(QuabeLor.Data.Sige3.Sige3Database dB, long ID)
        {
            UtilizadorGrupo grupo = new UtilizadorGrupo(dB);
            grupo.Select(ID);
            return grupo;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new UtilizadorGrupoList(this.Database);
        }

        public override string DisplayName
        {
            get { return this.Nome; }
        }

        public static UtilizadorGrupoList GetAll()
        {
            return UtilizadorGrupoList.SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database);
        }

        // Returns the first group with a matching external ID, or null if there is none.
        public static UtilizadorGrupo GetByExternalID(string externalID)
        {
            UtilizadorGrupoList list = new UtilizadorGrupoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByExternalID(externalID);
            return list.FirstOrDefault();
        }

        public QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupoArmazemList GetArmazens()
        {
            QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupoArmazemList list = new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupoArmazemList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByGrupo(this);
            return list;
        }

        public QuabeLor.Business.TempoIO.HorarioUtilizadoresGrupo HorarioUtilizadoresGrupo
        {
            // On first read, the schedule is looked up by group ID. If none exists, one is created
            // and inserted, so reading this property can write to the database. The setter only
            // replaces the cached object and saves nothing.
            get
            {
                if (this._HorarioUtilizadoresGrupo != null)
                    return this._HorarioUtilizadoresGrupo;
                this._HorarioUtilizadoresGrupo = QuabeLor.Business.TempoIO.HorarioUtilizadoresGrupo.GetByrefUtilizadorGrupo(this.ID);
                if (this._HorarioUtilizadoresGrupo == null)
                {
                    this._HorarioUtilizadoresGrupo = new QuabeLor.Business.TempoIO.HorarioUtilizadoresGrupo(this.Database);
                    this._HorarioUtilizadoresGrupo.refUtilizadorGrupo = this.ID;
                    this._HorarioUtilizadoresGrupo.Insert();
                }
                return this._HorarioUtilizadoresGrupo;
            }
            set { this._HorarioUtilizadoresGrupo = value; }
        }

        // Gives the same year-filtered selection as GetUtilizadoresAnoLectivo, but always on the
        // application database and typed as IEnumerable.
        internal System.Collections.Generic.IEnumerable<QuabeLor.Business.Utilizadores.Utilizador> GetUtilizadoresByAnolectivo(QuabeLor.Business.NotasFaltas.AnoLectivo Anolectivoseleccionado)
        {
            QuabeLor.Business.Utilizadores.UtilizadorList list = new QuabeLor.Business.Utilizadores.UtilizadorList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByGrupoAnoLectivo(this, Anolectivoseleccionado);
            return list;
        }

        // Loads the stored copy of this group by ID into utilizadorGrupoDB. Any exception is
        // logged and reported as false.
        protected override bool CarregarObjetoBD()
        {
            try
            {
                this.utilizadorGrupoDB = GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception ex)
            {
                QuabeLor.Applications.MioApplicationBase.Log("UtilizadorGrupo | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        // Passes the stored copy loaded by CarregarObjetoBD, together with this instance, to the
        // terminal-sync log. Exceptions are logged and reported as false.
        protected override bool RegistarBiometria()
        {
            try
            {
                QuabeLor.Business.Biometria.ActivitySync.RegistoTerminalTransferHelper.LogCreateOrUpdate<UtilizadorGrupo>(this.utilizadorGrupoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                QuabeLor.Applications.MioApplicationBase.Log("UtilizadorGrupo | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
}
