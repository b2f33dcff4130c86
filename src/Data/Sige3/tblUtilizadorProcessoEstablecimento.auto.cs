/*
 * Maps one row tying refUtilizador and refEstablecimento to a Processo number, with deleted state
 * plus UPD, USR and PC. InitFromReader reads eight columns by position in alphabetical order, with
 * ID included. FillParametersInsert sends six values in the order of FillProperties, and
 * FillParametersUpdate sends the same six followed by ID. The PC and USR values written come from
 * Database, not from this object's fields. The list class loads rows by refUtilizador or by
 * refEstablecimento.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblUtilizadorProcessoEstablecimento : DBEntityBase<Sige3Database>
    {
        public tblUtilizadorProcessoEstablecimento(Sige3Database Database)
            :
            base(Database)
        {
        }
        private long _ID = 0;
        /// <summary>
        /// Kept as Deleteds but sent through an int cast and read with GetInt32, so the enum's
        /// numeric values are what travel in both directions.
        /// </summary>
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        /// <summary>
        /// UPD, USR and PC are set only by InitFromReader or their setters; the write methods never
        /// send UPD and take PC and USR from Database.
        /// </summary>
        private long _PC = 0;
        private long _refUtilizador = 0;
        private long _refEstablecimento = 0;
        private long _Processo = 0;

        public override  long ID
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
        public virtual long refEstablecimento
        {
            get
            {
                return _refEstablecimento;
            }
            set
            {
                _refEstablecimento = value;
            }
        }
        public virtual long Processo
        {
            get
            {
                return _Processo;
            }
            set
            {
                _Processo = value;
            }
        }
        /// <summary>
        /// Six positional values, matching FillProperties index by index. They are deleted as an
        /// int, PC from Database.GetPC(), Processo unchanged, the two references through
        /// SetReference, and USR from Database.GetUSR().
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Processo);
            Parameters.Add(SetReference( _refEstablecimento));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// The insert values followed by ID as the seventh and only added value; changing the order
        /// above also shifts ID's position.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Processo);
            Parameters.Add(SetReference( _refEstablecimento));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Column ordinals are deleted 0, ID 1, PC 2, Processo 3, refEstablecimento 4,
        /// refUtilizador 5, UPD 6, USR 7. Here ID sits at position 1, not last, so the query must
        /// return exactly this order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _deleted = (Deleteds) dr.GetInt32(0);
                _ID = dr.GetInt64(1);
                _PC = dr.GetInt64(2);
                _Processo = dr.GetInt64(3);
                _refEstablecimento = dr.GetInt64(4);
                _refUtilizador = dr.GetInt64(5);
                _UPD = dr.GetDateTime(6);
                _USR = dr.GetInt64(7);
			return true;
		}
		/// <summary>
		/// Six names with ID and UPD left out; FillTypes gives int for deleted and long for the
		/// other five at matching indexes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Processo");
            propriedades.Add("refEstablecimento");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
		}
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
    }
	
	[Serializable()]
	public abstract class tblUtilizadorProcessoEstablecimentoList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorProcessoEstablecimento
	{ 
		public tblUtilizadorProcessoEstablecimentoList(Sige3Database Database)
			:
			base(Database)
		{
		}
		/// <summary>
		/// Forwards one reference id under a fixed name to LoadFromSP, filling the list with T
		/// rows.
		/// </summary>
		public void SelectByrefUtilizador(long refUtilizador)
        {
            LoadFromSP("tblUtilizadorProcessoEstablecimento_SelectByrefUtilizador", refUtilizador);
        }
		public void SelectByrefEstablecimento(long refEstablecimento)
        {
            LoadFromSP("tblUtilizadorProcessoEstablecimento_SelectByrefEstablecimento", refEstablecimento);
        }
    }
}
