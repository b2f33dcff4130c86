/*
 * Entity for one schedule entry of a user: seven weekday flags and a start and end time. It turns
 * the flags and times into display text. GetByrefUtilizador picks one entry per user from a
 * RelogioHorarioList query. ErrorMsg has a text for a missing weekday, while CanUpdate and
 * CanDelete only reset Error.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioHorario : tblRelogioHorario
    {
        public Errors Error;

        /// <summary>
        /// New records start not deleted, stamped with the current time, and with the user and
        /// station fields set to 0.
        /// </summary>
        public RelogioHorario(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
                // The message is assembled from three resource strings joined by spaces, so its
                // wording follows the resource language.
                case Errors.DiaSemanaNull: return MioResources.NecessarioIntroduzirValor + " " + MioResources.Para + " " + MioResources.DiaSemana;
            }
            return string.Empty;
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Error is reset before answering, so the result is always true.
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

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        static public RelogioHorario GetByID(long ID)
        {
            RelogioHorario item = new RelogioHorario(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (item.Select(ID)) return item;
            return null;
        }

        /// <summary>
        /// Returns the first entry in the order SelectByrefUtilizador yields, or null when the user
        /// has none; any further entries are not returned.
        /// </summary>
        static public RelogioHorario GetByrefUtilizador(long refUtilizador)
        {
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            items.SelectByrefUtilizador(refUtilizador);
            if (items.Count == 0) return null;
            return items[0];
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RelogioHorarioList(Database);
        }

        public override string DisplayName { get { return string.Empty; } }

        /// <summary>
        /// Gives the checked days from Monday to Sunday, joined by commas with no spaces. For
        /// example, Seg and Qua set gives "Seg,Qua", and no flag set gives an empty string.
        /// </summary>
        public string DiaSemanaAsStr
        {
            get
            {
                List<string> dias = new List<string>();
                if (Seg)
                    dias.Add("Seg");
                if (Ter)
                    dias.Add("Ter");
                if (Qua)
                    dias.Add("Qua");
                if (Qui)
                    dias.Add("Qui");
                if (Sex)
                    dias.Add("Sex");
                if (Sab)
                    dias.Add("Sab");
                if (Dom)
                    dias.Add("Dom");
                return string.Join(",", dias.ToArray());
            }
        }

        public string HoraIniAsStr
        {
            get
            {
                // ToLongTimeString formats with the current culture's long time pattern, so the
                // text varies by locale.
                return HoraIni.ToLongTimeString();
            }
        }

        public string HoraFimAsStr
        {
            get
            {
                return HoraFim.ToLongTimeString();
            }
        }

        public enum Errors { none = 0, DiaSemanaNull }
    }
}
