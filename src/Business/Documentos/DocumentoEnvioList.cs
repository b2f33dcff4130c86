/*
 * Query helpers over the document sending queue. Each static method selects into a new list on the
 * application database. Ignorar marks every loaded entry as sent.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Business.Documentos.Tipos;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoEnvioList : tblDocumentoEnvioList<DocumentoEnvio>
    {
        // CONSTRUCTORS
        public DocumentoEnvioList(Sige3Database db)
            : base(db)
        { }

        // ABSTRACT METHODS IMPLEMENTATION
        protected override DocumentoEnvio CreateItem(Sige3Database database)
        {
            return new DocumentoEnvio(database);
        }

        public static DocumentoEnvioList GetAll()
        {
            DocumentoEnvioList list = new DocumentoEnvioList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Returns the first entry for the document, or null.
        /// </summary>
        internal static DocumentoEnvio GetByDocumento(long id)
        {
            DocumentoEnvioList de = new DocumentoEnvioList(Sige3AppBase.Database);
            de.SelectByrefDocumento(id);
            if (de.Count == 0) return null;
            return de[0];
        }

        /// <summary>
        /// Selects unsent entries inside today's window. At 14:30 the range runs from 00:00:00 to
        /// 23:59:59 of the current date.
        /// </summary>
        public static DocumentoEnvioList GetPorEnviar()
        {
            DateTime di = Sige3AppBase.Now;
            DocumentoEnvioList list = new DocumentoEnvioList(Sige3AppBase.Database);
            list.SelectRowPorEnviar(new DateTime(di.Year,di.Month,di.Day, 0, 0, 0), new DateTime(di.Year, di.Month, di.Day, 23, 59, 59));
            return list;
        }
        public static DocumentoEnvioList GetPorEnviar(TipoDocumento tipo, DateTime di, DateTime df,Posto posto)
        {
            DocumentoEnvioList list = new DocumentoEnvioList(Sige3AppBase.Database);
            // A VD document type is queried under the FR type code, and every other type under its
            // own code. The posto argument must not be null.
            list.SelectRowPorEnviarTipoData((tipo.Tipo == QuabeLor.Types.Enums2.TiposDocumento.VD) ? (int)QuabeLor.Types.Enums2.TiposDocumento.FR : (int)tipo.Tipo, di, df, posto.ID);
            return list;
        }

        public static DocumentoEnvioList GetEnviados()
        {
            DocumentoEnvioList list = new DocumentoEnvioList(Sige3AppBase.Database);
            list.SelectRowEnviados();
            return list;
        }
        public static DocumentoEnvioList GetEnviados(TipoDocumento tipo, DateTime di, DateTime df, Posto posto)
        {
            DocumentoEnvioList list = new DocumentoEnvioList(Sige3AppBase.Database);
            list.SelectRowEnviadosTipoData((tipo.Tipo == QuabeLor.Types.Enums2.TiposDocumento.VD) ? (int)QuabeLor.Types.Enums2.TiposDocumento.FR : (int)tipo.Tipo, di, df, posto.ID);
            return list;
        }

        /// <summary>
        /// Marks each entry as sent with the marker date 1900-01-01 and updates it row by row.
        /// Returns true in every case, whatever each Update returns.
        /// </summary>
        public bool Ignorar()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Enviado = true;
                this[i].DataEnvio = new DateTime(1900, 1, 1);
                this[i].Update();
            }
            return true;
        }
    }
}
