/*
 * Holds one error record read from a 100-character text line. FromTextLine uses an MBformats
 * cursor to cut the line, in order, into a 1-character type, a 50-character copy of the original
 * record, a 3-character error code and a 33-character description. Static lookups load one record
 * by ID or the first one linked to a processing ID; MBErroList.GetByProcessamentoID gives all of
 * them. Validation always reports no error.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErro : QuabeLor.Data.Sige3.tblMBErro
    {
        public Errors Error;

        /// <summary>
        /// Starts TipoRegisto at "1"; FromTextLine replaces it with the line's first character.
        /// </summary>
        public MBErro(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            TipoRegisto = "1";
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
        /// <summary>
        /// A line of any other length is refused with false and no field changed; the four fields
        /// use 87 of the 100 characters, and the last 13 are not read.
        /// </summary>
        public bool FromTextLine(string line)
        {
            if (line.Length != 100) return false;

            // Each GetNextRegistoStr call moves the cursor forward, so the reads below must stay
            // in the line's field order.
            MBformats frame = new MBformats(line);

            TipoRegisto = frame.GetNextRegistoStr(1);

            RegistoOrigem = frame.GetNextRegistoStr(50);

            CodigoErro = frame.GetNextRegistoStr(3);

            DescritivoErro = frame.GetNextRegistoStr(33);

            return true;
        }
        #endregion

        #region CodeWorksTables
        public new MBErro Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBErro)MemberwiseClone();
        }

        public bool Equals(MBErro item)
        {
            // Only ID is compared; the parsed fields are ignored.
            if (item == null) return false;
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
            // Always returns true as written, since Error is set to none just before NoError reads
            // it.
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public static MBErro GetByID(Sige3Database db, long ID)
        {
            MBErro item = new MBErro(db);

            if (!item.Select(ID))
                return null;

            return item;
        }

        public static MBErro GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBErroList items = new MBErroList(db);

            items.SelectByMBProcessamento(ID);

            // Returns only the first linked error, or null; MBErroList.GetByProcessamentoID
            // returns the full set.
            if (items.Count == 0) return null; else return items[0];
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBErroList(base.Database);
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
