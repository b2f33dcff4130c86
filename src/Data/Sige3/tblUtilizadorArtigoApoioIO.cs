/*
 * Maps one record (user, date, description, quantity, price, product and document-line references)
 * between an object and database rows, with audit fields for deletion state, update time, user and
 * PC. Writing goes through FillParametersInsert or FillParametersUpdate, which emit values in a
 * fixed column order, and FillProperties and FillTypes list the names and CLR types in that same
 * order. InitFromReader reads a row back by ordinal position, so reader columns, parameter lists,
 * property names and type lists must all stay aligned whenever a field is added or moved.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3 
{
    [Serializable]
    public abstract class tblUtilizadorArtigoApoioIO : DBEntityBase<Sige3Database> 
    {

        /// <summary>
        /// Backing field shared by ID and UtilizadorArtigoApoioIOID; stays 0 until assigned or
        /// loaded by InitFromReader.
        /// </summary>
        private Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// The 1800-01-01 default applies to UPD and Data. UPD is only ever set by its setter or
        /// from reader column 9, never written in a parameter list.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC hold whatever was read or assigned, but both fill methods take these values
        /// from Database instead of these fields.
        /// </summary>
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refUtilizador = 0;
        private DateTime _Data = new DateTime(1800, 1, 1);
        private String _Descricao = String.Empty;
        private Double _Quant = 0;
        private Int64 _refProduto = 0;
        private Int64 _refDocumentoLinha = 0;
        private Decimal _Preco = 0;



        #region Constructors

        public tblUtilizadorArtigoApoioIO(Sige3Database Database) : base(Database) 
        {
        }

        #endregion

        #region Properties

        public override Int64 ID 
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
        /// <summary>
        /// Second name for the same _ID field, so setting either property changes both.
        /// </summary>
        public Int64 UtilizadorArtigoApoioIOID 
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

        public virtual Int64 USR 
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

        public virtual Int64 PC 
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

        public virtual Int64 refUtilizador 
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

        public virtual String Descricao 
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

        public virtual Double Quant 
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

        public virtual Int64 refProduto 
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

        public virtual Int64 refDocumentoLinha 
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

        public virtual Decimal Preco 
        {
            get 
            {
                return _Preco;
            }
            set 
            {
                _Preco = value;
            }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<Object> Parameters) 
        {
            // Position matters here: index 0 Data, 1 deleted, 2 Descricao, 3 PC, 4 Preco, 5 Quant,
            // 6 refDocumentoLinha, 7 refProduto, 8 refUtilizador, 9 USR, matching FillProperties
            // and FillTypes entry by entry.
            Parameters.Add(GetValidDateTime(_Data));
            // The enum is cast to Int32 so the value at index 1 agrees with the Int32 listed at
            // index 1 in FillTypes.
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Descricao);
            // The PC recorded on save is whatever Database.GetPC returns at that moment, not _PC;
            // the same applies to USR at the end.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Preco);
            Parameters.Add(_Quant);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refProduto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) 
        {
            // Same ten values in the same order as the insert list, so both lists must change
            // together.
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Preco);
            Parameters.Add(_Quant);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refProduto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            // ID is added as an eleventh value after the ten data columns and has no matching
            // entry in FillProperties or FillTypes.
            Parameters.Add(ID);
        }

        protected override Boolean InitFromReader(IMioDataReader dr) 
        {
            // Ordinals 0 to 8 and 10 follow the parameter order; UPD sits at 9 between
            // refUtilizador and USR, and ID comes last at 11, so a row needs twelve columns.
            _Data = dr.GetDateTime(0); 
            _deleted = (Deleteds)dr.GetInt32(1); 
            _Descricao = dr.GetString(2); 
            _PC = dr.GetInt64(3); 
            _Preco = dr.GetDecimal(4); 
            _Quant = dr.GetDouble(5); 
            _refDocumentoLinha = dr.GetInt64(6); 
            _refProduto = dr.GetInt64(7); 
            _refUtilizador = dr.GetInt64(8); 
            _UPD = dr.GetDateTime(9); 
            _USR = dr.GetInt64(10); 
            _ID = dr.GetInt64(11); 
            return true;
        }


        /// <summary>
        /// Ten names, the same order as the parameter lists; UPD and ID are left out.
        /// </summary>
        protected override void FillProperties(List<String> propriedades) 
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("PC");
            propriedades.Add("Preco");
            propriedades.Add("Quant");
            propriedades.Add("refDocumentoLinha");
            propriedades.Add("refProduto");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos) 
        {
            // Each type lines up with a property name: deleted is Int32 because it is written as a
            // cast enum, Preco is Decimal at index 4, Quant is Double at index 5, and the
            // remaining four are Int64 references plus USR.
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Decimal));
            tipos.Add(typeof(System.Double));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
        }
        #endregion
    }
}
