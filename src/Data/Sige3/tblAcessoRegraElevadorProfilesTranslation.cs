/*
 * Row type for tblAcessoRegraElevadorProfilesTranslation that maps no columns. InitFromReader
 * reads nothing and returns true, and FillProperties and FillTypes leave their lists empty, so a
 * row object holds no column data of its own.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblAcessoRegraElevadorProfilesTranslation : DBEBase<Sige3Database>
    {
        
        #region Construtor

        public tblAcessoRegraElevadorProfilesTranslation(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region DBEBase Implementation
        
        protected override bool InitFromReader(IMioDataReader dr)
        {
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
        }

        protected override void FillTypes(List<Type> tipos)
        {
        }

        #endregion

    }
}
