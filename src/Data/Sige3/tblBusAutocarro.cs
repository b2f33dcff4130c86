/*
 * Holds one tblBusAutocarro record for Sige3Database as private fields behind virtual properties,
 * and supplies the hooks DBEntityBase calls to persist and load it. FillParametersInsert and
 * FillParametersUpdate build positional parameter lists in a fixed column order. FillProperties
 * and FillTypes list the matching names and types in that same order. InitFromReader copies a
 * result row back by column ordinal. PC and USR are written from the Database object rather than
 * from the fields, ID is passed only as the last update parameter, and UPD is never sent, only
 * read.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusAutocarro object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusAutocarro : DBEntityBase<Sige3Database>
    {
        
        /// <summary>
        /// Fields start at zero, empty strings, NotDeleted or a fixed early date, so a new object
        /// sends these values unless they are set; InitFromReader overwrites every one of them.
        /// </summary>
        private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Matricula = "";
		private string _Designacao = "";
		private DateTime _PrimeiroRegisto = new DateTime(1800,1,1);
		private int _Lotacao = 0;
		private string _Observacoes = "";
		private long _refPosto = 0;
		private string _Serial = "";
		private long _refAcessoRegra = 0;

        public tblBusAutocarro(Sige3Database Database)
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
		

		public virtual string Matricula
		{
			get { return _Matricula; }
			set { _Matricula = value; }
		}
		

		public virtual string Designacao
		{
			get { return _Designacao; }
			set { _Designacao = value; }
		}
		

		public virtual DateTime PrimeiroRegisto
		{
			get { return _PrimeiroRegisto; }
			set { _PrimeiroRegisto = value; }
		}
		

		public virtual int Lotacao
		{
			get { return _Lotacao; }
			set { _Lotacao = value; }
		}
		

		public virtual string Observacoes
		{
			get { return _Observacoes; }
			set { _Observacoes = value; }
		}
		

		public virtual long refPosto
		{
			get { return _refPosto; }
			set { _refPosto = value; }
		}
		

		public virtual string Serial
		{
			get { return _Serial; }
			set { _Serial = value; }
		}
		

		public virtual long refAcessoRegra
		{
			get { return _refAcessoRegra; }
			set { _refAcessoRegra = value; }
		}



        /// <summary>
        /// The eleven values go in alphabetical column order, deleted first and USR last; the list
        /// is positional and must stay index-aligned with FillProperties and FillTypes, or later
        /// values shift into the wrong columns.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            // The Deleteds enum is cast to int, matching the Int32 listed first in FillTypes.
            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Lotacao);
			Parameters.Add(_Matricula);
			Parameters.Add(_Observacoes);
			// PC comes from Database.GetPC() at save time, so whatever the PC property holds is
			// not written; USR below works the same way.
			Parameters.Add(Database.GetPC());
			// PrimeiroRegisto passes through GetValidDateTime, unlike the numeric and string
			// fields.
			Parameters.Add(GetValidDateTime(_PrimeiroRegisto));
			// refAcessoRegra and refPosto go in as raw longs, without the SetReference call that
			// tblBusAutocarroMotorista applies to its references.
			Parameters.Add(_refAcessoRegra);
			Parameters.Add(_refPosto);
			Parameters.Add(_Serial);
			Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same eleven values in the same order as the insert, with ID appended last after USR;
        /// FillProperties has no entry for it.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Lotacao);
			Parameters.Add(_Matricula);
			Parameters.Add(_Observacoes);
			Parameters.Add(Database.GetPC());
			Parameters.Add(GetValidDateTime(_PrimeiroRegisto));
			Parameters.Add(_refAcessoRegra);
			Parameters.Add(_refPosto);
			Parameters.Add(_Serial);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads thirteen columns by ordinal, in alphabetical order that also covers ID and UPD, so
        /// the row's column order must match these indexes; it always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_Lotacao = dr.GetInt32(3);
			_Matricula = dr.GetString(4);
			_Observacoes = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_PrimeiroRegisto = dr.GetDateTime(7);
			_refAcessoRegra = dr.GetInt64(8);
			_refPosto = dr.GetInt64(9);
			_Serial = dr.GetString(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);

            return true;
        }

        
        /// <summary>
        /// Names the eleven persisted properties in the same order as the insert parameters; ID and
        /// UPD are absent.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("Lotacao");
			propriedades.Add("Matricula");
			propriedades.Add("Observacoes");
			propriedades.Add("PC");
			propriedades.Add("PrimeiroRegisto");
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refPosto");
			propriedades.Add("Serial");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Gives the type for each FillProperties entry at the same index, e.g. index 2 is Int32
        /// for Lotacao and index 6 is DateTime for PrimeiroRegisto.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
        }

    }

}
