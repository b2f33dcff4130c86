/*
 * Sector entity that holds connection settings and exposes an EquitracDB built from them. The
 * parameterless constructor binds to the application-wide database. There are no validation rules,
 * so CanUpdate and CanDelete always pass and ErrorMsg is empty.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Entidades;

namespace QuabeLor.Business.SectorEquitracs
{
    public class SectorEquitrac : tblSectorEquitrac
    {

        #region Constructor and Destructor

        public SectorEquitrac()
            : this(Sige3AppBase.Database) { }

        public SectorEquitrac(Sige3Database db)
            : base(db) { }
        #endregion

        #region System Tasks

        /// <summary>
        /// Null when no row has this id.
        /// </summary>
        public static SectorEquitrac GetByID(long id)
        {
            SectorEquitrac item = new SectorEquitrac(Sige3AppBase.Database);
            return item.Select(id) ? item : null;
        }



        #endregion

        #region Errors

        public enum Errors { none}

        private Errors Error = Errors.none;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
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
        #endregion

        #region Safe Update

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

        #region Lazy Object

        public override IDBEntityListBase GetListInstance()
        {
            return new SectorEquitracList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion

        #region DBEqui

        /// <summary>
        /// Cache for DBEqui, built on first read and kept for the life of this object.
        /// </summary>
        private EquitracDB _DBEqui;
        public EquitracDB DBEqui
        {
            get
            {
                // Built once from the Server, DatabaseName, Username and Password values current
                // at the first read; changing those fields later does not rebuild the connection
                // object.
                if (_DBEqui == null)
                    _DBEqui = new EquitracDB(Server, DatabaseName, Username, Password);
                return _DBEqui;
            }
        }
        #endregion
    }
}
