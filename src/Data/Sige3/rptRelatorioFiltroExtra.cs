/*
 * Maps a record tying a report to an extra query, with soft-delete state and PC/user stamps, onto
 * DBEntityBase's parameter and reader hooks. Its layout mirrors the report-extra link: five named
 * write values, ID appended on update, and seven reader columns read by ordinal. The PC and USR
 * values written come from the Database, and UPD is filled only from the reader.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioFiltroExtra : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refRelatorio = 0;
        private Int64 _refQueryExtra = 0;

        public rptRelatorioFiltroExtra(Sige3Database Database):base(Database){ }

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
		public virtual Int64 refQueryExtra
		{
			get { return _refQueryExtra; }
			set { _refQueryExtra=value; }
		}

        /// <summary>
        /// Sends deleted as Int32, then PC, refQueryExtra, refRelatorio and USR. The two references
        /// pass through SetReference.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refQueryExtra));
            Parameters.Add(SetReference(_refRelatorio));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Insert's five values, plus ID last.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refQueryExtra));
            Parameters.Add(SetReference(_refRelatorio));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals are 0 deleted, 1 ID, 2 PC, 3 refQueryExtra, 4 refRelatorio, 5 UPD and 6 USR.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refQueryExtra = dr.GetInt64(3);
            _refRelatorio = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        /// <summary>
        /// These names must stay in step with the insert order and with FillTypes, entry for entry.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refQueryExtra");
            propriedades.Add("refRelatorio");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is Int32; PC, refQueryExtra, refRelatorio and USR are Int64.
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
