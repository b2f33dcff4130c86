namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// Typed list of bookable rooms.
    /// </summary>
    public class GestaoEspacoSubLocalList : QuabeLor.Data.Sige3.tblGestaoEspacoSubLocalList<GestaoEspacoSubLocal>
    {
        public GestaoEspacoSubLocalList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacoSubLocal CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoSubLocal(database);
        }

        /// <summary>
        /// The rooms of the location; a null location leaves the list empty.
        /// </summary>
        public void SelectByLocal(QuabeLor.Business.ControloAcessos.AcessoLocal local)
        {
            Clear();
            if (local == null) return;
            SelectRowByLocal(local.ID);
        }

        /// <summary>
        /// The rooms a booked slot takes.
        /// </summary>
        public static GestaoEspacoSubLocalList GetByHorario(long horarioID)
        {
            GestaoEspacoSubLocalList l = new GestaoEspacoSubLocalList(Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByHorario(horarioID);
            return l;
        }
    }
}
