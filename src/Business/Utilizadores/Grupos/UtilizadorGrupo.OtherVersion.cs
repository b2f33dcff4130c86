/*
 * Represents one user group record, wrapping the table row with typed enum accessors for its
 * integer type and icon columns and with lazily cached related data: escalão, member users, access
 * rules and schedule. Validation runs through CanUpdate and CanDelete, which set Error so that
 * ErrorMsg can turn it into a resource text. Insert and Update refresh TableCache after writing,
 * and a successful Delete also removes rows that reference the group. Static helpers look groups
 * up by ID, type or external ID, or create a group for a type when none exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;

using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Mensagens2;
using QuabeLor.Business.MioApplication;
using QuabeLor.Business.TempoIO;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Resources;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// Utilizador Grupo
    /// </summary>
    public partial class UtilizadorGrupo : QuabeLor.Data.Sige3.tblUtilizadorGrupo, IMessageReceiver, Data.ItblUtilizadorGrupo,QuabeLor.IExternalEntity
    {
        /// <summary>
        /// create a utilizador grupo instance into the given database
        /// </summary>
        /// <param name="db">database</param>
        public UtilizadorGrupo(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // New groups start undeleted, stamped with the current time, with user and PC set to
            // 0, an empty name and type None; CanUpdate rejects the empty name and the None type
            // until the caller sets them.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;


            Nome = "";
            Tipo = QuabeLor.Types.Enums2.UtilizadorGrupoTipos.None;
            Icon = QuabeLor.Types.Enums2.UtilizadorGrupoIcons.Blue1;
        }

        public Business.Escaloes.dbEscalao Escalao
        {
            get
            {
                var value = GetEscalao();
                return value;
            }
            set
            {
                SetEscalao(value);
            }
        }

        /// <summary>
        /// Returns the cached _escalao when set. Otherwise it tries to load refEscalao, and if that
        /// fails it falls back to the application's default escalão, which may itself be null. The
        /// fallback is cached too, so later reads return it without another query.
        /// </summary>
        private dbEscalao GetEscalao()
        {
            if (_escalao != null)
                return _escalao;

            _escalao = new dbEscalao(base.Database);
            if (!_escalao.Select(refEscalao))
                _escalao = null;
            if (_escalao == null)
                _escalao = MioApplication.SIGE.Gestor.Params.EscalaoDefault;
            return _escalao;
        }

        private void SetEscalao(dbEscalao value)
        {
            // Clearing the cache makes the next read reload from the new refEscalao; a null value
            // stores 0, which CanUpdate then tries to replace with the default.
            _escalao = null;
            if (value == null)
                refEscalao = 0;
            else
                refEscalao = value.EscalaoID;
        }

        /// <summary>
        /// Tipo 
        /// </summary>
        public new QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo
        {
            get
            {
                // Casts the integer base column to the enum; the value stored is the enum's
                // number, and TipoAsInt reads or writes that number directly.
                var value = (QuabeLor.Types.Enums2.UtilizadorGrupoTipos)base.Tipo;
                return value;
            }
            set
            {
                base.Tipo = (int)value;

            }
        }
        
        /// <summary>
        /// tipo como numerico Tipo 
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                var value = base.Tipo;
                return value;
            }
            set
            {
                base.Tipo = value;

            }
        }


        /// <summary>
        /// Icon 
        /// </summary>
        public new QuabeLor.Types.Enums2.UtilizadorGrupoIcons Icon
        {
            get
            {
                // Same casting as Tipo; GetIcon reads the raw number through IconAsInt.
                var value = (QuabeLor.Types.Enums2.UtilizadorGrupoIcons)base.Icon;
                return value;
            }
            set
            {
                base.Icon = (int)value;

            }
        }

        /// <summary>
        /// tipo como numerico Icon 
        /// </summary>
        public int IconAsInt
        {
            get
            {
                var value = base.Icon;
                return value;
            }
            set
            {
                base.Icon = value;

            }
        }

        /// <summary>
        /// Utilizadores
        /// </summary>
        public UtilizadorList Utilizadores
        {
            get
            {
                var value = GetUtilizadores();
                return value;
            }
        }

        private UtilizadorList GetUtilizadores()
        {
            // Loaded once per instance by SelectByGrupo and then reused, so CanDelete sees the
            // membership as it was at the first read.
            if (_utilizadores != null)
                return _utilizadores;

            _utilizadores = new UtilizadorList(Database);
            _utilizadores.SelectByGrupo(this);

            return _utilizadores;
        }


        public UtilizadorList GetUtilizadoresAnoLectivo(QuabeLor.Business.NotasFaltas.AnoLectivo anoLectivo)
        {
            // Builds a fresh list every time and does not touch the Utilizadores cache, so the
            // academic year passed in is always used.
            var list = new UtilizadorList(Database);
            list.SelectByGrupoAnoLectivo(this, anoLectivo);

            return list;
        }



        /// <summary>
        /// Utilizador Regras
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoRegraList Regras
        {
            get
            {
                var value = GetAcessoRegras();
                return value;
            }
        }


        /// <summary>
        /// Utilizador Regras
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoRegraList GetAcessoRegras()
        {
            // The rule list is built from this group on first use and kept for later reads.
            if (_Regras != null)
                return _Regras;
            _Regras = new QuabeLor.Business.ControloAcessos.AcessoRegraList(this);
            return _Regras;
        }


        /// <summary>
        /// Clone the UtilizadorGrupos
        /// </summary>
        /// <returns>UtilizadorGrupo</returns>
        public UtilizadorGrupo Clone()
        {
            // A shallow copy: reference fields, including any caches already loaded, are shared
            // between the clone and the original.
            var value = (UtilizadorGrupo)this.MemberwiseClone();
            return value;
        }

        /// <summary>
        /// return true if the actual instance has
        /// the same ID that the given grupo
        /// </summary>
        /// <param name="grupo">UtilizadorGrupo</param>
        /// <returns>true if equals</returns>
        public bool Equals(UtilizadorGrupo grupo)
        {
            // Compares by UtilizadorGrupoID only, so two instances loaded separately for the same
            // row are equal; null gives false.
            if (grupo == null)
                return false;
            return grupo.UtilizadorGrupoID == UtilizadorGrupoID;
        }



        /// <summary>
        /// devolve o icon correspondente ao grupo
        /// </summary>
        /// <returns>Icon</returns>
        public Icon GetIcon()
        {
            var value = UserGroupIconList.GetIcon(IconAsInt);
            return value;
        }

        public override long Insert()
        {
            // TableCache is refreshed with this group after the write, whatever base.Insert
            // returned.
            var value = base.Insert();
            TableCache.Insert(this);
            return value;
        }

        public override bool Update()
        {
            // As in Insert, the cache entry is refreshed even when base.Update returns false.
            var value = base.Update();
            TableCache.Insert(this);
            return value;
        }

        public override bool Delete()
        {
            var value = base.Delete();
            // Dependent rows are removed only after the group row itself is deleted: first the
            // UtilizadorGrupos rows that reference this group ID, then each UtilizadoresConjunto
            // linked to it, the latter loaded from the application's database.
            if (value)
            {
                var list = new UtilizadorGruposList(Database); 
                list.SelectByrefUtilizadorGrupo(ID);
                list.DeleteAll();

                QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList ucl = 
                    new QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList(
                        QuabeLor.Sige3.Business.Sige3AppBase.Database);
                ucl.SelectByrefUtilizadorGrupo(ID);
                foreach (var item in ucl)
                {
                    item.Delete();
                }
            }
            return value;
        }

        public override string ErrorMsg()
        {
            var value = ErrorMsg(Error);
            return value;
        }

        public string ErrorMsg(Errors error)
        {

            // Each listed error maps to one resource text; none and any unlisted value give an
            // empty string.
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.Falta_introduzir_o_nome_do_Grupo;

                case Errors.TipoSeleccionar:
                    return MioResources.Falta_seleccionar_o_tipo_do_Grupo;

                case Errors.UtilizadoresNotNull:
                    return MioResources.Grupo_com_utilizadores_em_aberto;

                case Errors.SubsidioNull:
                    return MioResources.EscolhaSubsidioDefeito;
                case Errors.PerfilEscalaoNull:
                    return MioResources.ENecessarioEscolherUmEscalao;
            }

            return "";
        }

        public override bool NoError
        {
            get
            {
                bool value = (Error == Errors.none);
                return value;
            }
        }

        public override bool CanUpdate()
        {
            // Steps run in order, and each check after the reset runs only while NoError is true,
            // so the first failing rule wins. A missing escalão is first filled from the
            // application default, and only when no default exists does PerfilEscalaoNull apply.
            // Example: a new group with an empty name and no default escalão reports
            // PerfilEscalaoNull, not NomeNull. The final refEscalao <= 0 check also catches a
            // default whose EscalaoID is 0.
            if (refEscalao == 0)
                if (MioApplication.SIGE.Gestor.Params.EscalaoDefault != null)
                    Escalao = MioApplication.SIGE.Gestor.Params.EscalaoDefault;

            // The reset comes after the default is assigned, so an error left by an earlier call
            // does not carry over.
            Error = Errors.none;

            if ((NoError) && (refEscalao == 0))
                if (MioApplication.SIGE.Gestor.Params.EscalaoDefault == null)
                    Error = Errors.PerfilEscalaoNull;

            if ((NoError) && (Nome == ""))
                Error = Errors.NomeNull;
            if ((NoError) && (Tipo == QuabeLor.Types.Enums2.UtilizadorGrupoTipos.None))
                Error = Errors.TipoSeleccionar;
            if ((NoError) && (refEscalao <= 0))
                Error = Errors.SubsidioNull;
            return NoError;
        }


        public override bool CanDelete()
        {
            Error = Errors.none;

            // Uses the cached Utilizadores list, so a group with any member cannot be deleted.
            if ((NoError) && (Utilizadores.Count > 0))
                Error = Errors.UtilizadoresNotNull;
            return NoError;
        }



        public static UtilizadorGrupo Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            var gr = new UtilizadorGrupo(db);
            // Returns null when no row has the ID, unlike GetByID, which returns the instance
            // either way.
            if (!gr.Select(ID))
                return null;
            return gr;
        }

        public static UtilizadorGrupo AddDefaultUserGroup(QuabeLor.Types.Enums2.UtilizadorGrupoTipos tipo,
            string Nome)
        {
            var grar = new UtilizadorGrupoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            grar.SelectByTipo(tipo);
            UtilizadorGrupo gr;
            // The new group is saved with the type that was searched for; an existing group of
            // that type is returned as is.
            if (grar.Count == 0)
            {
                gr = new UtilizadorGrupo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                gr.Nome = Nome;
                gr.Tipo = tipo;
                gr.Insert();
            }
            else
                gr = grar[0];
            return gr;
        }

        public static UtilizadorGrupo GetDefault(QuabeLor.Data.Sige3.Sige3Database db)
        {
            var list = UtilizadorGrupoList.SelectAll(db);
            var res = list[0];
            return res;
        }

        public static UtilizadorGrupo GetGrupoByTipo(QuabeLor.Data.Sige3.Sige3Database db, QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo)
        {
            var list = UtilizadorGrupoList.SelectAll(db);
            // Gives the first group of the requested type, or null when there is none.
            list.SelectByTipo(Tipo);
            if (list.Count > 0)
                return list[0];
            return null;
        }

        public bool Enviar(QuabeLor.Business.Mensagens2.MensagemOrigem msg)
        {
            // The message does the sending, with this group passed as the receiver.
            var value = msg.Enviar(this);
            return value;
        }

        public long ID
        {
            get
            {
                // Alias for UtilizadorGrupoID; reading or writing either one uses the same value.
                return UtilizadorGrupoID;
            }
            set
            {
                UtilizadorGrupoID = value;
            }
        }

        public static UtilizadorGrupo GetByID(QuabeLor.Data.Sige3.Sige3Database dB, long ID)
        {
            UtilizadorGrupo entity = new UtilizadorGrupo(dB);
            // The Select result is ignored, so a missing ID still yields an instance rather than
            // null.
            entity.Select(ID);
            return entity;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            QuabeLor.Data.IDBEntityListBase list = new UtilizadorGrupoList(Database);
            return list;
        }

        public override string DisplayName
        {
            get
            {
                string value = Nome;
                return value;
            }
        }

        public static UtilizadorGrupoList GetAll()
        {
            UtilizadorGrupoList list = UtilizadorGrupoList.SelectAll(Sige3.Business.Sige3AppBase.Database);
            return list;
        }


        public static UtilizadorGrupo GetByExternalID(string externalID)
        {
            UtilizadorGrupoList list = new UtilizadorGrupoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByExternalID(externalID);
            // FirstOrDefault gives null when no group has the external ID.
            UtilizadorGrupo item = list.FirstOrDefault();
            return item;
        }

        public UtilizadorGrupoArmazemList GetArmazens()
        {
            UtilizadorGrupoArmazemList list = new UtilizadorGrupoArmazemList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByGrupo(this);
            return list;
        }

        private HorarioUtilizadoresGrupo _HorarioUtilizadoresGrupo = null;
        public HorarioUtilizadoresGrupo HorarioUtilizadoresGrupo
        {
            get
            {
                if (_HorarioUtilizadoresGrupo != null)
                    return _HorarioUtilizadoresGrupo;

                // On first read the stored schedule is looked up by this group's ID. When none
                // exists, a new one is created with InsertTemp and then pointed at the group, and
                // either result is cached. Assigning the property replaces the cache directly.
                _HorarioUtilizadoresGrupo = HorarioUtilizadoresGrupo.GetByrefUtilizadorGrupo(ID);
                if (_HorarioUtilizadoresGrupo == null)
                {
                    _HorarioUtilizadoresGrupo = new HorarioUtilizadoresGrupo(Database);
                    _HorarioUtilizadoresGrupo.InsertTemp();
                    _HorarioUtilizadoresGrupo.refUtilizadorGrupo = ID;
                }
                return _HorarioUtilizadoresGrupo;
            }
            set { _HorarioUtilizadoresGrupo = value; }
        }




        internal IEnumerable<Utilizador> GetUtilizadoresByAnolectivo(QuabeLor.Business.NotasFaltas.AnoLectivo Anolectivoseleccionado)
        {
            // Like GetUtilizadoresAnoLectivo, this builds a fresh list every time and does not
            // touch the cache.
            var utl = new UtilizadorList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            utl.SelectByGrupoAnoLectivo(this, Anolectivoseleccionado);            
            return utl;
        }
    }
}
