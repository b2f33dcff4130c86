/*
 * Maps a row holding an Evento code, plus the deleted, PC, USR and UPD columns shared with the
 * other entities here, onto a DBEntityBase entity. Fields default to zero, 1800-01-01 or
 * NotDeleted. Insert and update send the same four values in alphabetical column order, and the
 * update adds ID. InitFromReader reads six columns by ordinal, and FillProperties and FillTypes
 * describe the four written values.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe para o objeto de negócio BioLogEventoValido
    /// </summary>
    [Serializable()]
    public abstract class BioLogEventoValido : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD is filled from the reader but is not sent by either write method.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private int _Evento = 0;

        public BioLogEventoValido(Sige3Database Database) : base(Database)
        {
        }

        #region Propriedades da Entidade
        public override Int64 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }
        
        public override Deleteds deleted
        {
            get
            {
                return this._deleted;
            }
            set
            {
                this._deleted = value;
            }
        }
        
        public virtual DateTime UPD
        {
            get
            {
                return this._UPD;
            }
            set
            {
                this._UPD = value;
            }
        }
        
        public virtual Int64 USR
        {
            get
            {
                return this._USR;
            }
            set
            {
                this._USR = value;
            }
        }
        
        public virtual Int64 PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                this._PC = value;
            }
        }
        
        public virtual int Evento
        {
            get
            {
                return this._Evento;
            }
            set
            {
                this._Evento = value;
            }
        }
        #endregion
        
	    #region Métodos de Acesso ao Banco de Dados
        /// <summary>
        /// The order is deleted, Evento, PC, USR. PC and USR come from Database.GetPC() and
        /// Database.GetUSR(), so values set on the PC and USR properties are not written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(_Evento); //Evento
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(Database.GetUSR()); //USR
        }
        
        /// <summary>
        /// Sends the same four values as the insert, with ID as the fifth parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(_Evento); //Evento
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(Database.GetUSR()); //USR
            Parameters.Add(this.ID);
        }
    
        /// <summary>
        /// Inicializar a classe atual com o valor de um datareader
        /// </summary>
        /// <param name="dr">DataReader que vai carregar a classe</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Ordinals 0 to 5 follow deleted, Evento, ID, PC, UPD, USR; if the query returns its
            // columns in a different order, fields get the wrong values.
            this._deleted = (Deleteds)(dr.GetInt32(0)); 
            this._Evento = dr.GetInt32(1); 
            this._ID = dr.GetInt64(2); 
            this._PC = dr.GetInt64(3); 
            this._UPD = dr.GetDateTime(4); 
            this._USR = dr.GetInt64(5); 
            return true;
        }     
        #endregion

        #region LOG
    
        /// <summary>
        /// Names line up by index with the insert parameters.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted and Evento are int, while PC and USR are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
        #endregion
    }
}
