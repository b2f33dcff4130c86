/*
 * Represents an AcessoPonto with its related data: the local, the time profile, groups, rule
 * profiles, terminals, elevator, door and biometric terminal, each loaded on first access and
 * cached in a field. Setting refAcessoLocal or refAcessoRegraTimeProfile drops the matching cache
 * so the next read reloads it. CanUpdate and CanDelete store the first failing check in Error.
 * Delete marks the point deleted and then marks its groups, terminals and rule profiles deleted.
 * CarregarObjetoBD loads the stored copy of this point, and RegistarBiometria hands that copy and
 * the current object to RegistoTerminalTransferHelper.
 */
using System;


using QuabeLor;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;

using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Acessos;
using QuabeLor.Applications;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo(new string[] { "deleted", "Tipo" })]
    public class AcessoPonto : tblAcessoPonto
    {
        public Errors Error;

        // Caches for related objects. The setters clear _Local and _PerfilHorario, CanUpdate
        // clears _Terminais, _grupos and _Profiles, and nothing in this class clears the others.
        BTerminal _bioterminal;
        AcessoRegraProfilesList _Profiles;
        AcessoLocal _Local;
        AcessoRegraTimeProfile _PerfilHorario;
        AcessoPontoGruposList _grupos;
        AcessoTerminalList _Terminais;
        AcessoPontoElevador _elevador;
        AcessoPontoPorta _porta;
        // Copy of this point as stored in the database, filled by CarregarObjetoBD and read by
        // RegistarBiometria.
        AcessoPonto acessoPontoDB;

        // A new point starts not deleted, with an empty Nome, Tipo set to Geral, UPD set to the
        // current time, and USR and PC set to zero.
        public AcessoPonto(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;

            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Tipo = AcessoPontoTipos.Geral;
        }

        // Hides the base's integer Tipo behind the AcessoPontoTipos enum; TipoAsInt exposes the
        // raw value.
        public new AcessoPontoTipos Tipo
        {
            get { return (AcessoPontoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public BTerminal BioTerminal
        {
            get
            {
                // A null result is not cached, so later reads query again. This lookup uses
                // Sige3AppBase.Database rather than this point's Database.
                if (_bioterminal != null) return _bioterminal;

                _bioterminal = BTerminalList.GetByAcessoPonto(Sige3AppBase.Database, this);

                return _bioterminal;
            }
        }

        public AcessoRegraProfilesList Profiles
        {
            get { return GetProfiles(); }
        }

        public AcessoRegraProfilesList GetProfiles()
        {
            // Built once from this point and then reused; CanUpdate clears it when the point is
            // marked deleted.
            if (_Profiles == null) _Profiles = new AcessoRegraProfilesList(this);
            return _Profiles;
        }

        public AcessoLocal Local
        {
            get { return GetLocal(); }
            set { SetLocal(value); }
        }

        AcessoLocal GetLocal()
        {
            if (_Local == null) _Local = AcessoLocal.GetByID(Database, refAcessoLocal);
            return _Local;
        }
        void SetLocal(AcessoLocal value)
        {
            // A null local stores 0. The write goes through the refAcessoLocal override, which
            // also empties the cache.
            if (value == null) refAcessoLocal = 0;
            else refAcessoLocal = value.ID;
        }

        public override long refAcessoLocal
        {
            get { return base.refAcessoLocal; }
            set 
            {
                base.refAcessoLocal = value;
                // Dropping the cached local makes the next Local read fetch the local that matches
                // the new ID.
                _Local = null; 
            }
        }

        public string LocalNome
        {
            get
            {
                if (Local == null) return "";
                return Local.Nome;
            }
        }

        public AcessoRegraTimeProfile PerfilHorario
        {
            get { return GetPerfilHorario(); }
            set { SetPerfilHorario(value); }
        }

        AcessoRegraTimeProfile GetPerfilHorario()
        {
            if (_PerfilHorario == null) 
                _PerfilHorario = AcessoRegraTimeProfile.GetByID(Database, refAcessoRegraTimeProfile);
            return _PerfilHorario;
        }
        void SetPerfilHorario(AcessoRegraTimeProfile value)
        {
            if (value == null) refAcessoRegraTimeProfile = 0;
            else refAcessoRegraTimeProfile = value.ID;
        }

        public override long refAcessoRegraTimeProfile
        {
            get { return base.refAcessoRegraTimeProfile; }
            set
            {
                base.refAcessoRegraTimeProfile = value;
                // Same cache reset as refAcessoLocal, applied to the time profile.
                _PerfilHorario = null;
            }
        }
        public string PerfilHorarioNome
        {
            get
            {
                if (PerfilHorario == null) return "";
                return PerfilHorario.Nome;
            }
        }

        public AcessoPontoGruposList Grupos
        {
            get { return GetGrupos(); }
        }

        AcessoPontoGruposList GetGrupos()
        {
            if (_grupos == null) _grupos = new AcessoPontoGruposList(this);
            return _grupos;
        }

        public AcessoTerminalList Terminais
        {
            get { return GetTerminais(); }
        }

        AcessoTerminalList GetTerminais()
        {
            if (_Terminais == null) _Terminais = new AcessoTerminalList(this);
            return _Terminais;
        }

        public long TerminalID
        {
            get
            {
                // Derived by adding one to ID; for example, an ID of 7 gives 8.
                return ID + 1;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoPontoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        public new AcessoPonto Clone()
        {
            // Shallow copy: the clone shares every cached related object and list with this point.
            return (AcessoPonto)MemberwiseClone();
        }

        //
        // Elevators
        //
        public AcessoPontoElevador Elevador
        {
            get
            {
                if (_elevador != null) return _elevador;

                _elevador = AcessoPontoElevador.GetByAcessoPonto(this);
                return _elevador;
            }
        }

        //
        // Portas
        //
        public AcessoPontoPorta Porta
        {
            get
            {
                if (_porta != null) return _porta;

                _porta = AcessoPontoPorta.GetByAcessoPonto(this);
                return _porta;
            }
        }

        //
        // Errors
        //
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.TerminaisNotNull:
                    return Strings.MioResources.Tem_terminais_em_aberto;
                case Errors.GruposNotNull:
                    return Strings.MioResources.Tem_grupos_com_este_ponto_de_acesso;
                case Errors.ProfilesNotNull:
                    return Strings.MioResources.Tem_regras_com_este_ponto_de_acesso;
                case Errors.HorarioFuncionamentoNull:
                    return Strings.MioResources.Tem_de_escolher_um_horario_de_funcionamento;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #region Check

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Each check runs only while no earlier one has failed, so Error holds the first
            // problem. An empty Nome is therefore reported before a missing time profile.
            if (NoError && Nome.Length == 0) Error = Errors.NomeNull;

            if (NoError && PerfilHorario == null) Error = Errors.HorarioFuncionamentoNull;

            // For a point marked deleted, the cached Terminais, Grupos and Profiles are cleared so
            // that CanDelete counts fresh lists, and its result decides NoError.
            if (NoError && deleted == Deleteds.Deleted)
            {
                _Terminais = null;
                _grupos = null;
                _Profiles = null;

                CanDelete();
            }

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            // Deletion is refused while a biometric terminal, any group or any rule profile still
            // refers to this point, checked in that order.
            if (NoError && BioTerminal != null) Error = Errors.TerminaisNotNull;

            if (NoError && Grupos.Count > 0) Error = Errors.GruposNotNull;

            if (NoError && Profiles.Count > 0) Error = Errors.ProfilesNotNull;

            return NoError;
        }

        #endregion

        public enum Errors
        {
            none,
            NomeNull,
            TerminaisNotNull,
            GruposNotNull,
            ProfilesNotNull,
            HorarioFuncionamentoNull
        }

        public static AcessoPonto Select(Sige3Database db, long ID)
        {
            // A null database falls back to the application database, and a missing row yields
            // null.
            if (db == null) db = Sige3AppBase.Database;
            AcessoPonto p = new AcessoPonto(db);

            if (p.Select(ID) == false)
                return null;

            return p;
        }

        internal bool VerificaHorarioFuncionamento(DateTime dt)
        {
            // A point without a time profile is treated as closed at every time.
            if (PerfilHorario == null) 
            {
                return false;
            }
            else if (PerfilHorario.VerificaHorarioFuncionamento(dt)) return true;

            return false;
        }

        // The deleted flag is set before base.Delete runs. Groups, terminals and rule profiles are
        // marked only if that call succeeds, and their Update results are not checked.
        public override bool Delete()
        {
            deleted = Deleteds.Deleted;

            bool res = false;
            res = base.Delete();

            if (res == true)
            {
                DeleteinGrupos();
                DeleteinTerminal();
                DeleteinProfiles();
            }
    
            return res;
        }

        //
        // Apagar nas referentes
        //

        public void DeleteinGrupos()
        {
            // Builds a new list instead of reusing the cached Grupos.
            AcessoPontoGruposList aplist = new AcessoPontoGruposList(this);
            for (int i = 0; i < aplist.Count; i++)
            {
                aplist[i].deleted = Deleteds.Deleted;
                aplist[i].Update();
            }
        }
        public void DeleteinTerminal()
        {
            AcessoTerminalList aplist = new AcessoTerminalList(this);
            for (int i = 0; i < aplist.Count; i++)
            {
                aplist[i].deleted = Deleteds.Deleted;
                aplist[i].Update();
            }
        }
        public void DeleteinProfiles()
        {
            AcessoRegraProfilesList aplist = new AcessoRegraProfilesList(this);
            for (int i = 0; i < aplist.Count; i++)
            {
                aplist[i].deleted = Deleteds.Deleted;
                aplist[i].Update();
            }
        }

        // Loads every point of the given local and returns the first whose Nome equals nome
        // exactly (case-sensitive ordinal comparison), or null if none does.
        internal static AcessoPonto GetByName(string nome, long localid)
        {
            AcessoPontoList apl = new AcessoPontoList(Sige3AppBase.Database);

            apl.SelectRowByAcessoLocal(localid);

            for (int i = 0; i < apl.Count; i++)
            {
                if (apl[i].Nome == nome) return apl[i];
            }

            return null;
        }

        internal void ClearTerminais()
        {
            Terminais.ClearTerminais();
        }

        // Only the first terminal is consulted. Its Ethernet board's Posto is used first, then the
        // Posto of its CAN board's network, and otherwise the result is null.
        public Posto GetPostoEnvio()
        {
            if (Terminais.Count == 0) return null;

            if(Terminais[0].PlacaEthernet != null) return Terminais[0].PlacaEthernet.Posto;

            if (Terminais[0].PlacaCan != null) return Terminais[0].PlacaCan.RedeCan.Posto;
            
            return null;
        }

        //
        // Biometria
        //

        protected override bool CarregarObjetoBD()
        {
            // Select returns null when the row is missing, which still counts as success here.
            // Only an exception returns false, after it is logged.
            try
            {
                acessoPontoDB = Select(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPonto | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            // Any exception from the helper is logged and reported as false instead of being
            // thrown.
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoPonto>(acessoPontoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPonto | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
}
