/*
 * Maps one row of the link table between elevator floors and profile rules to an object and back,
 * with the same five-override shape as the access-point entity. InitFromReader reads seven columns
 * by ordinal. The insert and update fillers write five values, and update appends ID last. The
 * name and type lists mirror those five in order, so all of them must stay aligned when a column
 * changes.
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
    /// Abstract, so it is used through a subclass constructed with its Sige3Database.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoRegraElevadorProfiles : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC are only set by InitFromReader; insert and update take Database.GetUSR() and
        /// Database.GetPC() instead.
        /// </summary>
        private long _USR  = 0;
        private long _PC  = 0;
        /// <summary>
        /// Both references are written through SetReference rather than as raw ids.
        /// </summary>
        private long _refAcessoRegraProfiles = 0;
        private long _refAcessoPontoElevadorPiso = 0;
        
        
        public tblAcessoRegraElevadorProfiles (Sige3Database Database)
            : base(Database)
        {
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

        public virtual long refAcessoRegraProfiles
        {
            get { return _refAcessoRegraProfiles; }
            set 
            { 
                _refAcessoRegraProfiles = value;
            }
        }

        public virtual long refAcessoPontoElevadorPiso
        {
            get { return _refAcessoPontoElevadorPiso; }
            set 
            { 
                _refAcessoPontoElevadorPiso = value;
            }
        }

		
        /// <summary>
        /// The order here, with the floor reference before the rule reference, must match
        /// FillProperties and FillTypes position for position.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
			      
			Parameters.Add((int)deleted);
		
			Parameters.Add(Database.GetPC());
		
			Parameters.Add(SetReference(_refAcessoPontoElevadorPiso));
		
			Parameters.Add(SetReference(_refAcessoRegraProfiles));
		
			Parameters.Add(Database.GetUSR());
		
        }
        
        /// <summary>
        /// Same five values as insert, with ID appended as the sixth.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
			      
			Parameters.Add((int)deleted);
		
			Parameters.Add(Database.GetPC());
		
			Parameters.Add(SetReference(_refAcessoPontoElevadorPiso));
		
			Parameters.Add(SetReference(_refAcessoRegraProfiles));
		
			Parameters.Add(Database.GetUSR());
			
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals follow the alphabetical column order, with ID at 1 and UPD at 5; UPD comes only
        /// from here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			      
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refAcessoPontoElevadorPiso = dr.GetInt64(3);
			_refAcessoRegraProfiles = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			
			// Returns true in every case; read failures come out as exceptions from the reader.
			return true;
        }

        /// <summary>
        /// ID and UPD are left out because neither is written by these methods.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {   
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPontoElevadorPiso");
			propriedades.Add("refAcessoRegraProfiles");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// Entry n gives the type of the nth name: int for deleted, long for the other four.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {   
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
}
