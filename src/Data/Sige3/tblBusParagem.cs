/*
 * Holds one tblBusParagem record with a Designacao and a Latitude and Longitude pair stored as
 * doubles, and implements the DBEntityBase hooks that save and load it. Insert and update build
 * positional lists in alphabetical column order, and FillProperties and FillTypes describe the
 * same order. InitFromReader reads eight ordinals, which add ID and UPD.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusParagem object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusParagem : DBEntityBase<Sige3Database>
    {
        
        private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Designacao = "";
		/// <summary>
		/// Longitude is declared before Latitude, but every ordered list below puts Latitude first.
		/// </summary>
		private double _Longitude = 0;
		private double _Latitude = 0;

        public tblBusParagem(Sige3Database Database)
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
		

		public virtual string Designacao
		{
			get { return _Designacao; }
			set { _Designacao = value; }
		}
		

		public virtual double Longitude
		{
			get { return _Longitude; }
			set { _Longitude = value; }
		}
		

		public virtual double Latitude
		{
			get { return _Latitude; }
			set { _Latitude = value; }
		}



        /// <summary>
        /// Six values: deleted as int, Designacao, Latitude, Longitude, then PC and USR fetched
        /// from Database at save time.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Latitude);
			Parameters.Add(_Longitude);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// The insert list, plus ID at the end.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Latitude);
			Parameters.Add(_Longitude);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Latitude is read from ordinal 3 and Longitude from 4 with GetDouble; since both are
        /// doubles, swapping them here or in the parameter lists would exchange the coordinates
        /// without any type error.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_Latitude = dr.GetDouble(3);
			_Longitude = dr.GetDouble(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);

            return true;
        }

        
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("Latitude");
			propriedades.Add("Longitude");
			propriedades.Add("PC");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Both coordinates are Double, at indexes 2 and 3, in step with FillProperties.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }

    }

}
