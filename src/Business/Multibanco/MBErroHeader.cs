/*
 * Holds a record parsed from a 100-character line by FromTextLine through an MBformats cursor.
 * Besides the raw fields, it derives FicheiroSequencia and FicheiroData from the 9-character
 * IDFicheiro. The derivation uses MBformats, which reads a year, month and day from the
 * identifier's first 8 characters and a sequence digit from its 9th. Static lookups load a record
 * by ID or take the first one linked to a processing ID, and validation always reports no error.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErroHeader : QuabeLor.Data.Sige3.tblMBErroHeader
    {
        public Errors Error;

        public MBErroHeader(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            // Starts TipoRegisto at "0"; FromTextLine replaces it with the line's first character.
            TipoRegisto = "0";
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

            // The cursor reads widths 1, 4, 8, 8, 9, 9, 5, 4 and 9 in that order, which is 57 of
            // the 100 characters; the rest is not read.
            MBformats frame = new MBformats(line);

            TipoRegisto = frame.GetNextRegistoStr(1);
            TipoFicheiro = frame.GetNextRegistoStr(4);

            // Here the destination ID comes before the origin ID; MBMovimentoHeader reads the two
            // in the opposite order.
            IDInstituicaoDestino = frame.GetNextRegistoInt(8);
            IDInstituicaoOrigem = frame.GetNextRegistoInt(8);

            IDFicheiro = frame.GetNextRegistoStr(9);
            IDUltimoFicheiro = frame.GetNextRegistoStr(9);

            // These must follow the IDFicheiro read. A value that is not 9 characters gives
            // sequence 0 and a fixed fallback date.
            FicheiroSequencia = MBformats.GetIdFromProcessamento(IDFicheiro);
            FicheiroData = MBformats.GetDateFromProcessamento(IDFicheiro);

            Entidade = frame.GetNextRegistoInt(5);

            TipoFicheiro = frame.GetNextRegistoStr(4);

            DataProcessamentoOriginal = frame.GetNextRegistoStr(9);

            return true;
        }
        #endregion

        #region CodeWorksTables
        public new MBErroHeader Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBErroHeader)MemberwiseClone();
        }

        public bool Equals(MBErroHeader item)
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

        public static MBErroHeader GetByID(Sige3Database db, long ID)
        {
            MBErroHeader item = new MBErroHeader(db);

            if (!item.Select(ID))
                return null;

            return item;
        }

        public static MBErroHeader GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBErroHeaderList items = new MBErroHeaderList(db);

            items.SelectByMBProcessamento(ID);

            // Returns the first header linked to the processing ID, or null when none is found.
            if (items.Count == 0) return null; else return items[0];
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBErroHeaderList(base.Database);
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
