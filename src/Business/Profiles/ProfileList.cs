/*
 * Collection of Profile rows, with loaders for all profiles and for one operator, and a lookup by
 * name.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.Profiles
{
    public class ProfileList : secProfileList<Profile>
    {
        #region Constructor and Destructor

        public ProfileList(Sige3Database db) : base(db) { }

        protected override Profile CreateItem(Sige3Database database)
        {
            return new Profile(database);
        }
        #endregion

        #region System Tasks

        public static ProfileList GetAll()
        {
            ProfileList list = new ProfileList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// op must not be null, because its ID is read directly.
        /// </summary>
        public static ProfileList GetByOperador(Operador op)
        {
            ProfileList list = new ProfileList(Sige3AppBase.Database);
            list.SelectByOperador(op.ID);
            return list;
        }

        /// <summary>
        /// Loads the whole table on every call and compares Nome exactly, case included, returning
        /// the first match that Find gives.
        /// </summary>
        public static Profile GetByName(string p)
        {
            ProfileList Perfis = GetAll();
            return Perfis.Find(j => j.Nome == p);
        }
        #endregion

        #region Others

        #endregion
    }
}
