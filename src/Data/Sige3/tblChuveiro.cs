/*
 * Holds one tblChuveiro row, made up of a Numero and a controller reference. The class implements
 * the DBEntityBase hooks that write it with the shared audit columns deleted, PC and USR and read
 * it back with UPD included.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblChuveiro : DBEntityBase<Sige3Database>
    {
        private long _ID=0;
        private DateTime _UPD=new DateTime(1800,1,1);
        private long _USR=0;
        private long _PC=0;
        private Deleteds _deleted;
        private long _refChuveiroControlador=0;
        private int _Numero=0;

        public tblChuveiro(Sige3Database Database) : base(Database) { }

        public override long ID { get { return _ID; } set { _ID = value; } }	
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }	
        public virtual long USR { get { return _USR; } set { _USR = value; } }	
        public virtual long PC { get { return _PC; } set { _PC = value; } }	
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }	
        public virtual long refChuveiroControlador { get { return _refChuveiroControlador; } set { _refChuveiroControlador = value; } }	
        public virtual int Numero { get { return _Numero; } set { _Numero = value; } }	

        /// <summary>
        /// Builds five values in alphabetical column order. refChuveiroControlador passes through
        /// SetReference, and PC and USR come from Database rather than from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
             Parameters.Add((int)deleted);
             Parameters.Add(_Numero);
             Parameters.Add(Database.GetPC());
             Parameters.Add(SetReference(_refChuveiroControlador));
             Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
             Parameters.Add((int)deleted);
             Parameters.Add(_Numero);
             Parameters.Add(Database.GetPC());
             Parameters.Add(SetReference(_refChuveiroControlador));
             Parameters.Add(Database.GetUSR());
             // ID is appended after the same five values as the insert, as the sixth and last
             // argument.
             Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads seven columns by position, with ID at 1 and UPD at 5. Since UPD is the only date
        /// here, it is the only column read with GetDateTime. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Numero = dr.GetInt32(2);
            _PC = dr.GetInt64(3);
            _refChuveiroControlador = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Numero");
            propriedades.Add("PC");
            propriedades.Add("refChuveiroControlador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Matches FillProperties by position: deleted and Numero are int, and PC, the controller
        /// reference and USR are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

    }
}
