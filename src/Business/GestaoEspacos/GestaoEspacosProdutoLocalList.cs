namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// The product groups linked to locations for space bookings.
    /// </summary>
    public class GestaoEspacosProdutoLocalList : QuabeLor.Data.Sige3.tblGestaoEspacoProdutoLocalList<GestaoEspacosProdutoLocal>
    {
        public GestaoEspacosProdutoLocalList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacosProdutoLocal CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacosProdutoLocal(database);
        }

        /// <summary>
        /// The product groups of the location; a null location leaves the list empty.
        /// </summary>
        public void SelectByLocal(QuabeLor.Business.ControloAcessos.AcessoLocal local)
        {
            Clear();
            if (local == null) return;
            SelectRowByLocal(local.ID);
        }
    }
}
