/*
 * Business wrapper for one time block of a time coding. New rows start not deleted, with the
 * current time and zero user and PC. GetByID yields null for an unknown ID, and the validation
 * overrides always allow update and delete. AllCodificacaoHoraria resolves refCodificacaoHoraria
 * to the owning BCodificacaoHoraria and caches it; DisplayName is empty.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// One time block (start and end hour) of a time coding.
    /// </summary>
    public class BHorario : BioHorario
    {
        public BHorario(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BHorario Clone()
        {
            return (BHorario)MemberwiseClone();
        }

        public static BHorario GetByID(Sige3Database db, long ID)
        {
            BHorario item = new BHorario(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        /// <summary>
        /// Stays null until first read, and again after a failed lookup.
        /// </summary>
        private BCodificacaoHoraria _AllCodificacaoHoraria;

        /// <summary>The coding this block belongs to, deleted ones included.</summary>
        public BCodificacaoHoraria AllCodificacaoHoraria
        {
            get
            {
                // Once cached, the coding is returned even if refCodificacaoHoraria has changed
                // since.
                if (_AllCodificacaoHoraria != null) return _AllCodificacaoHoraria;
                _AllCodificacaoHoraria = new BCodificacaoHoraria(Database);
                // SelectIncludingDeleteds lets a block still reach its coding after that coding
                // was flagged deleted. On failure the cache is reset so a later read tries again.
                if (!_AllCodificacaoHoraria.SelectIncludingDeleteds(refCodificacaoHoraria))
                    _AllCodificacaoHoraria = null;
                return _AllCodificacaoHoraria;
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
            return new BHorarioList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
