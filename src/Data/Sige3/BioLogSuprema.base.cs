using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe para o objeto de negócio BioLogSuprema
    /// </summary>
    [Serializable()]
    public abstract class BioLogSuprema : DBEBase<Sige3Database>
    {
        #region Initializations & Destructors
        /// <summary>
        /// Built on DBEBase rather than DBEntityBase. It has no ID or deleted override and supplies
        /// no insert or update parameters.
        /// </summary>
        private Int64 _SupremaID = 0;

        public BioLogSuprema(Sige3Database Database) : base(Database)
        {
        }
        #endregion

        #region Business Properties

        public virtual Int64 SupremaID
        {
            get
            {
                return this._SupremaID;
            }
            set
            {
                this._SupremaID = value;
            }
        }
        #endregion
        #region Business Methods


        /// <summary>
        /// Inicializar a classe atual com o valor de um datareader
        /// </summary>
        /// <param name="dr">DataReader que vai carregar a classe</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // The row is expected to carry SupremaID at ordinal 0, and no other column is read.
            this._SupremaID = dr.GetInt64(0); 
            return true;
        }     
        #endregion

        #region LOG
    
        /// <summary>
        /// SupremaID is the only property logged, matching the single Int64 in FillTypes.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("SupremaID");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int64));
        }
        #endregion
    }
}
