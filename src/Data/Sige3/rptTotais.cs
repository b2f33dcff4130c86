/*
 * Maps a totals record onto DBEntityBase's parameter and reader hooks: designation, format string,
 * type, field index, group and font references, horizontal position and size, plus soft-delete
 * state and PC/user stamps. Insert and update build an eleven-value parameter list in the same
 * alphabetical order as FillProperties and FillTypes, and update appends ID. InitFromReader reads
 * thirteen columns by ordinal, adding ID and UPD to that set. The PC and user values written come
 * from the Database, not from this object's fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptTotais : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// String fields start empty rather than null, and are sent that way if never set.
        /// </summary>
        private String _Designacao = "";
        private Int32 _Tipo = 0;
        private Int32 _IndexCampo = 0;
        private Int64 _refGrupo = 0;
        private Int64 _refFont = 0;
        private String _Format = "";
        private Int32 _PosicaoX = 0;
        private Int32 _Tamanho = 0;

        public rptTotais(Sige3Database Database):base(Database){ }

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
		public virtual String Designacao
		{
			get { return _Designacao; }
			set { _Designacao=value; }
		}
		public virtual Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo=value; }
		}
		public virtual Int32 IndexCampo
		{
			get { return _IndexCampo; }
			set { _IndexCampo=value; }
		}
		public virtual Int64 refGrupo
		{
			get { return _refGrupo; }
			set { _refGrupo=value; }
		}
		public virtual Int64 refFont
		{
			get { return _refFont; }
			set { _refFont=value; }
		}
		public virtual String Format
		{
			get { return _Format; }
			set { _Format=value; }
		}
		public virtual Int32 PosicaoX
		{
			get { return _PosicaoX; }
			set { _PosicaoX=value; }
		}
		public virtual Int32 Tamanho
		{
			get { return _Tamanho; }
			set { _Tamanho=value; }
		}

        /// <summary>
        /// The order is deleted, Designacao, Format, IndexCampo, PC, PosicaoX, refFont, refGrupo,
        /// Tamanho, Tipo, USR. Only refGrupo goes through SetReference; refFont is added as its raw
        /// Int64.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Designacao);
            Parameters.Add(_Format);
            Parameters.Add(_IndexCampo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_PosicaoX);
            Parameters.Add(_refFont);
            Parameters.Add(SetReference(_refGrupo));
            Parameters.Add(_Tamanho);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same eleven values as insert, then ID as the twelfth.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(_Designacao);
            Parameters.Add(_Format);
            Parameters.Add(_IndexCampo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_PosicaoX);
            Parameters.Add(_refFont);
            Parameters.Add(SetReference(_refGrupo));
            Parameters.Add(_Tamanho);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals follow the column names alphabetically: for example, ordinal 3 is ID, ordinal 8
        /// is refGrupo and ordinal 11 is UPD. A reordered query result would put values into the
        /// wrong fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _Designacao = (String)dr.GetString(1);
            _Format = (String)dr.GetString(2);
            _ID = dr.GetInt64(3);
            _IndexCampo = (Int32)dr.GetInt32(4);
            _PC = dr.GetInt64(5);
            _PosicaoX = (Int32)dr.GetInt32(6);
            _refFont = dr.GetInt64(7);
            _refGrupo = dr.GetInt64(8);
            _Tamanho = (Int32)dr.GetInt32(9);
            _Tipo = (Int32)dr.GetInt32(10);
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            return true;
        }

        /// <summary>
        /// Eleven names, leaving out ID and UPD, which are read back but never written through
        /// these lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Designacao");
            propriedades.Add("Format");
            propriedades.Add("IndexCampo");
            propriedades.Add("PC");
            propriedades.Add("PosicaoX");
            propriedades.Add("refFont");
            propriedades.Add("refGrupo");
            propriedades.Add("Tamanho");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Entry i is the type of name i in FillProperties. For example, entry 1 is String for
        /// Designacao and entry 6 is Int64 for refFont.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
        }
    }
}
