/*
 * Holds one document record with transaction, state and reference fields, and moves it between a
 * data reader and ordered parameter lists. InitFromReader reads twenty-one columns by ordinal.
 * FillParametersInsert sends nineteen values, and FillParametersUpdate sends the same nineteen
 * followed by ID. All lists follow alphabetical column order ignoring case, so refDocumento comes
 * before Referencia. PC and USR are taken from the Database when saving, and UPD is only read. The
 * three DateTime fields other than UPD pass through GetValidDateTime on the way out.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{

    [Serializable]
    public abstract class tblDocumentoAPI : DBEntityBase<Sige3Database> 
    {
        #region Inicializações

        public tblDocumentoAPI(Sige3Database Database)
            : base(Database)
        {}

        #endregion

        #region Variáveis

        /// <summary>
        /// String fields start empty and DateTime fields at a fixed early value, so a fresh
        /// instance holds no null strings until something assigns one.
        /// </summary>
        private long _ID = 0;
        private DateTime _Data = new DateTime(1800,1,1);
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = (Deleteds)0;
        private string _TransactionID = "";
        private long _refUtilizador = 0;
        private long _refTerceiro = 0;
        private string _Telemovel = "";
        private string _Identificador = "";
        private long _refDocumento = 0;
        private string _Estado = "";
        private DateTime _DataEstado = new DateTime(1800,1,1);
        /// <summary>
        /// Valor is an int, read with GetInt32 and listed as int in FillTypes, so a change to the
        /// column type has to reach all three places.
        /// </summary>
        private int _Valor = 0;
        private int _Tipo = 0;
        private int _Provider = 0;
        private string _Entidade = "";
        private string _Referencia = "";
        private string _Chanel = "";
        private DateTime _DataSIBS = new DateTime(1800,1,1);

        #endregion

        #region Propriedades

        public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

        public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

        public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

        public virtual string TransactionID
		{
			get { return _TransactionID; }
			set
            { 
                _TransactionID = value; 
            }
		}

        public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set
            { 
                _refUtilizador = value; 
            }
		}

        public virtual long refTerceiro
		{
			get { return _refTerceiro; }
			set
            { 
                _refTerceiro = value; 
            }
		}

        public virtual string Telemovel
		{
			get { return _Telemovel; }
			set
            { 
                _Telemovel = value; 
            }
		}

        public virtual string Identificador
		{
			get { return _Identificador; }
			set
            { 
                _Identificador = value; 
            }
		}

        public virtual long refDocumento
		{
			get { return _refDocumento; }
			set
            { 
                _refDocumento = value; 
            }
		}

        public virtual string Estado
		{
			get { return _Estado; }
			set
            { 
                _Estado = value; 
            }
		}

        public virtual DateTime DataEstado
		{
			get { return _DataEstado; }
			set { _DataEstado = value; }
		}

        public virtual int Valor
		{
			get { return _Valor; }
			set { _Valor = value; }
		}

        public virtual int Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}

        public virtual int Provider
		{
			get { return _Provider; }
			set { _Provider = value; }
		}

        public virtual string Entidade
		{
			get { return _Entidade; }
			set
            { 
                _Entidade = value; 
            }
		}

        public virtual string Referencia
		{
			get { return _Referencia; }
			set
            { 
                _Referencia = value; 
            }
		}

        public virtual string Chanel
		{
			get { return _Chanel; }
			set
            { 
                _Chanel = value; 
            }
		}

        public virtual DateTime DataSIBS
		{
			get { return _DataSIBS; }
			set { _DataSIBS = value; }
		}
        #endregion

        #region Metodos

        protected override void FillParametersInsert(List<object> Parameters)
        {
			// Nineteen values in alphabetical column order, matching FillProperties and FillTypes
			// position by position. Data, DataEstado and DataSIBS go through GetValidDateTime and
			// refTerceiro goes through SetReference. refDocumento and refUtilizador are sent as
			// stored, so any new date or reference column needs that choice made explicitly.
			Parameters.Add(_Chanel);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(GetValidDateTime(_DataEstado));
			Parameters.Add(GetValidDateTime(_DataSIBS));
			Parameters.Add((int)(deleted));
			Parameters.Add(_Entidade);
			Parameters.Add(_Estado);
			Parameters.Add(_Identificador);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Provider);
			Parameters.Add(_refDocumento);
			Parameters.Add(_Referencia);
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Telemovel);
			Parameters.Add(_Tipo);
			Parameters.Add(_TransactionID);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			// Identical to the insert list with ID appended as the twentieth value, so any change
			// to one list has to be mirrored in the other.
			Parameters.Add(_Chanel);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(GetValidDateTime(_DataEstado));
			Parameters.Add(GetValidDateTime(_DataSIBS));
			Parameters.Add((int)(deleted));
			Parameters.Add(_Entidade);
			Parameters.Add(_Estado);
			Parameters.Add(_Identificador);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Provider);
			Parameters.Add(_refDocumento);
			Parameters.Add(_Referencia);
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Telemovel);
			Parameters.Add(_Tipo);
			Parameters.Add(_TransactionID);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(ID);
        }

        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
			// Ordinals run from 0 to 20 and include ID at 7 and UPD at 18, which the parameter
			// lists leave out. Reader positions therefore drift from parameter positions:
			// Identificador is parameter 7 but column 8. The PC and USR read here are the stored
			// values, not the Database ones used when saving. The method returns true in every
			// case.
			_Chanel = dr.GetString(0);
            _Data = dr.GetDateTime(1);
            _DataEstado = dr.GetDateTime(2);
            _DataSIBS = dr.GetDateTime(3);
            _deleted = (Deleteds)dr.GetInt32(4);
            _Entidade = dr.GetString(5);
            _Estado = dr.GetString(6);
            _ID = dr.GetInt64(7);
            _Identificador = dr.GetString(8);
            _PC = dr.GetInt64(9);
            _Provider = dr.GetInt32(10);
            _refDocumento = dr.GetInt64(11);
            _Referencia = dr.GetString(12);
			_refTerceiro = dr.GetInt64(13);
			_refUtilizador = dr.GetInt64(14);
			_Telemovel = dr.GetString(15);
			_Tipo = dr.GetInt32(16);
			_TransactionID = dr.GetString(17);
			_UPD = dr.GetDateTime(18);
			_USR = dr.GetInt64(19);
			_Valor = dr.GetInt32(20);
			return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
			// Names the nineteen saved columns in parameter order, leaving out ID and UPD just as
			// the parameter lists do.
			propriedades.Add("Chanel");
			propriedades.Add("Data");
			propriedades.Add("DataEstado");
			propriedades.Add("DataSIBS");
			propriedades.Add("deleted");
			propriedades.Add("Entidade");
			propriedades.Add("Estado");
			propriedades.Add("Identificador");
			propriedades.Add("PC");
			propriedades.Add("Provider");
			propriedades.Add("refDocumento");
			propriedades.Add("Referencia");
			propriedades.Add("refTerceiro");
			propriedades.Add("refUtilizador");
			propriedades.Add("Telemovel");
			propriedades.Add("Tipo");
			propriedades.Add("TransactionID");
			propriedades.Add("USR");
			propriedades.Add("Valor");
        }

        protected override void FillTypes(List<Type> tipos)
        {
			// One type per FillProperties entry. For example, entry 8 is PC and typeof(long), the
			// same position that carries Database.GetPC() in the parameters.
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
        }
        #endregion
    }
}
