/*
 * Holds one tblBuslPrecurso record, a Designacao with the common deleted, PC, USR and UPD fields,
 * and implements the DBEntityBase hooks for saving and loading it. Insert and update pass four
 * positional values, with ID appended for update. FillProperties and FillTypes describe those four
 * values in the same order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBuslPrecurso object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBuslPrecurso : DBEntityBase<Sige3Database>
    {
        
        private long _ID = 0;
		private string _Designacao = "";
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _USR = 0;
		private long _PC = 0;
		private DateTime _UPD = new DateTime(1800,1,1);

        public tblBuslPrecurso(Sige3Database Database)
            : base(Database)
		{
		}
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
	    /// <summary>
	    /// PrecursoID reads and writes the same _ID field as ID, so setting either changes both;
	    /// unlike the other non-override properties, it is not virtual.
	    /// </summary>
	    public long PrecursoID {
		    get { return _ID; }
		    set  { _ID = value; }
		}

		public virtual string Designacao
		{
			get { return _Designacao; }
			set { _Designacao = value; }
		}
	
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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
		

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}



        /// <summary>
        /// deleted as int, Designacao, then PC and USR from Database; the PC and USR properties are
        /// not written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// The ordinals put PC at 2 ahead of ID at 3, so the row must come back as deleted,
        /// Designacao, PC, ID, UPD, USR for each field to land correctly.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_PC = dr.GetInt64(2);
			_ID = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);

            return true;
        }

        
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("PC");
			propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }

    }

}
