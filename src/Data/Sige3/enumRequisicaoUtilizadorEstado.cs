/*
 * Holds one record with an ID, a Descricao text, a deletion flag and the PC, USR and UPD values,
 * as an abstract entity over Sige3Database. A bare generic list type is also declared for these
 * records. The save-side methods keep one shared order (deleted, Descricao, PC, USR) across
 * values, names and types. On update, ID is appended as the key. InitFromReader fills every field,
 * ID and UPD included, from six positional columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE enumRequisicaoUtilizadorEstado
	/// </summary>
	[Serializable()]
	public abstract class enumRequisicaoUtilizadorEstado: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        /// <summary>
        /// Loaded from column 3, but a save sends Database.GetPC() rather than this field; the same
        /// holds for USR.
        /// </summary>
        private Int64 _PC = 0;
        private string _Descricao = "";

        #endregion

        public enumRequisicaoUtilizadorEstado(Sige3Database Database) : base(Database) { }

        #region Public Properties

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value;}
        }

        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value;}
        }

        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value;}
        }

        public virtual string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value;}
        }

        #endregion

        #region Data Access

        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same four values as the insert, then ID last as the key; the insert sends no ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Column order differs from the other record with a Nome text: here Descricao is 1 and ID
        /// is 2, then PC 3, UPD 4, USR 5. Swapping these ordinals would misassign fields.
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
        /// Parallel to FillProperties entry by entry: deleted as Int32, Descricao as string, PC and
        /// USR as Int64.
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
	public abstract class enumRequisicaoUtilizadorEstadoList<T>: DBEntityListBase<T,Sige3Database> where T : enumRequisicaoUtilizadorEstado
	{
        public enumRequisicaoUtilizadorEstadoList(Sige3Database Database) : base(Database) { }
	}

}
