/*
 * Generic list base for rptRelatorioLocal rows; it only passes the Database on to
 * DBEntityListBase.
 */
using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioLocalList<T> : DBEntityListBase<T, Sige3Database> 
        where T : rptRelatorioLocal
    {
        
        #region Constructor

        public rptRelatorioLocalList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

    }
}
