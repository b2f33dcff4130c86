/*
 * Holds one database row as an entity. InitFromReader copies result columns into the private
 * fields by position. The Fill methods give the base class the values, names and types it needs to
 * write the row. Parameters, property names and types follow one case-insensitive name order
 * (DataExportacao, deleted, Exportado, PC, refMarcacao, USR), so a column change means editing all
 * three lists and the reader ordinals together.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRefeicaoMarcacaoExport
    /// </summary>
	[Serializable]
    public abstract class tblRefeicaoMarcacaoExport : DBEntityBase<Sige3Database>
    {
        public tblRefeicaoMarcacaoExport(Sige3Database Database) : base(Database) {}

        #region Variables
        /// <summary>
        /// Stays zero until InitFromReader or the setter assigns it, and FillParametersUpdate sends
        /// it last to identify the row.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// The year-1800 value is only a default. UPD appears in no parameter list, so setting it
        /// changes this object alone.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC are filled only by InitFromReader. Both write methods send Database.GetUSR()
        /// and Database.GetPC() instead of these fields.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refMarcacao = 0;
        private bool _Exportado = false;
        private DateTime _DataExportacao = new DateTime(1800, 1, 1);
		#endregion

        #region Getters & Setters

        public override long ID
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

        public virtual long refMarcacao
        {
            get { return _refMarcacao ; }
            set { _refMarcacao = value; }
        }

        public virtual bool Exportado
        {
            get { return _Exportado ; }
            set { _Exportado = value; }
        }

        public virtual DateTime DataExportacao
        {
            get { return _DataExportacao ; }
            set { _DataExportacao = value; }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Six values in FillProperties order. The date passes through GetValidDateTime, and
            // deleted is sent as its int value to match typeof(int) in FillTypes.
            Parameters.Add(GetValidDateTime(_DataExportacao));
            Parameters.Add((int)deleted);
            Parameters.Add(_Exportado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refMarcacao);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // The same six values as the insert, then ID as a seventh, so the key always comes
            // after the data columns.
            Parameters.Add(GetValidDateTime(_DataExportacao));
            Parameters.Add((int)deleted);
            Parameters.Add(_Exportado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refMarcacao);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads eight columns by ordinal, including ID at 3 and UPD at 6, which the write lists
        /// leave out. The result set must use this sorted column order. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataExportacao = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _Exportado = dr.GetBoolean(2);
            _ID = dr.GetInt64(3);
            _PC = dr.GetInt64(4);
            _refMarcacao = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataExportacao");
            propriedades.Add("deleted");
            propriedades.Add("Exportado");
            propriedades.Add("PC");
            propriedades.Add("refMarcacao");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // One type per name in FillProperties at the same position. For example, position 1 is
            // int because deleted is written as (int)deleted.
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRefeicaoMarcacaoExportList
    /// </summary>
    [Serializable]
    public abstract class tblRefeicaoMarcacaoExportList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoMarcacaoExport
    {
        public tblRefeicaoMarcacaoExportList(Sige3Database Database) : base(Database) { }
    }
}
