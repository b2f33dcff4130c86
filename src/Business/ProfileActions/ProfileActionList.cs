/*
 * Collection of ProfileAction rows with loaders by profile and by action name, plus two in-memory
 * helpers that InsertOrUpdateProfileAction uses to prune and search one profile's rows. CreateItem
 * passes actionisnull false, so loaded items resolve Action by name instead of returning the
 * placeholder.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Profiles;

namespace QuabeLor.Business.ProfileActions
{
    public class ProfileActionList : secProfileActionList<ProfileAction>
    {
        #region Constructor and Destructor

        public ProfileActionList(Sige3Database db) : base(db) { }

        protected override ProfileAction CreateItem(Sige3Database database)
        {
            return new ProfileAction(database, "", false);
        }
        #endregion

        #region System Tasks

        public static ProfileActionList GetAll()
        {
            ProfileActionList list = new ProfileActionList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// A null profile gives an empty list rather than an error.
        /// </summary>
        public static ProfileActionList GetByProfile(Profile profile)
        {
            ProfileActionList list = new ProfileActionList(Sige3AppBase.Database);
            if (profile == null)
                return list;

            list.SelectByProfile(profile.ID);
            // Drops rows with no action, and for operators that are not IsQuabeLor also drops
            // unavailable actions.
            list.RemoveAll(p => p.Action == null || (!Sige3AppBase.Info.Operator.IsQuabeLor && !p.Action.Disponivel));

            return list;
        }

        public static ProfileActionList GetByProfileNoNull(Profile profile)
        {
            ProfileActionList list = new ProfileActionList(Sige3AppBase.Database);
            if (profile == null)
                return list;

            list.SelectByProfile(profile.ID);
            // Unlike GetByProfile, keeps nothing unavailable for any operator; rows with no action
            // are dropped as well.
            list.RemoveAll(p => p.Action == null || !p.Action.Disponivel);

            return list;
        }

        public static ProfileActionList GetAllIncludingDeleteds()
        {
            ProfileActionList list = new ProfileActionList(Sige3AppBase.Database);
            list.SelectAllIncludingDeleteds();
            return list;
        }
        #endregion

        #region Others

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift the indexes still to visit. A row is
        /// deleted from the database and dropped from the list when its ActionName exactly equals
        /// no entry of chaves; an empty chaves removes every row.
        /// </summary>
        internal void ClearNotIn(string[] chaves)
        {
            bool found = false;
            for (int i = Count - 1; i >= 0; i--)
            {
                found = true;
                for (int j = 0; j < chaves.Length; j++)
                {
                    if (chaves[j] == this[i].ActionName)
                        found = false;
                }

                if (found)
                {
                    this[i].Delete();
                    this.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first row whose ActionName equals chave, or
        /// -1 when none does.
        /// </summary>
        internal int IndexOfName(string chave)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ActionName == chave)
                    return i;

            return -1;
        }
        #endregion

        /// <summary>
        /// Returns the first row the base select finds for action name p in the given profile, or
        /// null when it finds none.
        /// </summary>
        public static ProfileAction GetByActionName(string p, long profile)
        {
            ProfileActionList list = new ProfileActionList(Sige3AppBase.Database);
            list.SelectRowByActionNameProfile(p, profile);
            return list.FirstOrDefault();
        }
    }
}
