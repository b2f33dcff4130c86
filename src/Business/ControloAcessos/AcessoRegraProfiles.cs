/*
 * Holds one access-rule profile row, which links a rule to a place and a time profile, plus a list
 * type for querying and bulk-saving such rows. The place can be a single access point, a point
 * group, a room or a room block. Each linked object is read lazily by its stored ID and cached.
 * Setting an object writes only its ID, and the overridden ref setters drop the matching cache so
 * the next read reloads it. Validation sets Error before saving. Deleting or soft-deleting a row
 * also removes its translation records.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// The attribute lists the deleted column and the point group, point and time profile reference
    /// columns.
    /// </summary>
    [BioInfo("deleted", "refAcessoPontoGrupo", "refAcessoPonto", "refAcessoRegraTimeProfile")]
    public class AcessoRegraProfiles : tblAcessoRegraProfiles
    {
        /// <summary>
        /// Union of the direct point and the group's points, built once on first read. Neither the
        /// ref setters nor ClearPointers reset it.
        /// </summary>
        private AcessoPontoList _acessopontos;
        /// <summary>
        /// The fields below cache objects loaded from their ref IDs. A null field means the object
        /// is read again on next access.
        /// </summary>
        private AcessoPonto _acessoponto;
        private AcessoPontoGrupo _acessopontogrupo;
        private AcessoRegraTimeProfile _timeprofile;
        private AcessoRegra _regra;        
        private SalaBloco _SalaBloco;
        private Sala _Sala;
        /// <summary>
        /// Validation outcome codes. CanUpdate sets them in a fixed order and ErrorMsg maps them to
        /// text.
        /// </summary>
        public enum Errors
        {
            none,
            RegraNull,
            HorarioNull,
            PontoAcessoNull,
        }
        /// <summary>
        /// Written by CanUpdate and CanDelete, and read by NoError and ErrorMsg(). It stays stale
        /// until one of those checks runs again.
        /// </summary>
        public Errors Error;

        public AcessoRegraProfiles(Sige3Database db)
            : base(db)
        {
            // New rows start not deleted, stamped now, with USR and PC set to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        //Verifica se o pontoacesso pertence ao grupo ou se é o proprio ponto do regra profiles
        public bool ContainsAcessoPonto(AcessoPonto a)
        {
            // Matching is by ID, so a separately loaded instance of the same point still counts. A
            // null point never matches.
            if (a==null)
                return false;
            if (AcessoPonto != null)
            {
                if (AcessoPonto.ID == a.ID)
                    return true;
            }
            if (AcessoPontoGrupo != null)
            {
                // Loads the group's points if they are not yet cached, and returns on the first ID
                // hit.
                foreach (AcessoPonto g in AcessoPontoGrupo.AcessoPontos)
                    if (g.ID == a.ID)
                        return true;
            }
            return false;
        }
        public AcessoPontoList AcessoPontos
        {
            get
            {
                return GetAcessoPontos();
            }            
        }
        private AcessoPontoList GetAcessoPontos()
        {
            // Built once with the application-wide database. A row that has both a point and a
            // group yields the point first, then the group's members.
            if (_acessopontos == null)
            {
                _acessopontos = new AcessoPontoList(Sige3AppBase.Database);
                if (AcessoPonto != null)
                    _acessopontos.Add(AcessoPonto);
                if (AcessoPontoGrupo != null)
                    _acessopontos.AddRange(AcessoPontoGrupo.AcessoPontos);
            }
            return _acessopontos;
        }        
        public AcessoPonto AcessoPonto
        {
            get
            {
                return GetAcessoPonto();
            }
            set
            {
                SetAcessoPonto(value);
            }
        }
        private AcessoPonto GetAcessoPonto()
        {
            // Cached after the first lookup. The refAcessoPonto setter clears it, so a changed ID
            // is reread.
            if (_acessoponto == null)
                _acessoponto = AcessoPonto.Select(base.Database, this.refAcessoPonto);
            return _acessoponto;
        }
        private void SetAcessoPonto(AcessoPonto value)
        {
            // A null value stores ID 0, which CanUpdate treats as "no point".
            if (value == null)
                this.refAcessoPonto = 0;
            else
                this.refAcessoPonto = value.AcessoPontoID;
        }
        public override long refAcessoPonto
        {
            get
            {
                return base.refAcessoPonto;
            }
            set
            {
                // Clearing the cache here makes every ID change, including those made through
                // SetAcessoPonto, force a reload on next read.
                base.refAcessoPonto = value;
                _acessoponto = null;
            }
        }

        public AcessoPontoGrupo AcessoPontoGrupo
        {
            get
            {
                return GetAcessoPontoGrupo();
            }
            set
            {
                SetAcessoPontoGrupo(value);
            }
        }
        private AcessoPontoGrupo GetAcessoPontoGrupo()
        {
            // Same lazy pattern as the point: the group is cached until refAcessoPontoGrupo
            // changes.
            if (_acessopontogrupo == null)
                _acessopontogrupo = AcessoPontoGrupo.GetByID(base.Database, this.refAcessoPontoGrupo);
            return _acessopontogrupo;
        }
        private void SetAcessoPontoGrupo(AcessoPontoGrupo value)
        {
            // Null stores 0. Otherwise the stored ID is AcessoPontoGrupoID.
            if (value == null)
                this.refAcessoPontoGrupo = 0;
            else
                this.refAcessoPontoGrupo = value.AcessoPontoGrupoID;
        }
        public override long refAcessoPontoGrupo
        {
            get
            {
                return base.refAcessoPontoGrupo;
            }
            set
            {
                // Drops the cached group so it matches the new ID.
                base.refAcessoPontoGrupo = value;
                _acessopontogrupo = null;
            }
        }

        public AcessoRegraTimeProfile TimeProfile
        {
            get
            {
                return GetTimeProfile();
            }
            set
            {
                SetTimeProfile(value);
            }
        }
        private AcessoRegraTimeProfile GetTimeProfile()
        {
            // Read by ID and cached. A 0 ID here is what CanUpdate reports as HorarioNull for a
            // live row.
            if (_timeprofile == null)
                _timeprofile = AcessoRegraTimeProfile.GetByID(base.Database, this.refAcessoRegraTimeProfile);
            return _timeprofile;
        }
        private void SetTimeProfile(AcessoRegraTimeProfile value)
        {
            // Null clears the time profile reference to 0.
            if (value == null)
                this.refAcessoRegraTimeProfile = 0;
            else
                this.refAcessoRegraTimeProfile = value.AcessoRegraTimeProfileID;
        }
        public override long refAcessoRegraTimeProfile
        {
            get
            {
                return base.refAcessoRegraTimeProfile;
            }
            set
            {
                // Resetting the cache keeps TimeProfile in step with the stored ID.
                base.refAcessoRegraTimeProfile = value;
                _timeprofile = null;
            }
        }

        public AcessoRegra Regra
        {
            get
            {
                return GetRegra();
            }
            set
            {
                SetRegra(value);
            }
        }
        private AcessoRegra GetRegra()
        {
            // The rule is loaded lazily from refAcessoRegra and kept until that ID changes.
            if (_regra == null)
                _regra = AcessoRegra.GetByID(base.Database, this.refAcessoRegra);
            return _regra;
        }
        private void SetRegra(AcessoRegra value)
        {
            // Null stores 0, which CanUpdate rejects as RegraNull.
            if (value == null)
                this.refAcessoRegra = 0;
            else
                this.refAcessoRegra = value.AcessoRegraID;
        }
        public override long refAcessoRegra
        {
            get
            {
                return base.refAcessoRegra;
            }
            set
            {
                // Clears the cached rule after the ID is written.
                base.refAcessoRegra = value;
                _regra = null;
            }
        }
        public SalaBloco SalaBloco
        {
            get
            {
                return GetSalaBloco();
            }
            set
            {
                SetSalaBloco(value);
            }
        }
        private SalaBloco GetSalaBloco()
        {
            // The room block is loaded by refSalaBloco on first access.
            if (_SalaBloco == null)
                _SalaBloco = SalaBloco.GetByID(base.Database, this.refSalaBloco);
            return _SalaBloco;
        }
        private void SetSalaBloco(SalaBloco value)
        {
            // Null stores 0. A block is one of the four place references that satisfy the place
            // check.
            if (value == null)
                this.refSalaBloco = 0;
            else
                this.refSalaBloco = value.SalaBlocoID;
        }
        public override long refSalaBloco
        {
            get
            {
                return base.refSalaBloco;
            }
            set
            {
                // Dropping the cached block forces a reload with the new ID.
                base.refSalaBloco = value;
                _SalaBloco = null;
            }
        }
        public Sala Sala
        {
            get
            {
                return GetSala();
            }
            set
            {
                SetSala(value);
            }
        }
        private Sala GetSala()
        {
            // The room is loaded by refSala on first access and then cached.
            if (_Sala == null)
                _Sala = Sala.GetByID(base.Database, this.refSala);
            return _Sala;
        }
        private void SetSala(Sala value)
        {
            // Null stores 0 as the room reference.
            if (value == null)
                this.refSala = 0;
            else
                this.refSala = value.SalaID;
        }
        public override long refSala
        {
            get
            {
                return base.refSala;
            }
            set
            {
                // Clears the cached room after the ID changes.
                base.refSala = value;
                _Sala = null;
            }
        }

        public AcessoRegraProfiles Clone()
        {
            // Shallow copy: the clone shares the cached objects and the _acessopontos list with
            // the original.
            return (AcessoRegraProfiles)this.MemberwiseClone();
        }

        public override string DisplayName
        {
            // These rows have no display text of their own.
            get { return ""; }
        }

        /// <summary>
        /// Resets all six single-object caches, so each one is reread by ID. The _acessopontos
        /// union is left as is.
        /// </summary>
        protected override void ClearPointers()
        {
            this._acessoponto = null;
            this._acessopontogrupo = null;
            this._SalaBloco = null;
            this._Sala = null;
            this._timeprofile = null;
            this._regra = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRegraProfilesList(base.Database);
        }

        public override string ErrorMsg()
        {
            // Uses the code left by the last CanUpdate or CanDelete call.
            return this.ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.RegraNull:
                    return QuabeLor.Strings.MioResources.Tem_de_existir_uma_regra;
                case Errors.PontoAcessoNull:
                    return QuabeLor.Strings.MioResources.Tem_de_existir_um_ponto_de_acesso;
                case Errors.HorarioNull:
                    return QuabeLor.Strings.MioResources.Tem_de_existir_um_horario_no_ponto_de_acesso;
            }
            // Errors.none, and any code without a case, maps to an empty string.
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Checks run in order and the first failure wins. Example: rule 5 and room 3 are set, the
        /// time profile is 0 and the row is not deleted. The rule and place checks pass, and the
        /// result is HorarioNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError)
            {
                if (this.refAcessoRegra == 0)
                    Error = Errors.RegraNull;
            }
            if (NoError)
            {
                // The non-short-circuit & still evaluates all four comparisons. The error is
                // raised only when point, group, room and block are all 0.
                if (this.refAcessoPonto == 0 & this.refAcessoPontoGrupo == 0 & this.refSala == 0 & this.refSalaBloco == 0)
                    Error = Errors.PontoAcessoNull;
            }
            if (NoError)
            {
                // A time profile is required only for live rows, so a row being marked deleted can
                // be saved without one.
                if (this.deleted == Deleteds.NotDeleted)
                {
                    if (this.refAcessoRegraTimeProfile == 0)
                        Error = Errors.HorarioNull;
                }
            }
            return NoError;
        }

        public override bool CanDelete()
        {
            // Deletion is never blocked. This only clears any earlier error.
            this.Error = Errors.none;
            return this.NoError;
        }

        public static AcessoRegraProfiles GetByID(Sige3Database db, long ID)
        {
            AcessoRegraProfiles s = new AcessoRegraProfiles(db);
            // Returns null, not a half-filled object, when no row has that ID.
            if (!s.Select(ID))
                return null;
            return s;
        }

        public override long Insert()
        {
            return base.Insert();
        }
        public override bool Delete()
        {
            // The flag is set before the translations are removed and the base delete runs.
            deleted = Deleteds.Deleted;
            // A translation can be found by the plain profile lookup and another by the
            // elevator-profile lookup. Each one found is deleted.
            QuabeLor.Business.Acessos.AcessoRegraProfilesTranslation a = QuabeLor.Business.Acessos.AcessoRegraProfilesTranslationList.GetByAcessoRegraProfiles(this);
            if (a != null)
                a.Delete();
            a = QuabeLor.Business.Acessos.AcessoRegraProfilesTranslationList.GetByAcessoRegraElevadorProfiles(this);
            if (a != null)
                a.Delete();
            return base.Delete();
        }
        public override bool Update()
        {
            // A soft delete saved through Update, as Eliminar does, gets the same translation
            // cleanup as Delete.
            if (deleted == Deleteds.Deleted)
            {
                QuabeLor.Business.Acessos.AcessoRegraProfilesTranslation a = QuabeLor.Business.Acessos.AcessoRegraProfilesTranslationList.GetByAcessoRegraProfiles(this);
                if (a != null)
                    a.Delete();
                a = QuabeLor.Business.Acessos.AcessoRegraProfilesTranslationList.GetByAcessoRegraElevadorProfiles(this);
                if (a != null)
                    a.Delete();
            }
            return base.Update();
        }

        protected override bool CarregarObjetoBD()
        {
            try
            {
                // Reads a fresh copy of this row by ID into acessoRegraProfilesDB. If no row
                // exists, GetByID yields null and this still returns true. Only exceptions are
                // logged and give false.
                this.acessoRegraProfilesDB = AcessoRegraProfiles.GetByID(Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception e) { MioApplicationBase.Log("AcessoRegraProfiles | CarregarObjetoBD | " + e.Message); }
            return false;
        }
        protected override bool RegistarBiometria()
        {
            try
            {
                // Passes the copy stored by CarregarObjetoBD along with this object. If
                // CarregarObjetoBD has not run first, the stored copy is null.
                RegistoTerminalTransferHelper.LogCreateOrUpdate(this.acessoRegraProfilesDB, this);
                return true;
            }
            catch (Exception e) { MioApplicationBase.Log("AcessoRegraProfiles | RegistarBiometria | " + e.Message); }
            return false;
        }
        /// <summary>
        /// Snapshot filled by CarregarObjetoBD and consumed by RegistarBiometria.
        /// </summary>
        private AcessoRegraProfiles acessoRegraProfilesDB;
    }
    /// <summary>
    /// A list of profile rows with filtered loading, lookups by place and time profile, and bulk
    /// save and soft-delete helpers.
    /// </summary>
    public class AcessoRegraProfilesList : tblAcessoRegraProfilesList<AcessoRegraProfiles>
    {
        public AcessoRegraProfilesList(Sige3Database db)
            : base(db)
        {
        }
        /// <summary>
        /// pg must not be null, because its Database is read in the base call before
        /// SelectByPontoGrupo's null check.
        /// </summary>
        public AcessoRegraProfilesList(AcessoPontoGrupo pg)
            : base(pg.Database)
        {
            this.SelectByPontoGrupo(pg);
        }
        /// <summary>
        /// Loads the rows of one rule. ar must be non-null for the base call.
        /// </summary>
        public AcessoRegraProfilesList(AcessoRegra ar)
            : base(ar.Database)
        {
            this.SelectByAcessoRegra(ar);
        }
        private void SelectByAcessoRegra(AcessoRegra ar)
        {
            if (ar == null)
                return;
            SelectRowByRegra(ar.ID);
        }
        /// <summary>
        /// Loads the rows of one access point. p must be non-null for the base call.
        /// </summary>
        public AcessoRegraProfilesList(AcessoPonto p)
            : base(p.Database)
        {
            this.SelectByPonto(p);
        }
        private void SelectByPonto(AcessoPonto p)
        {
            if (p == null)
                return;
            this.SelectRowByAcessoPonto(p.ID);
        }
        private void SelectByPontoGrupo(AcessoPontoGrupo pg)
        {
            if (pg == null)
                return;
            this.SelectRowByAcessoPontoGrupo(pg.ID);
        }

        public AcessoRegraProfilesList Clone()
        {
            return (AcessoRegraProfilesList)this.MemberwiseClone();
        }
        protected override AcessoRegraProfiles CreateItem(Sige3Database database)
        {
            return new AcessoRegraProfiles(database);
        }

        /// <summary>
        /// Linear scan that returns the first row with this room, or -1. Passing a null room throws
        /// when SalaID is read.
        /// </summary>
        public int IndexOfSala(Sala s)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSala == s.SalaID)
                    return i;
            }
            return -1;
        }
        public int IndexOfBloco(SalaBloco sb)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSalaBloco == sb.SalaBlocoID)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// First row whose group reference equals the group's ID, or -1.
        /// </summary>
        public int IndexOfGrupo(AcessoPontoGrupo ag)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPontoGrupo == ag.AcessoPontoGrupoID)
                    return i;
            }
            return -1;
        }
        public int IndexOfPonto(AcessoPonto a)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPonto == a.AcessoPontoID)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Matches the place and time profile pair. For example, group 7 with profile 2 finds only
        /// rows holding both 7 and 2.
        /// </summary>
        public int IndexOfTime(AcessoRegraTimeProfile ar, AcessoPontoGrupo ag)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPontoGrupo == ag.AcessoPontoGrupoID && this[i].refAcessoRegraTimeProfile == ar.AcessoRegraTimeProfileID)
                    return i;
            }
            return -1;
        }
        public int IndexOfTime(AcessoRegraTimeProfile ar, AcessoPonto a)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPonto == a.AcessoPontoID && this[i].refAcessoRegraTimeProfile == ar.AcessoRegraTimeProfileID)
                    return i;
            }
            return -1;
        }
        public int IndexOfTime(AcessoRegraTimeProfile ar, Sala a)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSala == a.SalaID && this[i].refAcessoRegraTimeProfile == ar.AcessoRegraTimeProfileID)
                    return i;
            }
            return -1;
        }
        public int IndexOfTime(AcessoRegraTimeProfile ar, SalaBloco a)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSalaBloco == a.SalaBlocoID && this[i].refAcessoRegraTimeProfile == ar.AcessoRegraTimeProfileID)
                    return i;
            }
            return -1;
        }
        //Devolve a linha no caso de o grupo ter apenas 1 (devido a insercao a criar varios)
        public int GetByGrupo(AcessoPontoGrupo ag)
        {
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPontoGrupo == ag.AcessoPontoGrupoID)
                {
                    if (index != -1)
                        return -1;
                    index = i;
                }
            }
            if(index == -1)
                return -1;
            if(this[index].refAcessoRegraTimeProfile != 0)
                return -1;
            return index;
        }
        //Devolve a linha no caso de o ponto ter apenas 1 (devido a insercao a criar varios)
        public int GetByPonto(AcessoPonto a)
        {
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPonto == a.AcessoPontoID )
                {
                    if (index != -1)
                        return -1;
                    index = i;
                }
            }
            if (index == -1)
                return -1;
            if (this[index].refAcessoRegraTimeProfile != 0)
                return -1;
            return index;
        }
        /// <summary>
        /// Counts the rows for this group, with 0 when there are none.
        /// </summary>
        public int GetGrupoCount(AcessoPontoGrupo ag)
        {
            int index = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPontoGrupo == ag.AcessoPontoGrupoID)
                    index++;
            }
            return index;
        }
        public int GetPontoCount(AcessoPonto a)
        {
            int index = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refAcessoPonto == a.AcessoPontoID)
                    index++;
            }
            return index;
        }
        public int GetBlocoCount(SalaBloco a)
        {
            int index = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSalaBloco == a.SalaBlocoID)
                    index++;
            }
            return index;
        }
        public int GetSalaCount(Sala a)
        {
            int index = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSala == a.SalaID)
                    index++;
            }
            return index;
        }

        /// <summary>
        /// Rows with ID 0 are inserted and all others are updated. CanUpdate is not called here.
        /// </summary>
        public void Actualizar()
        {
            foreach (AcessoRegraProfiles rp in this)
            {
                if (rp.ID == 0)
                    rp.Insert();
                else
                    rp.Update();
            }
        }
        /// <summary>
        /// A null local loads nothing.
        /// </summary>
        internal void SelectRowByAcessoLocal(AcessoLocal al)
        {
            if (al == null)
                return;
            base.SelectRowByAcessoLocal(al.ID);
        }
        /// <summary>
        /// Rows never saved (ID 0) are skipped. Each saved row is soft-deleted through Update,
        /// which also removes its translations. Then its elevator profiles are marked deleted.
        /// </summary>
        public void Eliminar()
        {
            foreach (AcessoRegraProfiles rp in this)
            {
                if (rp.ID != 0)
                {
                    rp.deleted = Deleteds.Deleted;
                    rp.Update();

                    QuabeLor.Business.Acessos.AcessoRegraElevadorProfilesList arepl = QuabeLor.Business.Acessos.AcessoRegraElevadorProfilesList.GetByAcessoRegraProfile(rp.ID);
                    foreach (QuabeLor.Business.Acessos.AcessoRegraElevadorProfiles arep in arepl)
                    {
                        arep.deleted = Deleteds.Deleted;
                        arep.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index only when exactly one row has this room and that row has no time
        /// profile. Otherwise it returns -1.
        /// </summary>
        public int GetBySala(Sala a)
        {
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSala == a.SalaID)
                {
                    if (index != -1)
                        return -1;
                    index = i;
                }
            }
            if (index == -1)
                return -1;
            if (this[index].refAcessoRegraTimeProfile != 0)
                return -1;
            return index;
        }

        /// <summary>
        /// Returns the index only when exactly one row has this block and that row has no time
        /// profile. Otherwise it returns -1.
        /// </summary>
        public int GetByBloco(SalaBloco a)
        {
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refSalaBloco == a.SalaBlocoID)
                {
                    if (index != -1)
                        return -1;
                    index = i;
                }
            }
            if (index == -1)
                return -1;
            if (this[index].refAcessoRegraTimeProfile != 0)
                return -1;
            return index;
        }

        /// <summary>
        /// Restores deleted rows of rule rs whose UPD falls on the same calendar day as the rule's
        /// UPD. The time of day is ignored.
        /// </summary>
        public static void ActualizarPerfisRegra(AcessoRegra rs)
        {
            AcessoRegraProfilesList rpl = new AcessoRegraProfilesList(Sige3AppBase.Database);
            // Deleted rows must be loaded as well, since they are the only ones the filter keeps.
            rpl.SelectAllIncludingDeleteds();
            List<AcessoRegraProfiles> lista = rpl.FindAll(delegate(AcessoRegraProfiles p)
            {
                return (p.refAcessoRegra == rs.ID && p.UPD.Date == rs.UPD.Date && p.deleted == Deleteds.Deleted);
            });
            foreach (AcessoRegraProfiles ar in lista)
            {
                // Update runs with the flag cleared, so it does no translation cleanup.
                ar.deleted = Deleteds.NotDeleted;
                ar.Update(); 
            }
        }
    }
}
