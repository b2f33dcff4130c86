/*
 * Maps a vending row to and from the database through overrides of DBEntityBase.
 * FillParametersInsert and FillParametersUpdate put field values into a list by position.
 * InitFromReader reads a row back by column ordinal. FillProperties and FillTypes give the names
 * and types of the written columns in the same order as the insert values. These lists must stay
 * aligned entry by entry, so adding a column means editing each of them at the same position.
 * tblVendingList<T> loads sets of rows by passing a query name and its arguments to LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblVendingEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblVending : DBEntityBase<Sige3Database>
    {
        #region Declarations

        /// <summary>
        /// Backing field shared by ID and VendingID. It stays 0 until a row is read or a value is
        /// assigned.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Placeholder timestamp until InitFromReader sets it from column 13. UPD is read but never
        /// placed in the insert or update values.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are filled only from the reader. The write methods send Database.GetUSR()
        /// and Database.GetPC() instead, so values assigned to these properties are not used by the
        /// parameter lists.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private string _Nome = "";
        private string _IP = "";
        private int _Tipo = 0;
        private long _refTipoDocumentoSerie = 0;
        private long _refProduto = 0;
        private bool _VerificaLimiteDiario = false;
        private long _refEstablecimento = 0;
        private int _TipoConta = 0;
        private bool _RestricaoProduto = false;
        private long _refEntidade = 0;
        private bool _Ativa = false;
        private string _Identificador = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblVending(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Alias of ID over the same field, so setting either one changes both.
        /// </summary>
        public long VendingID { get { return _ID; } set { _ID = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual string Nome { get { return _Nome; } set { _Nome = value; } }
        public virtual string IP { get { return _IP; } set { _IP = value; } }
        public virtual int Tipo { get { return _Tipo; } set { _Tipo = value; } }
        public virtual long refTipoDocumentoSerie { get { return _refTipoDocumentoSerie; } set { _refTipoDocumentoSerie = value; } }
        public virtual long refProduto { get { return _refProduto; } set { _refProduto = value; } }
        public virtual bool VerificaLimiteDiario { get { return _VerificaLimiteDiario; } set { _VerificaLimiteDiario = value; } }
        public virtual long refEstablecimento { get { return _refEstablecimento; } set { _refEstablecimento = value; } }
        public virtual int TipoConta { get { return _TipoConta; } set { _TipoConta = value; } }
        public virtual bool RestricaoProduto { get { return _RestricaoProduto; } set { _RestricaoProduto = value; } }
        public virtual long refEntidade { get { return _refEntidade; } set { _refEntidade = value; } }
        public virtual bool Ativa { get { return _Ativa; } set { _Ativa = value; } }
        public virtual string Identificador { get { return _Identificador; } set { _Identificador = value; } }
        #endregion

        #region	Private Methods

        /// <summary>
        /// Preenche os parâmetros de uma query
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Fifteen values in case-insensitive alphabetical order of name. The position of each
            // must match FillProperties and FillTypes: for example, Tipo is 12th here, 12th in the
            // names list and an int 12th in the types list.
            Parameters.Add(_Ativa);
            // The enum value is added as is. FillTypes lists this slot as int, which matches the
            // GetInt32 cast in InitFromReader.
            Parameters.Add(deleted);
            Parameters.Add(_Identificador);
            Parameters.Add(_IP);
            Parameters.Add(_Nome);
            // The machine and user values are taken from Database when the list is built, not from
            // the _PC and _USR fields.
            Parameters.Add(Database.GetPC());
            // refEntidade and refTipoDocumentoSerie go through SetReference. refEstablecimento and
            // refProduto are added as their raw long values.
            Parameters.Add(SetReference(_refEntidade));
            Parameters.Add(_refEstablecimento);
            Parameters.Add(_refProduto);
            Parameters.Add(SetReference(_refTipoDocumentoSerie));
            Parameters.Add(_RestricaoProduto);
            Parameters.Add(_Tipo);
            Parameters.Add(_TipoConta);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_VerificaLimiteDiario);
        }

        /// <summary>
        /// The same fifteen values in the same order as the insert, plus ID as the sixteenth and
        /// last value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Ativa);
            Parameters.Add(deleted);
            Parameters.Add(_Identificador);
            Parameters.Add(_IP);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refEntidade));
            Parameters.Add(_refEstablecimento);
            Parameters.Add(_refProduto);
            Parameters.Add(SetReference(_refTipoDocumentoSerie));
            Parameters.Add(_RestricaoProduto);
            Parameters.Add(_Tipo);
            Parameters.Add(_TipoConta);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_VerificaLimiteDiario);
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads seventeen columns by fixed ordinal, so any query used to load this type must
            // return them in exactly this order. The written columns come in their alphabetical
            // order, with UPD at 13 and ID at 15, which is where the name VendingID sorts, between
            // USR and VerificaLimiteDiario.
            _Ativa = dr.GetBoolean(0);
            // The stored integer is cast straight to Deleteds, with no check of its range.
            _deleted = (Deleteds)dr.GetInt32(1);
            _Identificador = dr.GetString(2);
            _IP = dr.GetString(3);
            _Nome = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refEntidade = dr.GetInt64(6);
            _refEstablecimento = dr.GetInt64(7);
            _refProduto = dr.GetInt64(8);
            _refTipoDocumentoSerie = dr.GetInt64(9);
            _RestricaoProduto = dr.GetBoolean(10);
            _Tipo = dr.GetInt32(11);
            _TipoConta = dr.GetInt32(12);
            _UPD = dr.GetDateTime(13);
            _USR = dr.GetInt64(14);
            _ID = dr.GetInt64(15);
            _VerificaLimiteDiario = dr.GetBoolean(16);

            // Returns true for every row; none of the values read is validated here.
            return true;
        }

        /// <summary>
        /// Names of the fifteen written columns, leaving out ID and UPD, in the same order as the
        /// parameter values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Ativa");
            propriedades.Add("deleted");
            propriedades.Add("Identificador");
            propriedades.Add("IP");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refEntidade");
            propriedades.Add("refEstablecimento");
            propriedades.Add("refProduto");
            propriedades.Add("refTipoDocumentoSerie");
            propriedades.Add("RestricaoProduto");
            propriedades.Add("Tipo");
            propriedades.Add("TipoConta");
            propriedades.Add("USR");
            propriedades.Add("VerificaLimiteDiario");
        }

        /// <summary>
        /// Types for the same fifteen columns by position: deleted is listed as int, and PC and USR
        /// as long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(Boolean));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class tblVendingList<T> : DBEntityListBase<T, Sige3Database> where T : tblVending
    {
        public tblVendingList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Passes the query name and the single value to LoadFromSP. The string is the only link to
        /// the query, so it must match the name exactly.
        /// </summary>
        public void SelectByrefTipoDocumentoSerie(long refTipoDocumentoSerie)
        {
            LoadFromSP("tblVending_SelectByrefTipoDocumentoSerie", refTipoDocumentoSerie);
        }

        public void SelectByrefEntidade(long refEntidade)
        {
            LoadFromSP("tblVending_SelectByrefEntidade", refEntidade);
        }

        /// <summary>
        /// The argument is named ID but goes, as the only argument, to a query named for
        /// establishments.
        /// </summary>
        public void SelectEstablecimento(long ID)
        {
            LoadFromSP("tblVending_clist_SelectEstablecimento", ID);
        }

        /// <summary>
        /// Takes no arguments, so LoadFromSP receives only the query name.
        /// </summary>
        public void SelectRowAll1()
        {
            LoadFromSP("tblVending_clist_SelectRowAll1");
        }

        public void SelectRowByProduto(long ID)
        {
            LoadFromSP("tblVending_clist_SelectRowByProduto", ID);
        }

    }
    #endregion
}
