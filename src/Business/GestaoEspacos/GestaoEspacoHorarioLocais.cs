/*
 * Row that links one booked slot to one room. The static helpers write or remove a slot's links as
 * a group through the application database. GestaoEspacoHorarioLocaisList reads the links back by
 * slot.
 */
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// Links a booked slot to one of the rooms it takes.
    /// </summary>
    public class GestaoEspacoHorarioLocais : QuabeLor.Data.Sige3.tblGestaoEspacoHorarioLocais
    {
        public enum Errors
        {
            none = 0,
        }
        public Errors Error;

        public GestaoEspacoHorarioLocais(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Writes one link per room for the slot; false at the first link that fails.
        /// </summary>
        public static bool InsertLocais(GestaoEspacoSubLocalList sublocais, long horarioID)
        {
            foreach (GestaoEspacoSubLocal sub in sublocais)
            {
                // Each link uses the application database rather than that of the list passed in.
                GestaoEspacoHorarioLocais l = new GestaoEspacoHorarioLocais(Sige3.Business.Sige3AppBase.Database);
                l.refGestaoEspacoHorario = horarioID;
                l.refAcessoSubLocal = sub.ID;
                // An Insert result of zero or less counts as failure. Links written before the
                // failing one stay in the database. An empty room list writes nothing and returns
                // true.
                if (l.Insert() <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes every room link of the slot.
        /// </summary>
        public static void ClearAllByHorario(long horarioID)
        {
            // Loads the slot's links, then deletes them one by one. A slot with no links does
            // nothing.
            foreach (GestaoEspacoHorarioLocais l in GestaoEspacoHorarioLocaisList.GetByHorario(horarioID))
                l.Delete();
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is cleared first, so the check always passes.
        /// </summary>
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

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new GestaoEspacoHorarioLocaisList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
