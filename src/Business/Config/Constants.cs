/*
 * Holds the configuration key that Posto.FecharCaixaAuto looks up to find a workstation's initial
 * POS mode.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.Config
{
    public class Constants
    { 
        #region POS
        public const String POSMODOINICIAL = "POSModoInicial";
        #endregion POS
    }
}
