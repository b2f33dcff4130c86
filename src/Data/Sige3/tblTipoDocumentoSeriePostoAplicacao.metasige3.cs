/*
 * Maps a row that ties a document series, a posto, an aplicacao and an integer Tipo together, and
 * provides a list type loaded by Tipo, optionally with a date. Save parameters, FillProperties
 * names and FillTypes types share one alphabetical order, while InitFromReader reads nine columns,
 * including ID and UPD. Unlike the terminal maps, the three references are added to the parameters
 * as raw longs, without SetReference.
 */
using QuabeLor.Data;
using QuabeLor.Strings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblTipoDocumentoSeriePostoAplicacao : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = (Deleteds)(0);
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        private long _refTipoDocumentoSerie = 0;
        private long _refPosto = 0;
        private long _refAplicacao = 0;
        /// <summary>
        /// Tipo is the only int field besides deleted. It is read with GetInt32 and declared as int
        /// in FillTypes.
        /// </summary>
        private int _Tipo = 0;
        public tblTipoDocumentoSeriePostoAplicacao( Sige3Database Database): base( Database )
        {
        }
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
            get { return _UPD; }
            set { _UPD = value; }
        }
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual long refTipoDocumentoSerie
        {
            get { return _refTipoDocumentoSerie; }
            set { _refTipoDocumentoSerie = value; }
        }
        public virtual long refPosto
        {
            get { return _refPosto; }
            set { _refPosto = value; }
        }
        public virtual long refAplicacao
        {
            get { return _refAplicacao; }
            set { _refAplicacao = value; }
        }
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        #region Base Methods Implementation
        /// <summary>
        /// The order is deleted as int, PC from the Database, refAplicacao, refPosto,
        /// refTipoDocumentoSerie, Tipo, and USR from the Database. A zero reference is sent as
        /// zero, since nothing here converts it.
        /// </summary>
        protected override void FillParametersInsert( List<object> Parameters )
        {
            Parameters.Add((int)deleted);
            Parameters.Add( Database.GetPC() );
            Parameters.Add(_refAplicacao);
            Parameters.Add(_refPosto);
            Parameters.Add(_refTipoDocumentoSerie);
            Parameters.Add(_Tipo);
            Parameters.Add( Database.GetUSR() );
        }
        protected override void FillParametersUpdate( List<object> Parameters )
        {
            Parameters.Add((int)deleted);
            Parameters.Add( Database.GetPC() );
            Parameters.Add(_refAplicacao);
            Parameters.Add(_refPosto);
            Parameters.Add(_refTipoDocumentoSerie);
            Parameters.Add(_Tipo);
            Parameters.Add( Database.GetUSR() );
            // ID is added only on update, after the seven values shared with insert.
            Parameters.Add( ID );
        }
        /// <summary>
        /// Column positions are 0 deleted, 1 ID, 2 PC, 3 refAplicacao, 4 refPosto, 5
        /// refTipoDocumentoSerie, 6 Tipo, 7 UPD and 8 USR. A column moved in the procedure's output
        /// would be read into the wrong field or fail the typed read.
        /// </summary>
        protected override bool InitFromReader( IMioDataReader dr )
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refAplicacao = dr.GetInt64(3);
            _refPosto = dr.GetInt64(4);
            _refTipoDocumentoSerie = dr.GetInt64(5);
            _Tipo = dr.GetInt32(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            return true;
        }
        protected override void FillProperties( List<string> propriedades )
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAplicacao");
            propriedades.Add("refPosto");
            propriedades.Add("refTipoDocumentoSerie");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Seven entries match FillProperties one for one; for example, the sixth name, Tipo, pairs
        /// with the sixth type, int.
        /// </summary>
        protected override void FillTypes( List<Type> tipos )
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
        #endregion
    }
    [Serializable()]
    public abstract class tblTipoDocumentoSeriePostoAplicacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblTipoDocumentoSeriePostoAplicacao
    {
        public tblTipoDocumentoSeriePostoAplicacaoList( Sige3Database Database ) : base( Database )
        {
        }
        /// <summary>
        /// Passes data and then tipo to LoadFromSP in that order, so the procedure's parameter
        /// order must match.
        /// </summary>
        public void SelectByDataTipo( DateTime data, int tipo )
        {
            LoadFromSP("tblTipoDocumentoSeriePostoAplicacao_clist_SelectByDataTipo", data, tipo);
        }
        public void SelectByTipo( int tipo )
        {
            LoadFromSP("tblTipoDocumentoSeriePostoAplicacao_clist_SelectByTipo", tipo);
        }
    }
}
