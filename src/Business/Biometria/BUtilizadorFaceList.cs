/*
 * Holds a typed list of BUtilizadorFace rows. Lookups here match by ID, and static factories fill
 * a list from the database, either with all rows or with the rows of one user.
 */
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Biometria
{
    public class BUtilizadorFaceList : BioUtilizadorFaceList<BUtilizadorFace>
    {
        public BUtilizadorFaceList(Sige3Database db) : base(db) { }

        #region Clone
        public BUtilizadorFaceList Clone()
        {
            // Shallow copy: reference-type fields are shared between the two lists, not
            // duplicated.
            return (BUtilizadorFaceList)MemberwiseClone();
        }
        #endregion //Clone

        #region Contains
        public bool Contains(BUtilizadorFace item)
        {
            return (IndexOf(item) != -1);
        }
        #endregion //Contains

        public int IndexOfID(long ID)
        {
            int response = -1;
            // The loop condition stops at the first match, so the lowest matching index is
            // returned, or -1 when there is none.
            for (int i = 0; i < Count && response == -1; i++)
                if (this[i].ID == ID)
                    response = i;

            return response;
        }

        #region IndexOf
        /// <summary>
        /// Matching is by ID, not by reference. A null item gives -1.
        /// </summary>
        public int IndexOf(BUtilizadorFace item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }
        #endregion //IndexOf

        #region SelectAll
        public static BUtilizadorFaceList SelectAll(Sige3Database db)
        {
            BUtilizadorFaceList list = new BUtilizadorFaceList(db);
            list.SelectAll();
            return list;
        }
        #endregion //SelectAll



        #region CreateItem
        protected override BUtilizadorFace CreateItem(Sige3Database database)
        {
            return new BUtilizadorFace(database);
        }
        #endregion // CreateItem

        #region SelectByUtilizador
        public static BUtilizadorFaceList SelectByUtilizador(Sige3Database db, Utilizador utilizador)
        {
            BUtilizadorFaceList list = new BUtilizadorFaceList(db);
            // The user must not be null, since its UtilizadorID is read directly.
            list.SelectByrefUtilizador(utilizador.UtilizadorID);

            return list;
        }
        #endregion // SelectByUtilizador
    }
}
