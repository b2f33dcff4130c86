/*
 * Gathers the gatekeeper-side settings. Porteiro returns a new, field-less Params on each read,
 * and every Params getter reads its ConfigParam entry afresh. Most values pass through unchanged,
 * but a few are reshaped on the way: a flag becomes a size, a comma-separated string becomes a
 * colour, a zero day count becomes a default, and a stored id becomes an access-point record
 * loaded from the shared database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.SIGE3.Gestor;
using QuabeLor.BusinessLayer.Config;

namespace QuabeLor.SIGE.Porteiro
{
    public class Params
    {
        public bool ChamadaEmModoVisualizacao
        {
            get { return ConfigParam.ChamadaEmModoVisualizacao.AsBool; }
        }

        public bool SubstituicaoValidadeInactiva
        {
            get { return ConfigParam.PorteiroSubstituicaoValidadeInactiva.AsBool; }
        }

        public bool AvisoInactivo
        {
            get { return ConfigParam.PorteiroAvisoInactivo.AsBool; }
        }

        public bool BufferIdentificacao
        {
            get { return ConfigParam.PorteiroBufferIdentificacao.AsBool; }
        }

        public int Usadetalhesfoto
        {
            get
            {
                // Callers receive a number rather than the flag itself: 80 when the flag is on,
                // otherwise 0.
                if (ConfigParam.Usadetalhesfoto.AsBool)
                    return 80;

                return 0;
            }
        }
        
        public System.Drawing.Color CorDetalhesAcompanhados {
            get{
                // Expects text of the form R,G,B; for example, 10,20,30 gives an opaque colour
                // with red 10, green 20 and blue 30. Only the first three comma-separated parts
                // are used, and a null or empty setting falls back to black.
                string sColor = ConfigParam.CorDetalhesAcompanhados.AsString;
                if (!string.IsNullOrEmpty(sColor))
                {
                    string[] colorParts = sColor.Split(',');
                    return System.Drawing.Color.FromArgb(MioConv.ToInt(colorParts[0]),
                        MioConv.ToInt(colorParts[1]),
                        MioConv.ToInt(colorParts[2]));
                }
                return System.Drawing.Color.Black;
            }
        }

        public List<int> PorteiroParamsVisitante
        {
            get { return ConfigParam.PorteiroParamsVisitante.AsInt; }
        }

        public int SubstituicaoValidadeDias
        {
            get
            {
                int days = ConfigParam.PorteiroSubstituicaoValidadeDias.AsInt;
                // A stored 0 becomes 30 days. Any other number, such as 15, is returned unchanged,
                // including negatives.
                if (days == 0)
                    days = 30;

                return days;
            }
        }

        public QuabeLor.Business.ControloAcessos.AcessoPonto PorteiroLocalManual
        {
            // Loads the AcessoPonto whose id is configured in PorteiroLocalManual, querying the
            // database on every read.
            get { return QuabeLor.Business.ControloAcessos.AcessoPonto.Select(Sige3.Business.Sige3AppBase.Database, ConfigParam.PorteiroLocalManual.AsLong); }
        }

        public int NumeroRegistoHistorico
        {
            get { return ConfigParam.NumeroRegistoHistorico.AsInt; }
        }

        public bool TimeoutAcessosAcompanhados
        {
            get { return ConfigParam.TimeoutAcessosAcompanhados.AsBool; }
        }

        public bool ImprimeAcesso
        {
            get { return ConfigParam.ImprimeAcesso.AsBool; }
        }

        public bool ImprimeVisitante
        {
            get { return ConfigParam.ImprimeVisitante.AsBool; }
        }

        public bool AcompanhantesComChamada
        {
            get { return ConfigParam.AcompanhantesComChamada.AsBool; }
        }

        public string ChamadaPorVoz
        {
            get { return ConfigParam.ChamadaPorVoz.AsString; }
        }

        public bool RegistaMatricula
        {
            get { return ConfigParam.RegistaMatricula.AsBool; }
        }

        public bool ChamaTodosAcompanhadosAutomaticamente
        {
            get { return ConfigParam.ChamaTodosAcompanhadosAutomaticamente.AsBool; }
        }
    }

    public class Porteiro
    {
        public Params Params
        {
            // Built anew on every access, just like Gestor.Params.
            get { return new Params(); }
        }
    }
}
