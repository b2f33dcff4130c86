/*
 * Collection of VectorCusto filled from the vectors already attached to a product or user object
 * rather than by a query of its own, plus static helpers that return that single vector.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Vectores
{
    public class VectorCustoList : tblVectorCustoList<VectorCusto>
    {
        #region Constructor and Destructor

        public VectorCustoList(Sige3Database db) : base(db) { }

        protected override VectorCusto CreateItem(Sige3Database database)
        {
            return new VectorCusto(database);
        }
        #endregion

        #region Clone

        /// <summary>
        /// Shallow copy made with MemberwiseClone; the items are not copied.
        /// </summary>
        public VectorCustoList Clone()
        {
            return (VectorCustoList)this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Clears first, so the list ends with zero items or one item: produto.Vector, when both it
        /// and produto are non-null.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            this.Clear();
            if (produto != null && produto.Vector != null)
                Add(produto.Vector);
        }

        public void SelectByUtilizador(Utilizador utilizador)
        {
            this.Clear();
            if (utilizador != null && utilizador.Vector != null)
                Add(utilizador.Vector);
        }


        #region static methods

        /// <summary>
        /// Null for a null produto or for a product without a vector; Database is used only to
        /// build the temporary list.
        /// </summary>
        public static VectorCusto GetByProduto(Sige3Database Database, Produto produto)
        {
            if (produto == null)
                return null;

            VectorCustoList list = new VectorCustoList(Database);
            list.SelectByProduto(produto);
            if (list.Count == 0)
                return null;

            return list[0];
        }
        /// <summary>
        /// Same as GetByProduto, but reads utilizador.Vector.
        /// </summary>
        public static VectorCusto GetByUtilizador(Sige3Database Database, Utilizador utilizador)
        {
            if (utilizador == null)
                return null;

            VectorCustoList list = new VectorCustoList(Database);
            list.SelectByUtilizador(utilizador);
            if (list.Count == 0)
                return null;

            return list[0];
        }
        #endregion

    }
}
