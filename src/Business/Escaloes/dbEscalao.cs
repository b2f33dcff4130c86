/*
 * Models a bracket (escalão) grouping products and users, with validation before save and delete.
 * It also loads or creates brackets by external id or as a fallback default. Related products,
 * users and product-bracket prices are loaded on first access and cached for the object's
 * lifetime. CanUpdate and CanDelete set the shared Error field that ErrorMsg translates into text.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Escaloes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Escaloes
{
    public class dbEscalao : tblEscaloes , ItblEscaloes, QuabeLor.IExternalEntity
    {
        ProdutoList _produtos;
        UtilizadorList _utilizadores;
        public Errors Error = Errors.none;
        ProdutoEscalaoList _pel;
        public dbEscalao(Sige3Database db) : base(db)
        {
            // New instances start not deleted, stamped with the current time, user and PC 0, and
            // an empty name, which CanUpdate rejects until a name is set.
            base.deleted = Deleteds.NotDeleted;
            base.UPD = MioTime.Now;
            base.USR = 0;
            base.PC = 0;
            Nome = "";
        }
        protected override void SpNames(string TypeName)
        {
            // Fixes the stored procedure names used for insert, update, delete and loads
            // regardless of TypeName.
            InsertSP = "tblEscaloes_Insert";
            UpdateSP = "tblEscaloes_Update";
            DeleteSP = "tblEscaloes_Delete";
            LoadSP = "tblEscaloes_Select";
            LoadIncludingDeletesSP = "tblEscaloes_SelectIncludingDeleteds";
        }
        public override bool Select(long ID)
        {
            return base.Select(ID);
        }
        public long ID
        {
            get { return this.EscalaoID; }
            set { this.EscalaoID = value; }
        }
        public ProdutoList Produtos { get { return GetProdutos(); } }
        /// <summary>
        /// Loaded once and cached, so products added to the bracket later are not seen by this
        /// instance.
        /// </summary>
        private ProdutoList GetProdutos()
        {
            if (_produtos != null)
                return _produtos;
            _produtos = new ProdutoList(base.Database);
            _produtos.SelectByEscalao(this);
            return _produtos;
        }
        public UtilizadorList Utilizadores { get { return GetUtilizadores(); } }
        /// <summary>
        /// Cached after the first load, like the product list; CanDelete relies on it.
        /// </summary>
        private UtilizadorList GetUtilizadores()
        {
            if (_utilizadores != null)
                return _utilizadores;
            _utilizadores = new UtilizadorList(base.Database);
            _utilizadores.SelectByEscalao(this, 0);
            return _utilizadores;
        }
        public dbEscalao Clone()
        {
            // Shallow copy: cached product, user and price lists are shared with the original.
            return (dbEscalao)this.MemberwiseClone();
        }
        /// <summary>
        /// Brackets are equal when their EscalaoID matches; null is never equal.
        /// </summary>
        public bool Equals(dbEscalao escalao)
        {
            if (escalao == null)
                return false;
            return escalao.EscalaoID == EscalaoID;
        }
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.UsersNotNull:
                    return MioResources.Tem_utilizadores_em_aberto;
                case Errors.ProdutosNotNull:
                    return MioResources.Tem_produtos_em_aberto;
                case Errors.Duplicate:
                    return MioResources.Ja_existe_este_escalao;
                default:
                    return "";
            }
        }
        public enum Errors
        {
            none,
            NomeNull,
            ProdutosNotNull,
            UsersNotNull,
            Duplicate
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// Loads every bracket to check for duplicates; the duplicate test runs even after
        /// NomeNull, so an empty name matching another empty-named bracket reports Duplicate.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            var lst = EscalaoList.SelectAll(Database);
            if (lst.Find(p => p.Nome == Nome && p.ID != ID) != null)
                Error = Errors.Duplicate;
            return NoError;
        }
        /// <summary>
        /// Products are checked first, so a bracket with both products and users reports
        /// ProdutosNotNull.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && Produtos.Count > 0)
                Error = Errors.ProdutosNotNull;
            if (NoError && Utilizadores.Count > 0)
                Error = Errors.UsersNotNull;
            return NoError;
        }
        public static dbEscalao GetByID(Sige3Database db, long ID)
        {
            dbEscalao lst = new dbEscalao(db);
            if (lst.Select(ID) == false)
                return null;
            return lst;
        }

        /// <summary>
        /// Looks up on db but creates on the application database; a null or empty ExternalID finds
        /// nothing and always inserts a new bracket named with that id.
        /// </summary>
        public static dbEscalao GetOrCreate(Sige3Database db, string ExternalID)
        {
            dbEscalao esc;
            var l = new EscalaoList(db);
            l.SelectByExternalID(ExternalID);
            if (l.Count > 0)
                esc = l[0];
            else
            {
                esc = new dbEscalao(Sige3AppBase.Database);
                esc.ExternalID = ExternalID;
                esc.Nome= ExternalID;
                esc.Insert();
            }
            return esc;
        }

        /// <summary>
        /// A configured default id above 0 returns that bracket, or null if missing; otherwise the
        /// first bracket by name, and only with none at all a new "---" bracket is inserted.
        /// </summary>
        internal static dbEscalao GetForcedDefault(Sige3Database db)
        {
            var id = MioApplication.SIGE.Gestor.Params.EscalaoDefaultID;
            if (id > 0)
                return dbEscalao.GetByID(db, id);
            var el = EscalaoList.SelectAll(db);
            if (el.Count > 0)
                return el[0];
            return CreateNone(db);
        }

        private static dbEscalao CreateNone(Sige3Database db)
        {
            var e = new dbEscalao(db);
            e.Nome = "---";
            e.Insert();
            return e;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new EscalaoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
        /// <summary>
        /// The product-bracket list is loaded on the first call and reused; returns null when the
        /// product has no entry, and produto must not be null.
        /// </summary>
        public ItblProdutoEscalao GetByProduto(ItblProduto produto)
        {
            if (_pel == null)
            {
                _pel = new ProdutoEscalaoList(Sige3AppBase.Database);
                _pel.SelectByEscalao(this);
            }
            return _pel.Find(p => p.refProduto == produto.ID);
        }

        /// <summary>
        /// Returns null for a null or empty id, since the list select leaves the list empty.
        /// </summary>
        public static dbEscalao GetByExternalID(string ExternalID)
        {
            var l = new EscalaoList(Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            return l.FirstOrDefault();
        }
        public static dbEscalao GetByE360ID(string E360ID)
        {
            var l = new EscalaoList(Sige3AppBase.Database);
            l.SelectByE360ID(E360ID);
            return l.FirstOrDefault();
        }


    }


}
