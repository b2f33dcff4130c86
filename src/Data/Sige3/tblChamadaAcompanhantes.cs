/*
 * Holds one tblChamadaAcompanhantes row, which links refAcompanhado to refAcompanhante. The row
 * also carries call and exit dates, a Finalizado state, and room, user-access and access-point
 * references. The class implements the DBEntityBase hooks that write and load it, all keyed to one
 * alphabetical column order that the reader repeats with ID and UPD added.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblChamadaAcompanhantes : DBEntityBase<Sige3Database>
    {
        private long _ID=0;
        private Deleteds _deleted;
        private DateTime _UPD=new DateTime(1800,1,1);
        private long _USR=0;
        private long _PC=0;
        private long _refAcompanhado=0;
        private long _refAcompanhante=0;
        private DateTime _DataChamada=new DateTime(1800,1,1);
        private DateTime _DataSaida=new DateTime(1800,1,1);
        /// <summary>
        /// Finalizado is an int rather than a bool, so it can hold values other than 0 and 1. The
        /// list class filters on it with an int estado.
        /// </summary>
        private int _Finalizado=0;
        private long _refSala=0;
        private long _refUtilizadorAcesso=0;
        private long _refAcessoPonto=0;

        public tblChamadaAcompanhantes(Sige3Database Database) : base(Database) { }

        public override long ID { get { return _ID; } set { _ID = value; } }	
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }	
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }	
        public virtual long USR { get { return _USR; } set { _USR = value; } }	
        public virtual long PC { get { return _PC; } set { _PC = value; } }	
        public virtual long refAcompanhado { get { return _refAcompanhado; } set { _refAcompanhado = value; } }	
        public virtual long refAcompanhante { get { return _refAcompanhante; } set { _refAcompanhante = value; } }	
        public virtual DateTime DataChamada { get { return _DataChamada; } set { _DataChamada = value; } }	
        public virtual DateTime DataSaida { get { return _DataSaida; } set { _DataSaida = value; } }	
        public virtual int Finalizado { get { return _Finalizado; } set { _Finalizado = value; } }	
        public virtual long refSala { get { return _refSala; } set { _refSala = value; } }	
        public virtual long refUtilizadorAcesso { get { return _refUtilizadorAcesso; } set { _refUtilizadorAcesso = value; } }	
        public virtual long refAcessoPonto { get { return _refAcessoPonto; } set { _refAcessoPonto = value; } }	

        /// <summary>
        /// Builds 11 insert values. Both dates pass through GetValidDateTime, so an unset DataSaida
        /// still goes out as whatever that call makes of 1 January 1800.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
             Parameters.Add(GetValidDateTime(_DataChamada));
             Parameters.Add(GetValidDateTime(_DataSaida));
             Parameters.Add((int)deleted);
             Parameters.Add(_Finalizado);
             // The writing PC and user come from Database at save time, not from _PC and _USR.
             Parameters.Add(Database.GetPC());
             // refAcessoPonto and refUtilizadorAcesso go through SetReference, while
             // refAcompanhado, refAcompanhante and refSala are sent as raw longs.
             Parameters.Add(SetReference(_refAcessoPonto));
             Parameters.Add(_refAcompanhado);
             Parameters.Add(_refAcompanhante);
             Parameters.Add(_refSala);
             Parameters.Add(SetReference(_refUtilizadorAcesso));
             Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
             Parameters.Add(GetValidDateTime(_DataChamada));
             Parameters.Add(GetValidDateTime(_DataSaida));
             Parameters.Add((int)deleted);
             Parameters.Add(_Finalizado);
             Parameters.Add(Database.GetPC());
             Parameters.Add(SetReference(_refAcessoPonto));
             Parameters.Add(_refAcompanhado);
             Parameters.Add(_refAcompanhante);
             Parameters.Add(_refSala);
             Parameters.Add(SetReference(_refUtilizadorAcesso));
             Parameters.Add(Database.GetUSR());
             // ID is appended after the same 11 values as the insert, as the 12th and last
             // argument.
             Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 13 columns by ordinal, with ID at 4 (between Finalizado and PC) and UPD at 11
        /// (between refUtilizadorAcesso and USR). A result set in any other column order fills the
        /// wrong fields. The method returns true unconditionally.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataChamada = dr.GetDateTime(0);
            _DataSaida = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _Finalizado = dr.GetInt32(3);
            _ID = dr.GetInt64(4);
            _PC = dr.GetInt64(5);
            _refAcessoPonto = dr.GetInt64(6);
            _refAcompanhado = dr.GetInt64(7);
            _refAcompanhante = dr.GetInt64(8);
            _refSala = dr.GetInt64(9);
            _refUtilizadorAcesso = dr.GetInt64(10);
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            return true;
        }

        /// <summary>
        /// Eleven names in insert order. FillTypes must list each one's type at the same position.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataChamada");
            propriedades.Add("DataSaida");
            propriedades.Add("deleted");
            propriedades.Add("Finalizado");
            propriedades.Add("PC");
            propriedades.Add("refAcessoPonto");
            propriedades.Add("refAcompanhado");
            propriedades.Add("refAcompanhante");
            propriedades.Add("refSala");
            propriedades.Add("refUtilizadorAcesso");
            propriedades.Add("USR");
        }

        /// <summary>
        /// DataChamada and DataSaida are DateTime, and deleted and Finalizado are int. The
        /// remaining seven, PC, the five references and USR, are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

    }
}
