/*
 * Loads clsUtilizadoresDentro rows through DBViewBase by calling named stored procedures. Each
 * method passes its arguments positionally in an object array.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class clsUtilizadoresDentroList<T> : DBViewBase<T, Sige3Database> where T: clsUtilizadoresDentro
    {
        public clsUtilizadoresDentroList(Sige3Database Database) : base(Database)
        {
        }

        public void SelectAll()
        {
            // An empty argument array calls the procedure with no parameters.
            base.LoadFromSP("clsUtilizadoresDentro_clist_SelectAll", new object[0]);
        }

        public void SelectByUtilizadorTipo(int utilizadorTipo)
        {
            base.LoadFromSP("clsUtilizadoresDentro_clist_SelectByUtilizadorTipo", new object[] { utilizadorTipo });
        }
    }
}
