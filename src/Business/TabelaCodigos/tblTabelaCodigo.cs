/*
 * Wraps the generated tblTabelaCodigo row, which holds a Codigo for a record of another table
 * named by NomeTabela and identified by refID. ParentDisplayName builds an instance of that
 * table's business type through Sige3AppBase.Database, selects refID into it and returns its
 * DisplayName. TabelaCodigoList looks rows up by table name, or by table name and ID, and returns
 * the first match's code or row.
 */
using System.Linq;

namespace QuabeLor.Business.TabelaCodigos
{
    public class TabelaCodigo : QuabeLor.Data.Sige3.tblTabelaCodigo
    {
        public TabelaCodigo(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        public static TabelaCodigo GetByID(long id)
        {
            TabelaCodigo res = new TabelaCodigo(Sige3.Business.Sige3AppBase.Database);
            return (res.Select(id) ? res : null);
        }

        public enum Errors
        {
            none,
        }
        #region IDBEntityBase Members
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError { get { return (Error == Errors.none); } }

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

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new TabelaCodigoList(this.Database);
        }
        #endregion

        /// <summary>
        /// Holds the linked record after the first successful ParentDisplayName read; it is then
        /// reused, so later changes to NomeTabela or refID are not seen by this instance.
        /// </summary>
        private QuabeLor.Data.IDBEntityBase entity;

        public string ParentDisplayName
        {
            get
            {
                
                if (entity == null)
                {
                    // Only the exact, case-sensitive names "Posto" and "Establecimento" are
                    // handled; any other NomeTabela returns "" and leaves entity null, so the
                    // switch runs again on the next read.
                    switch (NomeTabela)
                    {
                        case "Posto":
                            entity = QuabeLor.Sige3.Business.Sige3AppBase.Database.CreateInstance(typeof(QuabeLor.Business.Config.RedeSIGE.Postos.Posto));
                            break;
                        case "Establecimento":
                            entity = QuabeLor.Sige3.Business.Sige3AppBase.Database.CreateInstance(typeof(QuabeLor.Business.Entidades.Establecimento));
                            break;
                    }
                    if (entity == null)
                        return ("");
                    entity.Select(refID);
                }
                return (entity.DisplayName);
            }
        }

        public override string DisplayName
        {
            get { return (""); }
        }

    }
    public class TabelaCodigoList : QuabeLor.Data.Sige3.tblTabelaCodigoList<TabelaCodigo>
    {
        public TabelaCodigoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        protected override TabelaCodigo CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new TabelaCodigo(database);
        }

        // select tabela completa
        public static TabelaCodigoList GetAll()
        {
            TabelaCodigoList res = new TabelaCodigoList(Sige3.Business.Sige3AppBase.Database);
            res.SelectAll();
            return (res);
        }
        /// <summary>
        /// Returns the Codigo of the first row for table p and ID, or "" when there is none.
        /// </summary>
        public static string GetCodigo(string p, long ID)
        {
            TabelaCodigoList list = new TabelaCodigoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByTabelaAndID(p, ID);
            if (list.Count == 0)
                return "";
            return list[0].Codigo;
        }

        /// <summary>
        /// Same query as GetCodigo but returns the row itself, or null when none matches.
        /// </summary>
        public static TabelaCodigo GetTabelaCodigo(string p, long ID)
        {
            TabelaCodigoList list = new TabelaCodigoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByTabelaAndID(p, ID);

            return list.FirstOrDefault();
        }

        /// <summary>
        /// Returns every row recorded for table p, possibly an empty list.
        /// </summary>
        public static TabelaCodigoList GetTabelaCodigo(string p)
        {
            TabelaCodigoList list = new TabelaCodigoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByTabela(p);
            return list;
        }
    }
}
