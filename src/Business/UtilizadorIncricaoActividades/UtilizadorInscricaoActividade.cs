using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.UtilizadorIncricaoActividades
{
    /// <summary>
    /// A user's enrolment in an activity (and class), enrolled or waiting, for one school year.
    /// </summary>
    public class UtilizadorInscricaoActividade : tblUtilizadorInscricaoActividade, QuabeLor.IExternalEntity
    {
        public enum Errors
        {
            none
        }
        private Errors Error;

        public UtilizadorInscricaoActividade(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Identifier of the enrolment in an outside system (web service callers). The table has
        /// no column for it, so it lives on this object only.
        /// </summary>
        public string ExternalID { get; set; } = "";

        private QuabeLor.Data.Lazy<Utilizador> _Utilizador = new QuabeLor.Data.Lazy<Utilizador>(new Utilizador(Sige3AppBase.Database));
        /// <summary>
        /// The user named by refUtilizador, loaded on first use.
        /// </summary>
        public Utilizador Utilizador
        {
            get { return _Utilizador.GetValue(refUtilizador); }
        }

        public override string ErrorMsg() { return ""; }
        public override bool NoError { get { return Error == Errors.none; } }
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
        public override IDBEntityListBase GetListInstance() { return new UtilizadorInscricaoActividadeList(Database); }
        public override string DisplayName
        {
            get { return Utilizador == null ? "" : Utilizador.Nome; }
        }
    }
}
