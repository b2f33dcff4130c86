/*
 * A holiday profile: a named group of Ferias periods, loaded lazily through the Ferias property
 * and cached in _ferias. Date checks and DatePeriod conversion go through that cached list.
 * CanDelete refuses a profile that still has periods. GetForcedDefault picks a profile for callers
 * that need one and inserts a placeholder when the table is empty.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Ferias
{
    public class FeriasPerfil : QuabeLor.Data.Sige3.tblFeriasPerfil
    {
        /// <summary>
        /// LoadFerias fills this, and it stays as loaded until LoadFerias runs again. Periods saved
        /// elsewhere are not seen until then.
        /// </summary>
        private FeriasList _ferias;
        public FeriasList Ferias { get { return this.GetFerias(); } }
        private FeriasList GetFerias()
        {
            if (this._ferias != null) return _ferias;
            return this.LoadFerias();
        }
        /// <summary>
        /// Runs a new query on each call and replaces the cached list, even if one was already
        /// loaded.
        /// </summary>
        public FeriasList LoadFerias()
        {
            this._ferias = new FeriasList(this.Database);
            this._ferias.SelectByPerfil(this);
            return _ferias;
        }

        public FeriasPerfil.Errors Error;
        public FeriasPerfil(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Nome = "";
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached _ferias list.
        /// </summary>
        public new FeriasPerfil Clone() { return (FeriasPerfil)this.MemberwiseClone(); }

        public bool Equals(FeriasPerfil obj)
        {
            if (obj == null) return false;
            return obj.FeriasPerfilID == this.FeriasPerfilID;
        }

        public bool IsFerias(DateTime data) { return this.Ferias.IsFerias(data); }

        public override string ErrorMsg() { return this.ErrorMsg(Error); }

        public enum Errors
        {
            none,
            NomeNull,
            FeriasNotNull,
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.FeriasNotNull:
                    return Strings.MioResources.Tem_períodos_de_férias_em_aberto;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (this.NoError)
                if (this.Nome.Length == 0) this.Error = Errors.NomeNull;

            return this.NoError;
        }
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            
            if (NoError)
                if (this.Ferias.Count > 0) this.Error = Errors.FeriasNotNull;

            return this.NoError;
        }

        public static FeriasPerfil GetByID(long ID)
        {
            return GetByID(Sige3AppBase.Database, ID);
        }
        public static FeriasPerfil GetByID(QuabeLor.Data.Sige3.Sige3Database database, long ID)
        {
            FeriasPerfil item = new FeriasPerfil(database);
            // Returns null instead of an unfilled object when no row has this ID.
            if (item.Select(ID) == false) return null;
            return item;
        }

        internal static FeriasPerfil GetForcedDefault(QuabeLor.Data.Sige3.Sige3Database db)
        {
            // A configured default ID above 0 wins, and if that row is missing the result is null
            // with no fallback. Otherwise the first profile from SelectAll is used, and failing
            // that a new placeholder.
            long ID = MioApplication.SIGE.Gestor.Params.PerfilFeriasDefaultID;
            if (ID > 0) return GetByID(db, ID);
            FeriasPerfilList list = FeriasPerfilList.SelectAll(db);
            if (list.Count > 0) return list[0];
            return CreateNone(db);

        }

        private static FeriasPerfil CreateNone(QuabeLor.Data.Sige3.Sige3Database db)
        {
            FeriasPerfil item = new FeriasPerfil(db);
            // The name "---" passes the non-empty name check. Insert saves the placeholder, so
            // later calls find it through SelectAll.
            item.Nome = "---";
            item.Insert();
            return item;
        }

        public List<QuabeLor.DatePeriod> AsListOfDatePeriod() { return this.Ferias.AsListOfDatePeriod(); }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance() { return new FeriasPerfilList(this.Database); }

        public override string DisplayName { get { return Nome; } }
    }
}
