/*
 * Represents a CAN network card configuration and exposes the rooms, access points, canteens and
 * terminals it is bound to. Related records load on first access and are cached in private fields.
 * Only refRedeCan drops its cached object when it changes, while SalaTerminal and AcessoTerminal
 * can be replaced through their setters. What the card is bound to depends on Modo: portaria and
 * full-access modes use access points, canteen modes use the first terminal's canteen, and room
 * modes use the room terminal. CanUpdate stops at the first failing field, and Delete also removes
 * the card's access terminals once the base delete succeeds.
 */
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using System.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Hardware;
using QuabeLor.Business.Salas;
using System.Linq;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.MxReaders;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.RedesCan
{
    public class RedeCanCard : corRedeCanCard
    {
        /// <summary>
        /// Cached workstation lists for this card's canteen and access clients; they are filled on
        /// first read and not refreshed afterwards.
        /// </summary>
        private PostoList _postosrefeitorio;
        private PostoList _postosacessos;
        #region errors

        public enum Errors
        {
            none = 0,
            ErroNome = 1,
            ErroCardID = 2,
            ErroRedeCan = 3,
            ErroAcesso = 4,
            LeituraCartaoNull = 5,
            ErroRefeitorio = 6,
        }
        /// <summary>
        /// Result of the last CanUpdate or CanDelete, read by ErrorMsg and NoError.
        /// </summary>
        public Errors Error = 0;

        #endregion errors

        #region construtores

        /// <summary>
        /// These defaults leave Nome, refRedeCan and LerNCartao empty, so a new card fails
        /// CanUpdate until they are set; Modo starts as Portaria and Sentido as Unknown.
        /// </summary>
        public RedeCanCard(Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            this.Nome = "";
            this.refRedeCan = 0;
            Modelo = CanCardTypes.empty;
            Modo = CanCardModes.Portaria;
            this.CardID = 0;
            this.LerNCartao = TipoLeituraCartoes.empty;
            this.Sentido = AccessTypes.Unknown;
        }

        #endregion construtores

        #region propriedades

        public PostoList PostosAcessos
        {
            get
            {
                return GetPostoAcessosList();
            }
        }

        private PostoList GetPostoAcessosList()
        {
            if (_postosacessos != null) return _postosacessos;
            _postosacessos = new PostoList(Sige3AppBase.Database);
            _postosacessos.SelectClientesAcessosCAN(this);
            return _postosacessos;
        }

        public PostoList PostosRefeitorio
        {
            get
            {
                return GetPostoRefeitorioList();
            }
        }

        private PostoList GetPostoRefeitorioList()
        {
            if (_postosrefeitorio != null) return _postosrefeitorio;
            _postosrefeitorio = new PostoList(Sige3AppBase.Database);
            _postosrefeitorio.SelectClientesRefeitoriosCAN(this);
            return _postosrefeitorio;
        }

        public RedeCan RedeCan
        {
            get
            {
                // Looked up once by refRedeCan; a null result is not cached, so the lookup runs
                // again on the next read.
                if (_RedeCan == null)
                    _RedeCan = RedeCan.Select(Database, refRedeCan);
                return _RedeCan;
            }
            set
            {
                // Setting a network stores only its ID, and the refRedeCan setter then drops the
                // cached object so the next read loads it by ID.
                if (value == null) refRedeCan = 0; else refRedeCan = value.ID;
            }
        }
        private RedeCan _RedeCan;

        public override long refRedeCan
        {
            get
            {
                return base.refRedeCan;
            }
            set
            {
                base.refRedeCan = value;
                // Dropping the cache keeps RedeCan in step with the stored reference: changing
                // refRedeCan from 3 to 5 makes the next RedeCan read select network 5.
                _RedeCan = null;
            }
        }

        public TipoLeituraCartoes LerNCartao
        {
            get
            {
                return (TipoLeituraCartoes)base.LerNCartao;
            }
            set
            {
                base.LerNCartao = (int)value;
            }
        }
        public int LerNCartaoAsInt
        {
            get
            {
                return base.LerNCartao;
            }
            set
            {
                base.LerNCartao = value;
            }
        }

        public AccessTypes Sentido
        {
            get
            {
                return (AccessTypes)base.Sentido;
            }
            set
            {
                base.Sentido = (int)value;
            }
        }
        public int SentidoAsInt
        {
            get
            {
                return base.Sentido;
            }
            set
            {
                base.Sentido = value;
            }
        }

        public CanCardTypes Modelo
        {
            get
            {
                return (CanCardTypes)base.Modelo;
            }
            set
            {
                base.Modelo = (int)value;
            }
        }
        public int ModeloAsInt
        {
            get
            {
                return base.Modelo;
            }
            set
            {
                base.Modelo = value;
            }
        }

        public CanCardModes Modo
        {
            get
            {
                return (CanCardModes)base.Modo;
            }
            set
            {
                base.Modo = (int)value;
            }
        }
        public int ModoAsInt
        {
            get
            {
                return base.Modo;
            }
            set
            {
                base.Modo = value;
            }
        }

        public AcessoPontoList AcessoPontos
        {
            get
            {
                return GetAcessoPontos();
            }
        }
        public AcessoPontoList GetAcessoPontos()
        {
            // Built from this card on first read and reused afterwards.
            if (_AcessoPontos == null) _AcessoPontos = new AcessoPontoList(this);
            return _AcessoPontos;
        }
        private AcessoPontoList _AcessoPontos;

        public string GetAcessoPonto()
        {
            string res = "";
            // Joins access point names with commas, so points named A and B give "A,B", and no
            // points give an empty string.
            if (AcessoPontos.Count == 0) return res;
            for (int t = 0; t < AcessoPontos.Count; t++)
            {
                if (res != "") res += ",";
                res += AcessoPontos[t].Nome;
            }
            return res;
        }

        public long refSala
        {
            get
            {
                // Only room modes expose a room reference and other modes report 0, while the
                // setter writes to the room terminal in any mode.
                if (Modo == CanCardModes.Acesso_Sala || Modo == CanCardModes.Acesso_Sala_RFID) return SalaTerminal.refSala;
                return 0;
            }
            set
            {
                SalaTerminal.refSala = value;
            }
        }

        public Sala Sala
        {
            get
            {
                return GetSala();
            }
        }
        public Sala GetSala()
        {
            // A null result is not cached, so the lookup runs again on each read until a room is
            // found.
            if (_Sala == null) _Sala = Sala.GetByCan(this);
            return _Sala;
        }
        private Sala _Sala;

        public string SalaNome
        {
            get
            {
                if (Sala != null) return Sala.Nome;
                return "";
            }
        }

        public string NomeLocal
        {
            get
            {
                // Location text by mode: access points for portaria and full access, the canteen
                // name for canteen modes, the room name for room modes, and empty for anything
                // else.
                switch (Modo)
                {
                    case CanCardModes.Acesso_Total_RFID:
                    case CanCardModes.Portaria:
                        return GetAcessoPonto();
                    case CanCardModes.Refeitorio_RFID:
                    case CanCardModes.Refeitorio:
                        return GetRefeitorio();
                    case CanCardModes.Acesso_Sala_RFID:
                    case CanCardModes.Acesso_Sala:
                        return this.SalaNome;
                    default:
                        return "";
                }
            }
        }

        public SalaTerminal SalaTerminal
        {
            get
            {
                if (_SalaTerminal != null) return _SalaTerminal;
                // Uses the first room terminal for this card; when there is none, a new empty one
                // is kept so refSala can be set on it.
                SalaTerminalList list = new SalaTerminalList();
                list.SelectByCan(this.ID);
                if (list.Count > 0)
                    _SalaTerminal = list[0];
                else _SalaTerminal = new SalaTerminal();
                return _SalaTerminal;
            }
            set
            {
                _SalaTerminal = value;
            }
        }
        private SalaTerminal _SalaTerminal;

        public AcessoTerminalList Terminais
        {
            get
            {
                return GetTerminais();
            }
        }
        public AcessoTerminalList GetTerminais()
        {
            if (_Terminais == null)
            {
                // Loaded once for this card's ID, and Refeitorio and RefeitorioNome read from this
                // cached list.
                _Terminais = new AcessoTerminalList(Sige3AppBase.Database);
                _Terminais.SelectRowByRedeCanCard(this.ID);
            }
            return _Terminais;
        }
        private AcessoTerminalList _Terminais;

        public Business.Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get
            {
                // Only the first terminal's canteen is used, and with no terminals there is no
                // canteen.
                if (Terminais.Count == 0) return null;
                return Terminais[0].Refeitorio;
            }
        }

        public string RefeitorioNome
        {
            get
            {
                if (Refeitorio == null) return "";
                return Refeitorio.Nome;
            }
        }
        public string GetRefeitorio()
        {
            if (Refeitorio == null) return "";
            return Refeitorio.Nome;
        }

        public AcessoTerminal AcessoTerminal
        {
            get
            {
                if (_AcessoTerminal != null) return _AcessoTerminal;
                // Kept apart from Terminais even though both query by this card's ID; with no
                // terminal found, a new one pointing at this card is kept so refAcessoPonto and
                // refRefeitorio can be set on it.
                AcessoTerminalList list = new AcessoTerminalList(Sige3AppBase.Database);
                list.SelectRowByRedeCanCard(this.ID);
                if (list.Count > 0)
                    _AcessoTerminal = list[0];
                else
                {
                    _AcessoTerminal = new AcessoTerminal(Sige3AppBase.Database);
                    _AcessoTerminal.refRedeCanCard = this.ID;
                }
                return _AcessoTerminal;
            }
            set
            {
                _AcessoTerminal = value;
            }
        }
        private AcessoTerminal _AcessoTerminal;

        public long refAcessoPonto
        {
            get
            {
                return AcessoTerminal.refAcessoPonto;
            }
            set
            {
                AcessoTerminal.refAcessoPonto = value;
            }
        }

        public long refRefeitorio
        {
            get
            {
                return AcessoTerminal.refRefeitorio;
            }
            set
            {
                AcessoTerminal.refRefeitorio = value;
            }
        }

        #endregion properities

        #region metodos

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares every cached list and related object
        /// with the original.
        /// </summary>
        public RedeCanCard Clone()
        {
            return (RedeCanCard)this.MemberwiseClone();
        }

        public bool Equals(RedeCanCard obj)
        {
            // Compares by ID only, so separate instances of the same row are equal.
            if (obj == null) return false;
            return obj.ID == ID;
        }
        
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ErroNome:
                    return MioResources.Tem_de_inserir_um_nome;
                case Errors.ErroCardID:
                    return MioResources.Tem_de_inserir_o_nº_da_placa_can;
                case Errors.ErroRedeCan:
                    return MioResources.Tem_de_escolher_uma_rede_can;
                case Errors.ErroAcesso:
                    return MioResources.Tem_de_escolher_um_acesso;
                case Errors.LeituraCartaoNull:
                    return MioResources.Tem_de_escolher_o_Tipo_de_Leitura_de_Cartao;
                case Errors.ErroRefeitorio:
                    return MioResources.Tem_de_escolher_o_Refeitório;
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Each check runs only while NoError holds, so the first failing field decides the
            // error, in this order: name, card number, network, reading type.
            if (NoError && (Nome.Length == 0)) Error = Errors.ErroNome;
            if (NoError && (CardID.ToString().Length == 0)) Error = Errors.ErroCardID;
            if (NoError && (refRedeCan == 0)) Error = Errors.ErroRedeCan;
            if (NoError && (LerNCartao == TipoLeituraCartoes.empty)) Error = Errors.LeituraCartaoNull;

            return NoError;
        }


        public override bool Delete()
        {
            // Terminals are deleted only after the card's own delete succeeds; if it fails, the
            // terminals are kept and false is returned.
            bool ok = base.Delete();

            if (ok)
            {
                Business.ControloAcessos.AcessoTerminalList.DeleteByPlanaCan(ID);
            }
            return ok;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static RedeCanCard GetByID(Sige3Database db, long ID)
        {
            RedeCanCard plana = new RedeCanCard(db);           

            // Returns null when no row with this ID can be selected.
            if (!plana.Select(ID)) return null;

            return plana;
        }
        #endregion metodos

        #region IMioDBEntity

        public override IDBEntityListBase GetListInstance()
        {
            return new RedeCanCardList(Database);
        }
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        #endregion IMioDB
    }
}
