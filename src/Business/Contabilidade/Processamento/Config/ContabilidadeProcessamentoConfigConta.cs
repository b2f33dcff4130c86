/*
 * Typed list and entity for account groupings, each a code and a name. Besides lookup by ID, the
 * list finds the grouping for an account code by prefix: a grouping matches when its Codigo is the
 * leading part of the given code, and the first match in list order wins. The entity refuses to
 * update without both Codigo and Nome, and uses Nome as its display name.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    public class ContabProcConfigContaList : tblContabilidadeProcessamentoConfigContaList<Business.Contabilidade.Processamento.Config.ContabProcConfigConta>
    {
        public ContabProcConfigContaList(Sige3Database db) : base(db) { }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every call.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        /// <summary>
        /// Lets the base list build each loaded row as this subclass.
        /// </summary>
        protected override Business.Contabilidade.Processamento.Config.ContabProcConfigConta CreateItem(Sige3Database database) { return new Business.Contabilidade.Processamento.Config.ContabProcConfigConta(database); }

        public new ContabProcConfigContaList Clone()
        {
            return (ContabProcConfigContaList)this.MemberwiseClone();
        }

        public bool Contains(Business.Contabilidade.Processamento.Config.ContabProcConfigConta item)
        {
            return !(IndexOf(item) == -1);
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the first matching position; the loop stops once ret is set, and -1 means no
            // match.
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID) ret = i;
            return ret;
        }
        public int IndexOf(Business.Contabilidade.Processamento.Config.ContabProcConfigConta item)
        {
            // A null item gives -1. Otherwise the match is by ID only.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Scans in list order and returns the first grouping whose code starts the given code,
        /// using a case-sensitive exact comparison. With groupings "6" then "62", the code "6211"
        /// matches "6" at index 0, so "62" is never reached; list order decides between overlapping
        /// prefixes. Empty codes are skipped, since they would match anything. Codes longer than
        /// cod are skipped, so Substring never runs past the end.
        /// </summary>
        public int IndexOfPartialCod(string cod)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Codigo.Length > 0 && this[i].Codigo.Length <= cod.Length)
                    if (cod.Substring(0, this[i].Codigo.Length) == this[i].Codigo)
                        return i;
            return -1;
        }

        /// <summary>
        /// Returns null when no grouping's code is a prefix of codigo.
        /// </summary>
        public Business.Contabilidade.Processamento.Config.ContabProcConfigConta GetByPartialCod(string codigo)
        {
            int pos = IndexOfPartialCod(codigo);
            if (pos > -1) return this[pos];
            return null;
        }
        /// <summary>
        /// Returns a new list loaded with every row that SelectAll brings back.
        /// </summary>
        public static Business.Contabilidade.Processamento.Config.ContabProcConfigContaList SelectAll(Sige3Database db)
        {
            ContabProcConfigContaList ret = new ContabProcConfigContaList(db);
            ret.SelectAll();

            
            return ret;
        }
    }

    public class ContabProcConfigConta : tblContabilidadeProcessamentoConfigConta
    {
        public enum Errors
        {
            none,
            Nome,
            Codigo,
        }

        public ContabProcConfigConta.Errors Error;

        /// <summary>
        /// New groupings start with an empty code and name, so CanUpdate fails until both are
        /// filled.
        /// </summary>
        public ContabProcConfigConta(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
            Codigo = "";
            Nome = "";
        }

        public new ContabProcConfigConta Clone()
        {
            return (ContabProcConfigConta)this.MemberwiseClone();
        }

        public bool Equals(ContabProcConfigConta obj)
        {
            if (obj == null) return false;
            return (obj.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Maps each error to its localized resource message; none gives an empty string.
        /// </summary>
        public string ErrorMsg(ContabProcConfigConta.Errors error)
        {
            switch (error)
            {
                case Errors.Nome:
                    return QuabeLor.Strings.MioResources.É_necessário_preencher_o_nome;
                case Errors.Codigo:
                    return QuabeLor.Strings.MioResources.É_necessário_preencher_o_código;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Each check runs only while no error is set, so the first failure is kept. With both
        /// fields empty, Error ends as Codigo, not Nome.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Codigo.Length == 0) Error = Errors.Codigo;
            if (NoError && Nome.Length == 0) Error = Errors.Nome;
            return NoError;
        }

        /// <summary>
        /// Deletion is never blocked.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ContabProcConfigContaList(Database);
        }

        /// <summary>
        /// Shown to users as the grouping's name.
        /// </summary>
        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
