namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// The dated slots of a booking series, as the series' schedule details.
    /// </summary>
    public class DetalhesHorarioList : GestaoEspacoHorarioList
    {
        public DetalhesHorarioList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public static DetalhesHorarioList GetByHorarioBase(GestaoEspacoBase horarioBase)
        {
            DetalhesHorarioList l = new DetalhesHorarioList(horarioBase.Database);
            l.SelectByBase(horarioBase);
            return l;
        }
    }
}
