/*
 * Business entity for an order schedule: a named period with Inicio and Fim dates, stored through
 * the tblEncomendaSchedule base. CanUpdate checks the record and stores the first failure in
 * Error. ErrorMsg turns that code into a resource string, and NoError reports whether it is still
 * none. Lists of these records come from EncomendaScheduleList, which GetListInstance returns.
 */
using System;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaSchedule : QuabeLor.Data.Sige3.tblEncomendaSchedule
    {

        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            DataInicioMaiorDataFim = 2
        }

        public Errors Error;

        /// <summary>
        /// A new record starts with default deletion flags, the current time in UPD, and zero USR
        /// and PC.
        /// </summary>
        public EncomendaSchedule(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = default(QuabeLor.Data.Deleteds);
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public EncomendaSchedule()
            : this(Sige3AppBase.Database)
        {
        }

        public EncomendaSchedule Clone()
        {
            // A shallow copy made with MemberwiseClone, so reference fields are shared with the
            // original.
            return (EncomendaSchedule)MemberwiseClone();
        }

        /// <summary>
        /// Identity is by ID alone, so two unsaved records that have the same ID compare equal.
        /// </summary>
        public Boolean Equals(EncomendaSchedule exemplo)
        {
            if (exemplo == null) return false;
            return exemplo.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.É_necessário_preencher_o_nome;
                case Errors.DataInicioMaiorDataFim:
                    return Strings.MioResources.DataInicioMaiorDataFim;
            }
            // Returned for none and for any code without a message.
            return "";
        }

        public override Boolean NoError
        {
            get { return Error == Errors.none; }
        }

        public override Boolean CanUpdate()
        {
            // Error is reset first, so a failure from an earlier call does not persist. The checks
            // then run in order, and only the first failure is kept.
            Error = Errors.none;
            if (NoError && String.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            // Refused only when Inicio is after Fim; a schedule of a single day is allowed.
            if (NoError && MioCompare.Dates(Fim, Inicio) == 1) Error = Errors.DataInicioMaiorDataFim;
            return NoError;
        }

        public override Boolean CanDelete()
        {
            Error = Errors.none;
            // Deletion is never refused here.
            return NoError;
        }

        public static EncomendaSchedule GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            EncomendaSchedule e = new EncomendaSchedule(db);
            // Returns null when no row with that ID can be selected.
            if (!e.Select(ID)) return null;
            return e;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new EncomendaScheduleList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        public string InicioAsStr { get { return (this == null) ? "" : MioConv.DateToStr(Inicio, ""); } }
        public string FimAsStr { get { return (this == null) ? "" : MioConv.DateToStr(Fim, ""); } }

    }
}
