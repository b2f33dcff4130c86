/*
 * Read-only accessors over ConfigParam settings. Nothing is cached: every property read goes back
 * to the setting, and the entity-valued ones also run a database lookup against
 * Sige3AppBase.Database each time.
 */
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Sige3.Business;
using System.Linq;

namespace QuabeLor.Business.Autocarros
{
    public class Params
    {
        public bool PermiteDesligarNoLogin {
            get => QuabeLor.BusinessLayer.Config.ConfigParam.BUSPermiteDesligarNoLogin.AsBool;
        }
        /// <summary>
        /// Loads a new BusParagem each time, so two reads give separate objects, each from its own
        /// query.
        /// </summary>
        public BusParagem BUSParagemTesteSaida { 
            get => BusParagem.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, ConfigParam.BUSParagemTesteSaida.AsLong); 
        }
        public AcessoPonto BUSGaragemAutocarros { 
            get => AcessoPonto.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, 
                                            ConfigParam.BUSGaragemAutocarros.AsLong); 
        }
        public bool BUSPermiteEntrarForaGaragem { 
            get => ConfigParam.BUSPermiteEntrarForaGaragem.AsBool; 
        }
        public Produto ProdutoPasse { 
            get => Produto.Select(Sige3AppBase.Database, ConfigParam.ProdutoPasse.AsLong); 
        }
        /// <summary>
        /// Defaults to true when the setting is absent; only an existing setting can turn the check
        /// off.
        /// </summary>
        public bool BUSVerificaPeriodoVenda {
            get
            {
                if (ConfigParam.BUSVerificaPeriodoVenda.Exists)
                    return ConfigParam.BUSVerificaPeriodoVenda.AsBool;
                return true;
            }
        }
        /// <summary>
        /// Same rule as BUSVerificaPeriodoVenda: the check is on unless a setting exists and says
        /// otherwise.
        /// </summary>
        public bool BUSVerificaPrecedencia
        {
            get
            {
                if (ConfigParam.BUSVerificaPrecedencia.Exists)
                    return ConfigParam.BUSVerificaPrecedencia.AsBool;
                return true;
            }
        }
        /// <summary>
        /// Read directly with AsBool, with no existence check like the two properties above.
        /// </summary>
        public bool BUSRetiraDesconto100 { get => QuabeLor.BusinessLayer.Config.ConfigParam.BUSRetiraDesconto100.AsBool; }
    }
}
