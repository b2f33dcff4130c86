/*
 * Holds a record parsed from a 100-character line by FromTextLine through an MBformats cursor.
 * Besides the raw fields, it derives FicheiroSequencia and FicheiroData from the 9-character
 * IDFicheiro, the same way MBErroHeader does. Static lookups load a record by ID or take the first
 * one linked to a processing ID, and validation always reports no error.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBMovimentoHeader : QuabeLor.Data.Sige3.tblMBMovimentoHeader
    {
        public Errors Error;

        public MBMovimentoHeader(Sige3Database db)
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

            // The cursor reads widths 1, 4, 8, 8, 9, 9, 5, 3, 2 and 4 in that order, which is 53
            // of the 100 characters; the last 47 are not read.
            MBformats frame = new MBformats(line);

            TipoRegisto = frame.GetNextRegistoStr(1);
            TipoFicheiro = frame.GetNextRegistoStr(4);

            // Here origin comes before destination, the reverse of MBErroHeader's order.
            IDInstituicaoOrigem = frame.GetNextRegistoInt(8);
            IDInstituicaoDestino = frame.GetNextRegistoInt(8);

            // IDFicheiro covers characters 21 to 29, the same slice MBformats.GetFicheiroIDData
            // takes from a line that starts with '0'.
            IDFicheiro = frame.GetNextRegistoStr(9);
            IDUltimoFicheiro = frame.GetNextRegistoStr(9);

            // For an identifier of the form YYYYMMDDn, the sequence is n and the date comes from
            // the first 8 characters. A value that is not 9 characters gives 0 and a fixed
            // fallback date.
            FicheiroSequencia = MBformats.GetIdFromProcessamento(IDFicheiro);
            FicheiroData = MBformats.GetDateFromProcessamento(IDFicheiro);

            Entidade = frame.GetNextRegistoInt(5);

            CodigoMoeda = frame.GetNextRegistoInt(3);
            TaxaIVA = frame.GetNextRegistoInt(2);

            IdentificacaoLog = frame.GetNextRegistoInt(4);

            return true;
        }
        #endregion

        #region CodeWorksTables
        public new MBMovimentoHeader Clone()
        {
            // Shallow copy: reference-type fields are shared with the original.
            return (MBMovimentoHeader)MemberwiseClone();
        }

        public bool Equals(MBMovimentoHeader item)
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

        public static MBMovimentoHeader GetByID(Sige3Database db, long ID)
        {
            MBMovimentoHeader item = new MBMovimentoHeader(db);

            if (!item.Select(ID))
                return null;

            return item;
        }

        public static MBMovimentoHeader GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBMovimentoHeaderList items = new MBMovimentoHeaderList(db);

            items.SelectByMBProcessamento(ID);

            // Returns the first header linked to the processing ID, or null when none is found.
            if (items.Count == 0) return null; else return items[0];
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new MBMovimentoHeaderList(base.Database);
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
