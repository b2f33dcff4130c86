/*
 * Holds one record with an ID, a Descricao text, a deletion flag and the PC, USR and UPD audit
 * values, as an abstract entity over Sige3Database. A generic list type constrained to it is also
 * declared. Save parameters, property names and types are all built in the order deleted,
 * Descricao, PC, USR. InitFromReader reads the row back from six columns by position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE enumRestricaoAcessoTipo
	/// </summary>
	[Serializable()]
	public abstract class enumRestricaoAcessoTipo: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// Only InitFromReader or the setter changes it; it is never a save parameter, so it keeps
        /// 1 January 1800 on a record that was not loaded.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _USR = 0;
        private string _Descricao = "";

        #endregion

        public enumRestricaoAcessoTipo(Sige3Database Database) : base(Database) { }

        #region Public Properties

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value;}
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

        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value;}
        }

        public virtual string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value;}
        }

        #endregion

        #region Data Access

        /// <summary>
        /// The deleted flag goes out as its int value. PC and USR are taken from the database
        /// object, not from the _PC and _USR fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals: deleted 0, Descricao 1, ID 2, PC 3, UPD 4, USR 5. The stored result must keep
        /// this column order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _Descricao = dr.GetString(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Four types for the four names in FillProperties, at matching positions; ID and UPD have
        /// no entry.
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
	public abstract class enumRestricaoAcessoTipoList<T>: DBEntityListBase<T,Sige3Database> where T : enumRestricaoAcessoTipo
	{
        public enumRestricaoAcessoTipoList(Sige3Database Database) : base(Database) { }
	}

}
