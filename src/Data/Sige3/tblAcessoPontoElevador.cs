/*
 * Maps one row of an elevator access-point table to an object and back: the fields hold a row's
 * columns. InitFromReader loads them from a reader by column position. The FillParameters methods
 * supply values for insert and update. FillProperties and FillTypes describe those written columns
 * as two parallel lists. These five overrides only work together if they keep the same column
 * order, so a column added to one must be added to all of them in the matching position.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Imaging;
using QuabeLor.Copyright;
using QuabeLor.Data;
using System.Runtime.CompilerServices;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract, so it is used through a subclass that is built with the Sige3Database it belongs
    /// to.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoPontoElevador : DBEntityBase<Sige3Database>
    {
        private int _NumeroPisos = 0;
        private long _ReleTimeout = 0;
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD keeps this early fixed value until InitFromReader copies the stored timestamp; no
        /// write method sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// Neither USR nor PC is ever sent from these fields; writes call Database.GetUSR() and
        /// Database.GetPC() instead, so setting them changes nothing stored.
        /// </summary>
        private long _USR  = 0;
        private long _PC  = 0;
        private string _Nome = "";
        private long _refAcessoPonto = 0;
        
        
        public tblAcessoPontoElevador (Sige3Database Database)
            : base(Database)
        {
        }
        
        public virtual int NumeroPisos
        {
            get { return _NumeroPisos; }
            set 
            { 
                _NumeroPisos = value;
            }
        }

		
		
        public virtual long ReleTimeout
        {
            get { return _ReleTimeout; }
            set 
            { 
                _ReleTimeout = value;
            }
        }

        public override long ID
        {
            get { return _ID; }
            set 
            { 
                _ID = value;
            }
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set 
            { 
                _deleted = value;
            }
        }

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set 
            { 
                _UPD = value;
            }
        }

        public virtual long USR 
        {
            get { return _USR ; }
            set 
            { 
                _USR  = value;
            }
        }

        public virtual long PC 
        {
            get { return _PC ; }
            set 
            { 
                _PC  = value;
            }
        }

        public virtual string Nome
        {
            get { return _Nome; }
            set 
            { 
                _Nome = value;
            }
        }

        public virtual long refAcessoPonto
        {
            get { return _refAcessoPonto; }
            set 
            { 
                _refAcessoPonto = value;
            }
        }

		
        /// <summary>
        /// Seven values in the same order as FillProperties, e.g. index 1 is _Nome and matches
        /// "Nome" and typeof(string).
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
			      
			Parameters.Add((int)deleted);
		
			Parameters.Add(_Nome);
		
			Parameters.Add(_NumeroPisos);
		
			Parameters.Add(Database.GetPC());
		
			// The stored reference is whatever SetReference returns for the raw id, not the id
			// itself.
			Parameters.Add(SetReference(_refAcessoPonto));
		
			Parameters.Add(_ReleTimeout);
		
			Parameters.Add(Database.GetUSR());
		
        }
        
        /// <summary>
        /// Update sends the same seven values as insert, then ID as the eighth and last value.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
			      
			Parameters.Add((int)deleted);
		
			Parameters.Add(_Nome);
		
			Parameters.Add(_NumeroPisos);
		
			Parameters.Add(Database.GetPC());
		
			Parameters.Add(SetReference(_refAcessoPonto));
		
			Parameters.Add(_ReleTimeout);
		
			Parameters.Add(Database.GetUSR());
			
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Column ordinals run in the names' alphabetical order and, unlike the written list,
        /// include ID at 1 and UPD at 7; a reordered SELECT would put values into the wrong fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			      
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_NumeroPisos = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refAcessoPonto = dr.GetInt64(5);
			_ReleTimeout = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			
			// Always reports success; a missing column or a type mismatch surfaces as an exception
			// from the Get calls.
			return true;
        }

        /// <summary>
        /// Lists only the seven written columns, so ID and UPD are absent.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {   
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("NumeroPisos");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("ReleTimeout");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// Parallel to FillProperties: entry n is the CLR type of column n, e.g. int for deleted
        /// and NumeroPisos.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {   
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
}
