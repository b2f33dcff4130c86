/*
 * Maps a record that links a report to a query, with soft-delete state and PC/user stamps, between
 * its private fields and the parameter and reader hooks of DBEntityBase. Inserts and updates build
 * positional parameter lists in the same order as FillProperties, and update appends ID last.
 * InitFromReader reads seven columns by index, in alphabetical column-name order. The PC and user
 * values written always come from the Database, not from the PC and USR fields, and UPD is only
 * ever read, never sent.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioExtra : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refRelatorio = 0;
        private Int64 _refQuery = 0;

        public rptRelatorioExtra(Sige3Database Database):base(Database){ }

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID=value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted=value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD=value; }
		}
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR=value; }
		}
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC=value; }
		}
		public virtual Int64 refRelatorio
		{
			get { return _refRelatorio; }
			set { _refRelatorio=value; }
		}
		public virtual Int64 refQuery
		{
			get { return _refQuery; }
			set { _refQuery=value; }
		}

        /// <summary>
        /// The order must match FillProperties and FillTypes: deleted as its integer value, then
        /// PC, refQuery, refRelatorio and USR.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refQuery));
            Parameters.Add(SetReference(_refRelatorio));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same five values as insert, then ID as the sixth and last parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refQuery));
            Parameters.Add(SetReference(_refRelatorio));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals 0 to 6 are deleted, ID, PC, refQuery, refRelatorio, UPD and USR, so for example
        /// column 3 lands in refQuery.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refQuery = dr.GetInt64(3);
            _refRelatorio = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refQuery");
            propriedades.Add("refRelatorio");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Index-aligned with FillProperties: Int32 for deleted, then four Int64 entries. ID and
        /// UPD appear in neither list.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }
}
