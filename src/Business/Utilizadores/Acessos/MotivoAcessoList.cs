/*
 * Typed list of MotivoAcesso records; CreateItem supplies the item type, and the static SelectAll
 * returns a newly filled list.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class MotivoAcessoList : tblMotivoAcessoList<MotivoAcesso>
    {

        #region Construtor
        public MotivoAcessoList(Sige3Database db) : base(db) { }
        #endregion

        /// <summary>
        /// Empties the list before calling SelectAll1, so the result holds only what that load
        /// returns.
        /// </summary>
        public void SelectAll()
        {
            Clear();
            SelectAll1();
        }

        public void SelectByTipo(int Tipo)
        {
            Clear();
            SelectAll1();
        }

        public static MotivoAcessoList SelectAll(Sige3Database db)
        {
            MotivoAcessoList list = new MotivoAcessoList(db);
            list.SelectAll();
            return list;
        }

        protected override MotivoAcesso CreateItem(Sige3Database database)
        {
            return new MotivoAcesso(database);
        }
    }
}
