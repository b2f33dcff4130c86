/*
 * Links a post to what it displays: either an access point, for the Porteiro type, or a
 * Refeitorio, for the Refeitorio type. The type is kept in memory, and when unset it is derived
 * from whether refLocal is set. The access point, Refeitorio and post are loaded on demand from
 * their IDs and cached until the matching ID setter runs; rows that are not found give null
 * objects and empty names. CanUpdate requires the target that matches the type, rejects a second
 * config on the same post pointing at the same target, and requires a post. The list class selects
 * configs by post or by access point and maps them to lists of access points or posts.
 */
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Config.RedeSIGE.Postos.Visualizacao
{
    /// <summary>
    /// Configuração dos locais e refeitórios visualizados em cada posto.
    /// Covering:      corConfigPorteiroPostoLocal
    /// </summary>
    public partial class ConfigPorteiroPostoLocal : corConfigPorteiroPostoLocal
    {
        /// <summary>
        /// Cached post for refPosto; cleared by the refPosto setter.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;

        #region fields

        /// <summary>
        /// Raw view type; the constructor leaves it at 0, which makes Tipo and TipoAsInt derive it
        /// on their next read.
        /// </summary>
        private int _Tipo;
        private AcessoPonto _local;
        private Refeitorio _Refeitorio;
        private string _RefeitorioNome;
        private string _postoNome;
        /// <summary>
        /// Result of the last CanUpdate or CanDelete.
        /// </summary>
        public Errors Error;

        #endregion fields

        #region constructors

// ReSharper disable InconsistentNaming
        public ConfigPorteiroPostoLocal(QuabeLor.Data.Sige3.Sige3Database db)
// ReSharper restore InconsistentNaming
            : base(db)
        {
            // New configs start with no access point and no post, so Tipo derives Refeitorio if it
            // is read before a local is set.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refLocal = 0;
            refPosto = 0;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Tipo de visualização, deduzido do local quando não definido.
        /// </summary>
        public VisualizacaoTipo Tipo
        {
            get
            {
                // The type is derived only once: a nonzero refLocal gives Porteiro, otherwise
                // Refeitorio, and the result is stored. Example: with refLocal 5 the first read
                // gives Porteiro, and setting refLocal to 0 afterwards still leaves Porteiro.
                if (_Tipo == 0)
                {
                    if (refLocal != 0)
                        _Tipo = (int)VisualizacaoTipo.Porteiro;
                    else
                        _Tipo = (int)VisualizacaoTipo.Refeitorio;
                }
                return (VisualizacaoTipo)_Tipo;
            }
            set
            {
                // Choosing Refeitorio clears refLocal, so the record no longer points at an access
                // point; choosing Porteiro leaves refRefeitorio as it is.
                if (value == VisualizacaoTipo.Refeitorio)
                    refLocal = 0;
                _Tipo = (int)value;
            }
        }

        public int TipoAsInt
        {
            get
            {
                // Same derivation as Tipo, so both give the same value whichever is read first.
                if (_Tipo == 0)
                {
                    if (refLocal != 0)
                        _Tipo = (int)VisualizacaoTipo.Porteiro;
                    else
                        _Tipo = (int)VisualizacaoTipo.Refeitorio;
                }
                return _Tipo;
            }
            set
            {
                // Stores the raw value without the refLocal clearing done by the Tipo setter and
                // without checking it against VisualizacaoTipo.
                _Tipo = value;
            }
        }

        public string TipoAsStr
        {
            // Name of the enum value, derived as in Tipo when unset.
            get { return Tipo.ToString(); }
        }

        /// <summary>
        /// Propriedade pública e auxiliar do .refLocal.
        /// </summary>
        public AcessoPonto Local
        {
            get
            {
                return GetLocal();
            }
            set
            {
                SetLocal(value);
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .Local.
        /// </summary>
        private AcessoPonto GetLocal()
        {
            // The cached object is reused until refLocal changes.
            if (_local != null)
                return _local;

            // A failed Select leaves the cache null, so the query runs again on the next read.
            _local = new AcessoPonto(Database);
            if (!_local.Select(refLocal))
                _local = null;
            return _local;
        }
        /// <summary>
        /// Método auxiliar da propriedade .Local.
        /// </summary>
        private void SetLocal(AcessoPonto value)
        {
            // Null clears the link to 0; only the ID is kept, and the object is reloaded on the
            // next read.
            if (value == null)
                refLocal = 0;
            else
                refLocal = value.ID;
        }

        public override long refLocal
        {
            get
            {
                return base.refLocal;
            }
            set
            {
                base.refLocal = value;
                // Drops the cached access point so Local reflects the new ID.
                _local = null;
            }
        }

        public string LocalNome
        {
            get
            {
                return GetLocalNome();
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .LocalNome.
        /// </summary>
        private string GetLocalNome()
        {
            // Empty string when no access point is found for refLocal.
            if (Local == null)
                return "";
            return Local.Nome;
        }

        /// <summary>
        /// Propriedade pública e auxiliar do .refRefeitorio.
        /// </summary>
        public Refeitorio Refeitorio
        {
            get
            {
                return GetRefeitorio();
            }
            set
            {
                SetRefeitorio(value);
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .Refeitorio.
        /// </summary>
        private Refeitorio GetRefeitorio()
        {
            if (_Refeitorio != null)
                return _Refeitorio;

            // Loaded through this record's Database; a row that is not found gives null and a
            // fresh query on the next read.
            _Refeitorio = new Refeitorio(Database);
            if (!_Refeitorio.Select(refRefeitorio))
                _Refeitorio = null;
            return _Refeitorio;
        }
        /// <summary>
        /// Método auxiliar da propriedade .Refeitorio.
        /// </summary>
        private void SetRefeitorio(Refeitorio value)
        {
            // Null clears the link to 0.
            if (value == null)
                refRefeitorio = 0;
            else
                refRefeitorio = value.ID;
        }

        public override long refRefeitorio
        {
            get
            {
                return base.refRefeitorio;
            }
            set
            {
                base.refRefeitorio = value;
                // Drops the cached Refeitorio so it is reloaded for the new ID.
                _Refeitorio = null;
            }
        }

        public string RefeitorioNome
        {
            get
            {
                return GetRefeitorioNome();
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .RefeitorioNome.
        /// </summary>
        private string GetRefeitorioNome()
        {
            // Empty string when no Refeitorio is found; otherwise the name is read again from the
            // Refeitorio object on every call.
            if (Refeitorio == null)
                return "";

            _RefeitorioNome = Refeitorio.Nome;
            return _RefeitorioNome;
        }

        /// <summary>
        /// Propriedade pública e auxiliar do .refPosto.
        /// </summary>
        public Posto Posto
        {
            get
            {
                return GetPosto();
            }
            set
            {
                SetPosto(value);
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .Posto.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto != null)
                return _posto;

            // Same on-demand load as Local and Refeitorio, keyed by refPosto.
            _posto = new Posto(Database);
            if (!_posto.Select(refPosto))
                _posto = null;
            return _posto;
        }
        /// <summary>
        /// Método auxiliar da propriedade .Posto.
        /// </summary>
        private void SetPosto(Posto value)
        {
            // The post is linked by its PostoID.
            if (value == null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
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
                // Drops the cached post so Posto is reloaded for the new ID.
                _posto = null;
            }
        }

        public string PostoNome
        {
            get
            {
                return GetPostoNome();
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .PostoNome.
        /// </summary>
        private string GetPostoNome()
        {
            // Empty string when no post is found.
            if (this.Posto == null)
                return "";

            _postoNome = this.Posto.Nome;
            return _postoNome;
        }

        public string NomeTerminal
        {
            get
            {
                // Porteiro configs show the access point's name; any other type shows the
                // Refeitorio's name.
                if (Tipo == VisualizacaoTipo.Porteiro)
                    return LocalNome;
                return RefeitorioNome;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public ConfigPorteiroPostoLocal Clone()
        {
            // Shallow copy: the cached access point, Refeitorio and post are shared with the
            // original.
            return (ConfigPorteiroPostoLocal)MemberwiseClone();
        }

        /// <summary>
        /// Compara com outra instância pelo ID.
        /// </summary>
        public bool Equals(ConfigPorteiroPostoLocal obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            // Equality is by ConfigPorteiroPostoLocalID only.
            return (obj.ConfigPorteiroPostoLocalID == ConfigPorteiroPostoLocalID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // Both missing-target errors share one message.
                case Errors.LocalNull:
                case Errors.RefeitorioNull:
                    return MioResources.Tem_de_escolher_o_local_a_visualizar;
                case Errors.PostoNull:
                    return MioResources.Tem_de_indicar_um_posto;
                case Errors.DupVisualis:
                    return MioResources.Ja_existe_esta_configuracao;
                default:
                    return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            // Each check runs only while no error is set, so the first failure wins, and the post
            // check comes last.
            Error = Errors.none;

            if (NoError && Tipo == VisualizacaoTipo.Porteiro)
            {
                if (refLocal == 0)
                    Error = Errors.LocalNull;
                else
                {
                    // Loads every config of this post and looks for another record, told apart by
                    // ID, with the same access point; the record's own ID is excluded, so saving
                    // an existing config again does not match itself. Example: post 3 has config
                    // 10 for local 7; a new config for local 7 on post 3 gets DupVisualis, while
                    // saving config 10 again does not.
                    var configs = ConfigPorteiroPostoLocalList.GetByPosto(this.Posto);
                    if (configs.FindAll(p => p.refLocal == Local.ID && p.ConfigPorteiroPostoLocalID != ConfigPorteiroPostoLocalID).Count > 0)
                        Error = Errors.DupVisualis;
                }
            }
            if (NoError && Tipo == VisualizacaoTipo.Refeitorio)
            {
                if (refRefeitorio == 0)
                    Error = Errors.RefeitorioNull;
                else
                {
                    var configs = ConfigPorteiroPostoLocalList.GetByPosto(this.Posto);
                    // Same duplicate rule, keyed by Refeitorio.
                    if (configs.FindAll(p => p.refRefeitorio == Refeitorio.ID && p.ConfigPorteiroPostoLocalID != ConfigPorteiroPostoLocalID).Count > 0)
                        Error = Errors.DupVisualis;
                }
            }
            // When no post is found, GetByPosto receives null and returns an empty list, so the
            // duplicate checks above pass and the missing post is reported here.
            if (NoError && refPosto == 0)
                Error = Errors.PostoNull;

            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion has no rules; Error is reset and true is returned.
            Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ConfigPorteiroPostoLocalList(Database);
        }

        public override string DisplayName
        {
            // Always empty; NomeTerminal gives the name of the displayed target.
            get { return ""; }
        }
        #endregion

        public enum Errors
        {
            none,
            LocalNull,
            PostoNull,
            RefeitorioNull,
            DupVisualis,
        }
    }

    /// <summary>
    /// Lista de configurações de visualização por posto.
    /// Covering:      corConfigPorteiroPostoLocal
    /// </summary>
    public class ConfigPorteiroPostoLocalList : corConfigPorteiroPostoLocalList<ConfigPorteiroPostoLocal>
    {
        #region constructors

        public ConfigPorteiroPostoLocalList(Sige3Database db)
            : base(db)
        {
        }
        #endregion constructors

        #region methods

        /// <summary>
        /// Cria um novo item da lista.
        /// </summary>
        protected override ConfigPorteiroPostoLocal CreateItem(Sige3Database database)
        {
            return new ConfigPorteiroPostoLocal(database);
        }

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public ConfigPorteiroPostoLocalList Clone()
        {
            // Shallow copy; reference-typed fields are shared with the original.
            return (ConfigPorteiroPostoLocalList)MemberwiseClone();
        }

        /// <summary>
        /// Verifica se contém.
        /// </summary>
        public bool Contains(ConfigPorteiroPostoLocal item)
        {
            // Membership is decided by ConfigPorteiroPostoLocalID.
            return (this.IndexOf(item) != -1);
        }

        public void SelectByLocal(AcessoPonto local)
        {
            // The list is cleared first, so a null access point leaves it empty instead of holding
            // earlier rows.
            this.Clear();
            if (local == null)
                return;
            SelectRowByLocal(local.ID);
        }

        public void SelectByPosto(Posto posto)
        {
            // Cleared first; a null post leaves the list empty, otherwise rows are selected by
            // PostoID.
            this.Clear();
            if (posto == null)
                return;
            SelectRowByPosto(posto.PostoID);
        }

        private void SelectByPostoRefeitorio(long postoid)
        {
            // Selects by raw post ID after clearing, with no null case; reached through the
            // internal static SelectByPostoRefeitorio.
            this.Clear();
            SelectRowByPostoRefeitorio(postoid);
        }

        private void SelectByPostoPorteiro(long postoid)
        {
            // Selects by raw post ID after clearing.
            this.Clear();
            SelectRowByPostoPorteiro(postoid);
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Linear scan to the first matching config ID; -1 when none matches.
            int foundIndex = -1;
            for (int i = 0; i < this.Count && foundIndex == -1; i++)
                if (this[i].ConfigPorteiroPostoLocalID == ID)
                    foundIndex = i;

            return foundIndex;
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOf(ConfigPorteiroPostoLocal item)
        {
            // A null item counts as not found.
            if (item == null) return -1;

            return IndexOfID(item.ConfigPorteiroPostoLocalID);
        }

        public static AcessoPontoList GetLocalByPosto(Posto posto)
        {
            // A null post is replaced by a new Posto on the application database, so the query
            // runs with that object's PostoID instead of returning early.
            if (posto == null)
                posto = new Posto(Sige3AppBase.Database);
            var locais = new AcessoPontoList(posto.Database);
            var configs = new ConfigPorteiroPostoLocalList(posto.Database);
            configs.SelectByPosto(posto);
            // Adds one entry per config in list order; Local is null when its row is not found,
            // and that null is added as it is.
            for (int i = 0; i < configs.Count; i++)
                locais.Add(configs[i].Local);
            return locais;
        }

        public static PostoList GetPostoByLocal(AcessoPonto local)
        {
            // Uses the application database; a null access point gives an empty list because
            // SelectByLocal clears and returns early. Each config adds its Posto, which is null
            // when the post row is not found.
            var postos = new PostoList(Sige3AppBase.Database);
            var configs = new ConfigPorteiroPostoLocalList(Sige3AppBase.Database);
            configs.SelectByLocal(local);
            for (int i = 0; i < configs.Count; i++)
                postos.Add(configs[i].Posto);
            return postos;
        }

        internal static ConfigPorteiroPostoLocalList SelectByPostoRefeitorio(Sige3Database db, long postoid)
        {
            // Static entry point to the private instance method of the same name, on a database
            // supplied by the caller.
            var list = new ConfigPorteiroPostoLocalList(db);
            list.SelectByPostoRefeitorio(postoid);
            return list;
        }

        internal int IndexOfRefeitorioNome(string refeitorio)
        {
            // Returns the first index whose Refeitorio name equals the text, or -1; each
            // RefeitorioNome read may load the Refeitorio, and configs without one have an empty
            // name, so an empty search text matches them.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].RefeitorioNome == refeitorio)
                    return i;
            }
            return -1;
        }

        internal int IndexOfRefeitorioID(long id)
        {
            // Returns the first index with that refRefeitorio, or -1; an ID of 0 matches configs
            // that have no Refeitorio.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refRefeitorio == id)
                    return i;
            }
            return -1;
        }

        public static ConfigPorteiroPostoLocalList GetByPosto(Posto posto)
        {
            // Uses the application database; a null post gives an empty list, which CanUpdate's
            // duplicate checks depend on.
            var list = new ConfigPorteiroPostoLocalList(Sige3AppBase.Database);
            list.SelectByPosto(posto);
            return list;
        }
        #endregion
    }
}
