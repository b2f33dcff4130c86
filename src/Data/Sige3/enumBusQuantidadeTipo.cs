/*
 * Holds one record with an ID, a Nome text, a deletion flag and the PC, USR and UPD values, as an
 * abstract entity over Sige3Database. An abstract generic list type is also declared for
 * collections of these records. For a save, the Fill methods build three lists in one order
 * (deleted, Nome, PC, USR): parameter values, property names and CLR types. Loading runs the other
 * way, through InitFromReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE enumBusQuantidadeTipo
	/// </summary>
	[Serializable()]
	public abstract class enumBusQuantidadeTipo: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private string _Nome = "";
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// Keeps 1 January 1800 until InitFromReader reads column 4; neither Fill method sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion

        public enumBusQuantidadeTipo(Sige3Database Database) : base(Database) { }

        #region Public Properties

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value;}
        }

        /// <summary>
        /// Only shows what was loaded. Both Fill methods send Database.GetPC() and
        /// Database.GetUSR() instead, so setting PC or USR here changes nothing that is saved.
        /// </summary>
        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value;}
        }

        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value;}
        }

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value;}
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        #endregion

        #region Data Access

        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads by position: deleted 0, ID 1, Nome 2, PC 3, UPD 4, USR 5. If the result set comes
        /// back in another column order, values land in the wrong fields or a typed read fails.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Entry i here is the type of name i in FillProperties. The deleted entry is Int32 because
        /// the enum is sent as its int value.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion
	}

	[Serializable()]
	public abstract class enumBusQuantidadeTipoList<T>: DBEntityListBase<T,Sige3Database> where T : enumBusQuantidadeTipo
	{
        public enumBusQuantidadeTipoList(Sige3Database Database) : base(Database) { }
	}

}
