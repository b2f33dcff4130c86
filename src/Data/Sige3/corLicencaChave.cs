/*
 * Moves one corLicencaChave row between the object and Sige3Database through the DBEntityBase
 * overrides. The row holds Utilizacao, Activacao and Actualizacao strings plus deleted, USR, PC
 * and UPD. Insert and update parameters, names and types share one alphabetical order, and update
 * adds ID last. The reader places ID at column 3 and UPD at column 5 within that order.
 */
using System;
using System.Collections.Generic;
using System.Text;


using QuabeLor;


using QuabeLor.Data.Sige3;








namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLicencaChave : DBEntityBase<Sige3Database> 
    {

        /// <summary>
        /// Read from column 3 and sent as the final update parameter; no alias property shares it.
        /// </summary>
        private System.Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = 0;
        private System.Int64 _PC = 0;
        /// <summary>
        /// The three strings start empty and are saved as given, with no format check.
        /// </summary>
        private string _Utilizacao = "";
        private string _Activacao = "";
        private string _Actualizacao = "";

        //Construtor
        public corLicencaChave(Sige3Database Database) : base(Database){}
    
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






        public virtual string Utilizacao
        {
            get { return _Utilizacao; }
            set { _Utilizacao = value; }
        }






        public virtual string Activacao
        {
            get { return _Activacao; }
            set { _Activacao = value; }
        }






        public virtual string Actualizacao
        {
            get { return _Actualizacao; }
            set { _Actualizacao = value; }
        }






        #region Data Access Methods

        //Métodos Abstractos Básicos
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Activacao and Actualizacao come first in the alphabetical order, at indexes 0 and 1.
            Parameters.Add(_Activacao);
            Parameters.Add(_Actualizacao);
            Parameters.Add((int)deleted);
            // PC and USR come from Database at save time, not from the fields.
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            // Utilizacao sorts after USR, so it is the last value at index 5, where in the other
            // entities USR is last.
            Parameters.Add(_Utilizacao);
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Activacao);
            Parameters.Add(_Actualizacao);
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Utilizacao);
            // ID is appended at index 6.
            Parameters.Add(ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Activacao = dr.GetString(0);
            _Actualizacao = dr.GetString(1);
            _deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(2);
            // ID at column 3 and UPD at column 5 push PC to column 4 and Utilizacao to column 7,
            // against parameter indexes 3 and 5.
            _ID = dr.GetInt64(3);
            _PC = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            _Utilizacao = dr.GetString(7);
            // Always returns true.
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Same six names in parameter order; FillTypes pairs with them by index.
            propriedades.Add("Activacao");
            propriedades.Add("Actualizacao");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("USR");
            propriedades.Add("Utilizacao");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            // deleted is declared Int32 at index 2, the type it is saved with.
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
        }

        #endregion

    }
}
