/*
 * Maps one tblTakeawayAgenda row between object fields and stored-procedure calls on
 * Sige3Database. Properties are plain get/set over private fields with no checks.
 * FillParametersInsert and FillParametersUpdate build positional parameter lists in alphabetical
 * column order. Both take PC and USR from Database instead of the fields, and the update list adds
 * ID last. InitFromReader reads 21 columns by ordinal in the same alphabetical order, including ID
 * and UPD. FillProperties and FillTypes give parallel name and type lists for the 19 written
 * columns, so all four orders must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;

using Sige = QuabeLor.Data;


namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblTakeawayAgenda : DBEntityBase<Sige3Database>
	{
        
        /// <summary>
        /// Stays 0 until InitFromReader or the ID setter assigns it; FillParametersInsert does not
        /// send it, and FillParametersUpdate sends it last.
        /// </summary>
        private long _ID = 0; 
        /// <summary>
        /// Every DateTime field starts at 1 January 1800 rather than DateTime.MinValue, and holds
        /// that value until it is read or assigned.
        /// </summary>
        private DateTime _UPD = new DateTime(1800,1,1); 
        private long _USR = 0; 
        /// <summary>
        /// The writes send Database.GetUSR() and Database.GetPC(), not _USR and _PC, so setting USR
        /// or PC does not change the parameters sent.
        /// </summary>
        private long _PC = 0; 
        /// <summary>
        /// Cast from 0, so the default is the Deleteds value 0; it is written as int and read back
        /// with GetInt32.
        /// </summary>
        private Deleteds _deleted = (Deleteds)(0); 
        private bool _Seg = false; 
        private bool _Ter = false; 
        private bool _Qua = false; 
        private bool _Qui = false; 
        private bool _Sex = false; 
        private bool _Sab = false; 
        private bool _Dom = false; 
        private DateTime _DataInicio = new DateTime(1800,1,1); 
        private DateTime _DataFim = new DateTime(1800,1,1); 
        private long _refProduto = 0; 
        private long _refPeriodo = 0; 
        private int _TempoPreparacao = 0; 
        private DateTime _DataLimiteReserva = new DateTime(1800,1,1); 
        private int _Peso = 0; 
        private int _MaxAcompIncluido = 0; 
        private int _MaxAcompanhamento = 0; 
        
		/// <summary>
		/// The database passed here is the Database that the parameter methods call for GetPC and
		/// GetUSR.
		/// </summary>
		public tblTakeawayAgenda(Sige3Database Database) : base(Database) {}
        

        /// <summary>
        /// FillParametersUpdate appends this value as its last parameter, so an update made while
        /// it is still the default sends 0.
        /// </summary>
        public override long ID
		{
			get { return _ID; }
			set
			{
                _ID = value;
            }
		}



        /// <summary>
        /// Only InitFromReader fills it, from column 19; neither parameter list nor FillProperties
        /// includes it.
        /// </summary>
        public virtual System.DateTime UPD
        {
        get 
        { 
             return _UPD ;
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
             return _USR ;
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
             return _PC ;
        }
        set 
        { 
            _PC = value;
        }
        }

        
       
        


        /// <summary>
        /// Sent as its int value at index 3 of both parameter lists.
        /// </summary>
        public override Deleteds deleted
        {
        get 
        { 
             return _deleted ;
        }
        set 
        { 
            _deleted = value;
        }
        }

        
       
        


        /// <summary>
        /// Seg through Dom are seven separate flags, each stored as its own bool column; nothing
        /// here links them to each other or to DataInicio and DataFim.
        /// </summary>
        public virtual bool Seg
        {
        get 
        { 
             return _Seg ;
        }
        set 
        { 
            _Seg = value;
        }
        }

        
       
        


        public virtual bool Ter
        {
        get 
        { 
             return _Ter ;
        }
        set 
        { 
            _Ter = value;
        }
        }

        
       
        


        public virtual bool Qua
        {
        get 
        { 
             return _Qua ;
        }
        set 
        { 
            _Qua = value;
        }
        }

        
       
        


        public virtual bool Qui
        {
        get 
        { 
             return _Qui ;
        }
        set 
        { 
            _Qui = value;
        }
        }

        
       
        


        public virtual bool Sex
        {
        get 
        { 
             return _Sex ;
        }
        set 
        { 
            _Sex = value;
        }
        }

        
       
        


        public virtual bool Sab
        {
        get 
        { 
             return _Sab ;
        }
        set 
        { 
            _Sab = value;
        }
        }

        
       
        


        public virtual bool Dom
        {
        get 
        { 
             return _Dom ;
        }
        set 
        { 
            _Dom = value;
        }
        }

        
       
        


        /// <summary>
        /// No setter checks that DataInicio falls before DataFim.
        /// </summary>
        public virtual System.DateTime DataInicio
        {
        get 
        { 
             return _DataInicio ;
        }
        set 
        { 
            _DataInicio = value;
        }
        }

        
       
        


        public virtual System.DateTime DataFim
        {
        get 
        { 
             return _DataFim ;
        }
        set 
        { 
            _DataFim = value;
        }
        }

        
       
        


        /// <summary>
        /// Unlike refPeriodo, this value goes through SetReference before it is added to the insert
        /// and update parameters.
        /// </summary>
        public virtual long refProduto
        {
        get 
        { 
             return _refProduto ;
        }
        set 
        { 
            _refProduto = value;
        }
        }

        
       
        


        public virtual long refPeriodo
        {
        get 
        { 
             return _refPeriodo ;
        }
        set 
        { 
            _refPeriodo = value;
        }
        }

        
       
        


        public virtual int TempoPreparacao
        {
        get 
        { 
             return _TempoPreparacao ;
        }
        set 
        { 
            _TempoPreparacao = value;
        }
        }

        
       
        


        public virtual System.DateTime DataLimiteReserva
        {
        get 
        { 
             return _DataLimiteReserva ;
        }
        set 
        { 
            _DataLimiteReserva = value;
        }
        }

        
       
        


        public virtual int Peso
        {
        get 
        { 
             return _Peso ;
        }
        set 
        { 
            _Peso = value;
        }
        }

        
       
        


        /// <summary>
        /// MaxAcompIncluido and MaxAcompanhamento are independent ints; no setter checks one
        /// against the other.
        /// </summary>
        public virtual int MaxAcompIncluido
        {
        get 
        { 
             return _MaxAcompIncluido ;
        }
        set 
        { 
            _MaxAcompIncluido = value;
        }
        }

        
       
        


        public virtual int MaxAcompanhamento
        {
        get 
        { 
             return _MaxAcompanhamento ;
        }
        set 
        { 
            _MaxAcompanhamento = value;
        }
        }

        
       
     
        

        
        /// <summary>
        /// Builds 19 positional values in case-insensitive alphabetical column order, so
        /// MaxAcompanhamento comes before MaxAcompIncluido because a sorts before I. The
        /// procedure's parameters, FillProperties and FillTypes must all follow this same order.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
          // The three dates pass through GetValidDateTime instead of being sent raw.
          Parameters.Add(GetValidDateTime(_DataFim));  
          Parameters.Add(GetValidDateTime(_DataInicio));  
          Parameters.Add(GetValidDateTime(_DataLimiteReserva));  
          Parameters.Add((int)deleted);  
          Parameters.Add(_Dom);  
          Parameters.Add(_MaxAcompanhamento);  
          Parameters.Add(_MaxAcompIncluido);  
          // PC and USR come from Database at the time of the write, not from _PC and _USR.
          Parameters.Add(Database.GetPC());  
          Parameters.Add(_Peso);  
          Parameters.Add(_Qua);  
          Parameters.Add(_Qui);  
          Parameters.Add(_refPeriodo);  
          Parameters.Add(SetReference(_refProduto));  
          Parameters.Add(_Sab);  
          Parameters.Add(_Seg);  
          Parameters.Add(_Sex);  
          Parameters.Add(_TempoPreparacao);  
          Parameters.Add(_Ter);  
          Parameters.Add(Database.GetUSR());  
        }
    
        
        
        /// <summary>
        /// Sends the same 19 values in the same order as the insert, then ID as a 20th. Adding a
        /// column means changing both lists, InitFromReader, FillProperties and FillTypes together.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
 
          Parameters.Add(GetValidDateTime(_DataFim));

          Parameters.Add(GetValidDateTime(_DataInicio));

          Parameters.Add(GetValidDateTime(_DataLimiteReserva));

          Parameters.Add((int)deleted);

          Parameters.Add(_Dom);

          Parameters.Add(_MaxAcompanhamento);

          Parameters.Add(_MaxAcompIncluido);

          Parameters.Add(Database.GetPC());

          Parameters.Add(_Peso);

          Parameters.Add(_Qua);

          Parameters.Add(_Qui);

          Parameters.Add(_refPeriodo);

          Parameters.Add(SetReference(_refProduto));

          Parameters.Add(_Sab);

          Parameters.Add(_Seg);

          Parameters.Add(_Sex);

          Parameters.Add(_TempoPreparacao);

          Parameters.Add(_Ter);

          Parameters.Add(Database.GetUSR());

          // Appended after USR, so the update procedure receives ID as its final parameter.
          Parameters.Add(ID);

       }

	
        /// <summary>
        /// Reads by column ordinal, not by name, so the result set must return these 21 columns in
        /// this alphabetical order, with ID at 5 and UPD at 19.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)

        { 


            this._DataFim = (System.DateTime)dr.GetDateTime(0); 

            this._DataInicio = (System.DateTime)dr.GetDateTime(1); 

            this._DataLimiteReserva = (System.DateTime)dr.GetDateTime(2); 

            // The int is cast straight to Deleteds; nothing checks that it is a defined member.
            this._deleted = (Deleteds)dr.GetInt32(3); 

            this._Dom = (bool)dr.GetBoolean(4); 

            this._ID = (long)dr.GetInt64(5); 

            this._MaxAcompanhamento = (int)dr.GetInt32(6); 

            this._MaxAcompIncluido = (int)dr.GetInt32(7); 

            // PC is read back here even though writes take it from Database.
            this._PC = (long)dr.GetInt64(8); 

            this._Peso = (int)dr.GetInt32(9); 

            this._Qua = (bool)dr.GetBoolean(10); 

            this._Qui = (bool)dr.GetBoolean(11); 

            this._refPeriodo = (long)dr.GetInt64(12); 

            this._refProduto = (long)dr.GetInt64(13); 

            this._Sab = (bool)dr.GetBoolean(14); 

            this._Seg = (bool)dr.GetBoolean(15); 

            this._Sex = (bool)dr.GetBoolean(16); 

            this._TempoPreparacao = (int)dr.GetInt32(17); 

            this._Ter = (bool)dr.GetBoolean(18); 

            this._UPD = (System.DateTime)dr.GetDateTime(19); 

            this._USR = (long)dr.GetInt64(20);


			// Returns true on every path; this method reports no failure itself.
			return true;
 		}



		
        /// <summary>
        /// Lists the 19 written column names in parameter order; ID and UPD are absent, as in the
        /// insert list.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("DataFim"); 
            propriedades.Add("DataInicio"); 
            propriedades.Add("DataLimiteReserva"); 
            propriedades.Add("deleted"); 
            propriedades.Add("Dom"); 
            propriedades.Add("MaxAcompanhamento"); 
            propriedades.Add("MaxAcompIncluido"); 
            propriedades.Add("PC"); 
            propriedades.Add("Peso"); 
            propriedades.Add("Qua"); 
            propriedades.Add("Qui"); 
            propriedades.Add("refPeriodo"); 
            propriedades.Add("refProduto"); 
            propriedades.Add("Sab"); 
            propriedades.Add("Seg"); 
            propriedades.Add("Sex"); 
            propriedades.Add("TempoPreparacao"); 
            propriedades.Add("Ter"); 
            propriedades.Add("USR"); 
 
		}

        /// <summary>
        /// Parallel to FillProperties: each index holds the type of the name at the same index. For
        /// example, index 3 is Int32 for deleted and index 7 is long for PC.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(System.DateTime)); 
            tipos.Add(typeof(System.DateTime)); 
            tipos.Add(typeof(System.DateTime)); 
            tipos.Add(typeof(Int32)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(Int32)); 
            tipos.Add(typeof(Int32)); 
            tipos.Add(typeof(long)); 
            tipos.Add(typeof(Int32)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(long)); 
            tipos.Add(typeof(long)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(bool)); 
            tipos.Add(typeof(Int32)); 
            tipos.Add(typeof(bool)); 
            // The last entry, long, pairs with USR.
            tipos.Add(typeof(long)); 
 
		}


}
}
