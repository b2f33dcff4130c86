using System;

namespace QuabeLor.Business.Escaloes
{
    /// <summary>
    /// A user's escalões: the main one (refEscalao), the alternative one (refEscalao2) and the
    /// weekdays on which the alternative one prices the meals. The application's subclass maps
    /// them onto the user.
    /// </summary>
    public abstract class IUtilizador_Escacaloes2Base
    {
        protected ItblUtilizador _parent;

        protected IUtilizador_Escacaloes2Base(ItblUtilizador parent)
        {
            _parent = parent;
        }

        public abstract long refEscalao { get; set; }
        public abstract long refEscalao2 { get; set; }
        public abstract bool Escalao2Seg { get; set; }
        public abstract bool Escalao2Ter { get; set; }
        public abstract bool Escalao2Qua { get; set; }
        public abstract bool Escalao2Qui { get; set; }
        public abstract bool Escalao2Sex { get; set; }
        public abstract bool Escalao2Sab { get; set; }
        public abstract bool Escalao2Dom { get; set; }

        /// <summary>
        /// The weekdays of the alternative escalão.
        /// </summary>
        public WeekBool Week2
        {
            get { return new WeekBool(Escalao2Seg, Escalao2Ter, Escalao2Qua, Escalao2Qui, Escalao2Sex, Escalao2Sab, Escalao2Dom); }
        }

        public abstract ItblEscalaoProduto GetEscalaoProduto();

        /// <summary>
        /// The escalão that prices the user's meals on that date.
        /// </summary>
        public abstract ItblEscalaoRefeicao GetEscalaoRefeicao(DateTime dt);
    }
}
