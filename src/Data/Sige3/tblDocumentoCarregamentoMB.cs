/*
 * Maps a record linking a document to an operation identifier and a second document reference,
 * between reader columns and save parameters. InitFromReader reads eight columns by ordinal in
 * alphabetical order. Insert and update send six values, and update adds ID last. PC and USR are
 * supplied by the Database at save time, and UPD is read but never sent. refDocumentoMultibanco
 * goes through SetReference when saved, while refDocumento is sent as stored.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{

    [Serializable]
    public abstract class tblDocumentoCarregamentoMB : DBEntityBase<Sige3Database> 
    {
        #region Inicializações

        public tblDocumentoCarregamentoMB(Sige3Database Database)
            : base(Database)
        {}

        #endregion

        #region Variáveis

        private long _ID = 0;
        private Deleteds _deleted = (Deleteds)0;
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _PC = 0;
        private long _USR = 0;
        private long _refDocumento = 0;
        private string _OperationID = "";
        private long _refDocumentoMultibanco = 0;

        #endregion

        #region Propriedades

        public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

        public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

        public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

        public virtual long refDocumento
		{
			get { return _refDocumento; }
			set
            { 
                _refDocumento = value; 
            }
		}

        public virtual string OperationID
		{
			get { return _OperationID; }
			set
            { 
                _OperationID = value; 
            }
		}

        public virtual long refDocumentoMultibanco
		{
			get { return _refDocumentoMultibanco; }
			set { _refDocumentoMultibanco = value; }
		}
        #endregion

        #region Metodos

        protected override void FillParametersInsert(List<object> Parameters)
        {
			// Order lines up with FillProperties and FillTypes. For example, position 4 is
			// SetReference(_refDocumentoMultibanco), named "refDocumentoMultibanco" and typed
			// long.
			Parameters.Add((int)(deleted));
			Parameters.Add(_OperationID);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(SetReference(_refDocumentoMultibanco));
			Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			// The same six values, followed by ID.
			Parameters.Add((int)(deleted));
			Parameters.Add(_OperationID);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(SetReference(_refDocumentoMultibanco));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            // Column positions run one ahead of parameter positions from ID onward, because ID
            // sits at column 1 and is absent from the parameter lists: OperationID is column 2 but
            // parameter 1. The method returns true in every case.
            _deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_OperationID = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refDocumento = dr.GetInt64(4);
            _refDocumentoMultibanco = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("OperationID");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refDocumentoMultibanco");
			propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
			// Four longs follow the string: PC, refDocumento, refDocumentoMultibanco and USR.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
        #endregion
    }
}
