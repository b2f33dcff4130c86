/*
 * Moves one corLicenca row between the object and Sige3Database through the DBEntityBase
 * overrides. The row holds SYSID and Nome strings plus deleted, USR, PC and a DateTime UPD.
 * Parameters, names and types follow alphabetical column order, with update adding ID last. The
 * reader also takes ID at column 1 and UPD at column 5.
 */
using System;
using System.Collections.Generic;
using System.Text;


using QuabeLor;


using QuabeLor.Data.Sige3;







namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLicenca : DBEntityBase<Sige3Database> 
    {

        /// <summary>
        /// No alias property exposes this field; only ID does.
        /// </summary>
        private System.Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// Defaults to 1 January 1800; it is filled only by the reader or the setter and is never
        /// sent as a parameter.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = 0;
        private System.Int64 _PC = 0;
        /// <summary>
        /// SYSID and Nome start empty and are sent unchanged at parameter indexes 3 and 1.
        /// </summary>
        private string _SYSID = "";
        private string _Nome = "";

        //Construtor
        public corLicenca(Sige3Database Database) : base(Database){}
    
        //Propriedades de Acesso
        public override System.Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }



        public override QuabeLor.Data.Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public virtual System.DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }






        public virtual System.Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }






        public virtual System.Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }






        public virtual string SYSID
        {
            get { return _SYSID; }
            set { _SYSID = value; }
        }






        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }






        #region Data Access Methods

        //Métodos Abstractos Básicos
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            // PC and USR come from Database, not from the _PC and _USR fields.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_SYSID);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_SYSID);
            Parameters.Add(Database.GetUSR());
            // ID goes last, at index 5.
            Parameters.Add(ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Seven columns are read by ordinal; ID at column 1 moves Nome to column 2, although
            // Nome is parameter 1.
            _deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _SYSID = dr.GetString(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            // Always returns true.
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Five names that match the insert parameter order and pair by index with the five
            // types in FillTypes.
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("SYSID");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
        }

        #endregion

    }
}
