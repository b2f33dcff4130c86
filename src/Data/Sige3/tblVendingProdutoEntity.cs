/*
 * Maps a vending-to-product row to and from the database through overrides of DBEntityBase. The
 * two write methods build seven values, with ID added last on update. InitFromReader reads nine
 * columns by ordinal. FillProperties and FillTypes list the seven written columns in insert order.
 * tblVendingProdutoList<T> loads rows by passing query names and arguments to LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblVendingProdutoEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblVendingProduto : DBEntityBase<Sige3Database>
    {
        #region Declarations

        /// <summary>
        /// Backing field shared by ID and VendingProdutoID, so setting either one changes both.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Stays at this placeholder until read from column 6. It is never sent in the insert or
        /// update values.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refVending = 0;
        private long _refProduto = 0;
        private string _Codigo = "";
        private string _Nome = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblVendingProduto(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        public long VendingProdutoID { get { return _ID; } set { _ID = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual long refVending { get { return _refVending; } set { _refVending = value; } }
        public virtual long refProduto { get { return _refProduto; } set { _refProduto = value; } }
        public virtual string Codigo { get { return _Codigo; } set { _Codigo = value; } }
        public virtual string Nome { get { return _Nome; } set { _Nome = value; } }
        #endregion

        #region	Private Methods

        /// <summary>
        /// Preenche os parâmetros de uma query
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Order is Codigo, deleted, Nome, PC, refProduto, refVending, USR, alphabetical by
            // name. It must match FillProperties and FillTypes position for position.
            Parameters.Add(_Codigo);
            Parameters.Add(deleted);
            Parameters.Add(_Nome);
            // PC and USR come from Database when the list is built, not from the _PC and _USR
            // fields.
            Parameters.Add(Database.GetPC());
            // Both foreign keys here go through SetReference before being added.
            Parameters.Add(SetReference(_refProduto));
            Parameters.Add(SetReference(_refVending));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// The same seven values as the insert, followed by ID as the eighth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Codigo);
            Parameters.Add(deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refProduto));
            Parameters.Add(SetReference(_refVending));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Nine ordinals: the written columns in their order, then UPD at 6, USR at 7 and ID
            // last at 8.
            _Codigo = dr.GetString(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _refProduto = dr.GetInt64(4);
            _refVending = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            _ID = dr.GetInt64(8);

            return true;
        }

        /// <summary>
        /// Names of the seven written columns, leaving out ID and UPD.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Codigo");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refProduto");
            propriedades.Add("refVending");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by position: Codigo String, deleted int, Nome String, then four longs for PC,
        /// refProduto, refVending and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(String));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class tblVendingProdutoList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendingProduto
    {
        public tblVendingProdutoList(Sige3Database Database)
            : base(Database)
        { }


        public void SelectByrefVending(long refVending)
        {
            LoadFromSP("tblVendingProduto_SelectByrefVending", refVending);
        }

        public void SelectByrefProduto(long refProduto)
        {
            LoadFromSP("tblVendingProduto_SelectByrefProduto", refProduto);
        }

        /// <summary>
        /// The user id is passed first and the vending id second. LoadFromSP receives them in that
        /// order.
        /// </summary>
        public void SelectBloqueadosByUserVending(long userID, long vendingID)
        {
            LoadFromSP("tblVendingProduto_clist_SelectBloqueadosByUserVending", userID, vendingID);
        }

        /// <summary>
        /// No arguments; only the query name is passed.
        /// </summary>
        public void SelectRowAll1()
        {
            LoadFromSP("tblVendingProduto_clist_SelectRowAll1");
        }

        public void SelectRowByProduto(long ID)
        {
            LoadFromSP("tblVendingProduto_clist_SelectRowByProduto", ID);
        }

        public void SelectRowByVending(long ID)
        {
            LoadFromSP("tblVendingProduto_clist_SelectRowByVending", ID);
        }

    }
    #endregion
}
