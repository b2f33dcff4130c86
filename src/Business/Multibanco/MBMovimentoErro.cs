/*
 * Business wrapper for a stored record type. Unlike the other records in these files, it neither
 * parses nor builds a text line, and its constructor sets no record type, only the shared starting
 * fields. It offers a load by ID, an ID-only equality, a shallow clone and validation that always
 * passes, and GetListInstance ties it to MBMovimentoErroList.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBMovimentoErro : QuabeLor.Data.Sige3.tblMBMovimentoErro
    {
        public Errors Error;

        /// <summary>
        /// Sets only the base record's shared starting fields; every other field keeps the base
        /// class default until Select loads it.
        /// </summary>
        public MBMovimentoErro(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Properties

        /// <summary>
        /// 
        /// </summary>
        public long ID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        #endregion

        #region CodeWorksTables
        public new MBMovimentoErro Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBMovimentoErro)MemberwiseClone();
        }

        public bool Equals(MBMovimentoErro item)
        {
            if (item == null) return false;
            // Only ID is compared.
            return (item.ID == ID);
        }
        #endregion

        #region CodeWorksObjects
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            // Always returns true as written, since Error is reset to none first.
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public static MBMovimentoErro GetByID(Sige3Database db, long ID)
        {
            MBMovimentoErro item = new MBMovimentoErro(db);

            // Returns null when Select finds no row for the ID.
            if (!item.Select(ID))
                return null;

            return item;
        }

        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBMovimentoErroList(base.Database);
        }

        public override string DisplayName { get { return ""; } }

        #region Enums
        /// <summary>
        /// 
        /// </summary>
        public enum Errors { none }
        #endregion
    }
}
