/*
 * Holds a typed list of SubstituicaoPlano records on the generic table-list base. Items are built
 * through CreateItem, and membership is decided by record ID rather than by object identity.
 */
using System;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

namespace QuabeLor.BusinessLayer.Database.Lists
{
    public class SubstituicaoPlanoList : tblSubstituicaoPlanoList<SubstituicaoPlano>
    {
        #region ClassManager

        public SubstituicaoPlanoList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares every referenced object of the original,
        /// including its stored items.
        /// </summary>
        public SubstituicaoPlanoList Clone()
        {
            return (SubstituicaoPlanoList)this.MemberwiseClone();
        }

        public bool Contains(SubstituicaoPlano item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Matches by ID, so a different object with the same ID counts as contained. A null item
        /// gives -1.
        /// </summary>
        public int IndexOf(SubstituicaoPlano item)
        {
            if (item == null) return -1;

            return base.IndexOfID(item.ID);
        }

        /// <summary>
        /// Creates a list for db and loads all rows into it in one call.
        /// </summary>
        public static SubstituicaoPlanoList SelectAll(Sige3Database db)
        {
            SubstituicaoPlanoList c = new SubstituicaoPlanoList(db);
            c.SelectAll();
            return c;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Lets the base create each loaded row as a SubstituicaoPlano bound to the database.
        /// </summary>
        protected override SubstituicaoPlano CreateItem(Sige3Database database)
        {
            return new SubstituicaoPlano(database);
        }

        #endregion
    }
}
