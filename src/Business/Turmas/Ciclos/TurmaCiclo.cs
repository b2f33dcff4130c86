using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Turmas.Ciclos
{
    /// <summary>
    /// A teaching cycle (1st, 2nd, 3rd cycle, secondary ...) that classes and years belong to.
    /// </summary>
    public class TurmaCiclo : tblTurmaCiclo, QuabeLor.IExternalEntity
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public TurmaCiclo(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The cycle with that ID, or null when no row has it.
        /// </summary>
        public static TurmaCiclo GetByID(Sige3Database db, long id)
        {
            TurmaCiclo ciclo = new TurmaCiclo(db);
            if (!ciclo.Select(id))
                return null;
            return ciclo;
        }

        /// <summary>
        /// The users of this cycle in the current school year, read again on every call.
        /// </summary>
        public UtilizadorList Utilizadores
        {
            get
            {
                UtilizadorList list = new UtilizadorList(Database);
                list.SelectByCiclo(ID, Sige3AppBase.AnoLectivoID);
                return list;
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
            return new TurmaCicloList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
