/*
 * Entity over tblBuslPrecurso rows, whose ordered BusParagem members come from BusPrecursoParagem
 * link rows. Reading Paragens queries the links and loads each linked row, attaching the link it
 * came from. Deleting soft-marks those links before marking the row itself. Validation only
 * requires a Designacao. All link and member queries go through the application-wide
 * Sige3AppBase.Database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Business class para buses-precursos
    /// </summary>
    public class BusPrecurso : QuabeLor.Data.Sige3.tblBuslPrecurso
    {
        BusParagemList _Paragens;
        /// <summary>
        /// Every read runs the queries again and replaces _Paragens, so the field never serves as a
        /// cache and repeated reads cost repeated loads.
        /// </summary>
        public BusParagemList Paragens {
            get => GetParagens();
        }

        BusParagemList GetParagens()
        {
            _Paragens = new BusParagemList(Sige3.Business.Sige3AppBase.Database);
            BusPrecursoParagemList pps = new BusPrecursoParagemList(Sige3.Business.Sige3AppBase.Database);
            pps.SelectByPrecurso(this);
            // The list starts empty and gains one item per link, so _Paragens[i] is always the
            // item just added for pps[i]. Items appear in link-list order.
            for (int i = 0; i < pps.Count; i++)
            {
                // Uses GetByID, which ignores whether the row was found, so a dangling refParagem
                // still adds an item.
                _Paragens.Add(BusParagem.GetByID(Sige3.Business.Sige3AppBase.Database, pps[i].refParagem));
                _Paragens[i].BusPrecursoParagem = pps[i];
            }
            return _Paragens;
        }
        public BusPrecurso(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
            Designacao = "";
        }
        public enum Errors
        {
            none,
            Designacao
        }
        public Errors Error;

        public BusPrecurso Clone()
        {
            return (BusPrecurso)MemberwiseClone();
        }
        /// <summary>
        /// Compares PrecursoID, not ID as BusParagem and BusPeriodo do.
        /// </summary>
        public bool Equals(BusPrecurso item)
        {
            if (item == null) return false;
            return item.PrecursoID == PrecursoID; 
        }
        /// <summary>
        /// Marks each link row deleted and updates it on its own; a failure part way leaves earlier
        /// rows marked.
        /// </summary>
        void DeletePercursoParagem()
        {
            BusPrecursoParagemList rows = new BusPrecursoParagemList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            rows.SelectByPrecurso(this);
            for(int i = 0; i< rows.Count; i++)
            {
                rows[i].deleted = Deleteds.Deleted;
                rows[i].Update();
            }
        }

        /// <summary>
        /// CanDelete always passes. The link rows are marked before UpdateRow, so they are marked
        /// even if that final update fails.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete()) return false;
            deleted = Deleteds.Deleted;
            DeletePercursoParagem();
            return UpdateRow();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Designacao:
                    return Strings.MioResources.Tem_de_preencher_a_designaçao;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is cleared first, so the result reflects only the current Designacao; null and
        /// empty are both rejected.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Designacao)) Error = Errors.Designacao;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusPrecursoList(Database);
        }
        public override string DisplayName => Designacao;
    }
}
