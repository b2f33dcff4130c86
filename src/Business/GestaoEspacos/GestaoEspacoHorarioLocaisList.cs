namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// The room links of a booked slot.
    /// </summary>
    public class GestaoEspacoHorarioLocaisList : QuabeLor.Data.Sige3.tblGestaoEspacoHorarioLocaisList<GestaoEspacoHorarioLocais>
    {
        public GestaoEspacoHorarioLocaisList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacoHorarioLocais CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoHorarioLocais(database);
        }

        public static GestaoEspacoHorarioLocaisList GetByHorario(long horarioID)
        {
            GestaoEspacoHorarioLocaisList l = new GestaoEspacoHorarioLocaisList(Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByHorario(horarioID);
            return l;
        }

        /// <summary>
        /// Index of the link to the room, or -1.
        /// </summary>
        public int IndexOfLocal(long subLocalID)
        {
            return FindIndex(p => p.refAcessoSubLocal == subLocalID);
        }

        /// <summary>
        /// Index of the first link to any of the rooms, or -1 when the slot shares none of them.
        /// </summary>
        public int IndexOfLocais(GestaoEspacoSubLocalList sublocais)
        {
            return FindIndex(p => sublocais.Exists(s => s.ID == p.refAcessoSubLocal));
        }
    }
}
