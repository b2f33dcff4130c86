/*
 * Defines a sector record built on a table base class, adding defaults, validation, identity
 * comparison and lookup. CanUpdate and CanDelete set the Error field, which NoError and ErrorMsg
 * then report. GetByID loads one record by ID.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using System;

namespace QuabeLor.Business.Produtos.IRS
{
    public class SectorIRS : tblSectorIRS
    {

        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        public Errors Error;

        /// <summary>
        /// New records start not deleted, stamped with the current time, with user and PC set to
        /// zero.
        /// </summary>
        public SectorIRS(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so any reference-typed fields are shared with the original.
        /// </summary>
        public SectorIRS Clone()
        {
            return (SectorIRS)this.MemberwiseClone();
        }
        /// <summary>
        /// Equality uses ID alone, and a null argument gives false.
        /// </summary>
        public bool Equals(SectorIRS SectorIRS)
        {
            if ((object)SectorIRS == null) return false;
            return SectorIRS.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }


        public string ErrorMsg(Errors error)
        {
            // Errors.none and any value without a case give an empty string.
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
            }
            return "";
        }


        public override bool NoError => (Error == Errors.none);

        /// <summary>
        /// Error is set as a side effect, so NoError and ErrorMsg reflect the latest check.
        /// </summary>
        public override bool CanUpdate()
        {
            if (String.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            else
                Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// Deletion is always allowed and clears any earlier error.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns null rather than a partly filled object when Select fails for ID.
        /// </summary>
        public static SectorIRS GetByID(Sige3Database db, long ID)
        {
            SectorIRS obj = new SectorIRS(db);
            if (obj.Select(ID) == false)
                return null;
            return obj;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SectorIRSList( Database );
        }

        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }
    }

}
