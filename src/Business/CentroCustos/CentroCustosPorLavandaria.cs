/*
 * Links a cost centre to a Lavandaria as a stored row, and provides a typed list of such links.
 * The record has no save or delete rules, so CanUpdate and CanDelete always pass, even though
 * ErrorMsg can describe code and description errors. Its name properties look up the Lavandaria
 * and the cost centre on first read through the application-wide database and cache them,
 * returning an empty string when no match exists. The list adds lookup by row ID or by referenced
 * cost centre, and loaders for all rows or for rows picked by an update date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.CentroCustos
{
    public class CentroCustoPorLavandaria : tblCentroCustoLavandaria
    {
        public Errors Error = Errors.none;

        /// <summary>
        /// Caches for the name properties; each stays null until its first successful lookup.
        /// </summary>
        private  QuabeLor.Business.Config.RedeSIGE.Lavandarias.Lavandaria _Lavandaria = null;
        private CentroCusto _CentroCusto = null;
        private CentroCustoPorLavandaria _CentroCustoPorLavandaria = null;

        /// <summary>
        /// Defaults for new records, as in the other cost centre entities.
        /// </summary>
        public CentroCustoPorLavandaria(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoPorLavandaria Clone()
        {
            return (CentroCustoPorLavandaria)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoPorLavandaria CentroCustoPorLavandaria)
        {
            if (CentroCustoPorLavandaria == null) return false;
            return CentroCustoPorLavandaria.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Translates the code it is given into a resource string; CanUpdate here only ever leaves
        /// Error at none, for which the result is an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.CodigoNull: return QuabeLor.Strings.MioResources.É_necessário_preencher_o_código;
                case Errors.DescricaoNull: return QuabeLor.Strings.MioResources.É_necessário_preencher_a_descricao;
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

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

        public static CentroCustoPorLavandaria GetByID(Sige3Database db, long ID)
        {
            CentroCustoPorLavandaria newInstance = new CentroCustoPorLavandaria(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoPorLavandariaList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";    
            }
        }

        /// <summary>
        /// Resolves refLavandaria through the application-wide database, not this record's
        /// Database. A missing Lavandaria leaves the cache null, so the lookup runs again on each
        /// read.
        /// </summary>
        public string LavandariaNome
        {
            get
            {
                if (_Lavandaria == null)
                    _Lavandaria = QuabeLor.Business.Config.RedeSIGE.Lavandarias.Lavandaria.GetByID(
                        QuabeLor.Sige3.Business.Sige3AppBase.Database, refLavandaria);
               
                return _Lavandaria != null ? _Lavandaria.Nome : "";
            }
        }

        /// <summary>
        /// Shows the cost centre's DisplayName, which is its Descricao, cached the same way as
        /// LavandariaNome.
        /// </summary>
        public string CentroCustoNome
        {
            get
            {
                 if(_CentroCusto == null)
                     _CentroCusto =  CentroCusto.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, refCentroCusto);

                 return _CentroCusto != null ? _CentroCusto.DisplayName : "";
            }
        }



        public enum Errors
        {
            none = 0,
            CodigoNull = 1,
            DescricaoNull = 2
        }
    }

    public class CentroCustoPorLavandariaList : tblCentroCustoLavandariaList<CentroCustoPorLavandaria>
    {
        public CentroCustoPorLavandariaList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// A new List&lt;object&gt; built on each read, in index order.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                result.Add(this[i]);
            }
            return result;
        }

        protected override CentroCustoPorLavandaria CreateItem(Sige3Database database)
        {
            return new CentroCustoPorLavandaria(database);
        }

        public CentroCustoPorLavandariaList Clone()
        {
            return (CentroCustoPorLavandariaList)this.MemberwiseClone();
        }

        /// <summary>
        /// Stops at the first row with the given ID; -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;
            return result;
        }

        /// <summary>
        /// Searches by the cost centre's ID against each row's refCentroCusto.
        /// </summary>
        public int IndexOf(CentroCusto item)
        {
            // Returns only the first link for that cost centre; if several Lavandarias share it,
            // the later rows are not reported.
            if (item == null) return -1;
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].refCentroCusto == item.ID)
                    result = i;
            return result;
        }

        public static CentroCustoPorLavandariaList SelectAll(Sige3Database db)
        {
            CentroCustoPorLavandariaList list = new CentroCustoPorLavandariaList(db);

            list.SelectAll();
            return list;
        }

        public void SelectAll()
        {
            base.SelectAll();
        }

        /// <summary>
        /// Loads every link on the application-wide database, whereas SelectAll(db) takes the
        /// database as an argument.
        /// </summary>
        public static CentroCustoPorLavandariaList GetAll()
        {
            CentroCustoPorLavandariaList list = new CentroCustoPorLavandariaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        /// <summary>
        /// Fills the list through the base GetUpdates with the given date.
        /// </summary>
        public static CentroCustoPorLavandariaList SelectByUpdate(Sige3Database db, DateTime data)
        {
            CentroCustoPorLavandariaList ls = new CentroCustoPorLavandariaList(db);
            ls.GetUpdates(data);
            return ls;
        }
    }
}
