/*
 * Holds one tblCestoCompraProdutosTerceiro row and implements the DBEntityBase hooks that turn it
 * into insert and update arguments and rebuild it from a data reader. It mirrors
 * tblCestoCompraProdutos, but it keys on refTerceiro instead of a user, stores ValorUnitario
 * instead of Valor, and adds Designacao, TipoLinha and OrigemID. Parameters, property names and
 * types share one alphabetical column order. The reader repeats that order with ID and UPD at
 * their alphabetical positions.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCestoCompraProdutosTerceiro : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// These fields are declared ahead of the others but are written and read at their
        /// alphabetical slots: Designacao after deleted, and TipoLinha after refTerceiro. Field
        /// order here therefore has no bearing on column order.
        /// </summary>
        private string _Designacao = "";
        private int _TipoLinha = 0;
        private long _ID=0;
        private long _PC=0;
        private long _USR=0;
        private DateTime _UPD=new DateTime(1800,1,1);
        private Deleteds _deleted;
        private long _refTerceiro=0;
        private DateTime _Data=new DateTime(1800,1,1);
        private long _refProduto=0;
        private int _Quantidade=0;
        private decimal _ValorUnitario=0;
        private bool _Facturado=false;
        private long _refFactura=0;
        private string _Obs="";
        private long _OrigemID=0;

        public tblCestoCompraProdutosTerceiro(Sige3Database Database) : base(Database) { }


        public virtual string Designacao { get { return _Designacao; } set { _Designacao = value; } }
        public virtual int TipoLinha { get { return _TipoLinha; } set { _TipoLinha = value; } }
        public override long ID { get { return _ID; } set { _ID = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        public virtual long refTerceiro { get { return _refTerceiro; } set { _refTerceiro = value; } }
        public virtual DateTime Data { get { return _Data; } set { _Data = value; } }
        public virtual long refProduto { get { return _refProduto; } set { _refProduto = value; } }
        public virtual int Quantidade { get { return _Quantidade; } set { _Quantidade = value; } }
        public virtual decimal ValorUnitario { get { return _ValorUnitario; } set { _ValorUnitario = value; } }
        public virtual bool Facturado { get { return _Facturado; } set { _Facturado = value; } }
        public virtual long refFactura { get { return _refFactura; } set { _refFactura = value; } }
        public virtual string Obs { get { return _Obs; } set { _Obs = value; } }
        public virtual long OrigemID { get { return _OrigemID; } set { _OrigemID = value; } }

        /// <summary>
        /// Builds 14 insert values, with no ID and no UPD, taking PC and USR from Database rather
        /// than from the entity's own fields. No reference in this class goes through SetReference,
        /// so refFactura, refProduto and refTerceiro are sent as plain longs, 0 when never set.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Designacao);
            Parameters.Add(_Facturado);
            Parameters.Add(_Obs);
            Parameters.Add(_OrigemID);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quantidade);
            Parameters.Add(_refFactura);
            Parameters.Add(_refProduto);
            Parameters.Add(_refTerceiro);
            Parameters.Add(_TipoLinha);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorUnitario);
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Designacao);
            Parameters.Add(_Facturado);
            Parameters.Add(_Obs);
            Parameters.Add(_OrigemID);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quantidade);
            Parameters.Add(_refFactura);
            Parameters.Add(_refProduto);
            Parameters.Add(_refTerceiro);
            Parameters.Add(_TipoLinha);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorUnitario);
            // ID follows the same 14 values as the insert, as the 15th and final argument that
            // selects the row.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 16 columns by position, with ID at 4 (between Facturado and Obs) and UPD at 13
        /// (between TipoLinha and USR). Adding a column shifts every later ordinal. The method
        /// always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _Designacao = dr.GetString(2);
            _Facturado = dr.GetBoolean(3);
            _ID = dr.GetInt64(4);
            _Obs = dr.GetString(5);
            _OrigemID = dr.GetInt64(6);
            _PC = dr.GetInt64(7);
            _Quantidade = dr.GetInt32(8);
            _refFactura = dr.GetInt64(9);
            _refProduto = dr.GetInt64(10);
            _refTerceiro = dr.GetInt64(11);
            _TipoLinha = dr.GetInt32(12);
            _UPD = dr.GetDateTime(13);
            _USR = dr.GetInt64(14);
            _ValorUnitario = dr.GetDecimal(15);
            return true;
        }

        /// <summary>
        /// Lists the 14 writable columns in insert order. Each position pairs with FillTypes; for
        /// example, index 2 is Designacao with string and index 11 is TipoLinha with int.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Designacao");
            propriedades.Add("Facturado");
            propriedades.Add("Obs");
            propriedades.Add("OrigemID");
            propriedades.Add("PC");
            propriedades.Add("Quantidade");
            propriedades.Add("refFactura");
            propriedades.Add("refProduto");
            propriedades.Add("refTerceiro");
            propriedades.Add("TipoLinha");
            propriedades.Add("USR");
            propriedades.Add("ValorUnitario");
        }

        /// <summary>
        /// Matches FillProperties entry for entry. The two strings at indexes 2 and 4 are
        /// Designacao and Obs, and the single decimal at the end is ValorUnitario.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
        }

    }
}
