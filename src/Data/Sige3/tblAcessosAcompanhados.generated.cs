/*
 * Maps one accompanied-access record, holding two user references, refParentesco and a
 * DataValidade date, between fields and the database. InitFromReader loads 9 columns by position.
 * The insert and update builders, FillProperties and FillTypes are parallel 7-column lists that
 * must stay in step, with update adding ID at the end. PC and USR are written from the Database
 * rather than from the entity's fields, and UPD is only read.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessosAcompanhados : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private long _PC = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _refUtilizadorAcompanhado = 0;
        private long _refUtilizadorAcompanhante = 0;
        private long _refParentesco = 0;
        private DateTime _DataValidade = new DateTime(1800, 1, 1);

        public tblAcessosAcompanhados(Sige3Database Database) : base(Database) {  }

        public override long ID
        {
            set { _ID = value; }
            get { return _ID; }
        }

        public override Deleteds deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }

        public virtual long PC
        {
            set { _PC = value; }
            get { return _PC; }
        }

        public virtual DateTime UPD
        {
            set { _UPD = value; }
            get { return _UPD; }
        }

        public virtual long USR
        {
            set { _USR = value; }
            get { return _USR; }
        }

        public virtual long refUtilizadorAcompanhado
        {
            set { _refUtilizadorAcompanhado = value; }
            get { return _refUtilizadorAcompanhado; }
        }

        public virtual long refUtilizadorAcompanhante
        {
            set { _refUtilizadorAcompanhante = value; }
            get { return _refUtilizadorAcompanhante; }
        }

        public virtual long refParentesco
        {
            set { _refParentesco = value; }
            get { return _refParentesco; }
        }

        public virtual DateTime DataValidade
        {
            set { _DataValidade = value; }
            get { return _DataValidade; }
        }



        /// <summary>
        /// Parameter order is DataValidade, deleted, PC, refParentesco, refUtilizadorAcompanhado,
        /// refUtilizadorAcompanhante and USR, the same as FillProperties.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // DataValidade is the only field passed through GetValidDateTime before writing. If it
            // was never set or loaded, it still holds the 1800-01-01 default at this point.
            Parameters.Add(GetValidDateTime(_DataValidade));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refParentesco);
            Parameters.Add(_refUtilizadorAcompanhado);
            Parameters.Add(_refUtilizadorAcompanhante);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Identical to the insert list, with ID added as the 8th and final parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataValidade));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refParentesco);
            Parameters.Add(_refUtilizadorAcompanhado);
            Parameters.Add(_refUtilizadorAcompanhante);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);  
        }

        /// <summary>
        /// Reads ordinals 0 to 8 in alphabetical column order, so ID lands at 2 and UPD at 7
        /// between the written columns. UPD is assigned only here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataValidade = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refParentesco = dr.GetInt64(4);
            _refUtilizadorAcompanhado = dr.GetInt64(5);
            _refUtilizadorAcompanhante = dr.GetInt64(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataValidade");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refParentesco");
            propriedades.Add("refUtilizadorAcompanhado");
            propriedades.Add("refUtilizadorAcompanhante");
            propriedades.Add("USR");
        }


        /// <summary>
        /// Matches FillProperties position for position: DateTime for DataValidade, int for
        /// deleted, then long for PC, the three references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
