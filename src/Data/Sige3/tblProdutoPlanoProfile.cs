/*
 * Maps one tblProdutoPlanoProfile row, which holds a name, eight refPlano references and a
 * ContaTipos value, to fields and back. InitFromReader reads fifteen columns by ordinal.
 * FillProperties, FillTypes and the FillParameters methods list the thirteen writable columns in
 * one shared order, so the entries at the same position belong together. Both ID properties share
 * one field. Update repeats the insert values and adds ID last, and UPD is read but never written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoPlanoProfile : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = default(Deleteds);
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        /// <summary>
        /// Nome starts as an empty string rather than null, so a new entity sends "" unless Nome is
        /// set.
        /// </summary>
        private string _Nome = "";
        private long _refPlanoVenda = 0;
        private long _refPlanoVendaIva = 0;
        private long _refPlanoVendaDev = 0;
        private long _refPlanoCompra = 0;
        private long _refPlanoCompraIva = 0;
        private long _refPlanoCompraDev = 0;
        private long _refPlanoCusto = 0;
        private long _refPlanoVendaSub = 0;
        private int _ContaTipos = 0;

        public tblProdutoPlanoProfile(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// An alias for ID. Both properties read and write _ID, so setting either one changes the
        /// other. Unlike ID, this property is neither virtual nor an override.
        /// </summary>
        public long ProdutoPlanoProfileID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// deleted is sent as the enum's int value and cast back from the int at ordinal 1.
        /// </summary>
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        /// <summary>
        /// PC and USR reflect only the loaded row. Inserts and updates send Database.GetPC() and
        /// Database.GetUSR() instead.
        /// </summary>
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// The eight refPlano values are plain longs that default to 0, and this class does not
        /// check that they point at existing rows.
        /// </summary>
        public virtual long refPlanoVenda
        {
            get { return _refPlanoVenda; }
            set { _refPlanoVenda = value; }
        }

        public virtual long refPlanoVendaIva
        {
            get { return _refPlanoVendaIva; }
            set { _refPlanoVendaIva = value; }
        }

        public virtual long refPlanoVendaDev
        {
            get { return _refPlanoVendaDev; }
            set { _refPlanoVendaDev = value; }
        }

        public virtual long refPlanoCompra
        {
            get { return _refPlanoCompra; }
            set { _refPlanoCompra = value; }
        }

        public virtual long refPlanoCompraIva
        {
            get { return _refPlanoCompraIva; }
            set { _refPlanoCompraIva = value; }
        }

        public virtual long refPlanoCompraDev
        {
            get { return _refPlanoCompraDev; }
            set { _refPlanoCompraDev = value; }
        }

        public virtual long refPlanoCusto
        {
            get { return _refPlanoCusto; }
            set { _refPlanoCusto = value; }
        }

        public virtual long refPlanoVendaSub
        {
            get { return _refPlanoVendaSub; }
            set { _refPlanoVendaSub = value; }
        }

        /// <summary>
        /// ContaTipos is an int that is written first and read from ordinal 0.
        /// </summary>
        public virtual int ContaTipos
        {
            get { return _ContaTipos; }
            set { _ContaTipos = value; }
        }

        /// <summary>
        /// Sends thirteen values in FillProperties order. For example, the third, _Nome, pairs with
        /// "Nome" and typeof(string), and the eight references run from _refPlanoCompra to
        /// _refPlanoVendaSub at positions 5 to 12.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_ContaTipos);
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPlanoCompra);
            Parameters.Add(_refPlanoCompraDev);
            Parameters.Add(_refPlanoCompraIva);
            Parameters.Add(_refPlanoCusto);
            Parameters.Add(_refPlanoVenda);
            Parameters.Add(_refPlanoVendaDev);
            Parameters.Add(_refPlanoVendaIva);
            Parameters.Add(_refPlanoVendaSub);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends the same thirteen values, then ID as the fourteenth, after USR.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_ContaTipos);
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refPlanoCompra);
            Parameters.Add(_refPlanoCompraDev);
            Parameters.Add(_refPlanoCompraIva);
            Parameters.Add(_refPlanoCusto);
            Parameters.Add(_refPlanoVenda);
            Parameters.Add(_refPlanoVendaDev);
            Parameters.Add(_refPlanoVendaIva);
            Parameters.Add(_refPlanoVendaSub);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// The key sits at ordinal 4, after PC at 3, unlike the other entities in this folder where
        /// it precedes PC. The references follow at 5 to 12, so UPD is at 13 and USR at 14. A
        /// procedure that returned the key anywhere else would put values into the wrong fields.
        /// Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._ContaTipos = dr.GetInt32(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._ID = dr.GetInt64(4);
            this._refPlanoCompra = dr.GetInt64(5);
            this._refPlanoCompraDev = dr.GetInt64(6);
            this._refPlanoCompraIva = dr.GetInt64(7);
            this._refPlanoCusto = dr.GetInt64(8);
            this._refPlanoVenda = dr.GetInt64(9);
            this._refPlanoVendaDev = dr.GetInt64(10);
            this._refPlanoVendaIva = dr.GetInt64(11);
            this._refPlanoVendaSub = dr.GetInt64(12);
            this._UPD = dr.GetDateTime(13);
            this._USR = dr.GetInt64(14);

            return true;
        }

        /// <summary>
        /// ID and UPD are absent here, so neither is part of any write described by these lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("ContaTipos");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refPlanoCompra");
            propriedades.Add("refPlanoCompraDev");
            propriedades.Add("refPlanoCompraIva");
            propriedades.Add("refPlanoCusto");
            propriedades.Add("refPlanoVenda");
            propriedades.Add("refPlanoVendaDev");
            propriedades.Add("refPlanoVendaIva");
            propriedades.Add("refPlanoVendaSub");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Two ints, one string and ten longs, thirteen in total, matching FillProperties one for
        /// one.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {           
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));       
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
