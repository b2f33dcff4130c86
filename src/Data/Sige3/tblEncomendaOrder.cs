/*
 * Maps one row of an order table onto an entity built on DBEntityBase, with one private field per
 * column and plain get/set properties over them. The overridden hooks describe the same twelve
 * saved columns in the same order: FillProperties gives their names, FillTypes their types, and
 * FillParametersInsert and FillParametersUpdate their values. InitFromReader reads fourteen
 * columns by position, adding ID and UPD. Adding, removing or reordering a column means changing
 * every one of these lists together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract, so only derived types are created; the Sige3Database they pass in becomes the
    /// Database that the parameter methods use.
    /// </summary>
    [Serializable]
    public abstract class tblEncomendaOrder : DBEntityBase<Sige3Database>
    {
        #region Private Members
        private long _ID = 0;
        private Deleteds _deleted = (Deleteds)0;
        /// <summary>
        /// Both dates start at 1 January 1800. _UPD is set only by its setter and InitFromReader;
        /// no insert or update list sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _PC and _USR are filled when a row is read. On save, the parameter lists send
        /// Database.GetPC() and Database.GetUSR() instead, so values set through these properties
        /// are not written.
        /// </summary>
        private long _PC = 0;
        private long _USR = 0;
        private long _refUtilizador = 0;
        private long _refPlano = 0;
        private long _refProduto = 0;
        private DateTime _Data = new DateTime(1800, 1, 1);
        private string _Descricao = "";
        private int _Quant = 0;
        private decimal _ValorEntregue = 0;
        private long _refDocumentoLinha = 0;
        private long _refExtornado = 0;
        #endregion Private Members

        #region Construtor
        public tblEncomendaOrder(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion Construtor

        #region Propriedades que não estão na BD
        #endregion Propriedades que não estão na BD

        #region Propriedades da BD

        public override long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
         
        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
         
        public virtual DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }
         
        public virtual long PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }
         
        public virtual long USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }
         
        public virtual long refUtilizador
        {
            get
            {
                return _refUtilizador;
            }
            set
            {
                _refUtilizador = value;
            }
        }
         
        public virtual long refPlano
        {
            get
            {
                return _refPlano;
            }
            set
            {
                _refPlano = value;
            }
        }
         
        public virtual long refProduto
        {
            get
            {
                return _refProduto;
            }
            set
            {
                _refProduto = value;
            }
        }
         
        public virtual DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
         
        public virtual string Descricao
        {
            get
            {
                return _Descricao;
            }
            set
            {
                _Descricao = value;
            }
        }
         
        public virtual int Quant
        {
            get
            {
                return _Quant;
            }
            set
            {
                _Quant = value;
            }
        }
         
        public virtual decimal ValorEntregue
        {
            get
            {
                return _ValorEntregue;
            }
            set
            {
                _ValorEntregue = value;
            }
        }
         
        public virtual long refDocumentoLinha
        {
            get
            {
                return _refDocumentoLinha;
            }
            set
            {
                _refDocumentoLinha = value;
            }
        }
         
        public virtual long refExtornado
        {
            get
            {
                return _refExtornado;
            }
            set
            {
                _refExtornado = value;
            }
        }
         #endregion  Propriedades da BD

        #region Métodos Abstractos
        /// <summary>
        /// Twelve values, in the order of the names in FillProperties: Data, deleted, Descricao,
        /// PC, Quant, refDocumentoLinha, refExtornado, refPlano, refProduto, refUtilizador, USR,
        /// ValorEntregue. ID is not included.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            // The enum goes out as its int value, matching typeof(int) in the second slot of
            // FillTypes and the GetInt32 read in InitFromReader.
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quant);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refExtornado);
            Parameters.Add(_refPlano);
            Parameters.Add(_refProduto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorEntregue);
        }

        /// <summary>
        /// Same twelve values in the same order as the insert list, so a change to one list must be
        /// made in the other.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quant);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refExtornado);
            Parameters.Add(_refPlano);
            Parameters.Add(_refProduto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorEntregue);
            // ID is added last, after the twelve column values; this is the only difference from
            // the insert list.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads by column index, so the row must list fourteen columns in this order. These
        /// indexes do not line up with the twelve-slot save lists: ID sits at index 3 here. For
        /// example, PC is index 4 here but slot 3 in the insert parameters. The method returns true
        /// whatever the values read.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            // GetString puts the column straight into _Descricao, which otherwise starts as an
            // empty string.
            _Descricao = dr.GetString(2);
            _ID = dr.GetInt64(3);
            _PC = dr.GetInt64(4);
            _Quant = dr.GetInt32(5);
            _refDocumentoLinha = dr.GetInt64(6);
            _refExtornado = dr.GetInt64(7);
            _refPlano = dr.GetInt64(8);
            _refProduto = dr.GetInt64(9);
            _refUtilizador = dr.GetInt64(10);
            // UPD is only read here, at index 11, between refUtilizador and USR.
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            _ValorEntregue = dr.GetDecimal(13);
            return true;
        }
        /// <summary>
        /// Names of the saved columns, position by position with the parameter values and with
        /// FillTypes. ID and UPD are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("PC");
            propriedades.Add("Quant");
            propriedades.Add("refDocumentoLinha");
            propriedades.Add("refExtornado");
            propriedades.Add("refPlano");
            propriedades.Add("refProduto");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
            propriedades.Add("ValorEntregue");
        }

        /// <summary>
        /// One type per name in FillProperties, matched by position. For example, slot 5 (Quant) is
        /// int, matching the int _Quant, and slot 12 (ValorEntregue) is decimal.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
        }
        #endregion Métodos Abstractos
    }
}
