/*
 * Holds one tblBusPeriodoPasse record, which pairs a refBusPeriodo with a refProduto and carries
 * two decimal prices, PrecoComparticipado and PrecoEscola, plus a UsaPrecos flag. It implements
 * the DBEntityBase hooks that build positional insert and update parameters, describe their names
 * and types, and refill the fields from a reader row, all in one alphabetical column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusPeriodoPasse object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusPeriodoPasse : DBEntityBase<Sige3Database>
    {
        
        /// <summary>
        /// Prices start at decimal zero and UsaPrecos at false; InitFromReader replaces all ten
        /// fields.
        /// </summary>
        private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refBusPeriodo = 0;
		private long _refProduto = 0;
		private decimal _PrecoComparticipado = new decimal(0);
		private decimal _PrecoEscola = new decimal(0);
		private bool _UsaPrecos = false;

        public tblBusPeriodoPasse(Sige3Database Database)
            : base(Database)
		{
		}
		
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
		

		public virtual long refBusPeriodo
		{
			get { return _refBusPeriodo; }
			set { _refBusPeriodo = value; }
		}
		

		public virtual long refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}
		

		public virtual decimal PrecoComparticipado
		{
			get { return _PrecoComparticipado; }
			set { _PrecoComparticipado = value; }
		}
		

		public virtual decimal PrecoEscola
		{
			get { return _PrecoEscola; }
			set { _PrecoEscola = value; }
		}
		

		public virtual bool UsaPrecos
		{
			get { return _UsaPrecos; }
			set { _UsaPrecos = value; }
		}



        /// <summary>
        /// Eight positional values, with PC and USR read from Database at save time rather than
        /// from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PrecoComparticipado);
			Parameters.Add(_PrecoEscola);
			// Only refBusPeriodo goes through SetReference; refProduto on the next line is added
			// as the raw long, so the two keys are not handled alike.
			Parameters.Add(SetReference(_refBusPeriodo));
			Parameters.Add(_refProduto);
			Parameters.Add(_UsaPrecos);
			Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same eight values in the same order as the insert, then ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PrecoComparticipado);
			Parameters.Add(_PrecoEscola);
			Parameters.Add(SetReference(_refBusPeriodo));
			Parameters.Add(_refProduto);
			Parameters.Add(_UsaPrecos);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Prices come from ordinals 3 and 4 via GetDecimal, refBusPeriodo and refProduto from 5
        /// and 6, and UsaPrecos from 8, after UPD at 7; the method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_PrecoComparticipado = dr.GetDecimal(3);
			_PrecoEscola = dr.GetDecimal(4);
			_refBusPeriodo = dr.GetInt64(5);
			_refProduto = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_UsaPrecos = dr.GetBoolean(8);
			_USR = dr.GetInt64(9);

            return true;
        }

        
        /// <summary>
        /// Names for the eight insert parameters, index for index.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("PrecoComparticipado");
			propriedades.Add("PrecoEscola");
			propriedades.Add("refBusPeriodo");
			propriedades.Add("refProduto");
			propriedades.Add("UsaPrecos");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Decimal at indexes 2 and 3 for the prices, Boolean at 6 for UsaPrecos, and Int64 for PC,
        /// both references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
        }

    }

}
