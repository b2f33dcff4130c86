/*
 * Picks the document series for a date and configuration type. It queries the series for the
 * current computer and application, then narrows them by entity and establishment, and returns the
 * first match.
 */
using System;
using System.Xml.Serialization;

using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Entidades;

namespace QuabeLor.Business.SIGE3.Params.Serie
{
    public class Serie
    {
        public TipoDocumentoSerie GetSerie(DateTime data, TipoConfiguracaoSerie tipo, Entidade entidade = null)
        {
            TipoDocumentoSerieList list = new TipoDocumentoSerieList(Sige3.Business.Sige3AppBase.Database);
            // A missing computer or application is passed as ID 0 instead of failing.
            list.SelectByPostoAplicacaoData(Sige3.Business.Sige3AppBase.Info.Computer == null ? 0 : Sige3.Business.Sige3AppBase.Info.Computer.ID, Sige3.Business.Sige3AppBase.Info.Application == null ? 0 : Sige3.Business.Sige3AppBase.Info.Application.ID, data, (int)tipo);
            
            if (entidade == null)
            {
                // Runs before the filter so that EntidadeActual is set when its ID is read.
                Sige3.Business.Sige3AppBase.SetEntidadeIfNull();
                list.RemoveAll(p => !(p.refEntidade == Sige3.Business.Sige3AppBase.Database.EntidadeActual.ID));
            }
            else
                list.RemoveAll(p => !(p.refEntidade == entidade.ID));

            // Without a computer, only series whose establishment is 0 remain.
            list.RemoveAll(p => !(p.refEstablecimento == (Sige3.Business.Sige3AppBase.Info.Computer == null ? 0 : Sige3.Business.Sige3AppBase.Info.Computer.refEstablecimento)));

            // Returns the first remaining series in query order, or null when none match.
            return list.FirstOrDefault();
        }
    }
}
