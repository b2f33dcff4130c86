/*
 * Business wrapper for a holiday row that belongs to a holiday profile. New rows start not
 * deleted, stamped with the current time and zero user and PC. GetByID returns null for a missing
 * ID, and CanUpdate and CanDelete always succeed. AllPerfilFeriado lazily loads the owning profile
 * through refPerfilFeriado and caches it.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// A holiday of a terminal holiday profile (BPerfilFeriado).
    /// </summary>
    public class BFeriado : BioFeriado
    {
        public BFeriado(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BFeriado Clone()
        {
            return (BFeriado)MemberwiseClone();
        }

        public static BFeriado GetByID(Sige3Database db, long ID)
        {
            BFeriado item = new BFeriado(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        /// <summary>
        /// Cache for AllPerfilFeriado. It stays null until first loaded, and again after a failed
        /// lookup.
        /// </summary>
        private BPerfilFeriado _AllPerfilFeriado;

        /// <summary>The holiday profile of this holiday, deleted ones included.</summary>
        public BPerfilFeriado AllPerfilFeriado
        {
            get
            {
                // The cached profile is returned as is; the cache is not reset if refPerfilFeriado
                // changes later.
                if (_AllPerfilFeriado != null) return _AllPerfilFeriado;
                _AllPerfilFeriado = new BPerfilFeriado(Database);
                // When no row matches, the cache is cleared so the next read retries the lookup
                // instead of handing back an empty profile.
                if (!_AllPerfilFeriado.SelectIncludingDeleteds(refPerfilFeriado))
                    _AllPerfilFeriado = null;
                return _AllPerfilFeriado;
            }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BFeriadoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
