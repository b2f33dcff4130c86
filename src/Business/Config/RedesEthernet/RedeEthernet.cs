/*
 * Models one Ethernet terminal configuration and the companion rows saved with it. An
 * AcessoTerminal links it to an access point or refeitorio, and a SalaTerminal links it to a sala.
 * Related data is mostly loaded lazily through Sige3AppBase.Database and cached in private fields,
 * and refAcessoPonto, refRefeitorio and refSala read and write those cached companions. Insert and
 * Update first save this row, then save or delete each companion depending on whether it still
 * points anywhere, and finally call TerminaisCom.Grava with the row's ID. CanUpdate sets Error and
 * must run before NoError or ErrorMsg are used.
 */
using System;
using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Business.MxReaders;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Config.RedesEthernet
{
    public class RedeEthernet : corRedeEthernet
    {
        /// <summary>
        /// Caches filled on first read and kept for the object's lifetime. ClearPointers does not
        /// reset them.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList _postosrefeitorio;
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList _postosacessos;
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region Não Colunas
        public enum Errors
        {
            none,
            NomeNull,
            LicencaFail,
            InvalidIp,
            IPRepetido,
        }
        private SalaTerminal _SalaTerminal;
        public SalaTerminal SalaTerminal
        {
            get
            {
                // Cached once found or created, so the refSala setter edits this same object and a
                // later Insert or Update saves it. With no linked row, a new unsaved SalaTerminal
                // is used, and its refSala decides at save time whether it is stored.
                if (_SalaTerminal != null) return _SalaTerminal;
                SalaTerminalList list = new SalaTerminalList();
                list.SelectByrefEthernet(this.ID);
                if (list.Count > 0) _SalaTerminal = list[0];
                else _SalaTerminal = new SalaTerminal();
                return _SalaTerminal;
            }
            set
            {
                _SalaTerminal = value;
            }
        }
        public long refSala
        {
            get
            {
                // The sala applies only in the two Princial modes. In any other mode the getter
                // reports 0 even if a SalaTerminal row holds a sala, while the setter writes
                // regardless of mode.
                if (Modo == CanCardModes.Princial_Externo || Modo == CanCardModes.Princial_Interno)
                {
                    return this.SalaTerminal.refSala;
                }
                return 0;
            }
            set
            {
                this.SalaTerminal.refSala = value;
            }
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.PostoList PostosAcessos
        {
            get { return GetPostoAcessosList(); }
        }
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList GetPostoAcessosList()
        {
            if (_postosacessos != null) return _postosacessos;
            _postosacessos = new QuabeLor.Business.Config.RedeSIGE.Postos.PostoList(Sige3AppBase.Database);
            // The posto query receives this whole object, not just its ID.
            _postosacessos.SelectClientesAcessosETHERNET(this);
            return _postosacessos;
        }
        public QuabeLor.Business.Config.RedeSIGE.Postos.PostoList PostosRefeitorio
        {
            get { return GetPostoRefeitorioList(); }
        }
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList GetPostoRefeitorioList()
        {
            if (_postosrefeitorio != null) return _postosrefeitorio;
            _postosrefeitorio = new QuabeLor.Business.Config.RedeSIGE.Postos.PostoList(Sige3AppBase.Database);
            _postosrefeitorio.SelectClientesRefeitoriosETHERNET(this);
            return _postosrefeitorio;
        }
      
        public TipoLeituraCartoes LerNCartao
        {
            // Enum view of the same column that LerNCartaoAsInt exposes raw. The cast accepts any
            // stored number.
            get { return (TipoLeituraCartoes)base.LerNCartao; }
            set { base.LerNCartao = (int)value; }
        }
        public int LerNCartaoAsInt
        {
            get { return base.LerNCartao; }
            set { base.LerNCartao = value; }
        }

        private AcessoPontoList _AcessoPontos;
        public AcessoPontoList AcessoPontos
        {
            get { return GetAcessoPontos(); } 
        }
        public AcessoPontoList GetAcessoPontos()
        {
            // The list is built from this object and cached until ClearPointers resets it.
            if (_AcessoPontos == null)
                _AcessoPontos = new AcessoPontoList(this);
            return _AcessoPontos;
        }

        
        private AcessoPonto _AcessoPontoDefault;
        public AcessoPonto AcessoPontoDefalut
        {
            get { return GetAcessoPontoDefalut(); } 
        }
        public AcessoPonto GetAcessoPontoDefalut()
        {
            // Only a found point is cached. With no points the result stays null, and the list is
            // checked again on the next call.
            if (this._AcessoPontoDefault == null && this.AcessoPontos.Count > 0)
            {
                this._AcessoPontoDefault = this.AcessoPontos[0];
            }
            return _AcessoPontoDefault;
        }
       

        public string AcessoPontoNome
        {
            get
            {
                if (this.AcessoPontoDefalut == null)
                    return "";
                return this.AcessoPontoDefalut.Nome;
            }
        }

        private AcessoLocal _AcessoLocal;
        public AcessoLocal AcessoLocal
        {
            get { return GetAcessoLocal(); }
        }
        public AcessoLocal GetAcessoLocal()
        {
            // Takes the Local of the first access point and caches it. If there are no points, or
            // that Local is null, nothing is cached and the next call looks again.
            if (_AcessoLocal == null)
            {
                if (this.AcessoPontos.Count > 0)
                {
                    _AcessoLocal = this.AcessoPontos[0].Local;
                }
            }
           
            return _AcessoLocal;
        }

        public string AcessoLocalNome
        {
            get
            {
                if (this.AcessoLocal != null)
                {
                    // The name comes from the first point's LocalNome, not from the cached
                    // AcessoLocal object.
                    return this.AcessoPontos[0].LocalNome;
                }

                return "";
            }
        }


        private AcessoTerminalList _Terminais = null;
        public AcessoTerminalList Terminais
        {
            get { return GetTerminais(); }
        }
        public AcessoTerminalList GetTerminais()
        {
            // Terminals linked to this ID are queried once and cached. This cache is separate from
            // AcessoTerminal below, so the two can hold different instances of the same row.
            if (this._Terminais == null)
            {
                this._Terminais = new AcessoTerminalList(Sige3AppBase.Database);
                this._Terminais.SelectRowByRedeEthernet(this.ID);
            }
            return this._Terminais;
        }

        public QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get
            {
                // The refeitorio is the first terminal's, or null when no terminal is linked.
                if (this.Terminais.Count <= 0)
                {
                    return null;
                }
                return this.Terminais[0].Refeitorio;
            }
        }

        public string RefeitorioNome
        {
            get
            {
                if (this.Refeitorio == null)
                    return "";
                return this.Refeitorio.Nome;
            }
        }

        

        public CanCardModes Modo
        {
            get { return (CanCardModes)base.Modo; }
            set { base.Modo = (int)value; }
        }
        public int ModoAsInt
        {
            get { return base.Modo; }
            set { base.Modo = value; }
        }


        private AcessoTerminal _AcessoTerminal;
        public AcessoTerminal AcessoTerminal
        {
            get
            {
                // Uses the first terminal linked to this ID. With none, a new in-memory terminal
                // pointing at this ID is created and cached but not saved here; Insert or Update
                // later decide whether to store it.
                if (this._AcessoTerminal != null) return this._AcessoTerminal;
                AcessoTerminalList list = new AcessoTerminalList(Sige3AppBase.Database);
                list.SelectRowByRedeEthernet(this.ID);
                if (list.Count <= 0)
                {
                    this._AcessoTerminal = new AcessoTerminal(Sige3AppBase.Database);
                    this._AcessoTerminal.refRedeEthernet = this.ID;
                }
                else this._AcessoTerminal = list[0];
                return _AcessoTerminal;
            }
            set { this._AcessoTerminal = value; }
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                // Loaded once from refPosto and cached for the object's lifetime.
                if (_posto != null) return _posto;
                _posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Sige3AppBase.Database);
                _posto.Select(refPosto);
                return _posto;
            }
        }

        /// <summary>
        /// Pass-throughs to the cached AcessoTerminal. Setting either one before Insert or Update
        /// decides whether that terminal row is saved or deleted.
        /// </summary>
        public long refAcessoPonto
        {
            get { return this.AcessoTerminal.refAcessoPonto; }
            set { this.AcessoTerminal.refAcessoPonto = value; }
        }
        public long refRefeitorio
        {
            get { return this.AcessoTerminal.refRefeitorio; }
            set { this.AcessoTerminal.refRefeitorio = value; }
        }

        #endregion
        public RedesEthernet.RedeEthernet Clone()
        {
            // Shallow copy. The clone shares every cached companion object, so editing refSala or
            // refAcessoPonto on the clone also changes what the original would save.
            return (RedesEthernet.RedeEthernet)this.MemberwiseClone();
        }
        public RedeEthernet(Sige3Database db)
            : base(db)
        {
            // New rows start not deleted, with an empty IP, port 0 and AcessosMultiplos off.
            deleted = Deleteds.NotDeleted;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.IP = "";
            this.Porto = 0;
            this.AcessosMultiplos = false;
            LerNCartaoAsInt = 0;
            // The second assignment overrides the first, so a new row starts with LerNCartao at
            // -1000.
            LerNCartaoAsInt = -1000;
        }
        public override string DisplayName
        {
            get { return ""; }
        }
        protected override void ClearPointers()
        {
            // Resets only the access-point list. The other caches in this class stay loaded.
            this._AcessoPontos = null;
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new QuabeLor.Business.Config.RedesEthernet.RedeEthernetList(base.Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.Tem_de_preencher_o_nome;
                case Errors.InvalidIp:
                    return MioResources.IPInvalido;
                case Errors.LicencaFail:
                    return MioResources.A_licenca_nao_permite_introduzir_terminais;
                case Errors.IPRepetido:
                    return MioResources.O_endereco_IP_ja_esta_repetido;
                default:
                    return "";
            }
        }
        public Errors Error;


        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            // Each check is guarded by NoError, so the first failure is reported: first an empty
            // name, then the IP format via Validate.IsMachineIP, then a duplicate IP. Nome must
            // not be null, since its Length is read.
            Error = Errors.none;
            if (NoError && this.Nome.Length == 0) Error = Errors.NomeNull;
            if (NoError && !Validate.IsMachineIP(this.IP)) Error = Errors.InvalidIp;

            if (NoError && IPExiste()) Error = Errors.IPRepetido;
            return NoError;
        }

        private bool IPExiste()
        {
            // Loads every row and compares IP strings exactly, skipping this row's own ID so
            // re-saving an unchanged record passes. Example: if row 7 already holds an IP, saving
            // row 7 again passes, while saving row 9 with the same string fails.
            RedeEthernetList list = new RedeEthernetList(Sige3AppBase.Database);
            list.SelectAll();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IP == this.IP && list[i].ID != this.ID) return true;
            }
            return false;
        }

        private bool CheckTerminalLicenca(int numero)
        {
            if (numero == 0) return false;
            RedeEthernetList list = new RedeEthernetList(Sige3AppBase.Database);
            list.SelectRowByPosto(this.refPosto);
            if (list.Count < numero) return true;
            if (list.Count > numero) return false; // false - excedeu o limite
            if (list.Count == numero)
                for (int i = 0; i < list.Count; i++)
                    if (list[i].ID == this.ID) return true;
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public void DeleteTerminais()
        {
            // Marks each linked terminal deleted and saves it through Update, so the rows stay in
            // the table instead of being removed.
            AcessoTerminalList list = new AcessoTerminalList(Sige3AppBase.Database);
            list.SelectRowByRedeEthernet(this.ID);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].deleted = Deleteds.Deleted;
                list[i].Update();
            }
        }

        public override long Insert()
        {
            // The base row is inserted first because its new ID is needed to link the companions.
            // Nothing else runs when the insert returns 0 or less.
            long retval = base.Insert();
            if (retval > 0)
            {
                // A terminal that points at an access point or refeitorio is linked to the new ID
                // and saved. A terminal pointing at neither is deleted only if it already exists,
                // that is, if its ID is above 0.
                if (AcessoTerminal.refAcessoPonto > 0 || this.AcessoTerminal.refRefeitorio>0)
                {
                    this.AcessoTerminal.refRedeEthernet = retval;
                    this.AcessoTerminal.UpdateOrInsert();
                }
                else if (AcessoTerminal.ID > 0) this.AcessoTerminal.Delete();
                // The same rule applies to the sala link, keyed on refSala.
                if (this.SalaTerminal.refSala > 0)
                {
                    this.SalaTerminal.refEthernet = retval;
                    this.SalaTerminal.UpdateOrInsert();
                }
                else if (SalaTerminal.ID > 0) this.SalaTerminal.Delete();

                // Grava receives the new ID and the Ethernet terminal type, and only after a
                // successful insert.
                QuabeLor.Business.Acessos.TerminaisCom.Grava(retval, QuabeLor.Business.Acessos.TerminalTipos.Ethernet);
            }
            return retval;
        }
        public override bool Update()
        {
            // Mirrors Insert, but links the companions to the existing ID and runs only when the
            // base update succeeds.
            bool retval = base.Update();
            if (retval)
            {
                if (AcessoTerminal.refAcessoPonto > 0 ||this.AcessoTerminal.refRefeitorio>0)
                {
                    this.AcessoTerminal.refRedeEthernet = this.ID;
                    this.AcessoTerminal.UpdateOrInsert();
                }
                else if (AcessoTerminal.ID > 0) this.AcessoTerminal.Delete();
                if (this.SalaTerminal.refSala > 0)
                {
                    this.SalaTerminal.refEthernet = this.ID;
                    this.SalaTerminal.UpdateOrInsert();
                }
                else if (this.SalaTerminal.ID > 0) this.SalaTerminal.Delete();

                QuabeLor.Business.Acessos.TerminaisCom.Grava(this.ID, QuabeLor.Business.Acessos.TerminalTipos.Ethernet);
            }
            return retval;
        }

        public override bool Delete()
        {
            // Linked terminals are removed through DeleteByPlanaEthernet only after the base
            // delete succeeds.
            bool retval = base.Delete();

            if (retval)
            {
                QuabeLor.Business.ControloAcessos.AcessoTerminalList.DeleteByPlanaEthernet(this.ID);
            }

            return retval;
        }

        public static RedeEthernet GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            RedeEthernet obj = new RedeEthernet(db);
            // Returns null when no row with this ID is selected.
            if (!obj.Select(ID)) return null;
            return obj;
        }

        public SemaforoTipos CheckOcupacao()
        {
            // Without an access location, or when that location does not control capacity, the
            // signal is left unchanged.
            if (this.AcessoLocal == null) return SemaforoTipos.SemAlteracao;
            if (!this.AcessoLocal.ControlaLotacao) return SemaforoTipos.SemAlteracao;

            rgLotacaoList list = new rgLotacaoList(Sige3AppBase.Database);
            list.SelectByLocal(AcessoLocal.ID);
            // The red light goes off while the location's Lotacao exceeds the value from
            // GetLotacao, and goes on otherwise. Example: with Lotacao 50, GetLotacao 49 gives
            // DesligaVermelho and GetLotacao 50 gives LigaVermelho.
            if (AcessoLocal.Lotacao > list.GetLotacao())
                return SemaforoTipos.DesligaVermelho;
            else
                return SemaforoTipos.LigaVermelho;
        }

        public long GetSalaID()
        {
            // Queries afresh on every call and ignores both Modo and the cached SalaTerminal, so
            // it can differ from refSala. Returns 0 when no link exists.
            QuabeLor.Business.MxReaders.SalaTerminalList list = new QuabeLor.Business.MxReaders.SalaTerminalList();
            list.SelectByrefEthernet(this.ID);
            if (list.Count == 0) return 0;
            return list[0].refSala;
        }
    }
}
