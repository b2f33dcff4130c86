/*
 * Holds one three-column regLotacao row for reading only. It extends DBEBase rather than
 * DBEntityBase and overrides only InitFromReader, FillProperties and FillTypes. It has no ID, no
 * deleted flag and no parameter hooks, so nothing here prepares an insert or update.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class regLotacao : DBEBase<Sige3Database>
    {
        private int _Lotacao = 0;
        private long _refAcessoLocal = 0;
        private long _refGrupoUtilizador = 0;

        public regLotacao(Sige3Database Database) :
                base(Database)
        {
        }

        public virtual int Lotacao
        {
            get
            {
                return this._Lotacao;
            }
            set
            {
                this._Lotacao = value;
            }
        }

        public virtual long refAcessoLocal
        {
            get
            {
                return this._refAcessoLocal;
            }
            set
            {
                this._refAcessoLocal = value;
            }
        }

        public virtual long refGrupoUtilizador
        {
            get
            {
                return this._refGrupoUtilizador;
            }
            set
            {
                this._refGrupoUtilizador = value;
            }
        }

        /// <summary>
        /// Reads by position; for example, a row (50, 7, 3) gives Lotacao 50, refAcessoLocal 7 and
        /// refGrupoUtilizador 3. Returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Lotacao = dr.GetInt32(0);
            this._refAcessoLocal = dr.GetInt64(1);
            this._refGrupoUtilizador = dr.GetInt64(2);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Lotacao");
            propriedades.Add("refAcessoLocal");
            propriedades.Add("refGrupoUtilizador");
        }

        /// <summary>
        /// Lotacao is int and both refs are long, in the same order as FillProperties.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
