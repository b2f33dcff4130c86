using QuabeLor.Business.Documentos;

namespace QuabeLor.BusinessLayer
{
    /// <summary>
    /// A change with no data to pass (a line's or a document's totals changed).
    /// </summary>
    public delegate void MioEvent();

    /// <summary>
    /// A document line changed; the handler gets the line.
    /// </summary>
    public delegate void MioEventDocumentoLinha(DocumentoLinha linha);

    /// <summary>
    /// Progress of a long run over documents: the current step's text and the percent done.
    /// </summary>
    public delegate void MioEventProgress(string pass, double percent);
}
