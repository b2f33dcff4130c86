/*
 * Extends the data-layer schedule-profile record so that each weekday reference (refCodDomingo
 * through refCodSabado) can also be read and written as a BCodificacaoHoraria object. Reading a
 * weekday object selects it from the database on first access and caches it. Writing a weekday
 * object stores its id in the matching reference. The overridden reference setters drop the cached
 * object, so the next read reloads it. CanUpdate and CanDelete reset and then set the shared Error
 * field, which NoError and ErrorMsg read. BPerfilHorarioList adds lookup by ID and factory methods
 * that fill a list from the database.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Biometria
{
    public class BPerfilHorario : QuabeLor.Data.Sige3.BioPerfilHorario
    {
        /// <summary>
        /// New instances start not deleted, with UPD set to the current time and USR and PC zeroed.
        /// </summary>
        public BPerfilHorario(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Cached Sunday code; null means it is not loaded yet, or the last lookup found no row.
        /// </summary>
        private BCodificacaoHoraria _CodificacaoHorariaDom;
        public string CodificacaoHorariaDomNome
        {
            get
            {
                // Reading this may hit the database through the lazy getter; it yields an empty
                // string when refCodDomingo matches no row.
                return (CodificacaoHorariaDom == null) ? "" : CodificacaoHorariaDom.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaDom
        {
            get
            {
                return GetCodificacaoHorariaDom();
            }
            set
            {
                SetCodificacaoHorariaDom(value);
            }
        }
        /// <summary>
        /// Returns the cached object if present; otherwise it selects by refCodDomingo. A failed
        /// lookup is not cached, so every later read with a missing row queries again.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaDom()
        {
            if(_CodificacaoHorariaDom != null) return _CodificacaoHorariaDom;
            _CodificacaoHorariaDom = new BCodificacaoHoraria(Database);
            // Discards the unfilled instance when Select returns false, so callers get null
            // instead of an empty code object.
            if(!_CodificacaoHorariaDom.Select(refCodDomingo))
            _CodificacaoHorariaDom = null;
            return _CodificacaoHorariaDom;
        }
        /// <summary>
        /// A null value writes 0; a value whose CodificacaoHorariaID is 5 writes 5. Either way the
        /// write goes through the overriding refCodDomingo setter, which clears the cache.
        /// </summary>
        private void SetCodificacaoHorariaDom(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodDomingo = 0;
            else
                refCodDomingo = value.CodificacaoHorariaID;
        }
        /// <summary>
        /// Clearing the cache on every write keeps the object in step with the id; without it,
        /// changing refCodDomingo would leave the getter returning the previously loaded code.
        /// </summary>
        public override long refCodDomingo
        {
            get
            {
                return base.refCodDomingo;
            }
            set
            {
                base.refCodDomingo = value;
                _CodificacaoHorariaDom = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaSeg;
        public string CodificacaoHorariaSegNome
        {
            get
            {
                return (CodificacaoHorariaSeg == null) ? "" : CodificacaoHorariaSeg.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaSeg
        {
            get
            {
                return GetCodificacaoHorariaSeg();
            }
            set
            {
                SetCodificacaoHorariaSeg(value);
            }
        }
        /// <summary>
        /// Same lazy load and null-on-miss rule as Sunday, keyed by refCodSegunda.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaSeg()
        {
            if(_CodificacaoHorariaSeg != null) return _CodificacaoHorariaSeg;
            _CodificacaoHorariaSeg = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaSeg.Select(refCodSegunda))
            _CodificacaoHorariaSeg = null;
            return _CodificacaoHorariaSeg;
        }
        private void SetCodificacaoHorariaSeg(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodSegunda = 0;
            else
                refCodSegunda = value.CodificacaoHorariaID;
        }
        /// <summary>
        /// Invalidates the Monday cache whenever the id changes, including when it is written
        /// through SetCodificacaoHorariaSeg.
        /// </summary>
        public override long refCodSegunda
        {
            get
            {
                return base.refCodSegunda;
            }
            set
            {
                base.refCodSegunda = value;
                _CodificacaoHorariaSeg = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaTer;
        public string CodificacaoHorariaTerNome
        {
            get
            {
                return (CodificacaoHorariaTer == null) ? "" : CodificacaoHorariaTer.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaTer
        {
            get
            {
                return GetCodificacaoHorariaTer();
            }
            set
            {
                SetCodificacaoHorariaTer(value);
            }
        }
        /// <summary>
        /// Same lazy load as the other days, keyed by refCodTerca.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaTer()
        {
            if(_CodificacaoHorariaTer != null) return _CodificacaoHorariaTer;
            _CodificacaoHorariaTer = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaTer.Select(refCodTerca))
            _CodificacaoHorariaTer = null;
            return _CodificacaoHorariaTer;
        }
        private void SetCodificacaoHorariaTer(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodTerca = 0;
            else
                refCodTerca = value.CodificacaoHorariaID;
        }
        public override long refCodTerca
        {
            get
            {
                return base.refCodTerca;
            }
            set
            {
                // Clearing _CodificacaoHorariaTer here forces the next CodificacaoHorariaTer read
                // to select the new id.
                base.refCodTerca = value;
                _CodificacaoHorariaTer = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaQua;
        public string CodificacaoHorariaQuaNome
        {
            get
            {
                return (CodificacaoHorariaQua == null) ? "" : CodificacaoHorariaQua.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaQua
        {
            get
            {
                return GetCodificacaoHorariaQua();
            }
            set
            {
                SetCodificacaoHorariaQua(value);
            }
        }
        /// <summary>
        /// Same lazy load as the other days, keyed by refCodQuarta.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaQua()
        {
            if(_CodificacaoHorariaQua != null) return _CodificacaoHorariaQua;
            _CodificacaoHorariaQua = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaQua.Select(refCodQuarta))
            _CodificacaoHorariaQua = null;
            return _CodificacaoHorariaQua;
        }
        private void SetCodificacaoHorariaQua(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodQuarta = 0;
            else
                refCodQuarta = value.CodificacaoHorariaID;
        }
        public override long refCodQuarta
        {
            get
            {
                return base.refCodQuarta;
            }
            set
            {
                base.refCodQuarta = value;
                _CodificacaoHorariaQua = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaQui;
        public string CodificacaoHorariaQuiNome
        {
            get
            {
                return (CodificacaoHorariaQui == null) ? "" : CodificacaoHorariaQui.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaQui
        {
            get
            {
                return GetCodificacaoHorariaQui();
            }
            set
            {
                SetCodificacaoHorariaQui(value);
            }
        }
        /// <summary>
        /// Same lazy load as the other days, keyed by refCodQuinta.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaQui()
        {
            if(_CodificacaoHorariaQui != null) return _CodificacaoHorariaQui;
            _CodificacaoHorariaQui = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaQui.Select(refCodQuinta))
            _CodificacaoHorariaQui = null;
            return _CodificacaoHorariaQui;
        }
        private void SetCodificacaoHorariaQui(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodQuinta = 0;
            else
                refCodQuinta = value.CodificacaoHorariaID;
        }
        public override long refCodQuinta
        {
            get
            {
                return base.refCodQuinta;
            }
            set
            {
                base.refCodQuinta = value;
                _CodificacaoHorariaQui = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaSex;
        public string CodificacaoHorariaSexNome
        {
            get
            {
                return (CodificacaoHorariaSex == null) ? "" : CodificacaoHorariaSex.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaSex
        {
            get
            {
                return GetCodificacaoHorariaSex();
            }
            set
            {
                SetCodificacaoHorariaSex(value);
            }
        }
        /// <summary>
        /// Same lazy load as the other days, keyed by refCodSexta.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaSex()
        {
            if(_CodificacaoHorariaSex != null) return _CodificacaoHorariaSex;
            _CodificacaoHorariaSex = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaSex.Select(refCodSexta))
            _CodificacaoHorariaSex = null;
            return _CodificacaoHorariaSex;
        }
        private void SetCodificacaoHorariaSex(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodSexta = 0;
            else
                refCodSexta = value.CodificacaoHorariaID;
        }
        public override long refCodSexta
        {
            get
            {
                return base.refCodSexta;
            }
            set
            {
                base.refCodSexta = value;
                _CodificacaoHorariaSex = null;
            }
        }
        private BCodificacaoHoraria _CodificacaoHorariaSab;
        public string CodificacaoHorariaSabNome
        {
            get
            {
                return (CodificacaoHorariaSab == null) ? "" : CodificacaoHorariaSab.Nome;
            }
        }
        public BCodificacaoHoraria CodificacaoHorariaSab
        {
            get
            {
                return GetCodificacaoHorariaSab();
            }
            set
            {
                SetCodificacaoHorariaSab(value);
            }
        }
        /// <summary>
        /// Same lazy load as the other days, keyed by refCodSabado.
        /// </summary>
        private BCodificacaoHoraria GetCodificacaoHorariaSab()
        {
            if(_CodificacaoHorariaSab != null) return _CodificacaoHorariaSab;
            _CodificacaoHorariaSab = new BCodificacaoHoraria(Database);
            if(!_CodificacaoHorariaSab.Select(refCodSabado))
            _CodificacaoHorariaSab = null;
            return _CodificacaoHorariaSab;
        }
        private void SetCodificacaoHorariaSab(BCodificacaoHoraria value)
        {
            if (value == null)
                refCodSabado = 0;
            else
                refCodSabado = value.CodificacaoHorariaID;
        }
        public override long refCodSabado
        {
            get
            {
                return base.refCodSabado;
            }
            set
            {
                base.refCodSabado = value;
                // Clearing _CodificacaoHorariaSab here forces the next CodificacaoHorariaSab read
                // to select the new id.
                _CodificacaoHorariaSab = null;
            }
        }

        /// <summary>
        /// Set by CanUpdate and CanDelete and read by NoError and ErrorMsg, so it reflects the most
        /// recent of those checks.
        /// </summary>
        public Errors Error;

        /// <summary>
        /// MemberwiseClone copies shallowly, so the clone shares any weekday code objects already
        /// cached in the original.
        /// </summary>
        public BPerfilHorario Clone()
        {
            return (BPerfilHorario)MemberwiseClone();
        }

        /// <summary>
        /// Equality depends on ID alone: two instances with the same ID are equal even if their
        /// other fields differ.
        /// </summary>
        public bool Equals(BPerfilHorario item)
        {
            if(item == null) return false;
            return item.ID == ID;
        }

        private void ClearPointers()
        {
        }

        /// <summary>
        /// Loads by ID through the base Select and passes its success flag back.
        /// </summary>
        public bool Select(long ID)
        {
            ClearPointers();
            return base.Select(ID);
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Only NomeNull has a message; none, and any other value, yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.É_necessário_preencher_o_nome;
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

        /// <summary>
        /// Resetting Error first stops a result from an earlier check from carrying over. For
        /// example, an empty Nome sets NomeNull, and the method returns false.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Nome.Length == 0) Error = Errors.NomeNull;
            return NoError;
        }

        /// <summary>
        /// Returns true every time, because Error is set to none just before it is read.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// The Select result is dropped, so an ID with no row still returns an instance rather than
        /// null.
        /// </summary>
        public static BPerfilHorario GetByID(Sige3Database db, long ID)
        {
            BPerfilHorario bj = new BPerfilHorario(db);
            bj.Select(ID);
            return bj;
        }
        /// <summary>
        /// The new list uses this record's Database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new BPerfilHorarioList(Database);
        }

        /// <summary>
        /// Shown to the user as the profile's Nome.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        
    }

    /// <summary>
    /// Typed list of BPerfilHorario that finds items by ID rather than by reference.
    /// </summary>
    public class BPerfilHorarioList : BioPerfilHorarioList<BPerfilHorario>
    {
        public BPerfilHorarioList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }
        /// <summary>
        /// A shallow copy: the clone refers to the same item objects as the original.
        /// </summary>
        public BPerfilHorarioList Clone()
        {
            return (BPerfilHorarioList)MemberwiseClone();
        }

        /// <summary>
        /// Membership is decided by ID, so a different instance with the same ID counts as
        /// contained.
        /// </summary>
        public bool Contains(BPerfilHorario item)
        {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// Linear scan that stops at the first match. The condition i == -1 ends the loop early.
        /// For example, with IDs [3, 7, 7], asking for 7 returns 1, and asking for 9 returns -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int i = -1;
            for (int x = 0; x < this.Count && i == -1; x++)
                if (this[x].ID == ID)
                    i = x;
            return i;
        }
        /// <summary>
        /// A null item returns -1 instead of throwing.
        /// </summary>
        public int IndexOf(BPerfilHorario item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        /// <summary>
        /// Builds a new list and fills it through GetUpdates with the given date.
        /// </summary>
        public static BPerfilHorarioList SelectByDate(QuabeLor.Data.Sige3.Sige3Database dB, DateTime data)
        {
            BPerfilHorarioList bpf = new BPerfilHorarioList(dB);
            bpf.GetUpdates(data);
            return bpf;
        }
        /// <summary>
        /// Builds a new list on the given database and loads every row through the base SelectAll.
        /// </summary>
        public static BPerfilHorarioList SelectAll(Sige3Database db)
        {
            BPerfilHorarioList dl = new BPerfilHorarioList(db);
            dl.SelectAll();
            return dl;
        }
        /// <summary>
        /// Factory that the base list calls to build each item, so the loaded items are
        /// BPerfilHorario instances.
        /// </summary>
        protected override BPerfilHorario CreateItem(Sige3Database database)
        {
            return new BPerfilHorario(database);
        }
    }
}
