/*
 * Holds one database row describing a numbered entry (Numero, Status) for a user, period and
 * refeitorio, with a DataRegisto and a DataChamada. InitFromReader maps twelve columns by
 * position. The Fill methods give ten write values, names and types in case-insensitive sorted
 * order. PC and USR are written from the Database, and ID is appended only for updates. The list
 * type adds three stored-procedure lookups keyed by date, period and refeitorio.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRegistoAtendimento
    /// </summary>
	[Serializable]
    public abstract class tblRegistoAtendimento : DBEntityBase<Sige3Database>
    {
        public tblRegistoAtendimento(Sige3Database Database) : base(Database) {}

        #region Variables
        private long _ID = 0;
        /// <summary>
        /// UPD is loaded by InitFromReader but appears in no parameter list.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC are overwritten on every write by Database.GetUSR() and Database.GetPC(), so
        /// assigning these properties does not change what is saved.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// The three reference fields are sent as raw longs. Their sorted order puts refPeriodo,
        /// refrefeitorio, refutilizador in that sequence in every list.
        /// </summary>
        private long _refutilizador = 0;
        private long _refPeriodo = 0;
        private long _refrefeitorio = 0;
        private int _Numero = 0;
        private int _Status = 0;
        /// <summary>
        /// Both dates default to year 1800 and are sent through GetValidDateTime.
        /// </summary>
        private DateTime _DataRegisto = new DateTime(1800, 1, 1);
        private DateTime _DataChamada = new DateTime(1800, 1, 1);
		#endregion

        #region Getters & Setters

        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD ; }
            set { _UPD = value; }
        }

        public virtual long USR
        {
            get { return _USR ; }
            set { _USR = value; }
        }

        public virtual long PC
        {
            get { return _PC ; }
            set { _PC = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted ; }
            set { _deleted = value; }
        }

        public virtual long refutilizador
        {
            get { return _refutilizador ; }
            set { _refutilizador = value; }
        }

        public virtual long refPeriodo
        {
            get { return _refPeriodo ; }
            set { _refPeriodo = value; }
        }

        public virtual long refrefeitorio
        {
            get { return _refrefeitorio ; }
            set { _refrefeitorio = value; }
        }

        public virtual int Numero
        {
            get { return _Numero ; }
            set { _Numero = value; }
        }

        public virtual int Status
        {
            get { return _Status ; }
            set { _Status = value; }
        }

        public virtual DateTime DataRegisto
        {
            get { return _DataRegisto ; }
            set { _DataRegisto = value; }
        }

        public virtual DateTime DataChamada
        {
            get { return _DataChamada ; }
            set { _DataChamada = value; }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Ten values. DataChamada sorts before DataRegisto, so it is the first parameter and
            // the first column read.
            Parameters.Add(GetValidDateTime(_DataChamada));
            Parameters.Add(GetValidDateTime(_DataRegisto));
            Parameters.Add((int)deleted);
            Parameters.Add(_Numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPeriodo);
            Parameters.Add(_refrefeitorio);
            Parameters.Add(_refutilizador);
            Parameters.Add(_Status);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // The ten insert values plus ID as the eleventh and last parameter.
            Parameters.Add(GetValidDateTime(_DataChamada));
            Parameters.Add(GetValidDateTime(_DataRegisto));
            Parameters.Add((int)deleted);
            Parameters.Add(_Numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPeriodo);
            Parameters.Add(_refrefeitorio);
            Parameters.Add(_refutilizador);
            Parameters.Add(_Status);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Twelve ordinals, with ID at 3 and UPD at 10. Numero and Status use GetInt32, so those
        /// columns must be 32-bit. Returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataChamada = dr.GetDateTime(0);
            _DataRegisto = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID = dr.GetInt64(3);
            _Numero = dr.GetInt32(4);
            _PC = dr.GetInt64(5);
            _refPeriodo = dr.GetInt64(6);
            _refrefeitorio = dr.GetInt64(7);
            _refutilizador = dr.GetInt64(8);
            _Status = dr.GetInt32(9);
            _UPD = dr.GetDateTime(10);
            _USR = dr.GetInt64(11);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataChamada");
            propriedades.Add("DataRegisto");
            propriedades.Add("deleted");
            propriedades.Add("Numero");
            propriedades.Add("PC");
            propriedades.Add("refPeriodo");
            propriedades.Add("refrefeitorio");
            propriedades.Add("refutilizador");
            propriedades.Add("Status");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // Types for the ten names: two DateTime, int for deleted and Numero, four longs, int
            // for Status, long for USR.
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRegistoAtendimentoList
    /// </summary>
    [Serializable]
    public abstract class tblRegistoAtendimentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblRegistoAtendimento
    {
        public tblRegistoAtendimentoList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Arguments go positionally as userid, data, periodoid, refeitorioid, tolerancia. The int
        /// tolerancia is the only Int32 among them.
        /// </summary>
        public void SelectRowByInfoSenha(Int64 userid, DateTime data, Int64 periodoid, Int64 refeitorioid, Int32 tolerancia)
        {
            LoadFromSP("tblRegistoAtendimento_clist_SelectRowByInfoSenha", new object[] { userid, data, periodoid, refeitorioid, tolerancia });
        }

        /// <summary>
        /// The next and previous lookups share the same three arguments and differ only in the
        /// procedure called.
        /// </summary>
        public void SelectRowByNextNumero(DateTime data, Int64 periodoid, Int64 refeitorioid)
        {
            LoadFromSP("tblRegistoAtendimento_clist_SelectRowByNextNumero", new object[] { data, periodoid, refeitorioid });
        }

        public void SelectRowByPrevNumero(DateTime data, Int64 periodoid, Int64 refeitorioid)
        {
            LoadFromSP("tblRegistoAtendimento_clist_SelectRowByPrevNumero", new object[] { data, periodoid, refeitorioid });
        }
    }
}
