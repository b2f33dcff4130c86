/*
 * Wraps a table record holding a record-type character and a record count, and turns it into one
 * fixed-width text line. The constructor fixes the record type to "9". NumeroRegistosStr zero-pads
 * the count to 8 digits. ToTextLine joins the two and pads or cuts the result to 50 characters
 * through MBformats. Static lookups load a record by its ID or take the first record linked to a
 * processing ID, and the validation members report no error.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBClienteTrailer : QuabeLor.Data.Sige3.tblMBClienteTrailer
    {
        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete call; NoError reads it.
        /// </summary>
        public Errors Error;

        /// <summary>
        /// Gives the base record's fields their starting values; in GetByID, Select then loads
        /// stored data over them.
        /// </summary>
        public MBClienteTrailer(Sige3Database db)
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

        /// <summary>
        /// 
        /// </summary>
        public new string TipoRegisto
        {
            get { return base.TipoRegisto; }
            // Whatever value is assigned, "9" is stored, so the first character of ToTextLine
            // stays fixed.
            set { base.TipoRegisto = "9"; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string NumeroRegistosStr
        {
            // If the count's text is "42", this gives "00000042"; a count wider than 8 digits
            // keeps only its first 8 digits.
            get { return MBformats.Numeros(NumeroRegistos, 8); }
        }

        #endregion

        #region Frame
        public string ToTextLine()
        {
            string frame = TipoRegisto;
            frame += NumeroRegistosStr;
            // The type character plus 8 digits makes 9 characters, so the line is padded on the
            // right with 41 spaces to reach 50.
            frame = MBformats.FormatarFrame(frame, 50);

            return frame;
        }
        #endregion

        #region CodeWorksTables
        public new MBClienteTrailer Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBClienteTrailer)MemberwiseClone();
        }

        public bool Equals(MBClienteTrailer item)
        {
            if (item == null) return false;
            // Only ID is compared; all other field values are ignored.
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
            // Always returns true as written, because Error is reset to none just before NoError
            // reads it.
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public static MBClienteTrailer GetByID(Sige3Database db, long ID)
        {
            MBClienteTrailer item = new MBClienteTrailer(db);

            if (!item.Select(ID))
                return null;

            return item;
        }

        public static MBClienteTrailer GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBClienteTrailerList items = new MBClienteTrailerList(db);

            items.SelectByMBProcessamento(ID);

            // When several records share the processing ID, only the first in the list's order is
            // returned; null means there is none.
            if (items.Count == 0) return null; else return items[0];
        }

        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBClienteTrailerList(base.Database);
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
