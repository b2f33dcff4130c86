/*
 * Represents one access rule record on top of the tblAcessoRegra row, adding typed views of its
 * integer columns, lazily loaded related lists, validation and a cascading delete. Each related
 * list (profiles, user links, group links, access points, rooms, users) is built on first read and
 * cached in a private field, and ClearPointers resets some of them. CanUpdate fills the Error
 * field that ErrorMsg and NoError read, so it has to run before either is consulted. Pontos,
 * AcessoEscola and TimeUtilizador live only in memory and are set by AcessoRegraList while it
 * assembles rules for a user. RegistarBiometria compares this instance with the stored copy that
 * CarregarObjetoBD loads.
 */
using System;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo(new string[] { "deleted" })]
    public class AcessoRegra : tblAcessoRegra
    {
        #region Membros privados

        // Lazy caches behind the matching properties; null means not yet loaded.
        private AcessoRegraProfilesList _Profiles;
        private AcessoRegraUtilizadorList _utilizadores;
        private AcessoRegraUtilizadorGrupoList _utilizadorGrupos;
        private AcessoPontoList _AcessoPontos;
        private SalaList _Salas;
        private UtilizadorList _acessoUtilizadores;
        // In-memory flags with no column behind them, false by default; AcessoRegraList sets them
        // in AddUtilizadorPontos and SetRegraEscola respectively.
        private bool _pontos = false;
        private bool _acessoescola = false;
        
        public enum Errors
        {
            none = 0,
            NomeVazio = 1,
            NomeExiste = 2
        };
        // Result of the last CanUpdate or CanDelete call; stays at its default, none, until one of
        // them runs.
        public Errors Error;

        // Time-usage record attached by AcessoRegraList.AddUtilizadorPontos when the rule was
        // added because of its quantity limits.
        private AcessoTimeUtilizador _TimeUtilizador;
        // Stored copy of this rule, loaded by CarregarObjetoBD and passed alongside this instance
        // in RegistarBiometria.
        AcessoRegra acessoRegraDB;
        #endregion

        #region Construtores

        public AcessoRegra(Sige3Database db)
            : base(db)
        {
            // Defaults for a new, unsaved rule: not deleted, stamped now, manual type and an empty
            // name, which fails CanUpdate until a name is set.
            deleted = Deleteds.NotDeleted;
            UPD = System.DateTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Tipo = AcessoRegraTipos.Manual;
        }

        #endregion

        #region Propriedades Defaults

        //DisplayName = Nome Regra
        public override string DisplayName
        {
            get { return Nome; }
        }

        //Tipo
        public AcessoRegraTipos Tipo
        {
            // Casts the stored integer, so a value with no AcessoRegraTipos member still comes
            // back as an unnamed enum value.
            get { return (AcessoRegraTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        //Pontos
        public bool Pontos
        {
            get { return _pontos; }
            set { _pontos = value; }
        }

        public bool AcessoEscola
        {
            get { return _acessoescola; }
            set { _acessoescola = value; }
        }

        //Nivel
        public NivelTipos Nivel
        {
            get { return (NivelTipos)base.Nivel; }
            set { base.Nivel = (int)value; }
        }
        public int NivelAsInt
        {
            get { return base.Nivel; }
            set { base.Nivel = value; }        
        }

        public string NivelAsStr
        {
            // Enum member name of Nivel, or the number as text when the stored value has no named
            // member.
            get { return Nivel.ToString(); }
        }

        //Perfis
        public AcessoRegraProfilesList Profiles
        {
            get { return GetProfiles(); }
        }
        public AcessoRegraProfilesList GetProfiles()
        {
            // Built once with this rule as owner and then reused; ClearPointers drops it so the
            // next read rebuilds it.
            if (_Profiles == null) _Profiles = new AcessoRegraProfilesList(this);
            return _Profiles;
        }

        //Grupo de Utilizadores
        public AcessoRegraUtilizadorList Utilizadores
        {
            get { return GetUtilizadores(); }
        }
        AcessoRegraUtilizadorList GetUtilizadores()
        {
            if (_utilizadores == null)
            {
                _utilizadores = new AcessoRegraUtilizadorList(this);
            }
            return _utilizadores;
        }
        public AcessoRegraUtilizadorGrupoList UtilizadorGrupos
        {
            get { return GetUtilizadorGrupos(); }
        }
        AcessoRegraUtilizadorGrupoList GetUtilizadorGrupos()
        {
            if (_utilizadorGrupos == null) _utilizadorGrupos = new AcessoRegraUtilizadorGrupoList(this);
            return _utilizadorGrupos;
        }

        public AcessoPontoList AcessoPontos
        {
            get { return GetAcessoPontos(); }
        }
        AcessoPontoList GetAcessoPontos()
        {
            if (_AcessoPontos == null)
            {
                // Queried on first read from the application-wide Sige3AppBase.Database rather
                // than this instance's Database.
                _AcessoPontos = AcessoPontoList.SelectPontosByRegra(Sige3AppBase.Database, this);
            }
            return _AcessoPontos;
        }

        public SalaList AcessoSalas
        {
            get { return GetAcessoSalas(); }
        }
        SalaList GetAcessoSalas()
        {
            if (_Salas == null)
            {
                _Salas = SalaList.SelectSalasByRegra(Sige3AppBase.Database, this);
            }
            return _Salas;
        }

        public UtilizadorList AcessoUtilizadores
        {
            get { return GetAcessoUtilizadores(); }
        }
        UtilizadorList GetAcessoUtilizadores()
        {
            // Users whose school rule refers to this rule; Delete walks this list to clear that
            // reference.
            if (_acessoUtilizadores == null)
                _acessoUtilizadores = UtilizadorList.GetByRegraAcesso(this);
            return _acessoUtilizadores;
        }

        //Terminal ID
        public long TerminalID
        {
            // Always one more than the row ID, e.g. ID 41 gives terminal ID 42.
            get { return ID + 1; }
        }


        #endregion


        #region Overrided Functions

        public AcessoRegra Clone()
        {
            // Shallow copy: the clone shares the cached related lists and the TimeUtilizador
            // reference with this instance.
            return (AcessoRegra)base.MemberwiseClone();
        }

        /// <summary>
        /// Limpa os objectos relacionados desta instância.
        /// </summary>
        protected override void ClearPointers()
        {
            // Resets the profile, user-link and group-link caches so they reload on next access;
            // the point, room and access-user caches are kept.
            _Profiles = null;
            _utilizadores = null;
            _utilizadorGrupos = null;
        }

        /// <summary>
        /// Cria um novo objecto do tipo lista para fazer a correcta gestão entre listas da mesma classe.
        /// </summary>
        /// <returns>IDBEntityList</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return (IDBEntityListBase)new AcessoRegraList(Database);
        }

        //ErrorMessage
        public override string ErrorMsg()
        {
            // Maps the current Error; none yields an empty string.
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeVazio:
                    return MioResources.Tem_de_preencher_o_nome;

                case Errors.NomeExiste:
                    return MioResources.O_nome_ja_existe;
            }
            return "";
        }

        //NoError Return to know if it s to Update
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Each check runs only while no error is set, so the first failure wins and an empty
            // name never reaches the duplicate lookup.
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeVazio;
            if (NoError && NomeExiste())
                Error = Errors.NomeExiste;
            return NoError;
        }

        private bool NomeExiste()
        {
            // Loads every rule and compares names with ordinal, case-sensitive equality, skipping
            // the row with this rule's own ID so a rule saved under its own name passes. Example:
            // rules 1 'Entrada' and 2 'Saida'; renaming rule 2 to 'Entrada' returns true.
            AcessoRegraList list = new AcessoRegraList(Sige3AppBase.Database);
            list.SelectAll();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Nome == Nome
                    && list[i].ID != ID)
                    return true;
            }
            
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            // Deletion has no blocking condition; this only clears any earlier error.
            return NoError;
        }

        public static AcessoRegra GetByID(Sige3Database db, long ID)
        {
            // Returns null rather than an empty object when no row with that ID is found.
            AcessoRegra acessoRegra = new AcessoRegra(db);

            if (!acessoRegra.Select(ID))
                return null;

            return acessoRegra;
        }

        public AcessoTimeUtilizador TimeUtilizador
        {
            get { return _TimeUtilizador; }
            set { _TimeUtilizador = value; }
        }

        #endregion

        #region Delete

        public override bool Delete()
        {
            // The deleted flag is set before cascading, and the base row delete runs last, after
            // linked records have been removed or detached.
            deleted = Deleteds.Deleted;
            //Remove Acesso Escola if there is any
            ApagarRegraAcessoEscola(AcessoUtilizadores);
            ApagarRegraAcessoUtilizador(this.Utilizadores);
            ApagarRegraAcessoUtilizadorGrupos(UtilizadorGrupos);
            ApagarRegraAcessoProfiles();
            return base.Delete();
        }

        void ApagarRegraAcessoUtilizador(AcessoRegraUtilizadorList ARUL)
        {
            if (ARUL != null && ARUL.Count > 0)
            {
                foreach (AcessoRegraUtilizador item in ARUL)
                {
                    item.Delete();
                }
            }
        }
        void ApagarRegraAcessoUtilizadorGrupos(AcessoRegraUtilizadorGrupoList ARUGL)
        {
            if (ARUGL != null && ARUGL.Count > 0)
            {
                foreach (AcessoRegraUtilizadorGrupo item in ARUGL)
                {
                    item.Delete();
                }
            }
        }

        void ApagarRegraAcessoEscola(UtilizadorList ARUL)
        {
            if (ARUL != null && ARUL.Count > 0)
            {
                foreach (Utilizador item in ARUL)
                {
                    // Users keep their record; only the school-rule reference on their school-year
                    // data is set to zero and saved.
                    item.UtilizadorAnoLectivo.refAcessoRegraEscolar = 0;
                    item.Update();
                }
            }
        }

        void ApagarRegraAcessoProfiles()
        {
            // Reads profiles fresh from the database by AcessoRegraID instead of using the cached
            // Profiles list, so profiles never loaded into the cache are removed too.
            AcessoRegraProfilesList profiles = new AcessoRegraProfilesList(Database);
            profiles.SelectByrefAcessoRegra(AcessoRegraID);
            
            if (profiles != null && profiles.Count > 0)
            {
                foreach (AcessoRegraProfiles item in profiles)
                {
                    item.Delete();
                }
            }
        }

        #endregion

        #region Biometria

        protected override bool CarregarObjetoBD()
        {
            try
            {
                // When the row no longer exists GetByID yields null, and this still returns true
                // with a null stored copy; only an exception is logged and returns false.
                acessoRegraDB = AcessoRegra.GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception e)
            {
                QuabeLor.Applications.MioApplicationBase.Log("AcessoRegra | CarregarObjetoBD | " + e.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            try
            {
                // Uses the acessoRegraDB set by CarregarObjetoBD, which is null if that has not
                // run; a failure is logged and returned as false instead of thrown.
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoRegra>(acessoRegraDB, this);
                return true;
            }
            catch (Exception e)
            {
                QuabeLor.Applications.MioApplicationBase.Log("AcessoRegra | RegistarBiometria | " + e.Message);
                return false;
            }
        }
        #endregion
    }
}
