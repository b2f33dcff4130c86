using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.MxReaders
{
    public partial class MxReader
    {
        /// <summary>
        /// The reader's workstation, cached on first read.
        /// </summary>
        private Posto _posto;

        /// <summary>
        /// The access and canteen client workstations of the reader, cached on first read.
        /// </summary>
        private PostoList _postosacessos;
        private PostoList _postosrefeitorio;
    }
}
