using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.RegimeEnsinos
{
	/// <summary>
	/// Sige3.tblRegimeEnsino: a teaching regime (e.g. day or evening school) that classes belong to.
	/// </summary>
	public class RegimeEnsino : QuabeLor.Data.Sige3.tblRegimeEnsino
	{
        public enum Errors
        {
            none
        }
        private Errors Error;

        #region Constructors

        public RegimeEnsino(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The regime with that ID, or null when no row has it.
        /// </summary>
        public static RegimeEnsino GetByID(Int64 id)
        {
            RegimeEnsino item = new RegimeEnsino(Sige3AppBase.Database);
            if (!item.Select(id)) return null;
            return item;
        }

        /// <summary>
        /// ID of the regime a class gets when none is chosen: the first one SelectAll gives back,
        /// or 0 when there is none.
        /// </summary>
        public static Int64 GetDefault()
        {
            RegimeEnsinoList list = RegimeEnsinoList.GetAll();
            if (list.Count == 0) return 0;
            return list[0].ID;
        }

        #endregion

        #region Interface

        public override string ErrorMsg() { return ""; }
        public override bool NoError { get { return Error == Errors.none; } }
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
        public override IDBEntityListBase GetListInstance() { return new RegimeEnsinoList(Database); }
        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion
	}
}
