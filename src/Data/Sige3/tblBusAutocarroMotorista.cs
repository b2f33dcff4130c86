/*
 * Holds one tblBusAutocarroMotorista record, which links a refBusAutocarro to a refUtilizador, and
 * implements the DBEntityBase hooks that turn it into positional insert and update parameters and
 * rebuild it from a reader row. The parameter lists, FillProperties and FillTypes all follow one
 * column order. InitFromReader reads seven ordinals in alphabetical order, which also covers ID
 * and UPD.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusAutocarroMotorista object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusAutocarroMotorista : DBEntityBase<Sige3Database>
    {
        
        /// <summary>
        /// Both references start at zero; InitFromReader replaces all seven fields.
        /// </summary>
        private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refBusAutocarro = 0;
		private long _refUtilizador = 0;

        public tblBusAutocarroMotorista(Sige3Database Database)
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
		

		public virtual long refBusAutocarro
		{
			get { return _refBusAutocarro; }
			set { _refBusAutocarro = value; }
		}
		

		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}



        /// <summary>
        /// Five positional values; PC and USR come from Database rather than the fields, and both
        /// references go through SetReference, whose result is what gets added.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refBusAutocarro));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Identical to the insert list, except that ID is added as a sixth, final value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refBusAutocarro));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinal 0 is deleted, 1 ID, 2 PC, 3 and 4 the two references, 5 UPD and 6 USR; it always
        /// returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refBusAutocarro = dr.GetInt64(3);
			_refUtilizador = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

            return true;
        }

        
        /// <summary>
        /// Lists names in the same order as the five insert parameters, so index 2 pairs with
        /// SetReference(_refBusAutocarro).
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refBusAutocarro");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is Int32, and the other four entries, including both references, are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }

    }

}
