/*
 * Maps a record linking a report to a filter group, with soft-delete state and PC/user stamps,
 * onto DBEntityBase's parameter and reader hooks. Its fields are declared in a different order
 * from the other link records, but writes, reads and the property/type lists still use
 * alphabetical column order. Unlike those records, both references are added to the parameters as
 * plain Int64 values, without SetReference.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioFiltroGrupos : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Int64 _USR = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _refRelatorio = 0;
        private Int64 _refFiltroGrupo = 0;

        public rptRelatorioFiltroGrupos(Sige3Database Database):base(Database){ }

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID=value; }
		}
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR=value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD=value; }
		}
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC=value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted=value; }
		}
		public virtual Int64 refRelatorio
		{
			get { return _refRelatorio; }
			set { _refRelatorio=value; }
		}
		public virtual Int64 refFiltroGrupo
		{
			get { return _refFiltroGrupo; }
			set { _refFiltroGrupo=value; }
		}

        /// <summary>
        /// Sends deleted, PC, refFiltroGrupo, refRelatorio and USR. The references are added as
        /// they stand, so a zero reference is sent as the number zero.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refFiltroGrupo);
            Parameters.Add(_refRelatorio);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same five values, then ID.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refFiltroGrupo);
            Parameters.Add(_refRelatorio);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads seven columns by ordinal: deleted, ID, PC, refFiltroGrupo, refRelatorio, UPD and
        /// USR.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refFiltroGrupo = dr.GetInt64(3);
            _refRelatorio = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refFiltroGrupo");
            propriedades.Add("refRelatorio");
            propriedades.Add("USR");
        }

        /// <summary>
        /// One Int32 then four Int64, aligned with the five names in FillProperties.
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
