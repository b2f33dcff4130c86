/*
 * Holds a record parsed from a 100-character line. FromTextLine reads only a 1-character type and
 * an 8-digit record count from the start of the line through an MBformats cursor, leaving the
 * other 91 characters unread. Static lookups load a record by ID or take the first one linked to a
 * processing ID, and validation always reports no error.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErroTrailer : QuabeLor.Data.Sige3.tblMBErroTrailer
    {
        public Errors Error;

        /// <summary>
        /// Starts TipoRegisto at "9"; FromTextLine replaces it with the line's first character.
        /// </summary>
        public MBErroTrailer(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            TipoRegisto = "9";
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

        #region Frame
        public bool FromTextLine(string line)
        {
            // Any other length returns false with no field changed.
            if (line.Length != 100) return false;

            MBformats frame = new MBformats(line);

            TipoRegisto = frame.GetNextRegistoStr(1);

            // Read right after the type character, so the count comes from characters 1 to 8 of
            // the line.
            NumeroRegistos = frame.GetNextRegistoInt(8);

            return true;
        }
        #endregion

        #region CodeWorksTables
        public new MBErroTrailer Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBErroTrailer)MemberwiseClone();
        }

        public bool Equals(MBErroTrailer item)
        {
            if (item == null) return false;
            // Only ID is compared; the count is ignored.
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

        public static MBErroTrailer GetByID(Sige3Database db, long ID)
        {
            MBErroTrailer item = new MBErroTrailer(db);

            if (!item.Select(ID))
                return null;

            return item;
        }

        public static MBErroTrailer GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBErroTrailerList items = new MBErroTrailerList(db);

            items.SelectByMBProcessamento(ID);

            // Returns the first record linked to the processing ID, or null when none is found.
            if (items.Count == 0) return null; else return items[0];
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBErroTrailerList(base.Database);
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
