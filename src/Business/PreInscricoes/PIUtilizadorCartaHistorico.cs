/*
 * Wraps rows of the PIUtilizadorCartaHistorico table with default field values, ID-based equality
 * and list lookups. The constructor fills the bookkeeping fields, so a new record starts not
 * deleted, stamped with the current time and with zero USR and PC. Validation is a stub whose only
 * code is none, so CanUpdate and CanDelete always pass. The list class adds ID-based searching, a
 * shallow copy, conversion to a plain object list and a static SelectAll that loads every row from
 * a database passed in by the caller.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data.Sige3;


#region Using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Business;
#endregion

namespace QuabeLor.Business.PreInscricoes
{
    public class PIUtilizadorCartaHistorico : tblPIUtilizadorCartaHistorico
    {
        #region Errors

        /// <summary>
        /// Public, and set to nothing but none. Its default 0 already equals none, so NoError is
        /// true even before CanUpdate runs.
        /// </summary>
        public Errors Error;

        public enum Errors : int
        {
            none = 0,
        }
        
        #endregion

        #region Constructor

        /// <summary>
        /// UPD takes MioTime.Now at construction, so an object built early and saved later carries
        /// its construction time unless UPD is reassigned.
        /// </summary>
        public PIUtilizadorCartaHistorico(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion


        #region Clone

        /// <summary>
        /// Shallow copy: value fields are duplicated, but every reference-type field, including
        /// those of the base class, is shared with the original.
        /// </summary>
        public PIUtilizadorCartaHistorico Clone()
        {
            return (PIUtilizadorCartaHistorico)this.MemberwiseClone();
        }

        #endregion


        #region Equals

        /// <summary>
        /// Compares by ID only, so two objects with the same ID are equal even if other fields
        /// differ. This overload takes the concrete type and does not override object.Equals, so
        /// calls through Equals(object) do not reach it.
        /// </summary>
        public Boolean Equals(PIUtilizadorCartaHistorico PIUtilizadorCartaHistorico)
        {
            if (PIUtilizadorCartaHistorico == null)
                return false;

            return PIUtilizadorCartaHistorico.ID == ID;
        }

        #endregion


        #region GetErrorMsg
        
        public override String ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Every code maps to an empty string.
        /// </summary>
        public String ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    {
                        return "";
                    }
                default:
                    {
                        return "";
                    }
            }
        }
        #endregion


        #region NoError

        public override Boolean NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        #endregion


        #region CanUpdate

        /// <summary>
        /// Always passes: Error is reset and no checks follow.
        /// </summary>
        public override Boolean CanUpdate()
        {
            Error = Errors.none;
            

            return NoError;
        }

        #endregion


        #region CanDelete

        public override Boolean CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        #endregion


        #region GetListInstance

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new PIUtilizadorCartaHistoricoList(Database);
        }

        #endregion


        #region DisplayName

        public override String DisplayName
        {
            get
            {
                return "";
            }
        }
        #endregion

    }


    /// <summary>
    /// Adds lookups to the base list type that identify items by ID rather than by reference.
    /// </summary>
    public class PIUtilizadorCartaHistoricoList : tblPIUtilizadorCartaHistoricoList<PIUtilizadorCartaHistorico>
    {
        #region Constructor

        public PIUtilizadorCartaHistoricoList(Sige3Database db)
            : base(db)
        {
        }

        #endregion


        #region CreateItem

        protected override PIUtilizadorCartaHistorico CreateItem(Sige3Database database)
        {
            return new PIUtilizadorCartaHistorico(database);
        }
        #endregion


        #region AsGeneric

        public List<Object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the item references, in index order, into a new List&lt;object&gt; on every read
        /// of AsGeneric. Later changes to this list do not appear in a copy already returned.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }
        #endregion



        #region Clone

        /// <summary>
        /// MemberwiseClone copies only this object's fields. Any item storage the base list keeps
        /// in a reference field is shared, so adding or removing through one list can show in the
        /// other.
        /// </summary>
        public PIUtilizadorCartaHistoricoList Clone()
        {
            return (PIUtilizadorCartaHistoricoList)this.MemberwiseClone();
        }

        #endregion


        #region Contains

        /// <summary>
        /// Matches by ID through IndexOf, so a different instance with the same ID counts as
        /// contained; null gives false.
        /// </summary>
        public Boolean Contains(PIUtilizadorCartaHistorico item)
        {
            return !(this.IndexOf(item) == -1);
        }

        /// <summary>
        /// Linear scan that stops at the first match, because the loop continues only while index
        /// is still -1. Example: IDs [5, 7, 7] and ID 7 give 1; ID 9 gives -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;

        }


        public int IndexOf(PIUtilizadorCartaHistorico item)
        {
            if (item == null)
                return -1;
            else
                return this.IndexOfID(item.ID);
        }
        #endregion


        #region SelectAll

        /// <summary>
        /// Takes the database from the caller instead of the shared application database. Inside,
        /// list.SelectAll() with no arguments resolves to the instance select, not to this static
        /// method.
        /// </summary>
        public static PIUtilizadorCartaHistoricoList SelectAll(Sige3Database db)
        {
            PIUtilizadorCartaHistoricoList list = new PIUtilizadorCartaHistoricoList(db);

            list.SelectAll();

            return list;
        }
        #endregion
    }
}
