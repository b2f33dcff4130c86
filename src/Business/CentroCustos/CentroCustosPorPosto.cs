/*
 * Links a cost centre to a posto as a stored row, and provides a typed list of such links, in the
 * same shape as the Lavandaria link type. The record has no save or delete rules, so CanUpdate and
 * CanDelete always return true. Its posto and cost centre names are looked up on first read
 * through the application-wide database and cached. A missing match gives an empty string, and the
 * lookup repeats on the next read. The list finds rows by ID or by referenced cost centre, and
 * loads all rows or rows picked by an update date.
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
    public class CentroCustoPorPosto : tblCentroCustoPosto
    {
        /// <summary>
        /// Always none after CanUpdate or CanDelete, since neither method has a rule that can set
        /// another value.
        /// </summary>
        public Errors Error = Errors.none;

        /// <summary>
        /// Cache filled by CentroCustoNome.
        /// </summary>
        private  CentroCusto _CentroCusto = null;
        private CentroCustoPorPosto _CentroCustoPorPosto = null;

        public CentroCustoPorPosto(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoPorPosto Clone()
        {
            return (CentroCustoPorPosto)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoPorPosto CentroCustoPorPosto)
        {
            if (CentroCustoPorPosto == null) return false;
            return CentroCustoPorPosto.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Translates the code passed in; CanUpdate only leaves Error at none, which maps to an
        /// empty string.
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

        /// <summary>
        /// Null when Select finds no row with this ID.
        /// </summary>
        public static CentroCustoPorPosto GetByID(Sige3Database db, long ID)
        {
            CentroCustoPorPosto newInstance = new CentroCustoPorPosto(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoPorPostoList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";    
            }
        }

        /// <summary>
        /// Cache for PostoNome; stays null until a lookup by refPosto succeeds.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _Posto;

        /// <summary>
        /// Uses the application-wide database rather than this record's Database to resolve
        /// refPosto, and shows the posto's Nome or an empty string.
        /// </summary>
        public string PostoNome
        {
            get
            {
                if (_Posto == null)
                    _Posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(
                        QuabeLor.Sige3.Business.Sige3AppBase.Database, refPosto);
               
                return _Posto != null ? _Posto.Nome : "";
            }
        }

        /// <summary>
        /// Shows CentroCusto.DisplayName, its Descricao, cached after the first successful lookup.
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

        public string Percentagem
        {
            get
            {
                return _CentroCustoPorPosto != null ? _CentroCustoPorPosto.Percentagem + "%" : "";
            }
        }

        public enum Errors
        {
            none = 0,
            CodigoNull = 1,
            DescricaoNull = 2
        }
    }

    public class CentroCustoPorPostoList : tblCentroCustoPostoList<CentroCustoPorPosto>
    {
        public CentroCustoPorPostoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Snapshot as List&lt;object&gt;, rebuilt on each read.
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

        protected override CentroCustoPorPosto CreateItem(Sige3Database database)
        {
            return new CentroCustoPorPosto(database);
        }

        public CentroCustoPorPostoList Clone()
        {
            return (CentroCustoPorPostoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Linear search where the first match wins; -1 when no row has the ID.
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
        /// Matches the cost centre's ID against this list's cost centre references.
        /// </summary>
        public int IndexOf(CentroCusto item)
        {
            // Finds only the first posto linked to that cost centre and ignores any others; a null
            // item gives -1.
            if (item == null) return -1;
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].refCentroCusto == item.ID)
                    result = i;
            return result;
        }

        /// <summary>
        /// Creates the list on the given database and loads every row.
        /// </summary>
        public static CentroCustoPorPostoList SelectAll(Sige3Database db)
        {
            CentroCustoPorPostoList list = new CentroCustoPorPostoList(db);

            list.SelectAll();
            return list;
        }

        public void SelectAll()
        {
            base.SelectAll();
        }

        /// <summary>
        /// Same loading, bound to the application-wide database.
        /// </summary>
        public static CentroCustoPorPostoList GetAll()
        {
            CentroCustoPorPostoList list = new CentroCustoPorPostoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        /// <summary>
        /// Loaded by the base GetUpdates with the given date.
        /// </summary>
        public static CentroCustoPorPostoList SelectByUpdate(Sige3Database db, DateTime data)
        {
            CentroCustoPorPostoList ls = new CentroCustoPorPostoList(db);
            ls.GetUpdates(data);
            return ls;
        }
    }
}
