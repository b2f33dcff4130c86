/*
 * Holds one tblCestoCompraProdutos row as a mutable entity and overrides the DBEntityBase hooks
 * that build insert and update arguments and rebuild the entity from a data reader. Insert
 * parameters, property names and property types are all listed in one alphabetical column order,
 * so the lists line up position by position. The reader reads that same order with ID and UPD
 * added at their alphabetical slots. Adding or reordering a column means changing every one of
 * these methods together.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCestoCompraProdutos : DBEntityBase<Sige3Database>
    {
        private long _ID=0;
        private long _PC=0;
        private long _USR=0;
        /// <summary>
        /// Dates start at 1 January 1800 rather than DateTime.MinValue, and outgoing Data values
        /// pass through GetValidDateTime first.
        /// </summary>
        private DateTime _UPD=new DateTime(1800,1,1);
        private Deleteds _deleted;
        private long _refUtilizador=0;
        private long _refProduto=0;
        private decimal _Valor=0;
        private string _Obs="";
        private bool _Facturado=false;
        private long _refFactura=0;
        private DateTime _Data=new DateTime(1800,1,1);
        private int _Quantidade=0;
        private long _refRefeicaoHistorico=0;

        public tblCestoCompraProdutos(Sige3Database Database) : base(Database) { }

        public override long ID { get { return _ID; } set { _ID = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        public virtual long refUtilizador { get { return _refUtilizador; } set { _refUtilizador = value; } }
        public virtual long refProduto { get { return _refProduto; } set { _refProduto = value; } }
        public virtual decimal Valor { get { return _Valor; } set { _Valor = value; } }
        public virtual string Obs { get { return _Obs; } set { _Obs = value; } }
        public virtual bool Facturado { get { return _Facturado; } set { _Facturado = value; } }
        public virtual long refFactura { get { return _refFactura; } set { _refFactura = value; } }
        public virtual DateTime Data { get { return _Data; } set { _Data = value; } }
        public virtual int Quantidade { get { return _Quantidade; } set { _Quantidade = value; } }
        public virtual long refRefeicaoHistorico { get { return _refRefeicaoHistorico; } set { _refRefeicaoHistorico = value; } }

        /// <summary>
        /// Builds 12 insert values, with no ID and no UPD. PC and USR come from Database.GetPC()
        /// and Database.GetUSR(), not from _PC and _USR, so setting the PC or USR properties does
        /// not change what is written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Facturado);
            Parameters.Add(_Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quantidade);
            Parameters.Add(_refFactura);
            Parameters.Add(_refProduto);
            // Only refRefeicaoHistorico is wrapped in SetReference. refFactura, refProduto and
            // refUtilizador are sent as raw longs, including their default of 0.
            Parameters.Add(SetReference(_refRefeicaoHistorico));
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Facturado);
            Parameters.Add(_Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quantidade);
            Parameters.Add(_refFactura);
            Parameters.Add(_refProduto);
            Parameters.Add(SetReference(_refRefeicaoHistorico));
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
            // ID is appended after the same 12 values the insert uses, as the 13th and last
            // argument that identifies the row. Keep it last when columns change.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 14 columns by ordinal, with ID at 3 (between Facturado and Obs) and UPD at 11
        /// (between refUtilizador and USR). A row whose columns arrive in any other order fills the
        /// wrong fields. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _Facturado = dr.GetBoolean(2);
            _ID = dr.GetInt64(3);
            _Obs = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _Quantidade = dr.GetInt32(6);
            _refFactura = dr.GetInt64(7);
            _refProduto = dr.GetInt64(8);
            _refRefeicaoHistorico = dr.GetInt64(9);
            _refUtilizador = dr.GetInt64(10);
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            _Valor = dr.GetDecimal(13);
            return true;
        }

        /// <summary>
        /// Names the 12 writable columns in insert order. Entry i here pairs with entry i in
        /// FillTypes; for example, index 2 is Facturado with bool.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Facturado");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("Quantidade");
            propriedades.Add("refFactura");
            propriedades.Add("refProduto");
            propriedades.Add("refRefeicaoHistorico");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
            propriedades.Add("Valor");
        }

        /// <summary>
        /// deleted is recorded as int, matching the int cast used when it is written and read.
        /// Quantidade is int, Valor is decimal, and PC, USR and all four references are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
        }

    }
}
