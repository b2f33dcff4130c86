/*
 * Holds one read-only row of a global access listing. It derives from DBEBase rather than
 * DBEntityBase, has no ID or deleted field, and overrides only InitFromReader, FillProperties and
 * FillTypes, so it builds no insert or update parameters. The column order in InitFromReader
 * differs from the FillProperties order, so each must be changed separately.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessosGlobal : DBEBase<Sige3Database>
    {
        private DateTime _Data = new DateTime(1800, 1, 1);
        /// <summary>
        /// Text fields start as empty strings and the date as 1800-01-01 until a row is read.
        /// </summary>
        private string _NomeLocal = "";
        private string _NomePontoAcesso = "";
        private string _Motivo = "";
        private string _NomeOperador = "";
        private int _AcessoManual = 0;
        private int _TipoAcesso = 0;
        private int _ValidacaoAcesso = 0;

        public tblAcessosGlobal(Sige3Database Database) : base(Database) {  }

        public virtual DateTime Data
        {
            set { _Data = value; }
            get { return _Data; }
        }

        public virtual string NomeLocal
        {
            set { _NomeLocal = value; }
            get { return _NomeLocal; }
        }

        public virtual string NomePontoAcesso
        {
            set { _NomePontoAcesso = value; }
            get { return _NomePontoAcesso; }
        }

        public virtual string Motivo
        {
            set { _Motivo = value; }
            get { return _Motivo; }
        }

        public virtual string NomeOperador
        {
            set { _NomeOperador = value; }
            get { return _NomeOperador; }
        }

        public virtual int AcessoManual
        {
            set { _AcessoManual = value; }
            get { return _AcessoManual; }
        }

        public virtual int TipoAcesso
        {
            set { _TipoAcesso = value; }
            get { return _TipoAcesso; }
        }

        public virtual int ValidacaoAcesso
        {
            set { _ValidacaoAcesso = value; }
            get { return _ValidacaoAcesso; }
        }



        /// <summary>
        /// Reads columns by ordinal in this order: Data, NomeLocal, NomePontoAcesso, Motivo,
        /// NomeOperador, AcessoManual, TipoAcesso, ValidacaoAcesso. The procedure must return them
        /// in exactly this order and with these types.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _NomeLocal = dr.GetString(1);
            _NomePontoAcesso = dr.GetString(2);
            _Motivo = dr.GetString(3);
            _NomeOperador = dr.GetString(4);
            _AcessoManual = dr.GetInt32(5);
            _TipoAcesso = dr.GetInt32(6);
            _ValidacaoAcesso = dr.GetInt32(7);
            return true;
        }

        /// <summary>
        /// Names are listed alphabetically rather than in reader order. For example, AcessoManual
        /// is first here but is read from column 5.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("AcessoManual");
            propriedades.Add("Data");
            propriedades.Add("Motivo");
            propriedades.Add("NomeLocal");
            propriedades.Add("NomeOperador");
            propriedades.Add("NomePontoAcesso");
            propriedades.Add("TipoAcesso");
            propriedades.Add("ValidacaoAcesso");
        }


        /// <summary>
        /// Matches FillProperties by position: int for AcessoManual, DateTime for Data, four
        /// strings, then int for TipoAcesso and int for ValidacaoAcesso.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
        }
    }
}
