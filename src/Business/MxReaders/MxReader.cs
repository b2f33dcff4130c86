/*
 * Represents one reader terminal and ties it to the access, canteen, room and station records
 * stored against its ID. Most navigation properties load their rows on first read and keep them in
 * private fields, so later reads reuse the same objects. Edits through refAcessoPonto,
 * refRefeitorio and refSala go into the cached AcessoTerminal and SalaTerminal rows, which are
 * saved separately. CanUpdate validates name and IP before saving. Insert and Update report each
 * successful write to TerminaisCom, and Delete then calls AcessoTerminalList.DeleteByPlanaEthernet
 * with the reader ID.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Types.Enums;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Licences;
using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Data;
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Biometria;

namespace QuabeLor.Business.MxReaders
{
    public partial class MxReader : tblMxReader
    {
        /// <summary>
        /// Built lazily from this reader by GetAcessoPontos; ClearPointers resets it.
        /// </summary>
        private QuabeLor.Business.ControloAcessos.AcessoPontoList _AcessoPontos;
        private QuabeLor.Business.ControloAcessos.AcessoPonto _AcessoPontoDefault;
        private QuabeLor.Business.ControloAcessos.AcessoLocal _AcessoLocal;
        /// <summary>
        /// Loaded separately from _AcessoTerminal, though both query AcessoTerminalList by this
        /// reader's ID, so the two can hold different objects for the same row.
        /// </summary>
        private QuabeLor.Business.ControloAcessos.AcessoTerminalList _Terminais;
        private QuabeLor.Business.ControloAcessos.AcessoTerminal _AcessoTerminal;
        private SalaTerminal _SalaTerminal;

        //revista
        public MxReader.Errors Error;

        /// <summary>
        /// Sets fixed defaults for the audit columns (deleted, UPD, USR, PC) and for IP and Porto
        /// before any Select fills them.
        /// </summary>
        public MxReader(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            //Heranca
            this.deleted = 0;
            this.UPD = System.DateTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.IP = "";
            this.Porto = 0;
        }


        public QuabeLor.Business.Config.RedeSIGE.Postos.PostoList PostosAcessos
        {
            get
            {
                return GetPostoAcessosList();
            }
        }

        /// <summary>
        /// Queried once; a loaded list, even an empty one, stays cached for the life of this
        /// object.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList GetPostoAcessosList()
        {
            if (_postosacessos != null)
                return _postosacessos;

            _postosacessos = new QuabeLor.Business.Config.RedeSIGE.Postos.PostoList(Sige3AppBase.Database);
            _postosacessos.SelectClientesAcessosMxReader(this);

            return _postosacessos;
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.PostoList PostosRefeitorio
        {
            get
            {
                return GetPostoRefeitorioList();
            }
        }

        /// <summary>
        /// Same caching as GetPostoAcessosList, filled by the canteen selection instead.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.PostoList GetPostoRefeitorioList()
        {
            if (_postosrefeitorio != null)
                return _postosrefeitorio;

            _postosrefeitorio = new QuabeLor.Business.Config.RedeSIGE.Postos.PostoList(Sige3AppBase.Database);
            _postosrefeitorio.SelectClientesRefeitoriosMxReader(this);

            return _postosrefeitorio;
        }

        public QuabeLor.Business.ControloAcessos.AcessoPontoList AcessoPontos
        {
            get
            {
                return GetAcessoPontos();
            }
        }

        public QuabeLor.Business.ControloAcessos.AcessoPontoList GetAcessoPontos()
        {
            if (_AcessoPontos == null)
                _AcessoPontos = new QuabeLor.Business.ControloAcessos.AcessoPontoList(this);

            return _AcessoPontos;
        }

        public QuabeLor.Business.ControloAcessos.AcessoPonto AcessoPontoDefalut
        {
            get
            {
                return GetAcessoPontoDefalut();
            }
        }

        /// <summary>
        /// Takes the first access point and caches it. When the list is empty the field stays null,
        /// and later calls look again in the cached AcessoPontos list, which is not reloaded.
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoPonto GetAcessoPontoDefalut()
        {
 
            if (this._AcessoPontoDefault == null && AcessoPontos.Count > 0)
            {
                _AcessoPontoDefault = AcessoPontos[0];
            }
            return _AcessoPontoDefault;
        }

        public string AcessoPontoNome
        {
            get
            {
                if (AcessoPontoDefalut == null)
                    return "";


                return AcessoPontoDefalut.Nome;
            }
        }




        public QuabeLor.Business.ControloAcessos.AcessoLocal AcessoLocal
        {
            get
            {
                return GetAcessoLocal();
            }
        }

        /// <summary>
        /// The local is that of the first access point; like the default point, it stays null while
        /// AcessoPontos is empty.
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoLocal GetAcessoLocal()
        {
            if (_AcessoLocal == null)
            {
                if (AcessoPontos.Count > 0)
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
                // The null check goes through AcessoLocal, but the name is read from
                // AcessoPontos[0]; both rely on the same first point.
                if (AcessoLocal != null)
                    return AcessoPontos[0].LocalNome;
                return "";
            }
        }




        public QuabeLor.Business.ControloAcessos.AcessoTerminalList Terminais
        {
            get {
                return GetTerminais();
            }
        }

        /// <summary>
        /// The query by this reader's ID runs once; its result, even if empty, is reused for the
        /// life of the object.
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoTerminalList GetTerminais()
        {
            
            if (_Terminais == null)
            {
                _Terminais = new QuabeLor.Business.ControloAcessos.AcessoTerminalList(Sige3AppBase.Database);

                _Terminais.SelectRowByMxReader(this.ID);
                
            }
 
            return _Terminais;
        }

        public QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get
            {
                // Only the first terminal's canteen counts; with no terminals there is no canteen
                // and RefeitorioNome returns an empty string.
                if (Terminais.Count > 0)
                    return Terminais[0].Refeitorio;
                return null;
            }
        }


        public string RefeitorioNome
        {
            get
            {
                if (Refeitorio == null)
                    return "";


                return Refeitorio.Nome;
            }


        }
        /// <summary>
        /// Typed view of the stored integer. ModoAsInt gives the raw value of the same column,
        /// which is used where modes are compared as numbers, e.g. MxReaderList.FilterByModo.
        /// </summary>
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



        public AccessTypes TipoAccesso
        {
            get { return (AccessTypes)base.TipoAccesso; }
            set { base.TipoAccesso = (int)value; }
        }

        public int TipoAccessoAsInt
        {
            get { return base.TipoAccesso; }
            set { base.TipoAccesso = value; }
        }

        public QuabeLor.Business.ControloAcessos.AcessoTerminal AcessoTerminal
        {
            get {
                
                // Once a row is set, by this getter or by the setter, it is returned without
                // querying again.
                if (_AcessoTerminal != null)
                    return _AcessoTerminal;


                QuabeLor.Business.ControloAcessos.AcessoTerminalList terms = new QuabeLor.Business.ControloAcessos.AcessoTerminalList(Sige3AppBase.Database);
                terms.SelectRowByMxReader(this.ID);

                // With no stored row, a new unsaved AcessoTerminal is cached, so refAcessoPonto
                // and refRefeitorio can be read and written without a null check; writes stay in
                // that row until it is saved.
                if (terms.Count == 0)
                    _AcessoTerminal = new QuabeLor.Business.ControloAcessos.AcessoTerminal(Sige3AppBase.Database);
                else
                    _AcessoTerminal = terms[0];
                return _AcessoTerminal;
                                }
            set { _AcessoTerminal = value; }
        }

        public SalaTerminal SalaTerminal {
            get {
                if (_SalaTerminal != null)
                    return _SalaTerminal;


                SalaTerminalList terms = new SalaTerminalList();
                terms.SelectByrefMxReader(this.ID);

                // Same pattern as AcessoTerminal: an empty query yields a new unsaved
                // SalaTerminal, which refSala writes into.
                if (terms.Count == 0)
                    _SalaTerminal = new SalaTerminal();
                else
                    _SalaTerminal = terms[0];
                return _SalaTerminal; ;
            }
            set { _SalaTerminal = value; }
        }



        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                {
                    // Loaded once by refPosto and cached whatever Select returned, so a failed
                    // lookup yields an unloaded Posto rather than null; a later change to refPosto
                    // does not reload it.
                    if ((object)_posto != null)
                    {
                        return _posto;
                    }
                }
                _posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Sige3AppBase.Database);
                _posto.Select(this.refPosto);
                return _posto;
            }
        }




        public MxReaderTypes Tipo
        {
            get { return (MxReaderTypes)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Stored on the AcessoTerminal row, not on the reader, so reading it may trigger the query
        /// in AcessoTerminal.
        /// </summary>
        public long refAcessoPonto
        {
            get { return AcessoTerminal.refAcessoPonto; }
            set { AcessoTerminal.refAcessoPonto = value; }
        }
       

        public long refSala
        {
            get {
                // Reports a room only in Sala or SalaMovimento mode, so a reader in another mode
                // with a linked room reads 0. The setter writes regardless of mode, and GetSalaID
                // ignores the mode.
                if (this.Modo == CanCardModes.Sala || this.Modo == CanCardModes.SalaMovimento)
                    return this.SalaTerminal.refSala;

                return 0;
            }
            set {
                this.SalaTerminal.refSala = value;            
            }
        }

        public long refRefeitorio
        {
            get {
                return AcessoTerminal.refRefeitorio;
                
            }
            set { AcessoTerminal.refRefeitorio = value; }
        }
        

        public MxReader Clone()
        {
            // Shallow copy: cached lookups such as AcessoTerminal and SalaTerminal are shared with
            // the original, so edits through the copy's ref properties change the same row
            // objects.
            return (MxReader)this.MemberwiseClone();
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #region Private procedures

        /// <summary>
        /// Only the access-point list is reset here; the other cached lookups keep their objects.
        /// </summary>
        protected override void ClearPointers()
        {
            _AcessoPontos = null;
        }

        #endregion

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new MxReaderList(Database);
        }

        #region revista

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Maps each error code to its resource text; none and any unmapped value give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(MxReader.Errors error)
        {
            switch (error)
            {

                case Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.Tem_de_preencher_o_nome;
                case Errors.InvalidIp:
                    return QuabeLor.Strings.MioResources.IPInvalido;
                case Errors.LicencaFail:
                    return QuabeLor.Strings.MioResources.A_licenca_nao_permite_introduzir_terminais;
                case Errors.IPRepetido:
                    return QuabeLor.Strings.MioResources.O_endereco_IP_ja_esta_repetido;

                default: return "";
            }
        }

        public override bool NoError
        {
            get { return (this.Error == MxReader.Errors.none); }
        }

        /// <summary>
        /// Error is reset first so an earlier failure does not stick. Each later check runs only
        /// while NoError holds, so only the first failure is kept: an empty name together with an
        /// invalid IP reports NomeNull. Nome is read through Length, so it must not be null.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = MxReader.Errors.none;
            

            if (NoError && (this.Nome.Length == 0))
                Error = MxReader.Errors.NomeNull;

            if (NoError && !QuabeLor.Data.Validate.IsMachineIP(IP))
                this.Error = MxReader.Errors.InvalidIp;

            if (NoError && IPExiste()) {
                this.Error = MxReader.Errors.IPRepetido;                
            }            

            return NoError;
        }

        /// <summary>
        /// Loads every reader and compares IP strings exactly. The reader's own ID is excluded, so
        /// re-saving an existing reader with its current IP passes.
        /// </summary>
        private bool IPExiste() {
            MxReaderList terms = new MxReaderList(Sige3AppBase.Database);
            terms.SelectAll();
            for (int i = 0; i < terms.Count; i++) {
                if (terms[i].IP == IP && (terms[i].ID != ID))
                    return true;
                
            }
            return false;
        }


        /// <summary>
        /// numero is the licensed reader count for the station. Zero allows none, fewer stored
        /// readers than numero allows one more, and more than numero refuses. An equal count allows
        /// only a reader already among them: with numero 2 and two stored readers, editing one
        /// passes and a new reader fails.
        /// </summary>
        private bool CheckTerminalLicenca(int numero)
        {
            if (numero == 0)
                return false;

            MxReaderList terms = new MxReaderList(Sige3AppBase.Database);
            terms.SelectRowByPosto(this.refPosto);

            if (terms.Count < numero)
                return true;


            if (terms.Count > numero)
                return false;


            if (terms.Count == numero)
            {
                for (int i = 0; i < terms.Count; i++)
                {
                    if (terms[i].ID == this.ID)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletion is never blocked; Error is only reset.
        /// </summary>
        public override bool CanDelete()
        {
            Error = MxReader.Errors.none;
            return NoError;
        }

        /// <summary>
        /// Soft-deletes every terminal row linked to this reader by setting deleted and saving each
        /// row in turn; the cached _Terminais and _AcessoTerminal are not refreshed.
        /// </summary>
        public void DeleteTerminais()
        {
            AcessoTerminalList ts = new AcessoTerminalList(Sige3AppBase.Database);
            ts.SelectRowByMxReader(this.ID);

            for (int i = 0; i < ts.Count; i++)
            {
                ts[i].deleted = QuabeLor.Data.Deleteds.Deleted;
                ts[i].Update();
            }


        }

        public override long Insert()
        {
            // base.Insert returns the new ID. Only a positive ID counts as success and triggers
            // TerminaisCom.Grava for this reader as an MXreader terminal.
            long id = base.Insert();

            if (id > 0)
                TerminaisCom.Grava(id, TerminalTipos.MXreader);

            return id;
            
        }

        public override bool Update()
        {
            // TerminaisCom.Grava runs only when the base update reports success.
            bool state = base.Update();
            if (state)                            
                TerminaisCom.Grava(this.ID, TerminalTipos.MXreader);

            return state;
        }

        public override bool Delete()
        {
            // The linked terminal rows are handled only after the reader delete succeeds.
            bool state = base.Delete();
            if (state)
            {

                AcessoTerminalList.DeleteByPlanaEthernet(ID);
            }
            return state;


        }


    



        /// <summary>
        /// Returns null when no row has this ID, unlike MxReaderTransfer.GetByID.
        /// </summary>
        public static MxReader GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
        {
            MxReader item = new MxReader(db);

            if (!item.Select(ID))
                return null;

            return item;
        }



        #endregion


        /// <summary>
        /// Takes the semaphore state from the first access point's local: no local, or no occupancy
        /// control, gives SemAlteracao. Otherwise the local's Lotacao is compared with what
        /// GetLotacao returns for that local's rgLotacao rows. Capacity 50 against 49 gives
        /// DesligaVermelho; against 50 or more it gives LigaVermelho.
        /// </summary>
        public SemaforoTipos CheckOcupacao()
        {
            if (this.AcessoLocal == null)
                return SemaforoTipos.SemAlteracao;

            if (!this.AcessoLocal.ControlaLotacao)
                return SemaforoTipos.SemAlteracao;


            rgLotacaoList lista = new rgLotacaoList(Sige3AppBase.Database);
            lista.SelectByLocal(this.AcessoLocal.ID);

            if (this.AcessoLocal.Lotacao > lista.GetLotacao())
            {
                return SemaforoTipos.DesligaVermelho;
            }

            else
                    return SemaforoTipos.LigaVermelho;
            
        }

        /// <summary>
        /// Queries the room link on every call, bypassing the SalaTerminal cache and the mode check
        /// in refSala; returns 0 when there is no link.
        /// </summary>
        public long GetSalaID()
        {
            SalaTerminalList list = new SalaTerminalList();
            list.SelectByrefMxReader(this.ID);

            if (list.Count == 0)
                return 0;

            return list[0].refSala;
            
        }
        /// <summary>
        /// IPRepetido has no explicit value and so is 4.
        /// </summary>
        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            LicencaFail = 2,
            InvalidIp = 3,
            IPRepetido

        }

        public string Serial { get; set; }
    }
}
