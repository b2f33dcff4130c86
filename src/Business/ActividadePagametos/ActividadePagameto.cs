/*
 * Wraps the tblActividadePagameto record as a business entity that accepts every update and
 * delete. ActividadePagametoList builds these items for list queries and loads all rows through
 * GetAll on Sige3AppBase.Database.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

namespace QuabeLor.Business.ActividadePagametos
{
    public class ActividadePagameto : tblActividadePagameto
    {
        #region Variable Declarations
        public enum Errors
        {
            none
        }
        /// <summary>
        /// Since none is the only Errors value, Error stays none and NoError is true after any
        /// CanUpdate or CanDelete call.
        /// </summary>
        Errors Error = Errors.none;
        #endregion
        #region Constructors
        public ActividadePagameto(Sige3Database db) : base(db) { }
        /// <summary>
        /// Builds an entity on Sige3AppBase.Database and loads the row with the given id into it
        /// through Select.
        /// </summary>
        public static ActividadePagameto GetByID(long id)
        {
            var itm = new ActividadePagameto(Sige3AppBase.Database);
            itm.Select(id);
            return itm;
        }

        #endregion
        #region Error Management Methods
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// The switch has no cases, so every input gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
               
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        #endregion

        #region Methods taken from entity properties
        public override IDBEntityListBase GetListInstance()
        {
            return new ActividadePagametoList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                // The display name is always an empty string.
                return "";
            }
        }
        #endregion
    }

	public class ActividadePagametoList : tblActividadePagametoList<ActividadePagameto> {
		#region Constructors
		public ActividadePagametoList(Sige3Database db) : base(db) { }
        protected override ActividadePagameto CreateItem(Sige3Database database)
        {
			return new ActividadePagameto(database);
		}
		#endregion

		#region static methods
		public static ActividadePagametoList GetAll() {
			var list = new ActividadePagametoList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
        }
        #endregion
	}
}
