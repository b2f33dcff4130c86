/*
 * Maps a filter-to-query link record that also carries an integer Ordem, with soft-delete state
 * and PC/user stamps, onto DBEntityBase's parameter and reader hooks. Write parameters follow the
 * FillProperties order, with ID appended for updates, and FillTypes supplies a matching type for
 * each entry. InitFromReader pulls eight columns by fixed ordinal, in alphabetical column-name
 * order. The PC and USR values sent to the database come from the Database object rather than from
 * the entity's own fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioFiltro : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refFiltro = 0;
        private Int64 _refQuery = 0;
        private Int32 _Ordem = 0;

        public rptRelatorioFiltro(Sige3Database Database):base(Database){ }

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
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC=value; }
		}
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR=value; }
		}
		public virtual Int64 refFiltro
		{
			get { return _refFiltro; }
			set { _refFiltro=value; }
		}
		public virtual Int64 refQuery
		{
			get { return _refQuery; }
			set { _refQuery=value; }
		}
		public virtual Int32 Ordem
		{
			get { return _Ordem; }
			set { _Ordem=value; }
		}

        /// <summary>
        /// Six values in FillProperties order. Ordem goes as a raw Int32, while the two references
        /// go through SetReference.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Ordem);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refFiltro));
            Parameters.Add(SetReference(_refQuery));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Identical to insert, with ID added as the seventh parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Ordem);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refFiltro));
            Parameters.Add(SetReference(_refQuery));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordem sits at ordinal 2, between ID and PC, so adding a column to the query means
        /// shifting every later index here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Ordem = (Int32)dr.GetInt32(2);
            _PC = dr.GetInt64(3);
            _refFiltro = dr.GetInt64(4);
            _refQuery = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Ordem");
            propriedades.Add("PC");
            propriedades.Add("refFiltro");
            propriedades.Add("refQuery");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Two Int32 entries (deleted, Ordem), then four Int64, matching the six names one to one.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }
}
